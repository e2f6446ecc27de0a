/*
 * Adds an "Открыть" action to the list control as a toolbar button and a context-menu item, both
 * with one shared icon and both routed to OnOpen. OpenActionSupported sets whether both are
 * visible and also gates OnOpen, so keys, clicks and double-clicks do nothing while it is off.
 * InitEditButton and InitEditMenuItem must run before SetContextButtonsAccessability or
 * OpenActionSupported are used, because both dereference the two fields.
 */
using System.Drawing;
using System.Windows.Forms;
using Mirivex.Controls.Utility;
using Costs.Controls.Properties;

namespace Mirivex.Controls.DXGrid
{
    partial class DXValueObjectListControl<T>
    {
        private ToolStripMenuItem openContextMenu;
        private DevExpress.XtraBars.BarButtonItem openButton;

        private static Bitmap open16Icon { get; } = Resources.open_16;

        private void InitEditMenuItem()
        {
            this.openContextMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.openContextMenu.Image = open16Icon;
            this.openContextMenu.Name = "openContextMenu";
            this.openContextMenu.Size = new System.Drawing.Size(195, 24);
            this.openContextMenu.Text = "Открыть";
            this.openContextMenu.Click += this.EditButtonClick;
        }

        private void InitEditButton()
        {
            this.openButton = this.CreateToolButton(0, "Открыть", true, false);
            this.openButton.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.openButton.Glyph = open16Icon;
            this.openButton.ItemClick += this.EditButtonClick;
        }

        /// <summary>
        /// Sets both open controls first, then lets the base class update its own buttons.
        /// </summary>
        public override void SetContextButtonsAccessability(bool доступность)
        {
            openButton.Enabled = доступность;
            openContextMenu.Enabled = доступность;
            base.SetContextButtonsAccessability(доступность);
        }

        [System.ComponentModel.Browsable(false)]
        public bool OpenActionSupported
        {
            get { return openButton.Visibility == DevExpress.XtraBars.BarItemVisibility.Always; }
            set
            {
                // Setting Available to false also drops the menu item from the menu layout.
                openButton.SetVisible(value);
                openContextMenu.Visible = value;
                openContextMenu.Available = value;
            }
        }

        /// <summary>
        /// Overload for handling keydown event
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Key pressed</param>
        protected override void KeyDownHandler(object sender, KeyEventArgs e)
        {
            // Return opens and is marked handled. F2 and F3 also open but stay unhandled, so the
            // base handler still sees them.
            if (e.KeyCode == Keys.Return)
            {
                this.OnOpen();
                e.Handled = true;
            }
            if (e.KeyCode == Keys.F2)
            {
                this.OnOpen();
            }
            if (e.KeyCode == Keys.F3)
            {
                this.OnOpen();
            }
            base.KeyDownHandler(sender, e);
        }

        private void EditButtonClick(object sender, System.EventArgs e)
        {
            OnOpen();
        }

        private void DXGridViewDoubleClicked(object sender, System.EventArgs e)
        {
            // Opens only when the multiselect button is missing or not pressed, since a null
            // button counts as not pressed.
            if (!(multiselectButton?.Down ?? false))
            {
                OnOpen();
            }
        }

        protected override void OnOpen()
        {
            if (OpenActionSupported)
                base.OnOpen();
        }
    }
}
