/*
 * Shows a form listing the stages of a competitive procedure for the placement method chosen in
 * the combo. Each stage's date can be edited, and every other column is read-only. The grid is
 * bound to a plain list that the presenter fills through AddСтрока and empties through ClearList.
 * Each change is followed by RefreshData, because a List<T> raises no change notifications. Date
 * edits, Пересчитать clicks and Применить clicks are all passed out as events for the presenter to
 * handle.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Costs.Domain.Caculators.КонкурентныеПроцедуры;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Mirivex.Controls;
using Mirivex.Controls.ControlWrappers;
using Mirivex.UICommon;

namespace Costs.Tools.Калькуляторы
{
    /// <summary>
    /// Calculator of competitive procedure terms: the placement method picker and the stages of the
    /// chosen method with their dates. Editing a stage date raises СтрокаChanged; in lookup mode
    /// "Применить" hands the dates to the calling screen.
    /// </summary>
    public class КонкурентныеПроцедурыView : BaseView, IКонкурентныеПроцедурыView
    {
        private readonly ComboBoxEdit способРазмещенияCombo = new ComboBoxEdit { Dock = DockStyle.Fill };
        private readonly ComboDataSource<IКонкурентныеПроцедурыCalculatorProvider> способРазмещенияDataSource;
        private readonly GridControl grid = new GridControl { Dock = DockStyle.Fill };
        private readonly GridView gridView;
        /// <summary>
        /// Backs the grid directly. Rows change only through the methods below, and each of them
        /// refreshes the view.
        /// </summary>
        private readonly List<КонкурентныеПроцедурыStageViewModel> строки = new List<КонкурентныеПроцедурыStageViewModel>();
        private readonly SimpleButton applyButton = new SimpleButton { Text = "Применить", Size = new Size(100, 26), Anchor = AnchorStyles.Top | AnchorStyles.Right };
        private bool lookupMode;

        public event EventHandler ApplyClicked;
        public event ObjectHandler<КонкурентныеПроцедурыStageViewModel> СтрокаChanged;
        public event EventHandler RefreshClick;

        public КонкурентныеПроцедурыView()
        {
            Name = "КонкурентныеПроцедурыView";
            Text = "Сроки конкурентных процедур";
            ClientSize = new Size(900, 560);

            способРазмещенияDataSource = new ComboDataSource<IКонкурентныеПроцедурыCalculatorProvider>(способРазмещенияCombo);

            var refreshButton = new SimpleButton { Text = "Пересчитать", Dock = DockStyle.Right, Width = 110 };
            refreshButton.Click += (s, e) => RefreshClick?.Invoke(this, EventArgs.Empty);
            var top = new Panel { Dock = DockStyle.Top, Height = 30, Padding = new Padding(4) };
            top.Controls.Add(способРазмещенияCombo);
            top.Controls.Add(refreshButton);
            // Added after the combo, so docking gives the button and the label their edges first
            // and the Fill combo takes the space left over.
            top.Controls.Add(new LabelControl { Text = "Способ размещения", Dock = DockStyle.Left, Width = 130 });

            gridView = new GridView(grid);
            grid.MainView = gridView;
            // Only the Дата column stays editable. The name, range and law-quote columns are for
            // display only.
            gridView.Columns.AddVisible(nameof(КонкурентныеПроцедурыStageViewModel.Название), "Этап").OptionsColumn.AllowEdit = false;
            gridView.Columns.AddVisible(nameof(КонкурентныеПроцедурыStageViewModel.Дата), "Дата");
            gridView.Columns.AddVisible(nameof(КонкурентныеПроцедурыStageViewModel.ДатаС), "С").OptionsColumn.AllowEdit = false;
            gridView.Columns.AddVisible(nameof(КонкурентныеПроцедурыStageViewModel.ДатаПо), "По").OptionsColumn.AllowEdit = false;
            gridView.Columns.AddVisible(nameof(КонкурентныеПроцедурыStageViewModel.ЦитатаИзЗакона), "Норма закона").OptionsColumn.AllowEdit = false;
            // Raised after a cell value is committed and passes the edited row. The argument is
            // null if that grid row is not a stage view model.
            gridView.CellValueChanged += (s, e) =>
                СтрокаChanged?.Invoke(this, new ObjectEventArgs<КонкурентныеПроцедурыStageViewModel>(gridView.GetRow(e.RowHandle) as КонкурентныеПроцедурыStageViewModel));

            var closeButton = new SimpleButton { Text = "Закрыть", Size = new Size(90, 26), Anchor = AnchorStyles.Top | AnchorStyles.Right, DialogResult = DialogResult.Cancel };
            // The panel is docked, but its buttons are placed at absolute positions worked out
            // from the form's initial 900-pixel width: Закрыть at x 798 and Применить at x 690.
            // The right anchor keeps them in place as the panel resizes.
            var buttons = new Panel { Dock = DockStyle.Bottom, Height = 40, Width = ClientSize.Width };
            closeButton.Location = new Point(ClientSize.Width - closeButton.Width - 12, 7);
            applyButton.Location = new Point(closeButton.Left - applyButton.Width - 8, 7);
            buttons.Controls.Add(applyButton);
            buttons.Controls.Add(closeButton);
            applyButton.Click += (s, e) =>
            {
                // ApplyClicked is raised before the form closes, so handlers can still read the
                // rows. The OK result then tells the caller to take the dates.
                ApplyClicked?.Invoke(this, EventArgs.Empty);
                DialogResult = DialogResult.OK;
                Close();
            };
            closeButton.Click += (s, e) => Close();

            // The Fill grid is added first, so the top and bottom panels added after it are docked
            // first and the grid fills the space between them.
            Controls.Add(grid);
            Controls.Add(top);
            Controls.Add(buttons);
            grid.DataSource = строки;
        }

        public IDataSource<IКонкурентныеПроцедурыCalculatorProvider> СпособРазмещения => способРазмещенияDataSource;

        public void AddСтрока(КонкурентныеПроцедурыStageViewModel строка)
        {
            // Hidden stages are left out, but the view is refreshed either way.
            if (строка.Visible)
            {
                строки.Add(строка);
            }
            gridView.RefreshData();
        }

        public void FillСпособРазмещения(IList<IКонкурентныеПроцедурыCalculatorProvider> calculators)
        {
            способРазмещенияDataSource.Items = calculators;
        }

        public void SetLookupMode(bool lookupMode)
        {
            this.lookupMode = lookupMode;
            // The apply button is visible only in lookup mode.
            applyButton.Visible = lookupMode;
        }

        public bool IsLookupMode()
        {
            return lookupMode;
        }

        public void ClearList()
        {
            строки.Clear();
            gridView.RefreshData();
        }

        /// <summary>
        /// Used after rows already in the list have changed in place, because the bound list gives
        /// the grid no other way to notice.
        /// </summary>
        public void UpdateRowData()
        {
            gridView.RefreshData();
        }
    }
}
