/*
 * Opens a file dialog with a title and a filter and returns a string.
 */
using System.Windows.Forms;

namespace Costs.Tools
{
    public interface IDialogViewPovider
    {
        string ShowOpenFileDialog(string title, string filter);
    }
}
