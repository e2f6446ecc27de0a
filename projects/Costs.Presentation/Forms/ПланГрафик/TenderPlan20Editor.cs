/*
 * Edits a ПланГрафикЗакупок aggregate on top of AggregateRootEditor: the constructor subscribes to
 * view and list-presenter events, and every add, remove or update of a position autosaves the
 * whole plan. Toolbar actions export to EIS, build an Excel report, open the plan page by registry
 * number, and copy positions to another year. When the view is shown, the header and totals are
 * filled, and the entity service is asked in the background for the latest EIS version. If that
 * version is newer and the user agrees, the EIS plan is fetched, merged with the form's current
 * data by the merger and mapped back into the view; the update button runs the same fetch, merge
 * and fill path on demand. Totals are recomputed from the uiMapper data source on show, on
 * entering the positions tab and after every fill.
 */
using Costs.ClientApi.ServerInteraction.Services;
using Costs.Controls;
using Costs.Domain;
using Costs.Domain.ИКЗInfo;
using Costs.Domain.ПГ20;
using Costs.Domain.ReadonlyСправочники;
using Costs.Infrastructure.Настройки;
using Costs.NetUtils;
using Costs.Presentation.Exceptions;
using Costs.Presentation.FormsCommonControls.ReportsUi;
using Costs.Presentation.Forms.ПланГрафик20;
using Costs.Presentation.Forms.ИсторияВыгрузокВЕис;
using Costs.Presentation.ПланГрафикЗакупокExport;
using Costs.Presentation.Presenters.Import;
using Costs.Presentation.Presenters.Lists;
using Costs.Presentation.Отчеты.ПГ20;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Controls;
using Mirivex.Domain;
using Mirivex.Presentation;
using Mirivex.Presentation.Mapping;
using Mirivex.UICommon;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using static Costs.Presentation.Forms.ПланГрафик.TenderPlan2020Statistic;

namespace Costs.Presentation.Forms.ПланГрафик
{
    // ReSharper disable once ClassNeverInstantiated.Global
    public class TenderPlan20Editor : AggregateRootEditor<ПланГрафикЗакупок>
    {
        /// <summary>
        /// Template handed to the report service together with the builder's output in
        /// GenerateExcelReport.
        /// </summary>
        private const string _reportTemplatePath = "Отчеты\\ПланыГрафики\\ПГ2020Отчет.xlsx";
        private readonly ПозицииПланГрафикаЗакупокКопированиеPresenter позицииПланГрафикаЗакупокКопированиеPresenter;
        private ITenderPlan20EditView view;
        private IMessageView messageView;
        private readonly IПланГрафикЗакупокExportController exportController;
        private IПозицииПланГрафика20ListPresenter listPresenter;
        private readonly Func<ИсторияВыгрузокPresenter> uploadInfoPresenterCreator;
        private ITenderPlan20Service entityService;
        private IПланГрафикЗакупокMerger merger;
        private readonly IModuleSettings settings;
        /// <summary>
        /// Builds the ИКЗ generator for a given Заказчик; it is called with the customer currently
        /// selected in the view each time positions are copied to another year.
        /// </summary>
        private readonly Func<Заказчик, ИКЗDomainGeneratorППГ20> икзGeneratorProvider;
        private readonly ОргПравоваяФормаСправочникLookupService _оргПравоваяФормаService;
        private readonly IОтчетыNpoiService _отчетыXlsService;

