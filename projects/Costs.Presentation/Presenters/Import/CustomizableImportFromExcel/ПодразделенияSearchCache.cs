/*
 * Indexes the given Подразделение list in an EntitySearchCache by each item's Название, so that
 * imported cell text can be matched to a subdivision by name.
 */
using System.Collections.Generic;
using Costs.Domain.Справочники;
using Costs.Tools.CustomizableImportFromExcel;

namespace Costs.Presentation.Presenters.Import.CustomizableImportFromExcel
{
    public class ПодразделенияSearchCache : EntitySearchCache<Подразделение>
    {
        public ПодразделенияSearchCache(IList<Подразделение> list)
        {
            AddRange(b => b.Название, list);
        }
    }
}
