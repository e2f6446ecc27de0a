/*
 * Supplies report inputs by reading the view's values, each checked through IsValid and Value.
 * Invalid rows give an empty list, an invalid name gives "Расчет НМЦК", and an invalid or empty
 * date gives DateTime.Now. The remaining getters read Value with no check. Init does nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.РасчетНМЦК.АнализРынка;

namespace Costs.Presentation.Forms.НМЦК.АнализРынка.ЗакупкаИзНМЦК
{
    public class ЗакупкаИзНМЦКСтарыйProvider : IЗакупкаИзНМЦКProvider
    {
        private readonly IРасчетНМЦКАнализРынкаView _view;

        public ЗакупкаИзНМЦКСтарыйProvider(IРасчетНМЦКАнализРынкаView view)
        {
            _view = view;
        }

        public List<СтрокаРасчетаНМЦКАнализРынка> GetСтрокиРасчета()
        {
            // ToList gives the caller its own list, separate from the view's collection.
            var result = !_view.СтрокиРасчета.IsValid || _view.СтрокиРасчета == null
                ? new List<СтрокаРасчетаНМЦКАнализРынка>()
                : _view.СтрокиРасчета.Value.ToList();
            return result;
        }

        public string GetНазваниеОтчетаОбоснования()
        {
            return !_view.Название.IsValid ? "Расчет НМЦК" : _view.Название.Value;
        }

        public string GetНазваниеЗакупки()
        {
            // Unlike GetНазваниеОтчетаОбоснования, this reads Value with no IsValid check and no
            // fallback.
            return _view.Название.Value;
        }

        public НМЦКАнализРынкаСпособРасчетаЦены GetСпособРасчетаЦены()
        {
            return _view.СпособРасчетаЦены.Value;
        }

        public string GetХарактеристикиОбъектовЗакупки()
        {
            return _view.ХарактеристикиОбъектовЗакупки.Value;
        }

        public DateTime GetДатаРасчета()
        {
            // Both the wrapper and the nullable date inside it must hold a value before it is
            // used.
            return !_view.ДатаРасчета.IsValid || !_view.ДатаРасчета.Value.HasValue
                ? DateTime.Now
                : _view.ДатаРасчета.Value.Value;
        }

        /// <summary>
        /// Has no body; everything is read from the view at call time.
        /// </summary>
        public void Init(Controls.Models.NmckStoreModel nmckStoreModel)
        {
        }
    }
}