        /// <summary>
        /// Stores the dependencies and subscribes to view and list events;
        /// использованоФинОбеспечениеAggregator is not kept but only passed to the view to set up
        /// the особые закупки columns. Only оргПравоваяФормаService is null-checked here.
        /// </summary>
        public TenderPlan20Editor(ITenderPlan20EditView view, IПозицииПланГрафика20ListPresenter listPresenter,
            IUIMapper uiMapper, ITenderPlan20Service entityService,
            IMessageView messageView, 
            IПланГрафикЗакупокExportController exportController, Func<ИсторияВыгрузокPresenter> uploadInfoPresenterCreator,
            IПланГрафикЗакупокMerger merger,
            ПозицииПланГрафикаЗакупокКопированиеPresenter позицииПланГрафикаЗакупокКопированиеPresenter, IModuleSettings settings,
            Func<Заказчик, ИКЗDomainGeneratorППГ20> икзGeneratorProvider, ОргПравоваяФормаСправочникLookupService оргПравоваяФормаService,
            ИспользованоФинОбеспечениеAggregator использованоФинОбеспечениеAggregator, IОтчетыNpoiService отчетыXlsService)
            : base(view, uiMapper, entityService)
        {
            this.view = view;
            this.messageView = messageView;
            this.entityService = entityService;
            this.listPresenter = listPresenter;
            this.exportController = exportController;
            this.uploadInfoPresenterCreator = uploadInfoPresenterCreator;
            this.merger = merger;
            this.позицииПланГрафикаЗакупокКопированиеPresenter = позицииПланГрафикаЗакупокКопированиеPresenter;
            this.settings = settings;
            this.икзGeneratorProvider = икзGeneratorProvider;

            view.Shown += View_Shown;
            view.SelectedTabChanged += View_SelectedTabChanged;
            view.Export2EisClicked += View_Export2EisClicked;
            view.ПроверитьНаОшибкиClicked += View_ПроверитьНаОшибкиClicked;
            view.ФормаОбоснованияClicked += View_ФормаОбоснованияClicked;
            view.RegNumLabelClicked += View_RegNumLabelClicked;
            view.UpdateVersionClicked += View_UpdateVersionClicked;
            view.Позиции.ValueChanged += Позиции_ValueChanged;
            view.РеестровыйНомерПГ.ValueChanged += РеестровыйНомер_ValueChanged;
            listPresenter.РедактироватьНесколькоClick += ListPresenter_РедактироватьНесколькоClick;
            listPresenter.СкопироватьНаДругойГодClick += ListPresenterOnСкопироватьНаДругойГодClick;
            
            // Each change to the positions list triggers an autosave, so the stored plan follows
            // every single edit.
            listPresenter.ObjectAdded += ListPresenter_ObjectAdded;
            listPresenter.ObjectRemoved += ListPresenter_ObjectRemoved;
            listPresenter.ObjectsRemoved += ListPresenter_ObjectsRemoved;
            listPresenter.ObjectUpdated += ListPresenter_ObjectUpdated;
            view.InitAllОсобыеЗакупкиColumns(использованоФинОбеспечениеAggregator, settings);
            _оргПравоваяФормаService = оргПравоваяФормаService ?? throw new ArgumentNullException(nameof(оргПравоваяФормаService));
            _отчетыXlsService = отчетыXlsService;
        }

        private void ListPresenter_ObjectUpdated(object sender, ObjectEventArgs<ПозицияПланаГрафикаЗакупок> e)
        {
            AutoSave();
        }

        private void ListPresenter_ObjectsRemoved(object sender, ObjectEventArgs<IList<ПозицияПланаГрафикаЗакупок>> e)
        {
            AutoSave();
        }

        private void ListPresenter_ObjectRemoved(object sender, ObjectEventArgs<ПозицияПланаГрафикаЗакупок> e)
        {
            AutoSave();
        }

        private void ListPresenter_ObjectAdded(object sender, ObjectEventArgs<ПозицияПланаГрафикаЗакупок> e)
        {
            AutoSave();
        }

        /// <summary>
        /// Public entry so code outside this class can trigger the same autosave after an особая
        /// закупка has been edited.
        /// </summary>
        public void OnОсобаяЗакупкаEdited()
        {
            AutoSave();
        }


        /// <summary>
        /// Delegates to the base AutoSave; on failure it shows the validation result through
        /// GlobalFormObjects and then a generic error. Nothing is thrown, so the event handlers
        /// that call it simply continue.
        /// </summary>
        private void AutoSave()
        {
            var result = base.AutoSave(out var validationResult);
            if (!result)
            {
                GlobalFormObjects.ShowErrors(validationResult);
                messageView.Error("Ошибка сохранения");
            }
        }

        /// <summary>
        /// Strips surrounding whitespace from the registry number as it is typed or set; a null or
        /// empty value is left untouched.
        /// </summary>
        private void РеестровыйНомер_ValueChanged(object sender, ValueEventArgs<string> e)
        {
            if (string.IsNullOrEmpty(view.РеестровыйНомерПГ.Value) == false)
            {
                view.РеестровыйНомерПГ.Value = view.РеестровыйНомерПГ.Value.Trim();
            }
        }

