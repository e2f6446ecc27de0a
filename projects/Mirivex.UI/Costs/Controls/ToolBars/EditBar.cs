/*
 * Wraps a DevExpress toolbar that has three fixed buttons and passes their clicks on as OpenClick,
 * AddClick and RemoveClick, each with the control itself as sender. Callers can add more buttons
 * at runtime through AddButton, each keyed by a caller-supplied tag. That tag comes back in
 * AdditionalButtonClick and is used by EnableButton to find the button. AddSplitter only sets a
 * flag, so it must be called before the AddButton that should start a new group. The control's
 * height is pinned to the label's top through the overridden size limits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

namespace Costs.Controls.ToolBars
{
    public class EditBar : XtraUserControl
    {
        /// <summary>
        /// Maps caller tags to runtime-added buttons. It is created on the first AddButton, so it
        /// stays null until then, and EnableButton checks for that.
        /// </summary>
        private Dictionary<object, BarButtonItem> additionalButtons;
        /// <summary>
        /// Set by AddSplitter. The private AddButton reads it and then clears it.
        /// </summary>
        private bool beginGroup;
        private IContainer components;
        private BarManager barManager1;
        private Bar bar1;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarButtonItem barButtonItemОткрыть;
        private BarButtonItem barButtonItemДобавить;
        private Label label1;
        private BarButtonItem barButtonItemDelete;

        public EditBar()
        {
            InitializeComponent();

            // The lambdas drop the item-click arguments, so handlers get this EditBar and
            // EventArgs.Empty instead of bar details.
            barButtonItemОткрыть.ItemClick += (_, _) =>
                OpenClick?.Invoke(this, EventArgs.Empty);

            barButtonItemДобавить.ItemClick += (_, _) =>
                AddClick?.Invoke(this, EventArgs.Empty);

            barButtonItemDelete.ItemClick += (_, _) =>
                RemoveClick?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler OpenClick;
        public event EventHandler AddClick;
        public event EventHandler RemoveClick;
        /// <summary>
        /// Its arguments carry the tag that was passed to AddButton, so a single handler can tell
        /// the runtime buttons apart.
        /// </summary>
        public event EventHandler<ButtonEventArgs> AdditionalButtonClick;

        /// <summary>
        /// Starts above the designer item ids 0 to 2, so added buttons get ids 100, 101 and so on.
        /// </summary>
        private int nextId = 100;

        public void AddButton(string caption, object tag, Image image, string tooltip)
        {
            BarButtonItem b = new BarButtonItem();
            b.Id = nextId++;

            bool hasImage = image != null;
            if (image != null)
                b.Glyph = image;

            bool hasCaption = !string.IsNullOrEmpty(caption);
            if (hasCaption)
                b.Caption = caption;

            // An image wins over a caption. With neither, the default paint style stays.
            if (hasImage)
                b.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            else if (hasCaption)
                b.PaintStyle = BarItemPaintStyle.Caption;

            // The counter is already incremented here, so the first added button has Id 100 but
            // Name additionalButton101.
            b.Name = "additionalButton" + nextId.ToString();

            // The lambda captures this call's tag, so each added button reports its own tag.
            b.ItemClick += (s, e) =>
                AdditionalButtonClick?.Invoke(this, new ButtonEventArgs { Tag = tag });

            // The button is already on the bar before the tooltip is set and before the dictionary
            // insert that can throw.
            AddButton(b);

            if (!string.IsNullOrEmpty(tooltip))
            {
                var t = new SuperToolTip();
                var i = new ToolTipItem();
                i.Text = tooltip;
                t.Items.Add(i);
                b.SuperTip = t;
            }

            if (additionalButtons == null) additionalButtons = new Dictionary<object, BarButtonItem>();
            // A duplicate or null tag throws here, after the button is already on the bar.
            additionalButtons.Add(tag, b);
        }

        /// <summary>
        /// Before any AddButton this does nothing, because the dictionary is still null.
        /// </summary>
        public void EnableButton(object tag, bool enable)
        {
            if (additionalButtons == null) return;

            BarButtonItem barButtonItem;
            // Unknown tags are ignored.
            if (!additionalButtons.TryGetValue(tag, out barButtonItem)) return;

            barButtonItem.Enabled = enable;
        }

        /// <summary>
        /// Only marks the next added button to start a group with a separator. Without a later
        /// AddButton nothing changes.
        /// </summary>
        public void AddSplitter()
        {
            beginGroup = true;
        }

        /// <summary>
        /// Minimum and maximum both return the label's top, so the height stays at the bar's height
        /// (31 as laid out) and assigned values are ignored.
        /// </summary>
        public override Size MinimumSize
        {
            get { return CalcMinimumSize(); }
            set { base.MinimumSize = CalcMinimumSize(); }
        }

        public override Size MaximumSize
        {
            get { return CalcMinimumSize(); }
            set { base.MaximumSize = CalcMinimumSize(); }
        }

        /// <summary>
        /// Passes straight through to the designer delete button. The add button has no such
        /// property.
        /// </summary>
        public bool DeleteEnabled
        {
            get { return barButtonItemDelete.Enabled; }
            set { barButtonItemDelete.Enabled = value; }
        }

        public bool OpenEnabled
        {
            get { return barButtonItemОткрыть.Enabled; }
            set { barButtonItemОткрыть.Enabled = value; }
        }

        /// <summary>
        /// Tag is the same object reference that was passed to AddButton, not a copy.
        /// </summary>
        public class ButtonEventArgs : EventArgs
        {
            public object Tag { get; set; }
        }

        private void AddButton(BarButtonItem b)
        {
            // The item is first registered in the manager's Items and then linked into bar1.
            // BeginGroup is set on the returned link, not on the item.
            barManager1.Items.Add(b);
            BarItemLink link = bar1.AddItem(b);
            link.BeginGroup = beginGroup;
            // Reset so that only the first button after AddSplitter gets the separator.
            beginGroup = false;
        }

        private Size CalcMinimumSize()
        {
            // May run before InitializeComponent creates label1. The empty size then sets no
            // limit.
            if (label1 == null) return new Size();

            // label1 is docked below the top dock control, which is 31 high, so Y is 31 and the
            // result is (0, 31). The zero width sets no width limit.
            Size calcMinimumSize = new Size(0, label1.Location.Y);
            return calcMinimumSize;
        }

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer items use ids 0 to 2 and MaxItemId is 3. Setting barManager1.Form = this hosts
        /// the bars in this control.
        /// </summary>
        private void InitializeComponent()
        {
            barManager1 = new BarManager();
            bar1 = new Bar();
            barButtonItemОткрыть = new BarButtonItem();
            barButtonItemДобавить = new BarButtonItem();
            barButtonItemDelete = new BarButtonItem();
            barDockControlTop = new BarDockControl();
            barDockControlBottom = new BarDockControl();
            barDockControlLeft = new BarDockControl();
            barDockControlRight = new BarDockControl();
            label1 = new Label();
            ((ISupportInitialize)barManager1).BeginInit();
            SuspendLayout();
            // 
            // barManager1
            // 
            barManager1.Bars.AddRange(new Bar[] { bar1 });
            barManager1.DockControls.Add(barDockControlTop);
            barManager1.DockControls.Add(barDockControlBottom);
            barManager1.DockControls.Add(barDockControlLeft);
            barManager1.DockControls.Add(barDockControlRight);
            barManager1.Form = this;
            barManager1.Items.AddRange(new BarItem[] { barButtonItemОткрыть, barButtonItemДобавить, barButtonItemDelete });
            barManager1.MaxItemId = 3;
            // 
            // bar1
            // 
            bar1.BarName = "Tools";
            bar1.DockCol = 0;
            bar1.DockRow = 0;
            bar1.DockStyle = BarDockStyle.Top;
            bar1.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(barButtonItemОткрыть), new LinkPersistInfo(barButtonItemДобавить), new LinkPersistInfo(barButtonItemDelete) });
            bar1.OptionsBar.AllowQuickCustomization = false;
            bar1.OptionsBar.AutoPopupMode = DevExpress.XtraBars.BarAutoPopupMode.OnlyMenu;
            bar1.OptionsBar.DisableClose = true;
            bar1.OptionsBar.DisableCustomization = true;
            bar1.OptionsBar.DrawBorder = false;
            bar1.OptionsBar.DrawDragBorder = false;
            bar1.Text = "Tools";
            // 
            // barButtonItemОткрыть
            // 
            barButtonItemОткрыть.Caption = "Открыть";
            barButtonItemОткрыть.Id = 0;
            barButtonItemОткрыть.ImageOptions.Image = Properties.Resources.open_16;
            barButtonItemОткрыть.Name = "barButtonItemОткрыть";
            barButtonItemОткрыть.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            // 
            // barButtonItemДобавить
            // 
            barButtonItemДобавить.Caption = "Добавить";
            barButtonItemДобавить.Id = 1;
            barButtonItemДобавить.ImageOptions.Image = Properties.Resources.add_16_2;
            barButtonItemДобавить.Name = "barButtonItemДобавить";
            barButtonItemДобавить.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            // 
            // barButtonItemDelete
            // 
            barButtonItemDelete.Caption = "Удалить";
            barButtonItemDelete.Id = 2;
            barButtonItemDelete.ImageOptions.Image = Properties.Resources.delete_16_1;
            barButtonItemDelete.Name = "barButtonItemDelete";
            barButtonItemDelete.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = DockStyle.Top;
            barDockControlTop.Location = new Point(0, 0);
            barDockControlTop.Manager = barManager1;
            barDockControlTop.Size = new Size(301, 31);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = DockStyle.Bottom;
            barDockControlBottom.Location = new Point(0, 150);
            barDockControlBottom.Manager = barManager1;
            barDockControlBottom.Size = new Size(301, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = DockStyle.Left;
            barDockControlLeft.Location = new Point(0, 31);
            barDockControlLeft.Manager = barManager1;
            barDockControlLeft.Size = new Size(0, 119);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = DockStyle.Right;
            barDockControlRight.Location = new Point(301, 31);
            barDockControlRight.Manager = barManager1;
            barDockControlRight.Size = new Size(0, 119);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Dock = DockStyle.Top;
            label1.Location = new Point(0, 31);
            label1.Name = "label1";
            label1.Size = new Size(0, 13);
            label1.TabIndex = 4;
            // 
            // EditBar
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(label1);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Name = "EditBar";
            Size = new Size(301, 150);
            ((ISupportInitialize)barManager1).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion
    }
}
