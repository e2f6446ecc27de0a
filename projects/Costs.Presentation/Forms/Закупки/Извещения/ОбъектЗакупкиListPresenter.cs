/*
 * Orders purchase objects before the list receives them. The stored Order numbers take over only
 * when every item has one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.Закупки;
using Mirivex.Presentation.ListPresenters;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Закупки.Извещения
{
    public class ОбъектЗакупкиListPresenter : SimpleFillValueObjectListPresenter<ОбъектЗакупки>
    {
        public ОбъектЗакупкиListPresenter(IValueObjectListView<ОбъектЗакупки> valueObjectListView,
                                                    Func<IModalExtendedEditor<ОбъектЗакупки>> editorProvider)
            : base(valueObjectListView, editorProvider, true)
        {
        }

        protected override (IList<ОбъектЗакупки> items, bool sortByComparer) SortItemsBeforeSet(IEnumerable<ОбъектЗакупки> объектЗакупкиs)
        {
            // All returns true on an empty sequence, so empty input takes this branch. For
            // example, Orders 3,1,2 become 1,2,3 with comparer sorting off. Orders 2,0 keep the
            // input order and return true, so the base class sorts them by its comparer.
            if (объектЗакупкиs.All(c => c.Order != 0))
            {
                return (объектЗакупкиs.OrderBy(c => c.Order).ToList(), false);
            }

            return (объектЗакупкиs.ToList(), true);
        }
    }
}
