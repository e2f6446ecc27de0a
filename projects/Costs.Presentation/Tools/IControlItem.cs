/*
 * Clickable item holding a TItem value; AnotherClick tells it that a different item was clicked.
 */
using System;

namespace Costs.Tools
{
    public interface IControlItem<TItem>
    {
        EventHandler OnControlClick { get; set; }

        TItem Value { get; set; }

        bool IsValid { get; }

        void AnotherClick(IControlItem<TItem> clickedControl);
    }
}
