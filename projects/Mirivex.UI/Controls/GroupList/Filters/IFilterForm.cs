/*
 * Filter popup shown beside a column, raising OnApplyPressed when applied.
 */
using System.Drawing;

namespace Mirivex.Controls.GroupList.Filters
{
    public interface IFilterForm
    {
        void Show(Point near, int columnWidth);

        event System.Action OnApplyPressed;
    }
}
