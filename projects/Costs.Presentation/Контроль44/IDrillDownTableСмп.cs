/*
 * Drill-down table for СМП rows that can hide itself and show a
 * Контроль44ФормулаУчитываемыйОбъемСмп formula.
 */
using System.Collections.Generic;
using Costs.ClientApi.Контроль44;

namespace Costs.Presentation.Контроль44
{
    public interface IDrillDownTableСмп : IDrillDownTable
    {
        void HideTable();

        void ShowData(IEnumerable<РасшифровкаСмп> items);

        void ShowФормула(Контроль44ФормулаУчитываемыйОбъемСмп формула);
    }
}
