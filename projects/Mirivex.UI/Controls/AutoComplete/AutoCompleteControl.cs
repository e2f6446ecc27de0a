/*
 * Shows a list of suggestions in a DevExpress popup under an editor given as an
 * IAutoCompleteDataSource, and reports the clicked row back to that source. ShowPopup stores the
 * source, takes its width, fills a one-column grid and opens the popup at the source's
 * ToolTipLocation. The Popup handler then hands focus back to the source's control. A row click
 * passes the row index to OnToolTipSelect and closes the menus, and the close time is kept so that
 * a repeat ShowPopup for the same source within 100 ms is ignored. Row height changes resize the
 * popup to fit every visible row, and config calls are forwarded as events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Costs.Controls;
using DevExpress.Data;
using DevExpress.XtraBars;
using DevExpress.XtraPrinting.Native;
using Mirivex.UICommon;

namespace Mirivex.Controls.AutoComplete
{
    using Mirivex.Controls.Config;

    [ToolboxItem(true)]
    public class AutoCompleteControl : PopupControlContainer, IAutoCompleteControl, IConfigurable
    {
        public AutoCompleteControl()
        {
            InitializeComponent();
            CloseUp += Hidden;
            // Focus is queued with BeginInvoke so it runs after the popup has finished showing.
            // Without it, the focus would stay in the grid instead of the editor. A source with no
            // control is skipped.
            Popup += (_, _) =>
                     {
                         var editorControl = PopupParent?.Control;
                         if (editorControl == null)
                         {
                             return;
                         }
                         BeginInvoke(new MethodInvoker(() => editorControl.Focus()));
                     };
        }

        /// <summary>
        /// Holds the source that opened the popup last; clicks are reported to it, and the repeat
        /// guard compares against it.
        /// </summary>
        private IAutoCompleteDataSource PopupParent { get; set; }

        public void ShowPopup(IAutoCompleteDataSource parent, IList<object> data)
        {
            // даже если PopupControlContainer не видим, то ему поступает команда Popup (при каждом нажатии на клавишу)
            const int SinceTickToShowPopup = 100;
            // DateTime ticks are 100 ns units, so the difference converts straight to a TimeSpan.
            // If the popup closed at T, a call for the same source at T+40 ms returns early, while
            // a call at T+150 ms or from another source goes ahead. On the first call the stored
            // time is still 0, so the gap is huge and the guard passes.
            if (TimeSpan.FromTicks(DateTime.Now.Ticks - lastPopupClosedTicks) < TimeSpan.FromMilliseconds(SinceTickToShowPopup)
                && parent.Equals(PopupParent))
            {
                // защита от беспричинного вызова ShowPopup из отдельного обработчика
                return;
            }

            // The source and width are updated even when data is empty and no popup opens.
            PopupParent = parent;

            Width = parent.Width;
            if (RefreshToolTips(data))
            {
                // This calls the base PopupControlContainer overload that takes a bar manager and
                // a screen point. It is not a recursive call to this method.
                ShowPopup(Manager, parent.ToolTipLocation);
            }
        }
        /// <summary>
        /// Runs on CloseUp, so a close from a row click or from the manager stamps the time read by
        /// the ShowPopup guard.
        /// </summary>
        private void Hidden(object sender, EventArgs e)
        {
            lastPopupClosedTicks = DateTime.Now.Ticks;
        }
        /// <summary>
        /// Returns false for an empty list so the caller shows nothing. Otherwise the grid is
        /// refilled in list order, so a row index equals the item's index in data.
        /// </summary>
        private bool RefreshToolTips(IList<object> data)
        {
            if (!data.Any())
            {
                return false;
            }
            mirivexDataGrid.BeginInit();
            mirivexDataGrid.Rows.Clear();
            data.ForEach(x => mirivexDataGrid.Rows.Add(x));
            mirivexDataGrid.EndInit();
            return true;

        }
        private void mirivexDataGrid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A RowIndex of -1 is the column header row, which is hidden here but can still report
            // clicks.
            if (e.RowIndex == -1)
            {
                return;
            }
            PopupParent.OnToolTipSelect(this, e.RowIndex);
            Manager.CloseMenus();
        }

        private void mirivexDataGrid_RowHeightChanged(object sender, DataGridViewRowEventArgs e)
        {
            // масштабирование под размер строки DataGridView
            Height = mirivexDataGrid.Rows.GetRowsHeight(DataGridViewElementStates.Visible) +1;
        }
        protected override void Dispose(bool disposing)
        {
            // Drops the reference to the source so it is no longer reachable from a disposed
            // popup.
            PopupParent = null;
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

#region Component Designer generated code
/// <summary> 
/// Required method for Designer support - do not modify 
/// the contents of this method with the code editor.
/// </summary>
private void InitializeComponent()
{
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.mirivexDataGrid = new Mirivex.Controls.MirivexDataGrid();
            this.ToolTip = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.mirivexDataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // mirivexDataGrid
            // 
            this.mirivexDataGrid.AllowUserToAddRows = false;
            this.mirivexDataGrid.AllowUserToDeleteRows = false;
            this.mirivexDataGrid.AllowUserToOrderColumns = true;
            this.mirivexDataGrid.AllowUserToResizeColumns = false;
            this.mirivexDataGrid.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.mirivexDataGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.mirivexDataGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.mirivexDataGrid.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.mirivexDataGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.mirivexDataGrid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.mirivexDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.mirivexDataGrid.ColumnHeadersVisible = false;
            this.mirivexDataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ToolTip});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.mirivexDataGrid.DefaultCellStyle = dataGridViewCellStyle2;
            this.mirivexDataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mirivexDataGrid.Location = new System.Drawing.Point(0, 0);
            this.mirivexDataGrid.MultiSelect = false;
            this.mirivexDataGrid.Name = "mirivexDataGrid";
            this.mirivexDataGrid.ReadOnly = true;
            this.mirivexDataGrid.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.mirivexDataGrid.RowHeadersVisible = false;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.mirivexDataGrid.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.mirivexDataGrid.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mirivexDataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.mirivexDataGrid.ShowCellToolTips = false;
            this.mirivexDataGrid.Size = new System.Drawing.Size(30, 20);
            this.mirivexDataGrid.StandardTab = true;
            this.mirivexDataGrid.TabIndex = 0;
            this.mirivexDataGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.mirivexDataGrid_CellClick);
            this.mirivexDataGrid.RowHeightChanged += new System.Windows.Forms.DataGridViewRowEventHandler(this.mirivexDataGrid_RowHeightChanged);
            // 
            // ToolTip
            // 
            this.ToolTip.HeaderText = "ToolTip";
            this.ToolTip.Name = "ToolTip";
            this.ToolTip.ReadOnly = true;
            // 
            // AutoCompleteControl
            // 
            this.Controls.Add(this.mirivexDataGrid);
            this.FormMinimumSize = new System.Drawing.Size(30, 20);
            this.MinimumSize = new System.Drawing.Size(10, 10);
            this.Size = new System.Drawing.Size(30, 20);
            ((System.ComponentModel.ISupportInitialize)(this.mirivexDataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

}
#endregion

        /// <summary>
        /// Holds DateTime.Now ticks from the last close; it is 0 until the first close.
        /// </summary>
        private long lastPopupClosedTicks;
        private System.ComponentModel.IContainer components;
        private MirivexDataGrid mirivexDataGrid;
        private DataGridViewTextBoxColumn ToolTip;

        /// <summary>
        /// The empty delegate lets WriteToConfig raise the event without a null check when nobody
        /// has subscribed; the same holds for Reading.
        /// </summary>
        public event ObjectHandler<FormConfig> Writing =  delegate{};
        public void WriteToConfig(FormConfig config)
        {
            Writing(this, config);
        }

        public event ObjectHandler<FormConfig> Reading =  delegate{};
        public void ApplyFromConfig(FormConfig config)
        {
            Reading(this, config);
        }
    }
}
