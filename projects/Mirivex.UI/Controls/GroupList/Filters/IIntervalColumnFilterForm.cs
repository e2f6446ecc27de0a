/*
 * Typed filter form exposing From and To bounds, a single Value, and an IntervalChoosed flag.
 */
using Mirivex.Clr.Filters;
using Mirivex.UICommon;

namespace Mirivex.Controls.GroupList.Filters
{
    public interface IIntervalColumnFilterForm<T> : IFilterForm
    {
        IFormFilter<T> From { get; }

        IFormFilter<T> To { get; }

        IFormFilter<T> Value { get; }

        bool IntervalChoosed { get; set; }
    }
}
