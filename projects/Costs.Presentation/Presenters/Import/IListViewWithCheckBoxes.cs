/*
 * Declares a modal dialog with a caption that lists items with checkboxes and returns the items
 * the user checked.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Mirivex.UICommon;

namespace Costs.Presentation.Presenters.Import
{
    public interface IListViewWithCheckBoxes<T> : IView
    {
        string Caption { get; set; }
        void Fill(IEnumerable<T> items);
        IList<T> GetSelectedItems();
        DialogResult ShowDialog();
    }
}
