/*
 * Reads every value from the current state of the view, so Init has nothing to store. Per-row unit
 * price and total come from the row's own notice-price methods for the chosen method.
 */
using System;
using System.Collections.Generic;
using Costs.Domain.РасчетНМЦК.МедИзделия;
using System.Linq;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.НМЦК.МедИзделия.ЗакупкаИзНМЦКМед
{
    public class ЗакупкаИзНМЦКМедСтарыйProvider : IЗакупкаИзНМЦКМедProvider
    {
        private readonly IРасчетНМЦКМедИзделияView _view;

        public ЗакупкаИзНМЦКМедСтарыйProvider(IРасчетНМЦКМедИзделияView view)
        {
            _view = view;
        }

        public List<СтрокаРасчетаНМЦКМедИзделия> GetСтрокиРасчета()
        {
            return _view.СтрокиРасчета.Value.ToList();
        }

        public string GetНазваниеОтчетаОбоснования()
        {
            // Only a null name is replaced, and an empty name stays empty.
            return GetНазваниеЗакупки() ?? "Расчет НМЦК (мед. изделия)";
        }

        public string GetНазваниеЗакупки()
        {
            return _view.Название.Value;
        }

        public  НМЦКМедИзделияСпособРасчетаЦены GetСпособРасчетаЦены()
        {
            return _view.СпособРасчетаЦены.Value;
        }

        public string GetХарактеристикиОбъектовЗакупки()
        {
            return _view.ХарактеристикиОбъектовЗакупки.Value;
        }

        public DateTime GetДатаРасчета()
        {
            // A missing date falls back to the current date and time.
            return _view.ДатаРасчета.Value ?? DateTime.Now;
        }

        /// <summary>
        /// Ignores the model because the data comes from the view.
        /// </summary>
        public void Init(Controls.Models.NmckMedStoreModel nmckStoreModel) { }

        public decimal? GetЦенаЗаЕдиницу(СтрокаРасчетаНМЦКМедИзделия строка, НМЦКМедИзделияСпособРасчетаЦены способРасчетаЦены)
        {
            return строка.GetЦенаДляИзвещения(способРасчетаЦены);
        }

        public decimal? GetСумма(СтрокаРасчетаНМЦКМедИзделия строка, НМЦКМедИзделияСпособРасчетаЦены способРасчетаЦены)
        {
            return строка.GetСуммаДляИзвещения(способРасчетаЦены);
        }
    }
}