        /// <summary>
        /// The copy-to-another-year action is enabled only while the positions control holds a
        /// valid, non-empty collection.
        /// </summary>
        private void Позиции_ValueChanged(object sender, ValueEventArgs<ICollection<ПозицияПланаГрафикаЗакупок>> e)
        {
            view.SetКопироватьНаДругойГодEnabled(view.Позиции.IsValid && view.Позиции.Value.Any());
        }

        /// <summary>
        /// Does nothing when Год is invalid. Copies of all current positions are appended to the
        /// existing ones rather than replacing them, and GetNextНомер supplies their numbers; a
        /// user cancel inside the copy presenter ends the action with nothing added.
        /// </summary>
        private void ListPresenterOnСкопироватьНаДругойГодClick(object sender, EventArgs e)
        {
            if (!view.Год.IsValid)
            {
                return;
            }
            
            try
            {
                var copies = позицииПланГрафикаЗакупокКопированиеPresenter
                    .CreateCopy(
                        view.Позиции.Value.ToList(),
                        view.Год,
                        GetNextНомер,
                        икзGeneratorProvider(view.Заказчик.Value)
                    );

                view.Позиции.Value = view.Позиции.Value.Concat(copies).ToList();
            }
            catch (UserCancelledException)
            {
                //ошибка при продолжении сама покажет что надо
            }
        }
        
        /// <summary>
        /// Returns one more than the highest Номер among positions and особые закупки with the
        /// given notice year. Example: positions for 2025 numbered 1 and 3 plus an особая закупка
        /// numbered 5 give 5 + 1 = 6; with no records for that year the result is 1. The Any checks
        /// come first because Max throws on an empty sequence.
        /// </summary>
        private int GetNextНомер(int годРазмещения)
        {
            var max = 0;
            var hadPositions = view.Позиции.Value.Any(x => x.ГодРазмещенияИзвещения == годРазмещения);

            if (hadPositions)
            {
                max = view.Позиции.Value.Where(x => x.ГодРазмещенияИзвещения == годРазмещения).Max(x => x.Номер);
            }

            var hadОсобая = view.ОсобыеЗакупки.Value.Any(x => x.ГодРазмещенияИзвещения == годРазмещения);

            if (hadОсобая)
            {
                var макс = view.ОсобыеЗакупки.Value.Where(x => x.ГодРазмещенияИзвещения == годРазмещения).Max(x => x.Номер);
                max = Math.Max(max, макс);
            }

            return max + 1;
        }

        /// <summary>
        /// The link opens only when the trimmed number is exactly 18 characters and all of them are
        /// digits; anything else, including null, shows an error instead.
        /// </summary>
        private void View_RegNumLabelClicked(object sender, EventArgs e)
        {
            var реестровыйНомер = view.РеестровыйНомерПГ.Value?.Trim();
            if (!string.IsNullOrEmpty(реестровыйНомер) &&
                реестровыйНомер.Length == 18 && реестровыйНомер.All(x => char.IsDigit(x)))
            {
                // The registry number is passed as the "plan-number" value for the PG20 link type.
                UrlHelper.OpenUrl(LinkType.PG20,
                    new DummyValueProvider<object, string>("plan-number", реестровыйНомер));

                Costs.Statistic.Statistics.Event(new RegNumLabelClick());
            }
            else
                messageView.Error("Реестровый номер плана-графика невалидный");
        }

        /// <summary>
        /// The report is built only from valid form data; otherwise the validation result is shown
        /// and nothing is generated.
        /// </summary>
        private void View_ФормаОбоснованияClicked(object sender, EventArgs e)
        {
            if (IsDataSourceValid())
            {
                var plan = GetEntityFromUI();
                GenerateExcelReport(plan);
            }
            else
            {
                ShowUserValidationResult();
            }
        }

        /// <summary>
        /// The builder runs inside a lambda, so the report service decides when the report is
        /// built, and it only runs once the service calls it.
        /// </summary>
        private void GenerateExcelReport(ПланГрафикЗакупок plan)
        {
            _отчетыXlsService.СформироватьИСохранитьОтчетВExcel(() => 
                new TenderPlanReportBuilder(plan, _оргПравоваяФормаService).BuildReport(), _reportTemplatePath);
        }

