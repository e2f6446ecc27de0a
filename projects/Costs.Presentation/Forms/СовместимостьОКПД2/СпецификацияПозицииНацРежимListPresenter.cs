/*
 * Drives the editable grid of СпецификацияПозицииНацРежим items: it declares three columns, reacts
 * to a code chosen in the lookup column, and replaces the whole list from an Excel import. A
 * chosen code waits one second on a pool thread. If no later pick arrived in that time, it is
 * applied to its row and окпдВСтрокеChanged is raised on the UI thread via the view. The import
 * runs a freshly provided import presenter, maps each Excel item into a new factory-made instance,
 * assigns the list to Value and raises загруженоИзExcel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Costs.Decree.Dictionary;
using Costs.Domain;
using Costs.Domain.ReadonlyСправочники;
using Costs.Presentation.FormsCommonControls;
using Costs.Tools.CustomizableImportFromExcel;
using DevExpress.XtraEditors.Controls;
using Mirivex.Clr;
using Mirivex.Controls.EditableDxGrid;
using Mirivex.Controls.EditableDxGrid.ColumnDataAdapters;
using Mirivex.Presentation.ItemsOrganizers;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.СовместимостьОКПД2
{
    public class СпецификацияПозицииНацРежимListPresenter : EditableObjectListPresenter<СпецификацияПозицииНацРежим>
    {
        private readonly СпецификацияПозицииНацРежимListControl view;
        private readonly Func<ICustomizableImportFromExcelPresenter<ExcelСпецификацияПозицииНацРежим>> importFromExcelPresenterProvider;
        private readonly СпецификацияПозицииНацРежим.Factory nationalModeSpecificationFactory;

        /// <summary>
        /// Both events start with an empty handler, so raising them works even with no subscribers.
        /// </summary>
        public event EventHandler окпдВСтрокеChanged = (a, b) => { };
        public event EventHandler загруженоИзExcel = (a, b) => { };

        public СпецификацияПозицииНацРежимListPresenter(СпецификацияПозицииНацРежимListControl view,
            Func<ILookupDictionary<ЕдиницаИзмерения>> единицаИзмеренияLookupDictionaryProvider,
            Func<ILookupDictionary<string>> окпдLookupDictionaryProvider,
            Func<ICustomizableImportFromExcelPresenter<ExcelСпецификацияПозицииНацРежим>> importFromExcelPresenterProvider,
            СпецификацияПозицииНацРежим.Factory nationalModeSpecificationFactory) : base(view)
        {
            this.view = view;
            this.importFromExcelPresenterProvider = importFromExcelPresenterProvider;
            this.nationalModeSpecificationFactory = nationalModeSpecificationFactory;

            InitColumns(единицаИзмеренияLookupDictionaryProvider, окпдLookupDictionaryProvider);

            view.ЗагрузкаИзExcelClicked += СпецификацияListView_ЗагрузкаИзExcelClicked;
        }

        private void InitColumns(
            Func<ILookupDictionary<ЕдиницаИзмерения>> единицаИзмеренияLookupDictionaryProvider,
            Func<ILookupDictionary<string>> окпдLookupDictionaryProvider)
        {
            // Columns: the name at width 300, a text-editable ОКПД2/КТРУ lookup at 200, and the
            // check result at 400.
            String(
                    "Наименование ТРУ", x => x.Описание)
                .WidthByDefault(300)
                .Lookup(
                    "ОКПД2/КТРУ",
                    x => x.Код,
                    () => new HierarchyItemsOrganizer<string>().Sort(Enumerable.Empty<string>()),
                    окпдLookupDictionaryProvider,
                    dictionaryButtonStyle: ButtonPredefines.Redo,
                    textEdit: true,
                    popupFormSize: new Size(),
                    valueSelector: (adapter, gridView) => {
                        // The row is taken from the grid's data source at the focused row index,
                        // so that data source must implement IBindingList.
                        var row = ((IBindingList)gridView.DataSource)[gridView.GetFocusedDataSourceRowIndex()];

                        var код = adapter.GetValue("ОКПД2/КТРУ", row);

                        // When the code cell is blank or not a string, the row's name becomes the
                        // lookup text instead. For example, an empty code with name X looks up X.
                        if (string.IsNullOrWhiteSpace(код as string))
                        {
                            код = adapter.GetValue("Наименование ТРУ", row);
                        }
                        return код as string;
                    },
                    OnRowEntityChoosed: (o, s) => OkpdInRowChanged((DomainObjectRow<СпецификацияПозицииНацРежим>)o, s))
                .WidthByDefault(200)
                .String("Результат проверки", x => x.РезультатПроверки)
                .WidthByDefault(400)
                .ReadOnly();
        }

        /// <summary>
        /// Each pick increments debounce and starts a task that sleeps one second and then
        /// decrements it; only a task that then reads zero applies its own row and code. With picks
        /// at 0 ms and 300 ms the counter goes 1, then 2. The first task wakes at 1000 ms and reads
        /// 1, the second wakes at 1300 ms and reads 0, so only the later pick is applied.
        /// </summary>
        private void OkpdInRowChanged(DomainObjectRow<СпецификацияПозицииНацРежим> row, string s)
        {
            Interlocked.Increment(ref debounce);
            Task.Factory.StartNew(() =>
            {
                Thread.Sleep(1000);
                Interlocked.Decrement(ref debounce);
                if (debounce == 0)
                {
                    // The row and the event are marshalled through the view. Invoke blocks this
                    // pool thread until the UI thread runs them, and it throws if the view's
                    // handle is gone by then.
                    view.Invoke(new Action(() =>
                    {
                        CorrectCodeInRow(row, s);
                        if (окпдВСтрокеChanged != null)
                        {
                            окпдВСтрокеChanged(this, EventArgs.Empty);
                        }
                    }));
                }
            });
        }

        /// <summary>
        /// Ignores null or empty input. Otherwise it trims the code and removes inner spaces, so "
        /// 26.20 .11 " becomes "26.20.11", then writes the object back through row.Value so the
        /// row's setter sees the change.
        /// </summary>
        private void CorrectCodeInRow(DomainObjectRow<СпецификацияПозицииНацРежим> row, string s)
        {
            if (string.IsNullOrEmpty(s))
            {
                return;
            }

            var value = row.Value;
            value.Код = s.Trim().Replace(" ", "");
            row.Value = value;
        }

        /// <summary>
        /// Number of pending debounce tasks, changed by Interlocked from pool threads.
        /// </summary>
        private int debounce;

        void СпецификацияListView_ЗагрузкаИзExcelClicked(object sender, EventArgs e)
        {
            // Replaces the whole list with the imported items rather than appending to it.
            Value = Import(importFromExcelPresenterProvider, nationalModeSpecificationFactory);
            if (загруженоИзExcel != null)
            {
                загруженоИзExcel(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Takes a new import presenter from the provider on every import. Each Excel item yields
        /// exactly one new specification, in item order.
        /// </summary>
        private static ICollection<СпецификацияПозицииНацРежим> Import(Func<ICustomizableImportFromExcelPresenter<ExcelСпецификацияПозицииНацРежим>> importFromExcelPresenterProvider,
            СпецификацияПозицииНацРежим.Factory nationalModeSpecificationFactory)
        {
            return importFromExcelPresenterProvider().Run()
                .WithEnumerable()
                .Select(item => GetInstancesByExcelItem(item, nationalModeSpecificationFactory))
                .ToList();
        }

        /// <summary>
        /// When the item has no Окпд2ИлиКтру, КТРУ stays null, ИспользуетсяКТРУ is false and ОКПД
        /// becomes an empty string.
        /// </summary>
        private static СпецификацияПозицииНацРежим GetInstancesByExcelItem(ExcelСпецификацияПозицииНацРежим item, СпецификацияПозицииНацРежим.Factory nationalModeSpecificationFactory)
        {
            var specification = nationalModeSpecificationFactory.Create();
            specification.ЦенаЗаЕдиницу = item.ЦенаЗаЕдиницу;
            specification.ЕдиницаИзмерения = item.ЕдиницаИзмерения;
            specification.Описание = item.Описание;
            specification.ОбъемПоставкиВТекущемГоду = item.ОбъемПоставкиВТекущемГоду;
            specification.ОКПД = GetОКПД2(item.Окпд2ИлиКтру);
            specification.КТРУ = item.Окпд2ИлиКтру?.КТРУ;
            specification.ИспользуетсяКТРУ = item.Окпд2ИлиКтру?.UseКТРУ ?? false;
            specification.Сумма = item.Сумма;
            return specification;
        }

        /// <summary>
        /// Null gives an empty string. Without КТРУ the ОКПД2 is returned as is; otherwise it is
        /// cut from the КТРУ code by Окпд2илиКтруFormat.
        /// </summary>
        private static string GetОКПД2(Окпд2ИлиКтру окпд2ИлиКтру)
        {
            if (окпд2ИлиКтру == null)
            {
                return string.Empty;
            }

            if (!окпд2ИлиКтру.UseКТРУ)
            {
                return окпд2ИлиКтру.ОКПД2;
            }

            return Окпд2илиКтруFormat.CutОкпд2FromКтру(окпд2ИлиКтру.КТРУ);
        }
    }
}
