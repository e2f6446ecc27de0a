/*
 * Exposes what is needed to build a purchase from a drug НМЦК calculation. Init is the only member
 * that takes input, so every parameterless getter answers from state the implementation already
 * holds.
 */
using System.Collections.Generic;
using Costs.Domain.РасчетНМЦК.Лекарства;
using Costs.ClientApi.Interfaces.WebViews.NmckDrugs;

namespace Costs.Presentation.Forms.НМЦК.Лекарства.ЗакупкаИзНМЦКЛекарства
{
    public interface IЗакупкаИзНМЦКЛекарстваProvider
    {
        string GetНазваниеЗакупки();
        string GetХарактеристикиОбъектовЗакупки();
        List<СтрокаРасчетаНМЦКДляЛекарств> GetСтрокиРасчета();
        bool ТребуетсяФайлОбоснования { get; }
        string GetReportUrl();
        void Init(NmckDrugsStoreModel nmckDrugsStoreModel);
    }
}
