/*
 * Builds a search window from a filter panel and a read-only results grid, and hands the filter
 * values to the outside as data sources: regions, name, and one code from either the ОКПД2 or the
 * КТРУ picker. Results come back through ОбновитьРезультатыПоиска. Clicks on the registry-number
 * and attachment columns are raised as events that carry the clicked row. The radio switch and
 * SetSelectedClassifier both end in ShowClassifier, which shows one picker and clears the code
 * held by the other. When either picker asks for the other reference book, the view switches to
 * that picker and starts its lookup with the code from the request.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Costs.ClientApi.ExternalServices.Interfaces;
using Costs.ClientApi.Interfaces;
using Costs.Domain;
using Costs.Domain.ReadonlyСправочники;
using Costs.Presentation.НсиServices;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Mirivex.Controls;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Presentation;
using Mirivex.Presentation.DataSources;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.НМЦК.Лекарства
{
    /// <summary>
    /// Search of procurement documentation (terms of reference) published in ЕИС: the filter (regions,
    /// name, ОКПД2 or КТРУ code) and the notices found. Every filter change starts a new search; the
    /// registry number and the attachment open in the browser.
    /// </summary>
    public class СтарыйПоискДокументацииВЕисView : BaseView, IПоискТЗView
    {
        private readonly CheckedComboBoxEdit регионыCombo = new CheckedComboBoxEdit { Dock = DockStyle.Top };
        private readonly TextEdit наименованиеEdit = new TextEdit { Dock = DockStyle.Top };
        /// <summary>
        /// ОКПД2 starts checked and the КТРУ picker starts hidden, which matches the state
        /// ShowClassifier(ОКПД2) would produce. Checked is set before any handler is attached, so
        /// nothing is cleared at construction.
        /// </summary>
        private readonly RadioButton окпд2Radio = new RadioButton { Text = "ОКПД2", Dock = DockStyle.Left, Width = 80, Checked = true };
        private readonly RadioButton ктруRadio = new RadioButton { Text = "КТРУ", Dock = DockStyle.Left, Width = 80 };
        private readonly КлассификаторSelectSingleControl окпд2Control = new КлассификаторSelectSingleControl { Dock = DockStyle.Top };
        private readonly КлассификаторSelectSingleControl ктруControl = new КлассификаторSelectSingleControl { Dock = DockStyle.Top, Visible = false };
        private readonly GridControl grid = new GridControl { Dock = DockStyle.Fill };
        /// <summary>
        /// Assigned in the constructor, because the view needs the grid instance that is created on
        /// the field line above.
        /// </summary>
        private readonly GridView gridView;

        public event ObjectHandler<NotificationTZ> РеестровыйНомерКонтрактаLinkClick;
        public event ObjectHandler<NotificationTZ> СсылкаПриложенияLinkClick;

        public СтарыйПоискДокументацииВЕисView(IПоискКТРУService поискКтруService, РегионыНсиService регионыНсиService, OkeiService okeiService, IОкпд2Service окпд2Service)
        {
            Name = "СтарыйПоискДокументацииВЕисView";
            Text = "Поиск документации в ЕИС";
            ClientSize = new Size(1000, 640);

            // WinForms docks controls in reverse order of addition, so the radio added last
            // (ОКПД2) sits leftmost.
            var classifierSwitch = new Panel { Dock = DockStyle.Top, Height = 24 };
            classifierSwitch.Controls.Add(ктруRadio);
            classifierSwitch.Controls.Add(окпд2Radio);
            // Only the ОКПД2 radio has a handler. The two radios share one panel, so checking КТРУ
            // unchecks ОКПД2, and that change also fires this handler with КТРУ.
            окпд2Radio.CheckedChanged += (s, e) => ShowClassifier(окпд2Radio.Checked ? КлассификаторКода.ОКПД2 : КлассификаторКода.КТРУ);
            // Both pickers share one handler, so a request from either one can switch to the other
            // picker.
            окпд2Control.ТребуетсяДругойСправочник += ТребуетсяДругойСправочник;
            ктруControl.ТребуетсяДругойСправочник += ТребуетсяДругойСправочник;

            // Docking runs in reverse order of addition, so top to bottom the panel shows: Регионы
            // label, regions, Наименование label, name, switch, ОКПД2 picker, КТРУ picker.
            var filter = new Panel { Dock = DockStyle.Top, Height = 170, Padding = new Padding(4) };
            filter.Controls.Add(ктруControl);
            filter.Controls.Add(окпд2Control);
            filter.Controls.Add(classifierSwitch);
            filter.Controls.Add(наименованиеEdit);
            filter.Controls.Add(new LabelControl { Text = "Наименование", Dock = DockStyle.Top });
            filter.Controls.Add(регионыCombo);
            filter.Controls.Add(new LabelControl { Text = "Регионы", Dock = DockStyle.Top });

            gridView = new GridView(grid);
            grid.MainView = gridView;
            // Cells are read-only, so a click acts only as a link and never opens an editor.
            gridView.OptionsBehavior.Editable = false;
            // Columns bind by property name through nameof, so renaming a NotificationTZ property
            // keeps the binding.
            gridView.Columns.AddVisible(nameof(NotificationTZ.РеестровыйНомер), "Реестровый номер");
            gridView.Columns.AddVisible(nameof(NotificationTZ.ДатаПубликации), "Дата публикации");
            gridView.Columns.AddVisible(nameof(NotificationTZ.НаименованиеЗакупки), "Наименование закупки");
            gridView.Columns.AddVisible(nameof(NotificationTZ.НаименованиеСпецификации), "Наименование позиции");
            gridView.Columns.AddVisible(nameof(NotificationTZ.ОКПД), "ОКПД2/КТРУ");
            gridView.Columns.AddVisible(nameof(NotificationTZ.Количество), "Количество");
            gridView.Columns.AddVisible(nameof(NotificationTZ.ОКЕИ), "Ед. изм.");
            gridView.Columns.AddVisible(nameof(NotificationTZ.Цена), "Цена");
            gridView.Columns.AddVisible(nameof(NotificationTZ.НаименованиеПриложения), "Документация");
            gridView.RowCellClick += (s, e) =>
            {
                // GetRow gives null for handles that are not data rows, and those clicks are
                // ignored.
                var item = gridView.GetRow(e.RowHandle) as NotificationTZ;
                if (item == null || e.Column == null)
                {
                    return;
                }
                // Only these two columns act as links; clicks on any other column do nothing.
                if (e.Column.FieldName == nameof(NotificationTZ.РеестровыйНомер))
                {
                    РеестровыйНомерКонтрактаLinkClick?.Invoke(this, new ObjectEventArgs<NotificationTZ>(item));
                }
                else if (e.Column.FieldName == nameof(NotificationTZ.НаименованиеПриложения))
                {
                    СсылкаПриложенияLinkClick?.Invoke(this, new ObjectEventArgs<NotificationTZ>(item));
                }
            };

            // The grid is added first so that it is docked last and fills the space left below the
            // label and the filter.
            Controls.Add(grid);
            Controls.Add(new LabelControl { Text = "Реестровый номер и документация открываются в браузере по щелчку.", Dock = DockStyle.Top });
            Controls.Add(filter);

            var регионы = new CheckedComboDataSource<РегионКЛАДР>(регионыCombo);
            // The region list is loaded once, here, from the service; the items do not change
            // afterwards.
            регионы.InitItems(регионыНсиService.GetList());
            Регионы = регионы;
            Наименование = new StringDataSourceEx(наименованиеEdit);
            // The pickers are wrapped so the presenter sees each code as a plain string data
            // source (ОКПД2, КТРУ).
            ОКПД2Wrapper = new DataSourceWrapperBad<string, КлассификаторSelectSingleControl>(окпд2Control);
            КТРУWrapper = new DataSourceWrapperBad<string, КлассификаторSelectSingleControl>(ктруControl);
        }

        private void ТребуетсяДругойСправочник(object sender, OpenКлассификаторEventArgs e)
        {
            // Any other classifier type is ignored.
            switch (e.КлассификаторType)
            {
                case КлассификаторTypeEnum.ПоискКтру:
                    // The switch runs before StartLookup, so the target picker is visible and the
                    // other code is cleared. For example, an ОКПД2 picker asking for ПоискКтру
                    // checks КТРУ, clears ОКПД2Wrapper and starts the КТРУ lookup with e.Code.
                    SetSelectedClassifier(КлассификаторКода.КТРУ);
                    ктруControl.StartLookup(e.Code);
                    break;
                case КлассификаторTypeEnum.Окпд2:
                    SetSelectedClassifier(КлассификаторКода.ОКПД2);
                    окпд2Control.StartLookup(e.Code);
                    break;
            }
        }

        /// <summary>Only the chosen classifier's code takes part in the search; the other one is cleared.</summary>
        private void ShowClassifier(КлассификаторКода classifier)
        {
            var ктру = classifier == КлассификаторКода.КТРУ;
            ктруControl.Visible = ктру;
            окпд2Control.Visible = !ктру;
            if (ктру)
            {
                // Clearing the hidden code keeps one classifier value at most in the filter.
                ОКПД2Wrapper.Value = null;
            }
            else
            {
                КТРУWrapper.Value = null;
            }
        }

        public Func<PresenterId, IКлассификаторСЛукапомИПереключениемPresenter> ОКПД2PresenterCreator
        {
            // Passes straight through to the picker; the view keeps no copy of its own.
            get => окпд2Control.CreateУникальныйКлассификаторPresenter;
            set => окпд2Control.CreateУникальныйКлассификаторPresenter = value;
        }

        public Func<PresenterId, IКлассификаторСЛукапомИПереключениемPresenter> КТРУPresenterCreator
        {
            get => ктруControl.CreateУникальныйКлассификаторPresenter;
            set => ктруControl.CreateУникальныйКлассификаторPresenter = value;
        }

        public DataSourceWrapperBad<string, КлассификаторSelectSingleControl> ОКПД2Wrapper { get; }
        public DataSourceWrapperBad<string, КлассификаторSelectSingleControl> КТРУWrapper { get; }

        public IDataSource<IList<РегионКЛАДР>> Регионы { get; }
        public IDataSource<string> Наименование { get; }
        public IDataSource<string> ОКПД2 => ОКПД2Wrapper;
        public IDataSource<string> КТРУ => КТРУWrapper;

        public void ОбновитьРезультатыПоиска(IList<NotificationTZ> items)
        {
            // A null list shows as an empty grid. ToList copies the items, so the grid does not
            // hold the caller's list, and each call replaces the whole data source.
            grid.DataSource = (items ?? new List<NotificationTZ>()).ToList();
        }

        public void SetSelectedClassifier(КлассификаторКода classifier)
        {
            if (classifier == КлассификаторКода.КТРУ)
            {
                ктруRadio.Checked = true;
            }
            else
            {
                окпд2Radio.Checked = true;
            }
            // Checking a radio fires ShowClassifier only when the checked state changes. This
            // direct call covers the case where the radio was already checked. A second run on a
            // change has the same effect.
            ShowClassifier(classifier);
        }

        public void SetKtruClassifierCode(string code)
        {
            // Sets the code only; it does not switch the visible picker, so a КТРУ code set while
            // ОКПД2 is shown stays hidden.
            КТРУWrapper.Value = code;
        }

        public void SetOkpd2ClassifierCode(string code)
        {
            ОКПД2Wrapper.Value = code;
        }
    }
}
