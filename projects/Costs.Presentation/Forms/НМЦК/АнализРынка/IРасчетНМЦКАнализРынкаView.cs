/*
 * Editor contract for a РасчетНМЦКАнализРынка. The mapping interface binds Название,
 * СпособРасчетаЦены, ХарактеристикиОбъектовЗакупки, СтрокиРасчета and ДатаРасчета, and the view
 * adds four button events.
 */
using System;
using System.Collections.Generic;
using Costs.Domain.РасчетНМЦК.АнализРынка;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.НМЦК.АнализРынка
{
	public interface IРасчетНМЦКАнализРынкаMappingView
	{
		IDataSource<string> Название { get; }
		IDataSource<НМЦКАнализРынкаСпособРасчетаЦены> СпособРасчетаЦены { get; }
		IDataSource<string> ХарактеристикиОбъектовЗакупки { get; }
		/// <summary>
		/// The whole row collection is one bound value rather than one source per row.
		/// </summary>
		IDataSource<ICollection<СтрокаРасчетаНМЦКАнализРынка>> СтрокиРасчета { get; }
		/// <summary>
		/// Nullable, so an unset date stays null.
		/// </summary>
		IDataSource<DateTime?> ДатаРасчета { get; }


	}

	/// <summary>
	/// интерфейс формы для ввода расчета НМЦК
	/// </summary>
	public interface IРасчетНМЦКАнализРынкаView :
		IEditorView, IРасчетНМЦКАнализРынкаMappingView
	{
		event EventHandler ExoprtToExcelClicked;

		event EventHandler СоздатьИзвещениеButtonClicked;

		event EventHandler ЗагрузкаИзExcelButtonClicked;

		event EventHandler ПоискЦенИПоставщиковClicked;
	}
}
