/*
 * Shows the 44-ФЗ limit control for a chosen year and customer: a toolbar, a line with the annual
 * purchase volume, four section controls keyed by control type, and a hidden drill-down panel. The
 * view calculates nothing; it raises events (refresh, drill-down, close, edit customer, open a
 * row) and a presenter answers by calling Fill, the highlight methods and SwitchToDrillDown.
 * SwitchToDrillDown hands back the nested table, which the presenter fills through one of its
 * ShowData overloads. The разделы dictionary built in the constructor is shared by Fill, the
 * highlight methods and the visibility properties. BeginUpdate and EndUpdate must be called in
 * pairs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Costs.ClientApi.Контроль44;
using Costs.Domain;
using Costs.Domain.Caculators;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Mirivex.Clr.Standard;
using Mirivex.Controls;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Controls.DXLookupControls;
using Mirivex.Presentation.DataSources;
using Mirivex.UICommon;

namespace Costs.Presentation.Контроль44
{
    /// <summary>
    /// Control of the 44-ФЗ limits for a customer and a year: one section per kind of limit, and below
    /// them the drill-down table of the amount whose link was clicked.
    /// </summary>
    public class Контроль44View : BaseView, IКонтроль44View
    {
        private readonly SpinEdit годEdit = new SpinEdit { Dock = DockStyle.Left, Width = 80 };
        private readonly DXLookupControlЗаказчик заказчикLookup = new DXLookupControlЗаказчик { Dock = DockStyle.Left, Width = 320 };
        private readonly SimpleButton editЗаказчикButton = new SimpleButton { Text = "СГОЗ заказчика...", Dock = DockStyle.Left, Width = 130 };
        private readonly CheckEdit безУчетаКбкCheck = new CheckEdit { Text = "Без учета КБК", Dock = DockStyle.Left, Width = 120 };
        private readonly LabelControl объемЗакупокLabel = new LabelControl { Dock = DockStyle.Top, AutoSize = false, Height = 20 };
        /// <summary>
        /// Filled only by AddРаздел in the constructor; Fill and the properties below index it
        /// directly, so each of the four keys must be present or the lookup throws
        /// KeyNotFoundException.
        /// </summary>
        private readonly Dictionary<ТипКонтроляПо44фз, Контроль44РазделControl> разделы = new Dictionary<ТипКонтроляПо44фз, Контроль44РазделControl>();
        /// <summary>
        /// Starts hidden; SwitchToDrillDown shows it and HideDrillDown hides it again.
        /// </summary>
        private readonly Panel drillDownPanel = new Panel { Dock = DockStyle.Fill, Visible = false };
        private readonly LabelControl hintLabel = new LabelControl { Dock = DockStyle.Top, AutoSize = false, Height = 40, Visible = false };
        private readonly Контроль44DrillDownTable drillDownTable = new Контроль44DrillDownTable { Dock = DockStyle.Fill };
        private readonly IntDataSource годDataSource;
        /// <summary>
        /// The edit button is enabled only when both this flag and the next are true; each setter
        /// recomputes from both, so the order of the two calls does not matter.
        /// </summary>
        private bool editЗаказчикEnabled = true;
        private bool allowChangeСовокупныйГодовойОбъем = true;
        /// <summary>
        /// Backing fields that remember what was last pushed to the sections, so the getters need
        /// not read the controls back.
        /// </summary>
        private bool смпWarningVisible;
        private bool остатокВПгЗкИСмпVisible;

        public event EventHandler<DrillDownEventArgs> DrillDownClicked;
        public event EventHandler CloseDrillDownClicked;
        public event EventHandler RefreshClicked;
        public event EventHandler ViewShown;
        public event EventHandler EditЗаказчикClicked;
        public event EventHandler<DrilledDownObjectEventArgs> OpenРасшифровка;

        public Контроль44View()
        {
            Name = "Контроль44View";
            Text = "Контроль по 44-ФЗ";
            ClientSize = new Size(1000, 720);

            var refreshButton = new SimpleButton { Text = "Обновить", Dock = DockStyle.Left, Width = 90 };
            refreshButton.Click += (s, e) => RefreshClicked?.Invoke(this, EventArgs.Empty);
            editЗаказчикButton.Click += (s, e) => EditЗаказчикClicked?.Invoke(this, EventArgs.Empty);
            // Toggling the checkbox raises the same RefreshClicked as the button, so the presenter
            // reloads with the new БезУчетаКБК value.
            безУчетаКбкCheck.CheckedChanged += (s, e) => RefreshClicked?.Invoke(this, EventArgs.Empty);

            // WinForms docks the last-added child first, so adding these in reverse puts the "Год"
            // label leftmost and the checkbox at the right end.
            var toolbar = new Panel { Dock = DockStyle.Top, Height = 30, Padding = new Padding(4) };
            toolbar.Controls.Add(безУчетаКбкCheck);
            toolbar.Controls.Add(refreshButton);
            toolbar.Controls.Add(editЗаказчикButton);
            toolbar.Controls.Add(заказчикLookup);
            toolbar.Controls.Add(new LabelControl { Text = "Заказчик", Dock = DockStyle.Left, Width = 60 });
            toolbar.Controls.Add(годEdit);
            toolbar.Controls.Add(new LabelControl { Text = "Год", Dock = DockStyle.Left, Width = 30 });

            // Four sections of width 480 flow inside a fixed height of 330; AutoScroll lets the
            // panel scroll when they do not fit.
            var sections = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 330, AutoScroll = true };
            AddРаздел(sections, ТипКонтроляПо44фз.МалыйОбъемДо600ЕП);
            AddРаздел(sections, ТипКонтроляПо44фз.МалыйОбъемДо600);
            AddРаздел(sections, ТипКонтроляПо44фз.ЗапросКотировок);
            AddРаздел(sections, ТипКонтроляПо44фз.СМПиСОНО);
            // Only the small-business section gets these two flags; the other sections keep the
            // defaults of Контроль44РазделControl.
            разделы[ТипКонтроляПо44фз.СМПиСОНО].isSMP = true;
            разделы[ТипКонтроляПо44фз.СМПиСОНО].УчитываемыйОбъемAsLink = true;

            var closeDrillDownButton = new SimpleButton { Text = "Закрыть расшифровку", Dock = DockStyle.Right, Width = 150 };
            closeDrillDownButton.Click += (s, e) => CloseDrillDownClicked?.Invoke(this, EventArgs.Empty);
            var drillDownTop = new Panel { Dock = DockStyle.Top, Height = 28 };
            drillDownTop.Controls.Add(closeDrillDownButton);
            // Same reverse-add rule: the close button bar docks to the top first, the hint sits
            // under it, and the table fills the rest.
            drillDownPanel.Controls.Add(drillDownTable);
            drillDownPanel.Controls.Add(hintLabel);
            drillDownPanel.Controls.Add(drillDownTop);
            // The table reports the selector of the double-clicked row, and the view wraps it for
            // OpenРасшифровка.
            drillDownTable.RowDoubleClicked += (s, selector) =>
                OpenРасшифровка?.Invoke(this, new DrilledDownObjectEventArgs { ObjectSelector = selector });

            // The fill panel is added first so it is docked last and takes only the space left
            // below the toolbar, the volume line and the sections.
            Controls.Add(drillDownPanel);
            Controls.Add(sections);
            Controls.Add(объемЗакупокLabel);
            Controls.Add(toolbar);

            // The year field starts at the current year.
            годDataSource = new IntDataSource(годEdit, DateTime.Now.Year);
            ЗаказчикWrapper = new DataSourceWrapperBad<Заказчик, DXLookupControlЗаказчик>(заказчикLookup);
            // ViewShown fires once the form is displayed, which gives the presenter a point to
            // load data after the controls exist.
            Shown += (s, e) => ViewShown?.Invoke(this, EventArgs.Empty);
        }

        private void AddРаздел(Control parent, ТипКонтроляПо44фз раздел)
        {
            // The header text comes from the enum's description.
            var control = new Контроль44РазделControl { Раздел = раздел, HeaderText = раздел.GetDescription(), Width = 480 };
            // Each handler captures раздел, so every click tells the presenter both the section
            // and which amount was clicked.
            control.ВПланеГрафикеValueClicked += (s, e) => RaiseDrillDown(раздел, DrillDownType.ВПланеГрафике);
            control.ПроводитсяValueClicked += (s, e) => RaiseDrillDown(раздел, DrillDownType.Проводится);
            control.ОсталосьОплатитьValueClicked += (s, e) => RaiseDrillDown(раздел, DrillDownType.ОсталосьОплатить);
            control.ОплаченоValueClicked += (s, e) => RaiseDrillDown(раздел, DrillDownType.Оплачено);
            control.УчитываемыйОбъемСмпValueClicked += (s, e) => RaiseDrillDown(раздел, DrillDownType.УчитываемыйОбъемСмп);
            // Stored by indexer: adding the same type twice would replace the dictionary entry,
            // while the first control would stay in the panel.
            разделы[раздел] = control;
            parent.Controls.Add(control);
        }

        private void RaiseDrillDown(ТипКонтроляПо44фз раздел, DrillDownType тип)
        {
            DrillDownClicked?.Invoke(this, new DrillDownEventArgs { РазделКонтроля = раздел, ТипПараметра = тип });
        }

        /// <summary>The factory puts the customer lookup controller into this wrapper.</summary>
        public DataSourceWrapperBad<Заказчик, DXLookupControlЗаказчик> ЗаказчикWrapper { get; }

        public IDataSource<int> Год => годDataSource;
        public IDataSource<Заказчик> Заказчик => ЗаказчикWrapper;

        public void Fill(Контроль44Значения values)
        {
            // Each value set goes to its section by a fixed pairing of property to key.
            разделы[ТипКонтроляПо44фз.МалыйОбъемДо600ЕП].ShowValues(values.МалыйОбъемДо300);
            разделы[ТипКонтроляПо44фз.МалыйОбъемДо600].ShowValues(values.МалыйОбъемДо600);
            разделы[ТипКонтроляПо44фз.ЗапросКотировок].ShowValues(values.ЗапросКотировок);
            разделы[ТипКонтроляПо44фз.СМПиСОНО].ShowValues(values.СМПиСОНО);
        }

        public IDrillDownTable SwitchToDrillDown(DrillDownType ТипПараметра)
        {
            // The single table instance is reused; it is cleared first so rows, formula and total
            // from the previous drill-down do not stay visible.
            drillDownPanel.Visible = true;
            drillDownTable.Clear();
            return drillDownTable;
        }

        /// <summary>
        /// Closing the drill-down also removes every section highlight and the hint.
        /// </summary>
        public void HideDrillDown()
        {
            drillDownPanel.Visible = false;
            HideDrillDownPosition();
            HideHint();
        }

        public void HideDrillDownPosition()
        {
            foreach (var раздел in разделы.Values)
            {
                раздел.HideDrillDownPosition();
            }
        }

        public void ShowDrillDownPosition(ТипКонтроляПо44фз ТипКонтроляПо44фз, DrillDownType drillDownType)
        {
            // All highlights are cleared first, so at most one amount in one section is marked at
            // a time.
            HideDrillDownPosition();
            разделы[ТипКонтроляПо44фз].ShowDrillDownPosition(drillDownType);
        }

        /// <summary>Every part of the small-business formula belongs to the accounted volume, so its link is highlighted.</summary>
        public void ShowDrillDownPositionСмп(DrillDownType drillDownType)
        {
            HideDrillDownPosition();
            разделы[ТипКонтроляПо44фз.СМПиСОНО].ShowDrillDownPosition(DrillDownType.УчитываемыйОбъемСмп);
        }

        public void ShowHint(DrillDownType drillDownType)
        {
            // Only the small-business formula parts СмпСгоз, СмпВсего300 and СмпВсего600 have a
            // hint text; every other type gets an empty text.
            switch (drillDownType)
            {
                case DrillDownType.СмпСгоз:
                    hintLabel.Text = "Совокупный годовой объем закупок берется из карточки заказчика.";
                    break;
                case DrillDownType.СмпВсего300:
                case DrillDownType.СмпВсего600:
                    hintLabel.Text = "Закупки малого объема (п.4 и п.5 ч.1 ст.93 44-ФЗ) видны в разделах малого объема выше.";
                    break;
                default:
                    hintLabel.Text = "";
                    break;
            }
            // An empty text hides the label, so the default case leaves no blank 40-pixel strip.
            hintLabel.Visible = !string.IsNullOrEmpty(hintLabel.Text);
        }

        public void HideHint()
        {
            hintLabel.Visible = false;
        }

        public void SetEditЗаказчикEnabled(bool enabled)
        {
            editЗаказчикEnabled = enabled;
            // For example, enabled true with the volume change disallowed still leaves the button
            // disabled.
            editЗаказчикButton.Enabled = editЗаказчикEnabled && allowChangeСовокупныйГодовойОбъем;
        }

        public void SetОбъемЗакупок(decimal указанныйОбъемЗакупок, decimal вычисленныйОбъемЗакупок)
        {
            // Both amounts use the N2 format, so separators follow the current culture.
            объемЗакупокLabel.Text = string.Format("Совокупный годовой объем закупок: указан {0:N2} р., вычислен {1:N2} р.",
                указанныйОбъемЗакупок, вычисленныйОбъемЗакупок);
        }

        public bool ValidateBeforeRefresh()
        {
            // Both fields show their validation result before either is checked, so the user sees
            // errors on the year and the customer at once rather than one after the other.
            Год.ShowUserValidationResult();
            Заказчик.ShowUserValidationResult();
            return Год.IsValid && Заказчик.IsValid;
        }

        public void AllowChangeСовокупныйГодовойОбъем(bool allow)
        {
            allowChangeСовокупныйГодовойОбъем = allow;
            editЗаказчикButton.Enabled = editЗаказчикEnabled && allowChangeСовокупныйГодовойОбъем;
        }

        /// <summary>
        /// Read by the presenter on refresh; changing it raises RefreshClicked through the handler
        /// above.
        /// </summary>
        public bool БезУчетаКБК => безУчетаКбкCheck.Checked;

        public bool СмпWarningVisible
        {
            get => смпWarningVisible;
            set
            {
                смпWarningVisible = value;
                // Only the small-business section shows this warning.
                разделы[ТипКонтроляПо44фз.СМПиСОНО].СмпWarningVisible = value;
            }
        }

        public bool ОстатокВПгЗкИСмпVisible
        {
            get => остатокВПгЗкИСмпVisible;
            set
            {
                остатокВПгЗкИСмпVisible = value;
                // The plan-remainder row is shown or hidden together in the quotation and
                // small-business sections; the other two sections are not touched.
                разделы[ТипКонтроляПо44фз.ЗапросКотировок].ОстатокВПланеГрафикеVisible = value;
                разделы[ТипКонтроляПо44фз.СМПиСОНО].ОстатокВПланеГрафикеVisible = value;
            }
        }

        public void BeginUpdate()
        {
            // Layout stays suspended until EndUpdate; without the pair call, ResumeLayout would
            // never run.
            SuspendLayout();
            foreach (var раздел in разделы.Values)
            {
                раздел.BeginUpdate();
            }
        }

        public void EndUpdate()
        {
            // Sections finish their own updates before ResumeLayout, so the form lays out once
            // with the final values.
            foreach (var раздел in разделы.Values)
            {
                раздел.EndUpdate();
            }
            ResumeLayout();
        }

        /// <summary>
        /// The drill-down table: the rows of one amount, the formula of the small-business volume when
        /// that is shown, and the total of the summed column.
        /// </summary>
        private class Контроль44DrillDownTable : XtraUserControl, IDrillDownTableРаздел, IDrillDownTableСмп
        {
            private readonly LabelControl headerLabel = new LabelControl { Dock = DockStyle.Top, AutoSize = false, Height = 22 };
            private readonly LabelControl формулаLabel = new LabelControl { Dock = DockStyle.Top, AutoSize = false, Height = 60, Visible = false };
            private readonly LabelControl итогLabel = new LabelControl { Dock = DockStyle.Bottom, AutoSize = false, Height = 22 };
            private readonly GridControl grid = new GridControl { Dock = DockStyle.Fill };
            private readonly GridView gridView;

            public event EventHandler<IКонтроль44РасшифровкаItemSelector> RowDoubleClicked;

            public Контроль44DrillDownTable()
            {
                // The grid view is created for this grid and set as its main view before anything
                // is bound.
                gridView = new GridView(grid);
                grid.MainView = gridView;
                // Read-only cells keep the double-click for opening a row.
                gridView.OptionsBehavior.Editable = false;
                gridView.DoubleClick += (s, e) =>
                {
                    // Nothing is raised when no row is focused or when the row type does not
                    // implement the selector interface.
                    if (gridView.GetFocusedRow() is IКонтроль44РасшифровкаItemSelector selector)
                    {
                        RowDoubleClicked?.Invoke(this, selector);
                    }
                };
                // The grid is added first so it is docked last, between the header and formula at
                // the top and the total at the bottom.
                Controls.Add(grid);
                Controls.Add(итогLabel);
                Controls.Add(формулаLabel);
                Controls.Add(headerLabel);
            }

            public string TableHeader
            {
                get => headerLabel.Text;
                set => headerLabel.Text = value;
            }

            public void Clear()
            {
                // Resets the formula and total, then binds an empty list so old rows disappear.
                формулаLabel.Visible = false;
                итогLabel.Text = "";
                Show(new List<object>());
            }

            private void Show(IList rows)
            {
                grid.Visible = true;
                // Existing columns are dropped before binding so the grid builds its columns anew
                // for the new row type instead of keeping those of the previous one.
                gridView.Columns.Clear();
                grid.DataSource = rows;
            }

            /// <summary>
            /// Hides the grid and its total but leaves the header and any formula shown.
            /// </summary>
            public void HideTable()
            {
                grid.Visible = false;
                итогLabel.Text = "";
            }

            public void ShowData(IEnumerable<РасшифровкаСмп> items)
            {
                // Materialised once because both the binding and the sum enumerate the rows; an
                // empty sequence gives a total of 0,00.
                var rows = items.ToList();
                Show(rows);
                итогLabel.Text = string.Format("Итого: {0:N2} р.", rows.Sum(x => x.ЗапланированоВыплатитьВГоду));
            }

            public void ShowФормула(Контроль44ФормулаУчитываемыйОбъемСмп формула)
            {
                // The label only formats the values it is handed; it does no subtraction and does
                // not check that the parts add up to the accounted volume.
                формулаLabel.Text = string.Format(
                    "Учитываемый объем {0:N2} р. = СГОЗ {1:N2} р. − малый объем (п.4) {2:N2} р. − малый объем (п.5) {3:N2} р. − " +
                    "единственный поставщик {4:N2} р. − закрытые способы {5:N2} р. − несостоявшиеся {6:N2} р.",
                    формула.УчитываемыйОбъем, формула.Сгоз, формула.МалыйОбъем100, формула.МалыйОбъем400,
                    формула.ЕПБезМалогоОбъема, формула.ЗакрытыйСпособ, формула.НесостоявшиесяЗаключенныеСЕдинственнымПоставщиком);
                // Stays visible until Clear, which SwitchToDrillDown calls on the next drill-down.
                формулаLabel.Visible = true;
            }

            public void ShowData(IEnumerable<РасшифровкаИзПГ> items)
            {
                // This overload writes no total, so the total line keeps the empty text set by
                // Clear.
                Show(items.ToList());
            }

            public void ShowData(IEnumerable<РасшифровкаИзПГМалыйОбъем> items, bool безКбк)
            {
                var rows = items.ToList();
                Show(rows);
                // Looked up after binding; the null check covers a grid that has no Кбк column,
                // and a hidden column drops the budget code when the report ignores it.
                var кбкColumn = gridView.Columns.ColumnByFieldName(nameof(РасшифровкаИзПГМалыйОбъем.Кбк));
                if (кбкColumn != null)
                {
                    кбкColumn.Visible = !безКбк;
                }
                // The total sums УчитываемаяСумма, e.g. rows of 100 and 250,5 give "Итого
                // учитываемая сумма: 350,50 р.".
                итогLabel.Text = string.Format("Итого учитываемая сумма: {0:N2} р.", rows.Sum(x => x.УчитываемаяСумма));
            }

            public void ShowData(IEnumerable<РасшифровкаПроведение> items)
            {
                var rows = items.ToList();
                Show(rows);
                // Totals the payment plan taken from the notice for every procedure still in
                // progress.
                итогLabel.Text = string.Format("Итого: {0:N2} р.", rows.Sum(x => x.ПланОплатИзИзвещения));
            }

            public void ShowData(IEnumerable<РасшифровкаСКонтрактом> items, DrillDownTableSummaryColumn summaryColumn)
            {
                var rows = items.ToList();
                Show(rows);
                // Оплачено sums what was paid this year; any other summary column value sums what
                // is left to pay this year.
                итогLabel.Text = summaryColumn == DrillDownTableSummaryColumn.Оплачено
                    ? string.Format("Итого оплачено: {0:N2} р.", rows.Sum(x => x.ФактическиОплаченоВТекущемГоду))
                    : string.Format("Итого осталось оплатить: {0:N2} р.", rows.Sum(x => x.ОсталосьОплатитьВТекущемГоду));
            }
        }
    }
}
