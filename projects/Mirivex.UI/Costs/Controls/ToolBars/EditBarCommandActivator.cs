/*
 * Enables an edit bar's Open and Delete commands only while the supplied selection check returns
 * true; RefreshCommands re-evaluates it, then raises RefreshingCommands.
 */
using System;

namespace Costs.Controls.ToolBars
{
    public class EditBarCommandActivator
    {
        private readonly EditBar editBar;
        private readonly Func<bool> selected;

        public event EventHandler RefreshingCommands;

        public EditBarCommandActivator(EditBar editBar, Func<bool> selected)
        {
            this.editBar = editBar;
            this.selected = selected;
        }

        public void RefreshCommands()
        {
            var isSelected = selected();
            editBar.OpenEnabled = isSelected;
            editBar.DeleteEnabled = isSelected;
            // Raised after both flags are set, so handlers see the updated state; the sender is
            // null.
            if (RefreshingCommands != null) RefreshingCommands(null, EventArgs.Empty);
        }
    }
}
