/*
 * Drives the market-analysis price calculation editor: it reacts to view and list events, keeps
 * the number of bound price columns in step with the rows, and checks the calculation before a
 * report or a procurement is made from it. The constructor subscribes every handler, so all later
 * work starts from view or list events. Price columns start at three and grow to fit the widest
 * row whenever rows arrive from the view, an Excel import or a supplier search. A column is
 * removed only by the list's delete button, and never below three. Changes to the rows trigger an
 * autosave once the columns have been widened.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mirivex.Clr;
using Mirivex.Controls.GroupList;
using Mirivex.Domain;
using Mirivex.Presentation;
using Mirivex.Presentation.Mapping;
using Mirivex.UICommon;
using Costs.Controls;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.РасчетНМЦК.АнализРынка;
using Costs.Infrastructure.Настройки;
using Costs.Presentation.Forms.НМЦК.АнализРынка.ЗакупкаИзНМЦК;
using Costs.Presentation.FormsCommonControls.ReportsUi;
using Costs.Presentation.Presenters.Editors;
using Costs.Tools;
using Costs.Tools.CustomizableImportFromExcel;
using Costs.Statistic;
using ValidationResult = Mirivex.Clr.Standard.ValidationResult;
using Costs.Presentation.Forms.ЗакупкаList.ВыборППГдляСозданияЗакупки;

namespace Costs.Presentation.Forms.НМЦК.АнализРынка
{
    public partial class РасчетНМЦКАнализРынкаPresenter : AggregateRootEditor<РасчетНМЦКАнализРынка>
    {
        private readonly Costs.Controls.IMessageView messageView;
        private readonly IРасчетНМЦКАнализРынкаView view;
        private readonly Func<IЗакупкаEditor> закупкаEditorProvider;
        private readonly Func<IGenericListView<TenderPlanDTO>> genericListViewProvider;
        private readonly Func<ColumnBuilder<TenderPlanDTO>> tenderPlanColumnBuilderProvider;
        /// <summary>
        /// Called with the current column count and ДобавитьСтолбец, so the importer can widen the
        /// table while it loads rows.
        /// </summary>
        private readonly Func<int, Action, ICustomizableImportFromExcelPresenter<СтрокаРасчетаНМЦКАнализРынка>> загрузкаИзExcelPresenterProvider;
        /// <summary>
        /// Gets the calculation, a copy of the selected row, a callback that merges the found row
        /// back, and the current column count.
        /// </summary>
        private readonly Func<РасчетНМЦКАнализРынка, СтрокаРасчетаНМЦКАнализРынка, НМЦКСтрокаРасчетаАнализРынкаEditHandler, int, IRunable> поискПоставщиковВЕИСProvider;
        private readonly СтрокаРасчетаНМЦКАнализРынкаListPresenter listPresenter;
        private readonly IModuleSettings settings;
        private readonly Mirivex.Clr.ILog logger;
        private readonly IЗакупкаИзНМЦКCreator _закупкаИзНмцкCreator;
        private readonly IОтчетОбоснованияCreator _отчетОбоснованияCreator;
        private readonly IОтчетыNpoiService _отчетыNpoiService;

        /// <summary>
        /// Falls back to the current time when the view's date is invalid or empty.
        /// </summary>
        private DateTime ДатаРасчета
        {
            get
            {
                if (view.ДатаРасчета.IsValid && view.ДатаРасчета.Value.HasValue)
                    return view.ДатаРасчета.Value.Value;
                return DateTime.Now;
            }
        }

        /// <summary>
        /// Number of price columns bound in the list presenter. It changes only through
        /// ДобавитьСтолбец and УдалитьПоследнийСтолбец, so it always matches the bindings.
        /// </summary>
        private int количествоСтолбцов = 3;
        /// <summary>
        /// Floor for removing columns: at this count or below, removal does nothing and the delete
        /// button is disabled.
        /// </summary>
        private const int минимальноеКоличествоЦен = 3;

        internal РасчетНМЦКАнализРынкаPresenter(
            IРасчетНМЦКАнализРынкаView view,
            IUIMapper uiMapper,
            IEntityService<РасчетНМЦКАнализРынка> service,
            Costs.Controls.IMessageView messageView,
            СтрокаРасчетаНМЦКАнализРынкаListPresenter listPresenter,
            Func<IЗакупкаEditor> закупкаEditorProvider,
            Func<IGenericListView<TenderPlanDTO>> genericListViewProvider,
            Func<ColumnBuilder<TenderPlanDTO>> tenderPlanColumnBuilderProvider,
            Func<int, Action, ICustomizableImportFromExcelPresenter<СтрокаРасчетаНМЦКАнализРынка>> загрузкаИзExcelPresenterProvider,
            Func<РасчетНМЦКАнализРынка, СтрокаРасчетаНМЦКАнализРынка, НМЦКСтрокаРасчетаАнализРынкаEditHandler, int, IRunable> поискПоставщиковВЕИСProvider,
            IModuleSettings settings,
            Mirivex.Clr.ILog logger,
            IЗакупкаИзНМЦКCreator закупкаИзНмцкCreator,
            IОтчетОбоснованияCreator отчетОбоснованияCreator,
            IОтчетыNpoiService отчетыNpoiService)
            : base(view, uiMapper, service)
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
            this.logger = logger;
            _закупкаИзНмцкCreator = закупкаИзНмцкCreator;
            _отчетОбоснованияCreator = отчетОбоснованияCreator;
            _отчетыNpoiService = отчетыNpoiService;

            view.ExoprtToExcelClicked += OnView_ExoprtToExcelClicked;
            view.СоздатьИзвещениеButtonClicked += OnСоздатьИзвещениеButtonClicked;
            view.ЗагрузкаИзExcelButtonClicked += OnЗагрузкаИзExcelButtonClicked;
            view.ПоискЦенИПоставщиковClicked += OnПоискПоставщиковClicked;
            view.Shown += View_Shown;
            view.СтрокиРасчета.ValueChanged += СтрокиРасчета_ValueChanged;
            // The list's add and remove buttons act only on the last price column.
            listPresenter.ДобавитьСтолбецЦеныClicked += (s, a) => ДобавитьСтолбец();
            listPresenter.УдалитьСтолбецЦеныClicked += (s, a) => УдалитьПоследнийСтолбец();
        }

        /// <summary>
        /// On first display, widens the columns to the widest row. For example, rows holding at
        /// most 5 prices with 3 columns bound call ДобавитьСтолбец twice, ending at 5.
        /// </summary>
        private void View_Shown(object sender, EventArgs e)
        {
            if (view.СтрокиРасчета.IsValid)
            {
                if (view.СтрокиРасчета.Value.Any())
                {
                    var количествоСтолбцовИзРасчета = view.СтрокиРасчета.Value.Max(x => x.РеестровыеЦены.Count);
                    while (количествоСтолбцов < количествоСтолбцовИзРасчета)
                        ДобавитьСтолбец();
                }
            }
            УстановитьДоступностьУдаленияСтолбца();
            view.СпособРасчетаЦены.Value = view.СпособРасчетаЦены.Value;
            // A new calculation gets today's date. An existing date is left unchanged.
            if (!view.ДатаРасчета.Value.HasValue)
                view.ДатаРасчета.Value = DateTime.Today;
        }

        /// <summary>
        /// The report object is built before validation runs, and the statistics event is recorded
        /// whether or not the export went ahead.
        /// </summary>
        private void OnView_ExoprtToExcelClicked(object sender, EventArgs e)
        {
            ExportToExcel(_отчетОбоснованияCreator.CreateОтчетНМЦКАР(), _отчетОбоснованияCreator.GetNmckTemplateFileName());
            Statistics.Event("Tools", @"CalculationNMCKReport");
        }

        /// <summary>
        /// Saving happens only if CheckResult passes: no errors, and any warnings accepted by the
        /// user.
        /// </summary>
        private void ExportToExcel(Mirivex.Excel.ОбычныйОтчет report, string templateFileName)
        {
            var validationResult = ValidateToReport();
            if (!CheckResult(validationResult))
                return;
            _отчетыNpoiService.СохранитьОтчетВExcel(report, templateFileName);
        }

        /// <summary>
        /// Errors take precedence: when there are any, warnings are not offered and the caller
        /// stops. With only warnings, the user's answer to the question decides the result.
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
        /// Creating a procurement requires form validation to pass. Any creation result other than
        /// a user cancel opens the returned procurement in the editor.
        /// </summary>
        private void OnСоздатьИзвещениеButtonClicked(object sender, EventArgs e)
        {
            if (закупкаEditorProvider == null)
                return;

            var validationResult = ValidateForm();
            if (!CheckResult(validationResult))
                return;

            var (result, resultType) = _закупкаИзНмцкCreator.CreateЗакупку();
            if (resultType == РезультатСозданияЗакупки.ОтмененоПользователем)
                return;

            ОткрытьЗакупкуНаРедактирование(result);
        }

        private void ОткрытьЗакупкуНаРедактирование(Закупка закупка)
        {
            var editor = закупкаEditorProvider();
            editor.StartEdit(закупка);
        }

        /// <summary>
        /// A null result from the import leaves the rows unchanged.
        /// </summary>
        private void OnЗагрузкаИзExcelButtonClicked(object sender, EventArgs e)
        {
            var позиции = загрузкаИзExcelPresenterProvider.Invoke(количествоСтолбцов, ДобавитьСтолбец).Run();
            if (позиции != null)
            {
                // Numbering is added only when no imported row has a number. For example, three
                // unnumbered rows get 1, 2, 3. If even one row has a number, all numbers are kept
                // as imported, gaps included.
                if (позиции.All(x => !x.ПорядковыйНомер.HasValue))
                {
                    for (int i = 0; i < позиции.Count; i++)
                        позиции[i].ПорядковыйНомер = i + 1;
                }

                view.СтрокиРасчета.Value = позиции;
            }
        }

        private void OnПоискПоставщиковClicked(object sender, EventArgs eventArgs)
        {
            if (поискПоставщиковВЕИСProvider == null)
                return;
            // The search works on a copy, so the row shown in the list is not modified until the
            // callback replaces it.
            var выбраннаяСтрока = listPresenter.GetSelectedRow()?.CreateCopy();
            var расчет = GetEntityFromUI();
            поискПоставщиковВЕИСProvider.Invoke(расчет, выбраннаяСтрока, AddRowFromПоискПоставщиков, количествоСтолбцов).Run();
            listPresenter.SelectRow(выбраннаяСтрока);
        }

        /// <summary>
        /// Rows match when all but their prices match (the searched row is a copy, so the
        /// reference differs): number, name, quantity, codes and unit.
        /// </summary>
        private static bool EqualsБезЦен(СтрокаРасчетаНМЦКАнализРынка x, СтрокаРасчетаНМЦКАнализРынка y)
        {
            // Two nulls count as equal, and a null never equals a non-null row.
            if (x == null || y == null)
                return ReferenceEquals(x, y);
            return x.ПорядковыйНомер == y.ПорядковыйНомер && x.НаименованиеТРУ == y.НаименованиеТРУ && x.Количество == y.Количество
                   && x.ОКПД2 == y.ОКПД2 && x.КТРУ == y.КТРУ && Equals(x.ЕдиницаИзмерения, y.ЕдиницаИзмерения);
        }

        /// <summary>
        /// Merges a row returned by the supplier search into the table. The table is copied into a
        /// new list, the matching old row is replaced at its position or the new row is appended,
        /// and the whole list is assigned back to the view.
        /// </summary>
        private void AddRowFromПоискПоставщиков(СтрокаРасчетаНМЦКАнализРынка стараяСтрока, СтрокаРасчетаНМЦКАнализРынка новаяСтрока)
        {
            var строкиРасчета = view.СтрокиРасчета.IsValid
                ? view.СтрокиРасчета.Value.ToList()
                : new List<СтрокаРасчетаНМЦКАнализРынка>();

            // Columns are widened first so that every price in the new row has a bound column when
            // the list is reassigned.
            while (количествоСтолбцов < новаяСтрока.РеестровыеЦены.Count)
                ДобавитьСтолбец();

            // The match ignores prices, because the search is expected to change prices while
            // keeping the row's identity fields.
            var indexСтараяСтрока = строкиРасчета.TryFindIndex(x => EqualsБезЦен(x, стараяСтрока));
            if (indexСтараяСтрока.HasValue)
            {
                var result = строкиРасчета[indexСтараяСтрока.Value];
                // A non-empty name already in the table wins over the name returned by the search.
                if (!result.НаименованиеТРУ.IsNullOrEmpty())
                {
                    новаяСтрока.НаименованиеТРУ = result.НаименованиеТРУ;
                }
                строкиРасчета.RemoveAt(indexСтараяСтрока.Value);
            }

            // With no old row, the appended row takes the largest existing number + 1. When no row
            // has a number, the appended null makes Max return null, and the row
            // falls back to 1.
            новаяСтрока.ПорядковыйНомер = стараяСтрока != null
                ? стараяСтрока.ПорядковыйНомер
                : (Maybe.WithEnumerable(строкиРасчета).Select(x => x?.ПорядковыйНомер).Concat(default(int?).AsEnumerable()).Max() + 1) ?? 1;

            // Keeps the quantity of the row that was searched from, when it had one.
            if (стараяСтрока?.Количество != null)
            {
                новаяСтрока.Количество = стараяСтрока.Количество;
            }

            // Inserting at the old index keeps the row's place. For example, a match at index 2
            // puts the new row back at index 2.
            if (indexСтараяСтрока.HasValue)
                строкиРасчета.Insert(indexСтараяСтрока.Value, новаяСтрока);
            else
                строкиРасчета.Add(новаяСтрока);
            view.СтрокиРасчета.Value = строкиРасчета;
        }

        /// <summary>
        /// The rows are detached (replaced by an empty list) while the new column binding is added,
        /// then put back, so the list is refilled with the new column set. The binding index is the
        /// count before the increment: with 3 columns, index 3 is bound and the count becomes 4.
        /// </summary>
        private void ДобавитьСтолбец()
        {
            ICollection<СтрокаРасчетаНМЦКАнализРынка> строкиРасчета = new List<СтрокаРасчетаНМЦКАнализРынка>();
            if (view.СтрокиРасчета.IsValid)
            {
                строкиРасчета = view.СтрокиРасчета.Value;
                view.СтрокиРасчета.Value = new List<СтрокаРасчетаНМЦКАнализРынка>();
            }

            listPresenter.AddBindCollectionElement(количествоСтолбцов++);

            view.СтрокиРасчета.Value = строкиРасчета;
            УстановитьДоступностьУдаленияСтолбца();
        }

        private void УдалитьПоследнийСтолбец()
        {
            // With 3 columns nothing happens, because the minimum must remain.
            if (количествоСтолбцов <= минимальноеКоличествоЦен)
                return;

            ICollection<СтрокаРасчетаНМЦКАнализРынка> строкиРасчета = new List<СтрокаРасчетаНМЦКАнализРынка>();
            if (view.СтрокиРасчета.IsValid)
            {
                строкиРасчета = view.СтрокиРасчета.Value;
                foreach (var строкаРасчета in строкиРасчета)
                {
                    var ценыРасчета = строкаРасчета.РеестровыеЦены.ToList();
                    // With 4 columns, the price at index 3 is removed only from rows holding at
                    // least 4 prices. Shorter rows are left as they are.
                    if (ценыРасчета.Count >= количествоСтолбцов)
                        ценыРасчета.RemoveAt(количествоСтолбцов - 1);

                    строкаРасчета.РеестровыеЦены = ценыРасчета;
                }

                view.СтрокиРасчета.Value = new List<СтрокаРасчетаНМЦКАнализРынка>();
            }

            // The binding is removed under the pre-decrement count, the one-based number in the
            // column caption, while the price removal above uses the zero-based count - 1. Keep the
            // order of these two lines together with the decrement.
            listPresenter.UnbindCollectionElement(количествоСтолбцов);
            количествоСтолбцов--;

            view.СтрокиРасчета.Value = строкиРасчета;
            УстановитьДоступностьУдаленияСтолбца();
        }

        /// <summary>
        /// Enabled only above the minimum: 3 columns give disabled, 4 give enabled.
        /// </summary>
        private void УстановитьДоступностьУдаленияСтолбца()
        {
            listPresenter.SetDeleteColumnEnabled(количествоСтолбцов > минимальноеКоличествоЦен);
        }

        /// <summary>
        /// Widens the columns to fit the incoming rows but never narrows them. Invalid or empty row
        /// sets skip both widening and autosave.
        /// </summary>
        private void СтрокиРасчета_ValueChanged(object sender, ValueEventArgs<ICollection<СтрокаРасчетаНМЦКАнализРынка>> e)
        {
            if (!e.ValueState.IsValid || !e.ValueState.Value.Any())
                return;

            var количествоСтолбцовИзРасчета = e.ValueState.Value.Max(x => x.РеестровыеЦены.Count);
            while (количествоСтолбцовИзРасчета > количествоСтолбцов)
                ДобавитьСтолбец();

            Autosave();
        }

        /// <summary>
        /// No save is attempted while the form holds invalid input. A failed save shows the
        /// validation errors, then a save-error message.
        /// </summary>
        private void Autosave()
        {
            if (!IsDataSourceValid())
                return;

            if (!AutoSave(out ValidationResult validationResult))
            {
                GlobalFormObjects.ShowErrors(validationResult);
                messageView.Error("Ошибка сохранения", null);
            }
        }

        /// <summary>
        /// Adds to the row's own validation two warnings, which the user may accept, and one error,
        /// which blocks the action.
        /// </summary>
        private ValidationResult ValidateRowForIntegration(СтрокаРасчетаНМЦКАнализРынка row)
        {
            int коэффициентВариациипоСТ31446 = 33;
            var result = ValidateRowBase(row);

            // Нужно выводить предупреждение, если коэффициент вариации превышает 33%.
            var коэффициентВариации = row.КоэффициентВариации;
            if (коэффициентВариации > коэффициентВариациипоСТ31446)
                result.AddWarning("Коэффициент вариации превышает 33%. \nРекомендуем использовать цены, более близкие по значению (приказ МЭР РФ от 2.10.2013 N 567)");

            // Нужно выводить предупреждение, если цен меньше трех
            var суммы = row.GetСуммы();
            // The warning fires only for 1 or 2 sums. A row with no sums gets no warning here.
            if (суммы.Any() && суммы.Count < 3)
                result.AddWarning("Рекомендуется наличие минимум 3х цен в расчете НМЦК");

            if(row.НаименованиеТРУ != null)
            {
                // Curly braces in the name are reported as an error, so CheckResult stops both
                // report export and procurement creation.
                if (row.НаименованиеТРУ.Contains('{') || row.НаименованиеТРУ.Contains('}'))
                    result.AddError($"В наименовании ТРУ: \"{row.НаименованиеТРУ}\" содержатся недопустимые символы: {{}}. Удалите или замените их и попробуйте снова.");
            }

            return result;
        }

        private ValidationResult ValidateRowBase(СтрокаРасчетаНМЦКАнализРынка row)
        {
            var result = new ValidationResult();
            result.AddFromAnotherValidationResult(row.Validate());
            return result;
        }

        /// <summary>
        /// Used before creating a procurement. An invalid form returns a single error at once, so
        /// the name and row checks are skipped and the view shows its own field errors.
        /// </summary>
        private ValidationFailsResult ValidateForm()
        {
            var result = new ValidationFailsResult();

            var расчетНМЦК = GetEntityFromUI();
            if (!IsDataSourceValid())
            {
                ShowUserValidationResult();
                result.AddEntityError(расчетНМЦК, "В форме расчета содержатся ошибки");
                return result;
            }

            // A name is required here but not for the report, which is the only difference from
            // ValidateToReport.
            if (расчетНМЦК.Название.IsNullOrEmpty())
                result.AddEntityError(расчетНМЦК, $"Необходимо заполнить поле \"Название\"");

            if (!расчетНМЦК.СтрокиРасчета.Any())
                result.AddEntityError(расчетНМЦК, "Необходимо задать хотя бы одну позицию");

            // Each row's errors and warnings are attached to the calculation entity, so
            // CheckResult sees them alongside the form-level checks.
            foreach (var строка in расчетНМЦК.СтрокиРасчета)
                result.AddFromAnotherValidationResult(расчетНМЦК, ValidateRowForIntegration(строка), "");
            return result;
        }

        /// <summary>
        /// Used before report export. It runs the same checks as ValidateForm except the name
        /// requirement, with the same early return on invalid input.
        /// </summary>
        private ValidationFailsResult ValidateToReport()
        {
            var result = new ValidationFailsResult();

            var расчетНМЦК = GetEntityFromUI();
            if (!IsDataSourceValid())
            {
                ShowUserValidationResult();
                result.AddEntityError(расчетНМЦК, "В форме расчета содержатся ошибки");
                return result;
            }

            if (!расчетНМЦК.СтрокиРасчета.Any())
                result.AddEntityError(расчетНМЦК, "Необходимо задать хотя бы одну позицию");

            foreach (var строка in расчетНМЦК.СтрокиРасчета)
                result.AddFromAnotherValidationResult(расчетНМЦК, ValidateRowForIntegration(строка), "");
            return result;
        }
    }
}
