/*
 * Preference control whose setters return the control type so calls can be chained, plus a
 * CheckedChanged event.
 */
using System;
using Costs.Presentation.View.Controls;

namespace Costs.Presentation.Presenters
{
    public interface IПреференцияControl
    {
        IПреференцияControl ValueInput(ПреференцияControlValueInput input);
        IПреференцияControl LinkText(string text);
        event EventHandler<ПреференцияCheckedEventArgs> CheckedChanged;
    }
}
