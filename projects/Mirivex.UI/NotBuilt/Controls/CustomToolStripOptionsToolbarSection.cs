/*
 * Adds a checkable Columns button to a toolbar section and ties it to the grid's
 * ShowColumnsSection flag. A click flips the flag, and the grid's visibility event copies the flag
 * back into the button's Checked state. The constructor builds the buttons and subscribes, and
 * Dispose undoes both subscriptions.
 */
using System;
using System.Windows.Forms;
using Mirivex.Controls.GroupList.Sections;

namespace Mirivex.Controls
{
    /// <summary>
    /// Класс, который позволяет добавлять к блоку кнопок кнопку Столбцы и методы для ее обработки
    /// </summary>
    public class CustomToolStripOptionsToolbarSection: ToolStripOptionsToolbarSection
    {
        private ToolStripButton columnButton;
        protected readonly PGridView pGridView;
        public CustomToolStripOptionsToolbarSection(GridViewControl listControlControl, PGridView pGridView) : base(listControlControl)
        {
            // Assigned before AddButtons so that overrides of AddButtons can already use the grid.
            this.pGridView = pGridView;
            AddButtons();

            pGridView.ColumnsSectionVisibilityChanged += pGridView_ColumnsSectionVisibilityChanged;
        }

        /// <summary>
        /// Virtual and called from the base constructor, so an override runs before the derived
        /// class's constructor body.
        /// </summary>
        protected virtual void AddButtons()
        {
            AddColumnButton();
        }

        private void pGridView_ColumnsSectionVisibilityChanged(object sender, EventArgs e)
        {
            // Copies the grid's state, so the button also matches when other code shows or hides
            // the section.
            columnButton.Checked = pGridView.ShowColumnsSection;
        }

        private void AddColumnButton()
        {
            columnButton = new ToolStripButton();
            columnButton.CheckOnClick = true;
            columnButton.Name = "_showColumnsPanel";
            columnButton.Image = Resource1.ColumnsButton;
            columnButton.Text = "Столбцы";
            columnButton.Click += this._columnButton_Click;
            columnButton.ToolTipText = "Показать/скрыть столбцы";
            columnButton.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;

            AddToolStripItems(new ToolStripItem[] { columnButton });
        }
        private void _columnButton_Click(object sender, EventArgs e)
        {
            pGridView.ShowColumnsSection = !pGridView.ShowColumnsSection;
        }

        public override void Dispose()
        {
            base.Dispose();
            // The null check and the reset to null make a second Dispose skip the unsubscription.
            if (this.columnButton != null)
            {
                pGridView.ColumnsSectionVisibilityChanged -= pGridView_ColumnsSectionVisibilityChanged;
                this.columnButton.Click -= _columnButton_Click;
                this.columnButton = null;
            }
        }
    }
}