        private void View_ПроверитьНаОшибкиClicked(object sender, EventArgs e)
        {
            messageView.Warning("Пока что в разработке, кнопка скроется в релизе");
        }

        /// <summary>
        /// A null plan from the form ends the export silently. The export controller reports its
        /// outcome through the metadata object: if it was not sent and has an exception, that
        /// exception is rethrown wrapped in an AggregateException; if it was not sent and has no
        /// exception, the handler returns quietly. Only a sent plan shows the queue message, opens
        /// the upload history and records a statistic.
        /// </summary>
        private void View_Export2EisClicked(object sender, EventArgs e)
        {
            var plan = GetEntityFromUI();
            if (plan == null)
            {
                return;
            }
            
            var metadata = new ПланГрафикЗакупокExportMetadata();
            exportController.ОтправитьВЕис(plan, metadata);
            if (!metadata.Sent)
            {
                if (metadata.Exception != null)
                {
                    throw new AggregateException(metadata.Exception.AsEnumerable());
                }

                return;
            }

            messageView.Info("План-график поставлен в очередь на отправку", "Отправка план-графика");
            uploadInfoPresenterCreator().Run();

            Costs.Statistic.Statistics.Event("EIS", "Export tender plan to EIS");
        }
        /// <summary>
        /// True when any position has at least one ОКПД2 entry or when any особая закупка exists.
        /// </summary>
        bool HasPositions(ПланГрафикЗакупок планГрафик)
        {
            return планГрафик.Позиции.SelectMany(x => x.ОКПД2).Any()
                || планГрафик.ОсобыеЗакупки.Any();
        }
        private void ListPresenter_РедактироватьНесколькоClick(object sender, ObjectEventArgs<ПозицияПланаГрафикаЗакупок> e)
        {
            messageView.Warning("Пока что в разработке, кнопка скроется в релизе");
        }

        /// <summary>
        /// Totals are recomputed only when the positions tab becomes the active one.
        /// </summary>
        private void View_SelectedTabChanged(object sender, TenderPlan20EditViewSelectedTabChangedEventArgs e)
        {
            if (e.Next == TenderPlan20ViewTabs.Позиции)
            {
                UpdateИтоговыеПоказатели();
            }
        }

        /// <summary>
        /// The EIS version block stays hidden until the background check has a version to show.
        /// </summary>
        private void View_Shown(object sender, EventArgs e)
        {
            view.SetEisVersionLabelBlockVisibility(false);
            view.SetTenderPlanHeader(view.Год.Value, view.Заказчик.Value, view.РеестровыйНомерПГ.Value,
                view.НормативноПравовойАктПланаГрафика.Value.GetDescription());
            UpdateИтоговыеПоказатели();
            CheckNewVersion();
        }

