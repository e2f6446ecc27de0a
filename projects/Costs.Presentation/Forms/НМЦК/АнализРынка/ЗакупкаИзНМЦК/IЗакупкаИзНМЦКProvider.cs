/*
 * Data source contract for purchase creation. Init takes an NmckStoreModel, and the getters return
 * rows, report and purchase names, СпособРасчетаЦены, characteristics text and a non-nullable
 * ДатаРасчета.
 */
using System;
using System.Collections.Generic;
using Costs.Domain.РасчетНМЦК.АнализРынка;
using Costs.Presentation.Controls.Models;

namespace Costs.Presentation.Forms.НМЦК.АнализРынка.ЗакупкаИзНМЦК
{
	public interface IЗакупкаИзНМЦКProvider
	{
		List<СтрокаРасчетаНМЦКАнализРынка> GetСтрокиРасчета();
		string GetНазваниеОтчетаОбоснования();
		string GetНазваниеЗакупки();
		НМЦКАнализРынкаСпособРасчетаЦены GetСпособРасчетаЦены();
		string GetХарактеристикиОбъектовЗакупки();
		DateTime GetДатаРасчета();

		void Init(NmckStoreModel nmckStoreModel);
	}
}
