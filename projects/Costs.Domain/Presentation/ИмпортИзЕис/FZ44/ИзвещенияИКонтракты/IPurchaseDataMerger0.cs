/*
 * DoDoMerge merges import wrappers into a Закупка for the given parts, returning a
 * ValidationResult and the merged parts through out.
 */
using Costs.Domain;
using Costs.Domain.Закупки;
using Mirivex.Clr.Standard;
using System.Collections.Generic;

namespace Costs.Presentation.ИмпортИзЕис.FZ44.ИзвещенияИКонтракты
{
    public interface IPurchaseDataMerger0
    {
        ValidationResult DoDoMerge(Закупка mergeIn, IEnumerable<ImportDocumentWrapper> data, PurchasePart parts, out PurchasePart mergedParts);
    }
}
