/*
 * Drives the editing form for a РасчетНМЦКМедИзделия. The constructor wires view and
 * list-presenter events. The grid always keeps at least 3 price columns and grows to fit the
 * longest РеестровыеЦены list among the rows. The Пп620 warning is recalculated whenever prices,
 * quantities, codes or the calculation method change. Rows reach the view from manual editing,
 * Excel import and the supplier search, which replaces a matching row in place. Creating a Закупка
 * or exporting the report first runs validation; CheckResult stops on errors and asks the user
 * whether to continue on warnings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.ClientApi.Interfaces;
using Costs.Controls;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.РасчетНМЦК.МедИзделия;
using Costs.Infrastructure.Настройки;
using Costs.Presentation.Forms.ЗакупкаList;
using Costs.Presentation.Forms.НМЦК.АнализРынка.ЗакупкаИзНМЦК;
using Costs.Presentation.Forms.НМЦК.МедИзделия.ЗакупкаИзНМЦКМед;
using Costs.Presentation.FormsCommonControls.ReportsUi;
using Costs.Presentation.Presenters.Utilities;
using Costs.Statistic;
using Costs.Tools.CustomizableImportFromExcel;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Controls.EditableDxGrid;
using Mirivex.Controls.GroupList;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Presentation;
using Mirivex.Presentation.Mapping;
using Mirivex.UICommon;
using UrlHelper = Costs.NetUtils.UrlHelper;

namespace Costs.Presentation.Forms.НМЦК.МедИзделия
{
    public partial class РасчетНМЦКМедИзделияPresenter : AggregateRootEditor<РасчетНМЦКМедИзделия>
    {
        private readonly IMessageView messageView;
        private readonly IРасчетНМЦКМедИзделияView view;
        private readonly Func<Presenters.Editors.IЗакупкаEditor> закупкаEditorProvider;
        private readonly Func<Tools.IGenericListView<TenderPlanDTO>> genericListViewProvider;
        private readonly Func<ColumnBuilder<TenderPlanDTO>> tenderPlanColumnBuilderProvider;
        private readonly Func<int, Action, ICustomizableImportFromExcelPresenter<СтрокаРасчетаНМЦКМедИзделия>> загрузкаИзExcelPresenterProvider;
        private readonly Func<РасчетНМЦКМедИзделия, СтрокаРасчетаНМЦКМедИзделия, НМЦКСтрокаРасчетаМедИзделияEditHandler, int, IRunable> поискПоставщиковВЕИСProvider;
        private readonly IСтрокаРасчетаНМЦКМедИзделияListPresenter listPresenter;
        private readonly IModuleSettings settings;
        private readonly IПоискКТРУService поискКтруService;
        private readonly Mirivex.Clr.ILog logger;
        private readonly IBookmarksManager bookmarksManager;
        private readonly IЗакупкаИзНМЦКМедCreator _закупкаИзНмцкМедCreator;
        private readonly IОтчетОбоснованияCreator _отчетОбоснованияCreator;
        private readonly IОтчетыNpoiService _отчетыNpoiService;

        /// <summary>
        /// Used by ValidateRowForIntegration. A row whose sums list has between 1 and 2 entries
        /// gets a warning; a row with no sums gets none.
        /// </summary>
        private const int минимальноеКоличествоЦен = 3;

        /// <summary>
        /// The Пп620 warning can only appear when the summed НМЦК of all rows is strictly greater
        /// than this value.
        /// </summary>
        private static readonly decimal максимальнаяСуммаБезПредупрежденияПоПп620 = new decimal(600_000);

        /// <summary>
        /// Falls back to DateTime.Now when the date editor is invalid or empty, so callers always
        /// get a date. ВидимостьКнопкиППГ can therefore run in View_Shown before the empty date is
        /// set to today.
        /// </summary>
        private DateTime ДатаРасчета =>
            view.ДатаРасчета.IsValid && view.ДатаРасчета.Value != null
                ? view.ДатаРасчета.Value.Value
                : DateTime.Now;

        
        /// <summary>
        /// These two bounds form a half-open interval checked by НадоПоказыватьПп620.
        /// </summary>
        private DateTime началоПериодаНепоказаПп620 = new DateTime(2022, 03, 25);
        private DateTime конецПериодаНепоказаПп620 = new DateTime(2022, 09, 01);

        /// <summary>
        /// Current number of price columns bound in the grid. It starts at 3, and
        /// УдалитьПоследнийСтолбец never takes it below 3. It is also passed to the Excel import
        /// and the supplier search so they know the current width.
        /// </summary>
        private int количествоСтолбцов = 3;

        internal РасчетНМЦКМедИзделияPresenter(IРасчетНМЦКМедИзделияView view,
            IUIMapper uiMapper,
            IEntityService<РасчетНМЦКМедИзделия> service,
            IMessageView messageView,
            IСтрокаРасчетаНМЦКМедИзделияListPresenter listPresenter,
            Func<Presenters.Editors.IЗакупкаEditor> закупкаEditorProvider,
            Func<Tools.IGenericListView<TenderPlanDTO>> genericListViewProvider,
            Func<ColumnBuilder<TenderPlanDTO>> tenderPlanColumnBuilderProvider,
            Func<int, Action, ICustomizableImportFromExcelPresenter<СтрокаРасчетаНМЦКМедИзделия>> загрузкаИзExcelPresenterProvider,
            Func<РасчетНМЦКМедИзделия, СтрокаРасчетаНМЦКМедИзделия, НМЦКСтрокаРасчетаМедИзделияEditHandler, int, IRunable> поискПоставщиковВЕИСProvider,
            IModuleSettings settings,
            IПоискКТРУService поискКтруService,
            Mirivex.Clr.ILog logger,
            IBookmarksManager bookmarksManager,
            IЗакупкаИзНМЦКМедCreator закупкаИзНмцкМедCreator,
            IОтчетОбоснованияCreator отчетОбоснованияCreator,
            IОтчетыNpoiService отчетыNpoiService) :
            base(view, uiMapper, service)
        {
            this.view = view;
            this.messageView = messageView;
            this.закупкаEditorProvider = закупкаEditorProvider;
            this.genericListViewProvider = genericListViewProvider;
            this.tenderPlanColumnBuilderProvider = tenderPlanColumnBuilderProvider;
            this.загрузкаИзExcelPresenterProvider = загрузкаИзExcelPresenterProvider;
            this.поискПоставщиковВЕИСProvider = поискПоставщиковВЕИСProvider;
            this.listPresenter = listPresenter;
            this.settings = settings;
            this.поискКтруService = поискКтруService;
            this.logger = logger;
            this.bookmarksManager = bookmarksManager;
            _закупкаИзНмцкМедCreator = закупкаИзНмцкМедCreator;
            _отчетОбоснованияCreator = отчетОбоснованияCreator;
            _отчетыNpoiService = отчетыNpoiService;

            view.ExoprtToExcelClicked += (OnView_ExoprtToExcelClicked);
            view.СоздатьИзвещениеButtonClicked += OnСоздатьИзвещениеButtonClicked;
            view.ЗагрузкаИзExcelButtonClicked += OnЗагрузкаИзExcelButtonClicked;
            view.ПоискЦенИПоставщиковClicked += OnПоискПоставщиковClicked;
            view.Shown += View_Shown;
            view.СтрокиРасчета.ValueChanged += СтрокиРасчета_ValueChanged;
            view.ДатаРасчета.ValueChanged += ДатаРасчета_ValueChanged;
            view.Постановление620HyperlinkClicked += View_Постановление620HyperlinkClicked;
            view.GridCellValueChanged += View_GridCellValueChanged;

            // Column add and remove requests come from the list presenter. The warning is
            // re-evaluated on any list change, an ОКПД lookup change or a change of the
            // price-calculation method.
            listPresenter.ДобавитьСтолбецЦеныClicked += (s, a) => ДобавитьСтолбец();
            listPresenter.УдалитьСтолбецЦеныClicked += (s, a) => УдалитьПоследнийСтолбец();
            listPresenter.ОкпдFromLookupChanged += (s, a) => ВидимостьПредупрежденияПоПп620();
            listPresenter.ValueChanged += (s, a) => ВидимостьПредупрежденияПоПп620();
            view.СпособРасчетаЦены.ValueChanged += (s, a) => ВидимостьПредупрежденияПоПп620();
        }

        /// <summary>
        /// Runs once the form is displayed. It first widens the grid to the largest РеестровыеЦены
        /// count, so that loaded rows show all their prices. For example, with rows holding 2, 5
        /// and 4 prices, ДобавитьСтолбец runs twice and the count goes from 3 to 5.
        /// </summary>
        private void View_Shown(object sender, EventArgs e)
        {
            if (view.СтрокиРасчета.IsValid && view.СтрокиРасчета.Value.Any())
            {
                int maxCountRegistry = view.СтрокиРасчета.Value.Max(x => x.РеестровыеЦены.Count);
                while (количествоСтолбцов < maxCountRegistry)
                {
                    ДобавитьСтолбец();
                }
            }

            ВидимостьКнопкиППГ();
            УстановитьДоступностьУдаленияСтолбца();

            // Raising ValueChanged here triggers the handler subscribed in the constructor, so the
            // Пп620 warning is computed for the loaded data without any user edit.
            view.СпособРасчетаЦены.FireValueChanged();

            if (!view.ДатаРасчета.Value.HasValue)
            {
                view.ДатаРасчета.Value = DateTime.Today;
            }
        }

        private void ДатаРасчета_ValueChanged(object sender, ValueEventArgs<DateTime?> e)
        {
            ВидимостьКнопкиППГ();
        }

        private void ВидимостьКнопкиППГ()
        {
            // The button shows only when the calculation date's year is below 2020 and the
            // configured law is ФЗ_44 or Оба.
            view.SetСоздатьПозициюПГVisible(ДатаРасчета.Year < 2020
                && (settings.ИспользуемыйЗакон == Закон.ФЗ_44 || settings.ИспользуемыйЗакон == Закон.Оба));
        }

        private void View_GridCellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {

            // Captions are lowercased before matching. "цена" and "окпд2" match as substrings, so
            // every price column qualifies, while "количество" must match the whole caption.
            var kaptionValuelower = e.Column.Caption.ToLower();
            if (kaptionValuelower.Contains("цена") ||
                kaptionValuelower == "количество" ||
                kaptionValuelower.Contains("окпд2"))
            {
                ВидимостьПредупрежденияПоПп620();
            }
        }

        private void View_Постановление620HyperlinkClicked(object sender, EventArgs e)
        {
            UrlHelper.OpenUrl(bookmarksManager.GetUrl(НеприкаянныеСсылки.Постановление620));
        }

        /// <summary>
        /// Shows the warning only when all of these hold: the summed НМЦК for the selected method
        /// exceeds 600 000, at least two rows have a non-empty Код, and the codes differ in kind.
        /// Example: total 700 000 and two coded rows, one classified as ОКПД2, shows it. If no
        /// coded row is ОКПД2, it shows only when the КТРУ values map through GetNkmiCode to more
        /// than one distinct code.
        /// </summary>
        private void ВидимостьПредупрежденияПоПп620()
        {
            var isShow = false;

            if (view.СтрокиРасчета.IsValid && view.СтрокиРасчета.Value != null)
            {
                var строки = view.СтрокиРасчета.Value;
                // Rows whose GetНМЦК returns null count as 0 in the sum.
                var сумма = строки.Sum(x => x.GetНМЦК(view.СпособРасчетаЦены.Value) ?? 0);
                //считается по двум способам расчета, сумма НМЦК должна быть >600 тыс для тех кто считает через МРЦ и итого по строчке для тех, кто считает через МНН

                if (сумма > максимальнаяСуммаБезПредупрежденияПоПп620
                    && строки.Count(x => !string.IsNullOrEmpty(x.Код)) >= 2)
                {
                    isShow = строки.Any(x => !string.IsNullOrEmpty(x.Код) && x.КлассификаторКода == КлассификаторКода.ОКПД2);
                    if (!isShow)
                    {
                        isShow = строки
                            .Where(x => !string.IsNullOrEmpty(x.КТРУ))
                            .Select(x => поискКтруService.GetNkmiCode(x.КТРУ))
                            .ToList()
                            .Distinct()
                            .Count() > 1;
                    }
                }
            }

            // The period check uses today's date, not ДатаРасчета.
            view.SetПредупреждениеПоПп620Visible(isShow && НадоПоказыватьПп620(DateTime.Today));
        }

        
        /// <summary>
        /// Returns true before началоПериодаНепоказаПп620 or on or after конецПериодаНепоказаПп620,
        /// and false inside that range. The end date itself therefore already shows the warning
        /// again.
        /// </summary>
        public bool НадоПоказыватьПп620(DateTime наДату)
        {
            return наДату < началоПериодаНепоказаПп620 || наДату >= конецПериодаНепоказаПп620;
        }

        private void OnView_ExoprtToExcelClicked(object sender, EventArgs e)
        {
            ExportToExcel(_отчетОбоснованияCreator.CreateОтчетНМЦКМед(), _отчетОбоснованияCreator.GetNmckMedTemplateFileName());
            Statistics.Event("Tools", "CalculationNMCKMedIzdeliaReport");
        }

        /// <summary>
        /// Validates first and writes the report only if CheckResult allows it. The report object
        /// is built by the caller before validation runs.
        /// </summary>
        private void ExportToExcel(Mirivex.Excel.ОбычныйОтчет report, string templateFileName)
        {
            var validationResult = ValidateToReport();
            if (!CheckResult(validationResult))
                return;
            
            _отчетыNpoiService.СохранитьОтчетВExcel(report, templateFileName);
        }

        /// <summary>
        /// Errors take precedence: they are shown and the method returns false without asking.
        /// Warnings alone are shown, and the user's answer to the question decides the result. With
        /// neither, it returns true.
        /// </summary>
        private bool CheckResult(ValidationFailsResult validationResult)
        {
            if (validationResult.HasErrors())
            {
                GlobalFormObjects.ShowErrors(validationResult.ToValidationResult());
                messageView.Error("Исправьте ошибки и попробуйте снова", "Обнаружены ошибки");
                return false;
            }

            if (validationResult.HasWarnings())
            {
                GlobalFormObjects.ShowErrors(validationResult.ToValidationResult());
                return messageView.Question("Вы хотите проигнорировать предупреждения и продолжить?", "Предупреждения", true);
            }

            return true;
        }

        /// <summary>
        /// Requires a validated form before a Закупка is built. If the user cancels during
        /// creation, no editor is opened.
        /// </summary>
        private void OnСоздатьИзвещениеButtonClicked(object sender, EventArgs e)
        {
            if (закупкаEditorProvider == null)
                return;

            var validationResult = ValidateForm();
            if (!CheckResult(validationResult))
                return;

            (Закупка закупка, var созданиеЗакупкиРезультат) = _закупкаИзНмцкМедCreator.CreateЗакупку();
            if (созданиеЗакупкиРезультат == ЗакупкаList.ВыборППГдляСозданияЗакупки.РезультатСозданияЗакупки.ОтмененоПользователем)
                return;

            ОткрытьЗакупкуНаРедактирование(закупка);
        }

        private void ОткрытьЗакупкуНаРедактирование(Закупка закупка)
        {
            закупкаEditorProvider.Invoke().StartEdit(закупка);
        }

        /// <summary>
        /// Returns the code up to the first hyphen, or unchanged when it is null, empty or has no
        /// hyphen. For example, "12.34-5" becomes "12.34".
        /// </summary>
        private string ЧастьОкпд(string код)
        {
            if (string.IsNullOrEmpty(код))
                return код;
            if (!код.Contains('-'))
                return код;

            return код.Substring(0, код.IndexOf('-'));
        }

        private void OnЗагрузкаИзExcelButtonClicked(object sender, EventArgs e)
        {
            // The import gets the current column count and ДобавитьСтолбец as a callback, so it
            // can widen the grid while reading a sheet. A null result means nothing was imported
            // and the view stays untouched.
            var rows = загрузкаИзExcelPresenterProvider(количествоСтолбцов, ДобавитьСтолбец).Run();
            if (rows != null)
            {
                // Numbers are assigned only when no imported row has one. Three unnumbered rows
                // become 1, 2 and 3. If any row carries a number, all numbers are kept as they
                // came.
                if (rows.All(x => !x.ПорядковыйНомер.HasValue))
                {
                    for (int i = 0; i < rows.Count; i++)
                    {
                        rows[i].ПорядковыйНомер = i + 1;
                    }
                }

                view.СтрокиРасчета.Value = rows;
                ВидимостьПредупрежденияПоПп620();
            }
        }

        private void OnПоискПоставщиковClicked(object sender, EventArgs eventArgs)
        {
            if (поискПоставщиковВЕИСProvider == null)
            {
                return;
            }

            // A copy of the selected row, or null when nothing is selected, is handed to the
            // search. The search compares against this copy through EqualsБезЦен rather than by
            // reference. The copy is then passed to SelectRow after the search returns.
            var selectedRow = listPresenter.GetSelectedRow()?.CreateCopy();

            var расчет = GetEntityFromUI();

            поискПоставщиковВЕИСProvider(
                расчет,
                selectedRow,
                AddRowFromПоискПоставщиков,
                количествоСтолбцов)
                .Run();

            listPresenter.SelectRow(selectedRow);
        }

        /// <summary>
        /// Rows match when all but their prices match (the searched row is a copy, so the
        /// reference differs): number, name, quantity, codes, VAT rate and unit.
        /// </summary>
        private static bool EqualsБезЦен(СтрокаРасчетаНМЦКМедИзделия x, СтрокаРасчетаНМЦКМедИзделия y)
        {
            // Two nulls compare equal, and one null against a row does not. So a null old row
            // never matches a real row, and the new row is appended.
            if (x == null || y == null)
                return ReferenceEquals(x, y);
            return x.ПорядковыйНомер == y.ПорядковыйНомер && x.НаименованиеТРУ == y.НаименованиеТРУ && x.Количество == y.Количество
                   && x.ОКПД2 == y.ОКПД2 && x.КТРУ == y.КТРУ && x.Ндс == y.Ндс && Equals(x.ЕдиницаИзмерения, y.ЕдиницаИзмерения);
        }

        /// <summary>
        /// Callback used by the supplier search to put a found row into the grid. It first widens
        /// the grid to fit the new row's prices, then replaces the matching old row at the same
        /// position or appends the new row.
        /// </summary>
        private void AddRowFromПоискПоставщиков(СтрокаРасчетаНМЦКМедИзделия стараяСтрока,
            СтрокаРасчетаНМЦКМедИзделия новаяСтрока)
        {
            var listRows = view.СтрокиРасчета.IsValid ? view.СтрокиРасчета.Value.ToList() : new List<СтрокаРасчетаНМЦКМедИзделия>();
            while (количествоСтолбцов < новаяСтрока.РеестровыеЦены.Count)
            {
                ДобавитьСтолбец();
            }

            //совпала строка - удаляем ее из старого и впихиваем новую
            var indexExist = listRows.TryFindIndex(x => EqualsБезЦен(x, стараяСтрока));
            if (indexExist.HasValue)
            {
                var row = listRows[indexExist.Value];
                if (!row.НаименованиеТРУ.IsNullOrEmpty())
                {
                    // если есть неменованиеТРУ, перезапишем его в обновленный расчет
                    новаяСтрока.НаименованиеТРУ = row.НаименованиеТРУ;
                }

                // The old row is removed before numbering, so the highest-number fallback below
                // only looks at the remaining rows.
                listRows.RemoveAt(indexExist.Value);
            }

            // The new row keeps the number of the row it replaces; otherwise it gets the current
            // highest number + 1, or 1 when no row has a number.
            новаяСтрока.ПорядковыйНомер = стараяСтрока != null
                ? стараяСтрока.ПорядковыйНомер
                : (Maybe.WithEnumerable(listRows).Select(x => x?.ПорядковыйНомер).Concat(Mirivex.Clr.EnumerableExtensions.AsEnumerable<int?>(null)).Max() + 1) ?? 1;
            // если добавляем сохраняем кол-во
            if (стараяСтрока?.Количество != null)
            {
                новаяСтрока.Количество = стараяСтрока.Количество;
            }

            // Inserting at the found index keeps the replaced row's position in the grid.
            if (indexExist != null)
            {
                listRows.Insert(indexExist.Value, новаяСтрока);
            }
            else
            {
                listRows.Add(новаяСтрока);
            }

            view.СтрокиРасчета.Value = listRows;
        }



        /// <summary>
        /// The view's rows are swapped out for an empty list while the new column is bound, then
        /// put back. The new column's index is the current count before the increment: with 3
        /// columns, element 3 is bound and the count becomes 4.
        /// </summary>
        private void ДобавитьСтолбец()
        {
            ICollection<СтрокаРасчетаНМЦКМедИзделия> listRows = new List<СтрокаРасчетаНМЦКМедИзделия>();
            if (view.СтрокиРасчета.IsValid)
            {
                listRows = view.СтрокиРасчета.Value;
                view.СтрокиРасчета.Value = new List<СтрокаРасчетаНМЦКМедИзделия>();
            }

            listPresenter.AddBindCollectionElement(количествоСтолбцов++);

            view.СтрокиРасчета.Value = listRows;

            УстановитьДоступностьУдаленияСтолбца();
        }
        /// <summary>
        /// Does nothing at 3 columns or fewer. Otherwise it trims the last price from each row that
        /// has at least as many prices as columns. With 5 columns, a row holding 5 prices loses
        /// index 4, and a row holding 3 prices keeps all three.
        /// </summary>
        private void УдалитьПоследнийСтолбец()
        {
            if (количествоСтолбцов <= 3)
                return;

            ICollection<СтрокаРасчетаНМЦКМедИзделия> listRows = new List<СтрокаРасчетаНМЦКМедИзделия>();
            if (view.СтрокиРасчета.IsValid)
            {
                listRows = view.СтрокиРасчета.Value;
                foreach (var listRow in listRows)
                {
                    var registryExist = listRow.РеестровыеЦены.ToList();
                    if (registryExist.Count >= количествоСтолбцов)
                    {
                        registryExist.RemoveAt(количествоСтолбцов - 1);
                    }

                    listRow.РеестровыеЦены = registryExist;
                }

                // The view is emptied before unbinding the column, and the trimmed rows are
                // reassigned after the count drops, mirroring ДобавитьСтолбец.
                view.СтрокиРасчета.Value = new List<СтрокаРасчетаНМЦКМедИзделия>();
            }

            listPresenter.UnbindCollectionElement(количествоСтолбцов);

            количествоСтолбцов--;

            view.СтрокиРасчета.Value = listRows;

            УстановитьДоступностьУдаленияСтолбца();
        }




        /// <summary>
        /// Widens the grid whenever a valid, non-empty row set has more prices than columns. If
        /// ДобавитьСтолбец's reassignment of rows raises this event again, the loop still ends,
        /// because the count is incremented before the rows are set back.
        /// </summary>
        private void СтрокиРасчета_ValueChanged(object sender, ValueEventArgs<ICollection<СтрокаРасчетаНМЦКМедИзделия>> e)
        {
            if (!e.ValueState.IsValid)
                return;

            if (!e.ValueState.Value.Any())
                return;

            var maxCountRegistry = e.ValueState.Value.Max(x => x.РеестровыеЦены.Count);
            while (maxCountRegistry > количествоСтолбцов)
            {
                ДобавитьСтолбец();
            }
        }

        private void УстановитьДоступностьУдаленияСтолбца()
        {
            // Deletion is enabled only above the minimum of 3 columns.
            listPresenter.SetDeleteColumnEnabled(количествоСтолбцов > 3);
        }

        /// <summary>
        /// Builds on the row's own Validate result. A variation coefficient above 33 gives a
        /// warning, too few prices give a warning, and braces in НаименованиеТРУ give an error;
        /// only the brace check can block the operation.
        /// </summary>
        private ValidationResult ValidateRowForIntegration(СтрокаРасчетаНМЦКМедИзделия row)
        {
            int максимальныйКоэфВариации = 33;
            var validationResult = ValidateRowBase(row);

            if (row.КоэффициентВариации > максимальныйКоэфВариации)
            {
                validationResult.AddWarning("Коэффициент вариации превышает 33%. \nРекомендуем использовать цены, более близкие по значению (приказ МЭР РФ от 2.10.2013 N 567)");
            }

            IList<decimal> суммы = row.GetСуммы();
            if ((суммы.Any() && суммы.Count < минимальноеКоличествоЦен))
            {
                validationResult.AddWarning("Рекомендуется наличие минимум 3х цен в расчете НМЦК");
            }

            if (row.НаименованиеТРУ != null)
            {
                if (row.НаименованиеТРУ.Contains('{') || row.НаименованиеТРУ.Contains('}'))
                {
                    validationResult.AddError("В наименовании ТРУ: \"" + row.НаименованиеТРУ + "\" содержатся недопустимые символы: {}. Удалите или замените их и попробуйте снова.");
                }
            }


            return validationResult;
        }

        private ValidationResult ValidateRowBase(СтрокаРасчетаНМЦКМедИзделия row)
        {
            var validationResult = new ValidationResult();
            validationResult.AddFromAnotherValidationResult(row.Validate());
            return validationResult;
        }

        /// <summary>
        /// Validation for creating a Закупка. If the data source is invalid, it shows the user
        /// validation and returns a single entity error without checking rows. Otherwise it
        /// requires a non-empty Название and at least one row, then adds each row's result.
        /// </summary>
        private ValidationFailsResult ValidateForm()
        {
            var validationResult = new ValidationFailsResult();
            var расчет = GetEntityFromUI();
            if (!IsDataSourceValid())
            {
                ShowUserValidationResult();
                validationResult.AddEntityError(расчет, "В форме расчета содержатся ошибки");
                return validationResult;
            }

            if (расчет.Название.IsNullOrEmpty())
                validationResult.AddEntityError(расчет, "Необходимо заполнить поле \"Название\"");
            if (!расчет.СтрокиРасчета.Any())
                validationResult.AddEntityError(расчет, "Необходимо задать хотя бы одну позицию");
            foreach (var row in расчет.СтрокиРасчета)
            {
                validationResult.AddFromAnotherValidationResult(расчет, ValidateRowForIntegration(row), "");
            }



            return validationResult;
        }

        /// <summary>
        /// Same checks as ValidateForm except that Название is not required, so a report can be
        /// exported from an unnamed calculation.
        /// </summary>
        private ValidationFailsResult ValidateToReport()
        {
            var validationResult = new ValidationFailsResult();
            var расчет = GetEntityFromUI();
            if (!IsDataSourceValid())
            {
                ShowUserValidationResult();
                validationResult.AddEntityError(расчет, "В форме расчета содержатся ошибки");
                return validationResult;
            }

            if (!расчет.СтрокиРасчета.Any())
                validationResult.AddEntityError(расчет, "Необходимо задать хотя бы одну позицию");
            foreach (var row in расчет.СтрокиРасчета)
            {
                validationResult.AddFromAnotherValidationResult(расчет, ValidateRowForIntegration(row), "");
            }

            return validationResult;
        }
    }
}
