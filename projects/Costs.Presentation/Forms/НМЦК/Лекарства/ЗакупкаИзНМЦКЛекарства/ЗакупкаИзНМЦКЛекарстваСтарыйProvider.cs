/*
 * Supplies purchase data for the drug calculation by reading the name, description and rows
 * straight from the view's current values; Init does nothing, no report URL is given and no
 * justification file is required.
 */
using System.Linq;
using Costs.ClientApi.Interfaces.WebViews.NmckDrugs;
using Costs.Domain.РасчетНМЦК.Лекарства;
using System.Collections.Generic;

namespace Costs.Presentation.Forms.НМЦК.Лекарства.ЗакупкаИзНМЦКЛекарства
{
    public class ЗакупкаИзНМЦКЛекарстваСтарыйProvider : IЗакупкаИзНМЦКЛекарстваProvider
    {
        private readonly IРасчетНМЦКДляЛекарствView _view;
      
        public ЗакупкаИзНМЦКЛекарстваСтарыйProvider(IРасчетНМЦКДляЛекарствView view)
        {
            _view = view;
        }
        public string GetНазваниеЗакупки()
        {
            return _view.Название.Value;
        }
        public string GetХарактеристикиОбъектовЗакупки()
        {
            return _view.Описание.Value;
        }
        /// <summary>
        /// ToList returns a new list on each call, so adding or removing items does not change the
        /// view's collection.
        /// </summary>
        public List<СтрокаРасчетаНМЦКДляЛекарств> GetСтрокиРасчета()
        {
            return _view.Строки.Value.ToList();
        }

        public void Init(NmckDrugsStoreModel nmckDrugsStoreModel)
        {
            
        }

        public string GetReportUrl()
        {
            return null;
        }

        public bool ТребуетсяФайлОбоснования => false;
    }

}
