/*
 * Shows one requirement as a caption row above an editable grid of regulation entries. A
 * LayoutControl lays them out, and its second item is shown or hidden together with the box. A
 * tick runs two handlers in the order they were subscribed: the designer-wired one shows the grid
 * and raises SelectChanged, then the constructor's one asks the list presenter for a first row if
 * the list is empty. The presenter comes from a factory passed to SetНПАPresenter, which receives
 * the grid. List values are written through the presenter but read back from the grid itself.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

using Mirivex.Controls.EditableDxGrid;
using Costs.Domain.НпаПоСтатье14;
using Mirivex.Controls.Utility;
using Mirivex.UICommon;
using DevExpress.Spreadsheet;
using Costs.Presentation.Presenters;

namespace Costs.Presentation.View.Controls {
    /// <summary>
    /// Selectable block for one requirement: ticking it shows an editable table of backing
    /// regulations, and an empty table gets a first row on tick.
    /// </summary>
    internal class ТребованиеПоСтатье14Control : XtraUserControl, IТребованиеControl {
        const int COMMENT_PANEL_HEIGHT = 50;
        const int NPA_PANEL_HEIGHT = 200;

        /// <summary>
        /// Null until SetНПАPresenter is given a factory; НПАWrapper hands it out as is and the
        /// СписокНПАValue setter uses it directly.
        /// </summary>
        EditableObjectListPresenter<НпаПоСтатье14Base> listPresenter;
        bool valueEnabled;
        int supressEvents;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private System.Windows.Forms.Panel infoPanel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.PanelControl commentPanel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.LabelControl descriptionBox;
        private DevExpress.XtraEditors.CheckEdit selectBox;
        private System.Windows.Forms.Panel нпаИзСправочникаPanel;
        private DevExpress.XtraEditors.HyperlinkLabelControl linkLabel;
        private Mirivex.Controls.EditableDxGrid.EditableDXGridView нпаeditableDXGridView;

        public event EventHandler LinkClicked;
        public event EventHandler SelectChanged;

        /// <summary>
        /// Reads the same box state as the Selected getter, with no setter.
        /// </summary>
        public bool Checked => selectBox.Checked;
        public IDataSource<ICollection<НпаПоСтатье14Base>> НПАWrapper => listPresenter;
      
        public ТребованиеПоСтатье14Control() {
            InitializeComponent();

            // Replaces the designer's placeholder caption; outside design mode the link starts
            // blank until LinkText is called.
            linkLabel.Text = DesignMode ? "Link Text" : "";
            нпаeditableDXGridView.RowAutoHeight = true;
            нпаeditableDXGridView.SetupDevexpressGridView(gv => {
                // COMMENT_PANEL_HEIGHT is reused here as the grid's header height, 50 px, and
                // header text is kept on one line.
                gv.ColumnPanelRowHeight = COMMENT_PANEL_HEIGHT;
                gv.Appearance.HeaderPanel.TextOptions.WordWrap = WordWrap.NoWrap;
            });

            // The constructor handler and selectBox_CheckedChanged both run on each
            // CheckedChanged; this one only adds a first row when user ticking finds the list
            // empty, never during Selected.
            selectBox.CheckedChanged += (s, e) => {
                if (supressEvents > 0) return;
                // listPresenter must be set via SetНПАPresenter before the box is first ticked, or
                // this throws.
                if (selectBox.Checked && listPresenter.Value.Count == 0) {
                    listPresenter.OnAddClicked();
                }
            };
            Load += (object sender, EventArgs e) => {
                // Refreshes the grid's lookup data when the control loads, not in the constructor.
                нпаeditableDXGridView?.RefreshLookups();
            };
        }

        public IТребованиеControl NeedValue(bool need) {
            // Unlike the plain requirement control, this shows or hides the whole grid rather than
            // enabling a field, and it does so without ticking the box.
            ValueEnabled = need;
            return this;
        }

        public IТребованиеControl LinkText(string text) {
            linkLabel.Text = text;
            return this;
        }
        #region IТребованиеControl members
        public bool ValueEnabled {
            get { return valueEnabled; }
            set {
                valueEnabled = value;
                // Both the layout item and the control's own Height follow the flag, so the grid
                // area and the outer size change together.
                layoutControlItem2.SetVisible(value);
                if (ValueEnabled) {
                    // The control's height is infoPanel plus NPA_PANEL_HEIGHT; with the 30 px
                    // info panel that is 230 px.
                    this.Height = infoPanel.Height + NPA_PANEL_HEIGHT;
                } else {
                    // One pixel above infoPanel's 30 px, giving 31 px, so only the info row shows.
                    this.Height = infoPanel.Height + 1;
                }
            }
        }
        /// <summary>
        /// Setting this programmatically suppresses both the first-row add and SelectChanged; the
        /// count is restored even if a handler throws.
        /// </summary>
        public bool Selected {
            get { return selectBox.Checked; }
            set {
                supressEvents++;
                try {
                    selectBox.Checked = value;
                    ValueEnabled = value;
                } finally {
                    supressEvents--;
                }
            }
        }
        public string Description {
            get { return descriptionBox.Text; }
            set { descriptionBox.Text = value; }
        }
        /// <summary>
        /// Reads null while the table is hidden; writes are ignored while it is hidden, so set
        /// Selected or ValueEnabled first.
        /// </summary>
        public List<НпаПоСтатье14Base> СписокНПАValue {
            get {
                if (!ValueEnabled) return null;
                // Rows come from the grid's current contents, not from listPresenter.
                return нпаeditableDXGridView.GetAllValues<НпаПоСтатье14Base>();
            }
            set {
                if (ValueEnabled) {
                    // Needs a presenter from SetНПАPresenter; with none this dereferences null.
                    listPresenter.Value = value;
                }
            }
        }

        /// <summary>
        /// Has no effect while ValueEnabled is false, because the setter drops the value.
        /// </summary>
        public void ResetToDefault() {
            СписокНПАValue = new List<НпаПоСтатье14Base>();
        }
        #endregion
        /// <summary>
        /// This control has no numeric requirement value, and both accessors of both members throw,
        /// so callers must not use them through IТребованиеControl here.
        /// </summary>
        public decimal? RequirementValue { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public bool RequirementValueVisible { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
     
        private void selectBox_CheckedChanged(object sender, EventArgs e) {
            // Visibility follows the box even when events are suppressed, so the layout stays in
            // step with Selected.
            ValueEnabled = selectBox.Checked;
            if (supressEvents > 0) return;
            SelectChanged?.Invoke(this, new EventArgs());
        }
        private void descriptionBox_Click(object sender, EventArgs e) {
            // Clicking the description toggles the box, which goes through the normal change
            // handlers and may raise SelectChanged.
            selectBox.Checked = !selectBox.Checked;
        }

        /// <summary>
        /// The factory receives the grid so the presenter can bind to it; call this before the
        /// control can be ticked.
        /// </summary>
        public void SetНПАPresenter(Func<EditableDXGridView, EditableObjectListPresenter<НпаПоСтатье14Base>> нпаPresenter) {
            // A null factory leaves listPresenter null rather than throwing.
            listPresenter = нпаPresenter?.Invoke(нпаeditableDXGridView); // the restrictions view may pass its provider before it has one (it passes it again once set)
        }

        private void linkLabel_Click(object sender, EventArgs e) {
            LinkClicked?.Invoke(this, e);
        }

        protected override void Dispose(bool disposing) {
            // components is disposed only when it exists; base.Dispose then releases the child
            // controls.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// The designer size of 728 × 299 only lasts until ValueEnabled, Selected or NeedValue sets
        /// Height. infoPanel's minimum and maximum heights are both 30 px, which keeps the 230 px
        /// and 31 px sums in ValueEnabled exact.
        /// </summary>
        private void InitializeComponent() {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.commentPanel = new DevExpress.XtraEditors.PanelControl();
            this.нпаИзСправочникаPanel = new System.Windows.Forms.Panel();
            this.infoPanel = new System.Windows.Forms.Panel();
            this.linkLabel = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.descriptionBox = new DevExpress.XtraEditors.LabelControl();
            this.selectBox = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.нпаeditableDXGridView = new Mirivex.Controls.EditableDxGrid.EditableDXGridView();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.commentPanel)).BeginInit();
            this.commentPanel.SuspendLayout();
            this.нпаИзСправочникаPanel.SuspendLayout();
            this.infoPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.selectBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.commentPanel);
            this.layoutControl1.Controls.Add(this.infoPanel);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(728, 299);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // commentPanel
            // 
            this.commentPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.commentPanel.Controls.Add(this.нпаИзСправочникаPanel);
            this.commentPanel.Location = new System.Drawing.Point(0, 30);
            this.commentPanel.Name = "commentPanel";
            this.commentPanel.Size = new System.Drawing.Size(728, 269);
            this.commentPanel.TabIndex = 5;
            // 
            // нпаИзСправочникаPanel
            // 
            this.нпаИзСправочникаPanel.Controls.Add(this.нпаeditableDXGridView);
            this.нпаИзСправочникаPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.нпаИзСправочникаPanel.Location = new System.Drawing.Point(0, 0);
            this.нпаИзСправочникаPanel.Name = "нпаИзСправочникаPanel";
            this.нпаИзСправочникаPanel.Size = new System.Drawing.Size(728, 266);
            this.нпаИзСправочникаPanel.TabIndex = 3;
            // 
            // infoPanel
            // 
            this.infoPanel.Controls.Add(this.linkLabel);
            this.infoPanel.Controls.Add(this.descriptionBox);
            this.infoPanel.Controls.Add(this.selectBox);
            this.infoPanel.Location = new System.Drawing.Point(0, 0);
            this.infoPanel.MaximumSize = new System.Drawing.Size(65000, 30);
            this.infoPanel.MinimumSize = new System.Drawing.Size(250, 30);
            this.infoPanel.Name = "infoPanel";
            this.infoPanel.Size = new System.Drawing.Size(728, 30);
            this.infoPanel.TabIndex = 4;
            // 
            // linkLabel
            // 
            this.linkLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.linkLabel.Cursor = System.Windows.Forms.Cursors.Default;
            this.linkLabel.Dock = System.Windows.Forms.DockStyle.Right;
            this.linkLabel.Location = new System.Drawing.Point(568, 0);
            this.linkLabel.Name = "linkLabel";
            this.linkLabel.Size = new System.Drawing.Size(160, 30);
            this.linkLabel.TabIndex = 5;
            this.linkLabel.Text = "hyperlinkLabelControl1";
            this.linkLabel.Click += new System.EventHandler(this.linkLabel_Click);
            // 
            // descriptionBox
            // 
            this.descriptionBox.AutoEllipsis = true;
            this.descriptionBox.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.descriptionBox.Dock = System.Windows.Forms.DockStyle.Left;
            this.descriptionBox.Location = new System.Drawing.Point(25, 0);
            this.descriptionBox.MaximumSize = new System.Drawing.Size(500, 0);
            this.descriptionBox.Name = "descriptionBox";
            this.descriptionBox.Size = new System.Drawing.Size(238, 30);
            this.descriptionBox.TabIndex = 1;
            this.descriptionBox.Text = "labelControl1";
            this.descriptionBox.Click += new System.EventHandler(this.descriptionBox_Click);
            // 
            // selectBox
            // 
            this.selectBox.Dock = System.Windows.Forms.DockStyle.Left;
            this.selectBox.Location = new System.Drawing.Point(0, 0);
            this.selectBox.Name = "selectBox";
            this.selectBox.Properties.Caption = "";
            this.selectBox.Size = new System.Drawing.Size(25, 30);
            this.selectBox.TabIndex = 0;
            this.selectBox.CheckedChanged += new System.EventHandler(this.selectBox_CheckedChanged);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(728, 299);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.infoPanel;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem1.Size = new System.Drawing.Size(728, 30);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.commentPanel;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 30);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem2.Size = new System.Drawing.Size(728, 269);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // нпаeditableDXGridView
            // 
            this.нпаeditableDXGridView.AutoScroll = true;
            this.нпаeditableDXGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.нпаeditableDXGridView.Location = new System.Drawing.Point(0, 0);
            this.нпаeditableDXGridView.Name = "нпаeditableDXGridView";
            this.нпаeditableDXGridView.RowAutoHeight = true;
            this.нпаeditableDXGridView.ShowGroupPanel = false;
            this.нпаeditableDXGridView.Size = new System.Drawing.Size(728, 266);
            this.нпаeditableDXGridView.TabIndex = 5;
            // 
            // ТребованиеПоСтатье14Control
            // 
            this.Appearance.BorderColor = System.Drawing.Color.Red;
            this.Appearance.Options.UseBorderColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.layoutControl1);
            this.MinimumSize = new System.Drawing.Size(250, 30);
            this.Name = "ТребованиеПоСтатье14Control";
            this.Size = new System.Drawing.Size(728, 299);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.commentPanel)).EndInit();
            this.commentPanel.ResumeLayout(false);
            this.нпаИзСправочникаPanel.ResumeLayout(false);
            this.infoPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.selectBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
