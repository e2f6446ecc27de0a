/*
 * Text filter form exposing a text filter, EqualsText and ListChoosed flags, the checked items as
 * a read-only collection, and a write-only item list.
 */
using System.Collections.ObjectModel;
using System.Collections.Generic;

using Mirivex.Clr.Filters;
using Mirivex.UICommon;

namespace Mirivex.Controls.GroupList.Filters
{
    public interface ITextColumnFilterForm : IFilterForm
    {
        IFormFilter<string> TextFilter { get; }
        bool EqualsText { get; set; }
        bool ListChoosed { get; set; }

        ReadOnlyCollection<object> CheckedItems { get; set; }
        List<object> Items { set; }
    }
}
