/*
 * WinForms view for the reconciliation report: a year-and-customer filter docked above a grid of
 * purchase DTOs, with toolbar actions for multi-select, Excel export, sending to ЕИС and refresh.
 * Toolbar clicks and grid selection changes are raised again as the view's own events for the
 * presenter. The presenter pushes rows back through UpdateList and switches export buttons through
 * the Visible and Enabled properties. The buttons are created in InitActions, so those properties
 * work only after the constructor has finished.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Mirivex.Controls;
using Mirivex.Controls.DXGrid;
using Costs.Domain.Закупки;
using Costs.Infrastructure.Настройки;
using Costs.Presentation.Forms.ЗакупкаList;
using Costs.Presentation.Presenters;
using DevExpress.XtraGrid.Columns;
using Mirivex.Controls.Utility;
using Costs.Statistic;
using DevExpress.XtraBars;
using Costs.Presentation.Properties;
using DevExpress.XtraGrid.Views.Grid;

namespace Costs.Presentation.Forms.Отчеты.АктСверкиИсполнений
{
    public class ОтчетАктСверкиИсполненияView : BaseView, IОтчетАктСверкиИсполненияView
    {
        /// <summary>
        /// Each event starts with an empty handler, so raising it never needs a null check, even
        /// before the presenter subscribes.
        /// </summary>
        public event EventHandler Export2ExcelClicked = delegate { };
        public event EventHandler Export2ЕИСClicked = delegate { };
        public event EventHandler ОбновитьClicked = delegate { };
        public event EventHandler SelectionChanged = delegate { };

        public ОтчетАктСверкиИсполненияView(IModuleSettings moduleSettings, 
            IUIFactory ui)
        {
            // Must run first: it creates gridView, barManager and the filter control that the
            // lines below use.
            InitializeComponent();

            годЗаказчикFilterView.Init(ui);

            var columnBuilder = ЗакупкаColumnBuilderFactory.CreateЗакупкаDtoColumnBuilderForDXВсе(moduleSettings);
            // Grid rows are keyed by their DTO Id.
            gridView.Init(columnBuilder, i => i.Id);
            gridView.SelectionChanged += (s, a) => SelectionChanged(this, EventArgs.Empty);
            // Column and export menu clicks are only recorded as usage statistics; an export click
            // with no value is logged as "Export".
            gridView.СтолбцыClicked += (s, e) => Statistics.Event(Name, "MenuClick", $"Столбцы");
            gridView.ExportClicked += (s, e) => Statistics.Event(Name, "MenuClick", e?.Value ?? "Export");
            InitActions();
        }

        /// <summary>
        /// These fields stay null until InitActions runs; the Visible and Enabled properties use
        /// the two export buttons without null checks.
        /// </summary>
        private BarButtonItem _отметитьНесколькоButton;
        private BarButtonItem export2ExcelButton;
        private BarButtonItem export2ЕИСButton;
        private void InitActions()
        {
            // A check-style button: its pressed state, not the click itself, decides whether
            // multi-select is on, and UpdateОтметитьНесколькоButtonState reads that state.
            _отметитьНесколькоButton = gridView.AddAction("Отметить несколько", (sender, args) => UpdateОтметитьНесколькоButtonState(), 
                barManager, Properties.Resources.checklist_32x32, BarButtonStyle.Check);
            export2ExcelButton = gridView.AddAction("Построить отчет в Excel", 
                (sender, args) => Export2ExcelClicked(this, EventArgs.Empty), barManager, Resources.ExportToXLS_16x16);
            export2ЕИСButton = gridView.AddAction("Отправить в ЕИС", 
                (sender, args) => Export2ЕИСClicked(this, EventArgs.Empty), barManager, Resources.exportoos_16x16);
            gridView.AddAction("Обновить", (sender, args) => ОбновитьClicked(this, EventArgs.Empty), barManager, Properties.Resources.refresh_16_1);
        }

        public ЗакупкаDto GetSelected()
        {
            // Returns the first selected row, or null when the selection list is empty.
            return gridView.GetSelectedItems<ЗакупкаDto>().FirstOrDefault();
        }

        public List<ЗакупкаDto> GetSelectedItems()
        {
            return gridView.GetSelectedItems<ЗакупкаDto>();
        }
        
        public void UpdateList(IEnumerable<ЗакупкаDto> закупки)
        {
            // Clearing and refilling happen inside one data update, and the finally block ends
            // that update even if adding items throws.
            gridView.BeginDataUpdate();
            try
            {
                gridView.ClearItems();
                gridView.AddItems(закупки);
            }
            finally
            {
                gridView.EndDataUpdate();
            }
        }

        public IГодЗаказчикFilter ГодЗаказчикFilter => годЗаказчикFilterView;

        string IОтчетАктСверкиИсполненияView.Title
        {
            get { return Text; }
            set { Text = value; }
        }
        public bool Export2ExcelVisible
        {
            // Counts as visible only for BarItemVisibility.Always; any other visibility state
            // reads as hidden.
            get => export2ExcelButton.Visibility == BarItemVisibility.Always;
            set => export2ExcelButton.SetVisible(value);
        }

        public bool Export2ЕИСVisible
        {
            get => export2ЕИСButton.Visibility == BarItemVisibility.Always;
            set => export2ЕИСButton.SetVisible(value);
        }

        public bool Export2ExcelEnabled
        {
            get => export2ExcelButton.Enabled;
            set => export2ExcelButton.Enabled = value;
        }
        public bool Export2ЕИСEnabled
        {
            get => export2ЕИСButton.Enabled;
            set => export2ЕИСButton.Enabled = value;
        }

        private void UpdateОтметитьНесколькоButtonState()
        {
            // When pressed, multi-select turns on and the focus rectangle and row indicator are
            // hidden; when released, single-row focus and the indicator return.
            gridView.Multiselect = _отметитьНесколькоButton?.Down ?? false;
            gridView.DrawFocusRectStyle = _отметитьНесколькоButton?.Down ?? false ? DrawFocusRectStyle.None : DrawFocusRectStyle.RowFocus;
            gridView.ShowIndicator = !(_отметитьНесколькоButton?.Down ?? false);
            if (!(_отметитьНесколькоButton?.Down ?? false))
            {
                // Leaving multi-select re-enables Excel export whatever the current selection is.
                Export2ExcelEnabled = true;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container, which owns barManager.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.

        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.gridView = new Mirivex.Controls.DXGrid.DXGridView();
            this.годЗаказчикFilterView = new Costs.Presentation.View.ГодЗаказчикFilterControl();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager
            // 
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.MaxItemId = 2;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(632, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 310);
            this.barDockControlBottom.Size = new System.Drawing.Size(632, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 310);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(632, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 310);
            // 
            // gridView
            // 
            this.gridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridView.FocusedRowSourceIndex = null;
            this.gridView.Location = new System.Drawing.Point(0, 30);
            this.gridView.Multiselect = false;
            this.gridView.Name = "gridView";
            this.gridView.ShowBottomPanel = true;
            this.gridView.ShowGroupPanel = false;
            this.gridView.Size = new System.Drawing.Size(632, 280);
            this.gridView.TabIndex = 8;
            this.gridView.TopBarVisible = true;
            // 
            // годЗаказчикFilterView
            // 
            this.годЗаказчикFilterView.Dock = System.Windows.Forms.DockStyle.Top;
            this.годЗаказчикFilterView.Location = new System.Drawing.Point(0, 0);
            this.годЗаказчикFilterView.MaximumSize = new System.Drawing.Size(99999, 30);
            this.годЗаказчикFilterView.MinimumSize = new System.Drawing.Size(0, 30);
            this.годЗаказчикFilterView.Name = "годЗаказчикFilterView";
            this.годЗаказчикFilterView.Size = new System.Drawing.Size(632, 30);
            this.годЗаказчикFilterView.TabIndex = 13;
            // 
            // ОтчетАктСверкиИсполненияView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(632, 310);
            this.Controls.Add(this.gridView);
            this.Controls.Add(this.годЗаказчикFilterView);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "ОтчетАктСверкиИсполненияView";
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private IContainer components;
        private BarManager barManager;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        /// <summary>
        /// Created in InitializeComponent, so the constructor and InitActions can use it only after
        /// that call.
        /// </summary>
        private DXGridView gridView;
        private View.ГодЗаказчикFilterControl годЗаказчикFilterView;
    }
}
