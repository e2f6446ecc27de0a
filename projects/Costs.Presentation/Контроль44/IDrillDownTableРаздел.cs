/*
 * Drill-down table with one ShowData overload per row type; the small-volume overload takes безКбк
 * and the contract overload takes a summary column.
 */
using System.Collections.Generic;
using Costs.ClientApi.Контроль44;

namespace Costs.Presentation.Контроль44
{
    public interface IDrillDownTableРаздел : IDrillDownTable
    {
        void ShowData(IEnumerable<РасшифровкаИзПГ> items);

        void ShowData(IEnumerable<РасшифровкаИзПГМалыйОбъем> items, bool безКбк);

        void ShowData(IEnumerable<РасшифровкаПроведение> items);

        void ShowData(IEnumerable<РасшифровкаСКонтрактом> items, DrillDownTableSummaryColumn summaryColumn);
    }
}
