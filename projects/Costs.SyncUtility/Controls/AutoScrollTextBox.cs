/*
 * Text box that jumps to its last line after each text change, keeping appended output in view.
 */
using System.Windows.Controls;

namespace Costs.SyncUtility.Controls
{
	public class AutoScrollTextBox : TextBox
    {
        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);
            this.ScrollToEnd();
        }
    }
}
