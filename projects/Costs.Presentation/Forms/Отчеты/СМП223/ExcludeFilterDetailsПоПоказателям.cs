/*
 * Removes, in place, each CustomОтчетСМП223ЗакупкаDto whose ЗакупкаId appears in the id list from
 * the injected IЗакупкаIdsFromViewProvider, and fetches that list again on every Filter call.
 */
namespace Costs.Presentation.Forms.Отчеты.СМП223 {
    using System;
    using System.Collections.Generic;
    using Costs.Presentation.Presenters;
    using Costs.Tools.Core;

    internal class ExcludeFilterDetailsПоПоказателям : ICustomFilterDetailsПоПоказателям {
        private IЗакупкаIdsFromViewProvider _закупкаIdsFromViewProvider;

        public ExcludeFilterDetailsПоПоказателям(IЗакупкаIdsFromViewProvider закупкаIdsFromViewProvider) {
            if (закупкаIdsFromViewProvider == null)
                throw new ArgumentNullException("закупкаIdsFromViewProvider");

            _закупкаIdsFromViewProvider = закупкаIdsFromViewProvider;
        }

        public void Filter(List<CustomОтчетСМП223ЗакупкаDto> customОтчетСМП223ЗакупкаDtoList) {
            var idsToExclude = _закупкаIdsFromViewProvider.GetЗакупкаIds();
            // The caller's list itself shrinks. An empty id list leaves it unchanged, and each row
            // costs a linear scan of the ids.
            customОтчетСМП223ЗакупкаDtoList.RemoveAll(c => idsToExclude.Contains(c.ЗакупкаId));
        }
    }
}
