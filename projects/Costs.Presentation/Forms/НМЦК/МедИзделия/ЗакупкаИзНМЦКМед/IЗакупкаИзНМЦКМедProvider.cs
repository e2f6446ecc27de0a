/*
 * Supplies the values needed to turn a med-device НМЦК calculation into a purchase. Init receives
 * the store model; the parameterless getters read state held by the implementation. The per-row
 * price methods also depend on the calculation method passed in.
 */
using System;
using System.Collections.Generic;
using Costs.Domain.РасчетНМЦК.МедИзделия;
using Costs.Presentation.Controls.Models;

namespace Costs.Presentation.Forms.НМЦК.МедИзделия.ЗакупкаИзНМЦКМед
{
    public interface IЗакупкаИзНМЦКМедProvider
    {
        List<СтрокаРасчетаНМЦКМедИзделия> GetСтрокиРасчета();
        string GetНазваниеОтчетаОбоснования();
        string GetНазваниеЗакупки();
        НМЦКМедИзделияСпособРасчетаЦены GetСпособРасчетаЦены();
        string GetХарактеристикиОбъектовЗакупки();
        /// <summary>
        /// Returns a non-nullable DateTime, whereas the mapping view's ДатаРасчета source is
        /// DateTime?.
        /// </summary>
        DateTime GetДатаРасчета();
        void Init(NmckMedStoreModel nmckMedStoreModel);
        /// <summary>
        /// The same row can give a different unit price for each СпособРасчетаЦены; the nullable
        /// result lets a row have no price.
        /// </summary>
        decimal? GetЦенаЗаЕдиницу(СтрокаРасчетаНМЦКМедИзделия строка, НМЦКМедИзделияСпособРасчетаЦены способРасчетаЦены);
        decimal? GetСумма(СтрокаРасчетаНМЦКМедИзделия строка, НМЦКМедИзделияСпособРасчетаЦены способРасчетаЦены);
    }
}