        /// <summary>
        /// Runs the version query on the thread pool and awaits it, so the continuation returns to
        /// the captured context before it touches the view. Example: EIS version 4 against form
        /// version 3 leads to the reload question, while 3 against 3 stops there. Any exception
        /// along the way is caught, so a failed check leaves the form as it was.
        /// </summary>
        async void CheckNewVersion()
        {
            var task = Task.Factory.StartNew(() => entityService.GetEISTenderPlanVersion(view.РеестровыйНомерПГ.Value));

            try
            {
                var lastEisTenderPlanVersion = await task;
                if(lastEisTenderPlanVersion.HasValue)
                    view.SetEisVersion(lastEisTenderPlanVersion.Value.ToString());
                view.SetEisVersionLabelBlockVisibility(lastEisTenderPlanVersion.HasValue);
                if (!lastEisTenderPlanVersion.HasValue || lastEisTenderPlanVersion <= GetEntityFromUI().ВерсияЕИС)
                    return;

                var eisVersionTenderPlan = await GetEisVersionTenderPlan();
                if(eisVersionTenderPlan == null || !messageView.Question(
                    $"Обнаружена новая версия плана-графика ({lastEisTenderPlanVersion}). Хотите загрузить ее?"))
                    return;

                // The form's current contents, rebuilt from the data source, are the base that the
                // EIS plan is merged into.
                var planGrafikFromBd = uiMapper.CreateObjectFromDataSource<ПланГрафикЗакупок>();
                UpdateTenderPlanOnView(GetMergedTenderPlan(planGrafikFromBd, eisVersionTenderPlan));
            }
            catch (Exception)
            {
                
            }
        }
        /// <summary>
        /// The update button is disabled during the load and enabled again on every path: before
        /// the early return when the plan is not found, and after the catch when an error is shown.
        /// ProgressForm.Wait shows progress while the EIS plan is fetched.
        /// </summary>
        private async void View_UpdateVersionClicked(object sender, EventArgs e)
        {
            if (messageView.Question("Вы уверены, что хотите обновить текущий план-график данными из ЕИС?") == false)
            {
                return;
            }

            view.SetUpdateBtnEnabled(false);

            try
            {
                var tenderPlan = await ProgressForm.Wait(async () => await GetEisVersionTenderPlan(), "Грузим план-график");
                // The current form state is read after the fetch has finished.
                var currentTenderPlan = uiMapper.CreateObjectFromDataSource<ПланГрафикЗакупок>();

                if (tenderPlan == null)
                {
                    messageView.Info("План-график не найден в ЕИС");
                    view.SetUpdateBtnEnabled(true);
                    return;
                }

                UpdateTenderPlanOnView(GetMergedTenderPlan(currentTenderPlan, tenderPlan));
            }
            catch (Exception exception)
            {
                messageView.Error($"При загрузке ПГ произошла ошибка. Дополнительная информация: {Environment.NewLine}{exception.Message}");
            }
            
            view.SetUpdateBtnEnabled(true);
        }

        /// <summary>
        /// On a merge failure it records a failed statistic, shows the error and returns изБазы
        /// unchanged. The caller then refills the view with the form's own data and never sees the
        /// exception.
        /// </summary>
        private ПланГрафикЗакупок GetMergedTenderPlan(ПланГрафикЗакупок изБазы, ПланГрафикЗакупок изЕис)
        {
            try
            {
                var mergedTenderPlan = merger.Merge(изБазы, изЕис);
                Costs.Statistic.Statistics.Event(new Upload { Stage = "merge", Success = true });
                return mergedTenderPlan;
            }
            catch (Exception exception)
            {
                Costs.Statistic.Statistics.Event(new Upload { Stage = "merge", Success = false, ExceptionMsg = exception.Message });
                messageView.Error($"При загрузке ПГ произошла ошибка. Дополнительная информация: {Environment.NewLine}{exception.Message}");
                return изБазы;
            }
        }

        /// <summary>
        /// Looks the plan up by registry number, year and customer, then replaces its Заказчик with
        /// the form's customer object. The success statistic is recorded even when no plan was
        /// found and null is returned.
        /// </summary>
        private async Task<ПланГрафикЗакупок> GetEisVersionTenderPlan()
        {
            var planGraph = await entityService.GetEISTenderPlan(view.РеестровыйНомерПГ.Value, view.Год.Value, view.Заказчик.Value);
            
            if (planGraph != null)
            {
                planGraph.Заказчик = view.Заказчик.Value;
            }

            Costs.Statistic.Statistics.Event(new Upload { Stage = "getEisTenderPlan", Success = true });
            return planGraph;
        }

        /// <summary>
        /// Fills the form from the given plan, recomputes the totals and then tells the user which
        /// EIS version is now loaded.
        /// </summary>
        private void UpdateTenderPlanOnView(ПланГрафикЗакупок пг)
        {
            uiMapper.FillDataSource(пг);
            UpdateИтоговыеПоказатели();
            messageView.Info($"Текущая версия плана-графика: {пг.ВерсияЕИС}");
        }

        /// <summary>
        /// When the data source is invalid, null is passed instead of calling GetEntityFromUI, and
        /// the view decides what totals to show for it.
        /// </summary>
        private void UpdateИтоговыеПоказатели()
        {
            var tenderPlan = uiMapper.IsDataSourceValid ? GetEntityFromUI() : null;

            view.UpdateИтоговыеПоказатели(tenderPlan);
        }
    }
}
