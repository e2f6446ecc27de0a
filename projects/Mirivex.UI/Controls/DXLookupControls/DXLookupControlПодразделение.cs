/*
 * A lookup for Подразделение items with a nested organizer that sorts them by Название. The
 * control still uses the default organizer until an instance is passed to SetItemsOrginizer.
 */
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.Справочники;
using Mirivex.UICommon;

namespace Mirivex.Controls.DXLookupControls
{
    public class DXLookupControlПодразделение : DXLookupControl<Подразделение>
    {
        public class Organizer : ILookupItemsOrganizer<Подразделение>
        {
            /// <summary>
            /// Returns 0 for every item, so no entry is indented.
            /// </summary>
            public int GetIndent(object obj)
            {
                return 0;
            }

            public List<Подразделение> Sort(IEnumerable<Подразделение> items)
            {
                return items.OrderBy(x => x.Название).ToList();
            }
        }
    }
}
