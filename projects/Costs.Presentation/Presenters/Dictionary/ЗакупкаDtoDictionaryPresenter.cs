/*
 * Presents the list of purchases (Закупка) for the selected year and customer, and routes the
 * toolbar commands behind that list. The rows are DTOs fetched from IЗакупкаDtoService, holding
 * only the fields that the currently visible grid columns use. Filter changes, column changes and
 * entity-change events reach the list in two ways. Some go through a one-second debounced full
 * reload. Purchase and contract change events instead collect ids that a background polling loop
 * turns into in-place row replacements on the UI thread. Editors are created through a delegate,
 * and an already open editor for the same record is reused instead of opening a second one.
 */
namespace Costs.Presentation.Presenters.Dictionary
{

    using Costs.ClientApi.Interfaces;
    using Costs.ClientApi.Interfaces.ЗакупкаDtoSearch;
    using Costs.Controls;
    using Costs.Domain;
    using Costs.Domain.ИКЗInfo;
    using Costs.Domain.Импорт;
    using Costs.Domain.Interfaces;
    using Costs.Domain.Закупки;
    using Costs.Domain.Контракты;
    using Costs.Domain.ServerInteraction;
    using Costs.Domain.Справочники;
    using Costs.Infrastructure.Настройки;
    using Costs.Presentation.Filters;
    using Costs.Presentation.Forms;
    using Costs.Presentation.Forms.FormManagers;
    using Costs.Presentation.Forms.ЗагрузкаПрямыхДоговоров;
    using Costs.Presentation.Forms.ЗакупкаList;
    using Costs.Presentation.Forms.ЗакупкаList.ВыборППГдляСозданияЗакупки;
    using Costs.Presentation.Forms.Закупки.ЗакупкаList.ExtendedSearch;
    using Costs.Presentation.Forms.ИмпортЗакупокИзЕис;
    using Costs.Presentation.Forms.Отчеты.ПостОтчетМалыйОбъем;
    using Costs.Presentation.Forms.РасчетПеней;
    using Costs.Presentation.Forms.РасчетПеней.Calculator;
    using Costs.Presentation.Presenters.Editors;
    using Costs.Presentation.View.ВводИсполненияLight;
    using Costs.Statistic;

    using Mirivex.Clr;
    using Mirivex.Clr.Standard;
    using Mirivex.Controls;
    using Mirivex.Controls.GroupList;
    using Mirivex.Domain;
    using Mirivex.Domain.Standard_1_2;
    using Mirivex.Presentation;
    using Mirivex.Presentation.ListPresenters;
    using Mirivex.UICommon;

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// Dictionary presenter for Закупка rows that also listens on the event bus for purchase,
    /// contract and entity changes. It keeps two background mechanisms alive until the view closes:
    /// the debounced reload task and the polling loop. Both are cancelled from the view's Closed
    /// event.
    /// </summary>
    public sealed class ЗакупкаDtoDictionaryPresenter : DictionaryPresenterBase<Закупка>,
                                                        INotifyViewShown,
                                                        IBusEventListener<Events.КонтрактChangedBusEvent>,
                                                        IBusEventListener<Events.ЗакупкаChangedBusEvent>,
                                                        IBusEventListener<Events.ЗагрузкаЗакупокBusEvent>,
                                                        IBusEventListener<EntityChangedEventArgs<Закупка>>
    {
        public event EventHandler ViewShown;
        public event EventHandler ViewShownCanceled;

        public override string StatisticsFormId => "Purchases";
        /// <summary>
        /// Typed view of the base class's view field; the cast assumes the constructor received an
        /// IЗакупкаDictionaryView, which its parameter type guarantees.
        /// </summary>
        public IЗакупкаDictionaryView ЗакупкаDictionaryView => (IЗакупкаDictionaryView) this.view;

        /// <summary>
        /// Set to true only at the end of View_Shown, after the predefined filter has been applied
        /// and the base handling has run.
        /// </summary>
        public bool WasShown { get; set; }

        private readonly IЗакупкаDictionaryView _view;
        private readonly IЗакупкаDtoService закупкаDtoServiceProvider;

        /// <summary>
        /// Optional extra predicate applied to the fetched DTOs in GetAllEntities; null means every
        /// row returned by the service is kept.
        /// </summary>
        private readonly Func<IEntity, bool> закупкаDtoFilter;

        private readonly IMessageView messageView;
        /// <summary>
        /// Factory for the light performance-entry presenter. It receives a delegate that loads the
        /// focused purchase, the year/customer filter and the "without file" flag.
        /// </summary>
        private readonly
            Func<Func<Закупка>, IГодЗаказчикFilter, bool, IВводИсполненияLightPresenter>
            вводИсполненияLightPresenterProvider;
        private readonly Func<IRunable> ежемесячныйОтчет223ФЗPresenterProvider;
        private readonly Func<ВыборППГДляСозданияЗакупкиPresenter> выборППГдляСозданияЗакупкиPresenterProvider;

        private readonly IImportSaverService importService;

        private readonly IЗаказчикService заказчикRemoteService;
        private readonly Func<IРасчетПенейRunable> расчетПенейProvider;
        private readonly global::Costs.Presentation.Отчеты.АктСверкиИсполнений.ОтчетАктСверкиService отчетАктСверкиPresenter;

        private readonly Func<int, ПланЗакупок223ReportPresenter> планЗакупок223reportProvider;
        private readonly Func<IRunable> createИмпортОплатИзExcelPresenter;
        private readonly Func<IPresenter, ЗагрузкаЗакупокИзЕисView> createИзвещенияImportPresenter;

        private readonly Costs.ClientApi.ServerInteraction.Services.ITenderPlan20Service tenderPlan20Service;

        private readonly CreateЗакупкаEditorDelegate createЗакупкаEditorDelegate;
        private readonly FormManager formManager;
        private readonly IСпособЗакупкиService способЗакупкиService;
        private readonly IЗакупкаService _закупкаService;
        private readonly IModuleSettings moduleSettings;
        private readonly IЗакупкаSearchManager _searchManager;

        /// <summary>
        /// Quiet period for RequestListRefresh. Any new request inside this window cancels the
        /// pending one, so a burst of changes causes a single reload. It is static, so every
        /// instance shares the same period.
        /// </summary>
        private static TimeSpan columnDebouncePeriod = TimeSpan.FromSeconds(1);
        /// <summary>
        /// Delay task of the latest pending debounced reload; columnsChangedCTS is its cancellation
        /// source and is replaced on every request.
        /// </summary>
        private Task columnsChangedTask;
        private CancellationTokenSource columnsChangedCTS;
        /// <summary>
        /// Token of tokenSource, captured by InitRefreshHandler and observed by the background
        /// polling loop.
        /// </summary>
        private CancellationToken cancellationToken;
        private int заказчикId;

        private readonly IЗагрузкаПрямыхДоговоровService _загрузкаПрямыхДоговоров;
        private readonly IEntityService<Поставщик> _поставщикService;

        /// <summary>
        /// Stores the dependencies and subscribes to the view's button and filter events. It then
        /// creates the extended search manager, starts the bus subscriptions and the polling loop,
        /// and installs the row filter. No list is loaded here; the first load happens through the
        /// base View_Shown.
        /// </summary>
        public ЗакупкаDtoDictionaryPresenter(PresenterId id,
                                             IЗакупкаDictionaryView view,
                                             IЗакупкаDtoService закупкаDtoServiceProvider,
                                             IЗакупкаService entityService,
                                             CreateЗакупкаEditorDelegate createЗакупкаEditorDelegate,
                                             IMessageView messageView,
                                             global::Costs.Presentation.Отчеты.АктСверкиИсполнений.ОтчетАктСверкиService отчетАктСверкиPresenter,
                                             Func<int, ПланЗакупок223ReportPresenter> планЗакупок223reportProvider,
                                             Func<IEntity, bool> закупкаDtoFilter,
                                             Func<Func<Закупка>, IГодЗаказчикFilter, bool, IВводИсполненияLightPresenter> вводИсполненияLightPresenterProvider,
                                             Func<IRunable> ежемесячныйОтчет223ФЗPresenterProvider,
                                             Func<ВыборППГДляСозданияЗакупкиPresenter> выборПпГдляСозданияЗакупкиPresenterProvider,
                                             IImportSaverService importService,
                                             IЗаказчикService заказчикRemoteService,
                                             Func<IRunable> createИмпортОплатИзExcelPresenter,
                                             Func<IPresenter, ЗагрузкаЗакупокИзЕисView> createИзвещенияImportPresenter,
                                             IEventBus eventBus,
                                             Func<IРасчетПенейRunable> расчетПенейProvider,
                                             Costs.ClientApi.ServerInteraction.Services.ITenderPlan20Service tenderPlan20Service,
                                             FormManager formManager,
                                             IСпособЗакупкиService способЗакупкиService,
                                             IЗакупкаService закупкаService,
                                             IModuleSettings moduleSettings,
                                             IЗакупкаDtoSearchService закупкаDtoSearchService,
                                             ILog log,
                                             IEntityService<Поставщик> поставщикService,
                                             IЗагрузкаПрямыхДоговоровService загрузкаПрямыхДоговоров)
            : base(id, view, entityService)
        {
            _view = view;
            this.закупкаDtoServiceProvider = закупкаDtoServiceProvider;
            this.createЗакупкаEditorDelegate = createЗакупкаEditorDelegate;
            this.messageView = messageView;
            this.отчетАктСверкиPresenter = отчетАктСверкиPresenter;
            this.закупкаDtoFilter = закупкаDtoFilter;
            this.вводИсполненияLightPresenterProvider = вводИсполненияLightPresenterProvider;
            this.ежемесячныйОтчет223ФЗPresenterProvider = ежемесячныйОтчет223ФЗPresenterProvider;
            this.выборППГдляСозданияЗакупкиPresenterProvider = выборПпГдляСозданияЗакупкиPresenterProvider;
            this.importService = importService;
            this.заказчикRemoteService = заказчикRemoteService;
            this.планЗакупок223reportProvider = планЗакупок223reportProvider;
            this.createИмпортОплатИзExcelPresenter = createИмпортОплатИзExcelPresenter;
            this.createИзвещенияImportPresenter = createИзвещенияImportPresenter;
            this.расчетПенейProvider = расчетПенейProvider;
            this.tenderPlan20Service = tenderPlan20Service;
            this.formManager = formManager;
            this.способЗакупкиService = способЗакупкиService;
            _закупкаService = закупкаService;
            this.moduleSettings = moduleSettings;
            _поставщикService = поставщикService;

            // Each toolbar command is routed to its handler below; handlers take no action of
            // their own until the user clicks.
            view.AddПрямойПо44Clicked += this.View_AddПрямойПо44Clicked;
            view.AddПрямойПо223Clicked += this.View_AddПрямойПо223Clicked;
            view.AddПовторноеРазмещениеClicked += this.ViewOnAddПовторноеРазмещениеClicked;
            view.AddНаОсновеППГClicked += this.ViewOnAddНаОсновеПпгClicked;
            view.AddКонтрактДо600BClicked += this.ViewOnAddКонтрактДо600BClicked;
            view.АктСверкиClicked += this.OnАктСверкиClicked;
            view.ЕжемесячныйОтчет223ФЗClicked += this.ViewOnЕжемесячныйОтчет223ФЗClicked;
            view.ПостОтчетМалыйОбъемClicked += this.ViewOnПостОтчетМалыйОбъемClicked;
            view.ВводИсполненияClicked += this.ViewOnВводИсполненияClicked;
            view.ВводИсполненияБезФайлаClicked += View_ВводИсполненияБезФайлаClicked;
            view.FocusedElementChanged += this.OnEntityChosen;

            // Changing the customer re-evaluates whether the direct-contract import buttons are
            // available, since they require a chosen customer.
            view.ГодЗаказчикFilter.Заказчик.ValueChanged +=
                (s, e) => this.UpdateЗагрузкаПрямыхДоговоровVisibility();

            view.ПечатнаяФормаПланаЗакупокПо223ФзClicked += this.View_ПечатнаяФормаПланаЗакупокПо223ФзClicked;
            view.РасчетПенейClicked += this.View_РасчетПенейClicked;

            // Initial evaluation, so the buttons start in the correct state even before the
            // customer ever changes.
            this.UpdateЗагрузкаПрямыхДоговоровVisibility();

            // The search manager must exist before the row filter and the find and customer
            // handlers below can use it.
            _searchManager = new ЗакупкаExtendedSearchManager(закупкаDtoSearchService, view, log);
            view.ЗагрузитьПрямыеИзФайла44ФЗClicked += View_ЗагрузитьПрямыеИзФайла44ФЗClicked;
            view.ЗагрузитьПрямыеИзПечатнойФормыPdfClicked += View_ЗагрузитьПрямыеИзПечатнойФормыPdfClicked;
            view.ЗагрузитьПрямыеИзФайла223ФЗClicked += View_ЗагрузитьПрямыеИзФайла223ФЗClicked;
            view.ЗагрузитьОплатыИзФайлаButtonClicked += View_ЗагрузитьОплатыИзФайлаClicked;
            view.ЗагрузитьИзЕисButtonClicked += View_ЗагрузитьИзЕисButtonClicked;

            // Statistics events only; they record what the user did and do not touch the list.
            view.FindFilterApplied += (_, __) => StatFindFilterApplied();
            view.ColumnFilterApplied += (_, __) => StatColumnFilterApplied();
            view.ExcportClicked += (_, __) => StatExportClicked();
            // Showing a column can require DTO fields that were not fetched, because fetching
            // depends on GetVisibleDtoProperties, so a debounced reload follows.
            view.ColumnVisibleChanged += (_, __) => OnColumnsVisibleChanged();
            view.Closed += (_, __) => OnClose();
            // Both find-text changes and customer changes restart the extended search with the
            // current text and customer id.
            view.FindFilterChanged += (_, e) => StartExtendedSearch();
            view.ColumnsCustomizationChanged += (a, b) => SaveColumnsCustomization();
            view.ГодЗаказчикFilter.Заказчик.ValueChanged += (a, b) => StartExtendedSearch();
            // Registers the bus subscriptions and starts the background polling loop that applies
            // queued purchase and contract changes.
            InitRefreshHandler(eventBus);
            // Row visibility in the grid is decided per DTO by the extended search manager instead
            // of by a plain text match.
            _view.SetCustomRowFilter(dto => _searchManager.FilterDto(dto));
            _загрузкаПрямыхДоговоров = загрузкаПрямыхДоговоров;
        }

        private void SaveColumnsCustomization()
        {
            _view.SaveCustomization();
        }

        private void StartExtendedSearch()
        {
            // Passes the current find text and the selected customer's id to the search manager.
            // The id is null when no valid customer is chosen.
            _searchManager.FindParametersChanged(_view.GetFindText(), GetSelectedЗаказчик()?.Id);
        }

        /// <summary>
        /// The onFinished callback is not passed on; the editor is created in add mode and takes
        /// over from here.
        /// </summary>
        protected override void StartAdd(Action<Закупка> onFinished)
        {
            CreateЗакупкаEditor(add: true).StartAdd();
        }

        protected override void StartAddOnBase(Закупка entity, Action<Закупка> onFinished)
        {
            // The editor starts from entity.CreateCopy() rather than from the entity passed in, so
            // edits are made on a separate object.
            CreateЗакупкаEditor(add: true, addOnBase: true).StartAddOnBase(entity.CreateCopy());
        }

        /// <summary>
        /// Viewing a record whose editor is already open only brings that tab to the front.
        /// </summary>
        protected override void StartView(int id)
        {
            // TryActivateExistingPresenter returns a non-null presenter when an editor keyed by
            // the Закупка type and this id is already open.
            if (formManager.TryActivateExistingPresenter(new EditorPresenterId(typeof(Закупка), id)) is not null)
            {
                return;
            }
            CreateЗакупкаEditor(add: false).StartView(id);
        }

        protected override void StartEdit(int id, Action<Закупка> onFinished)
        {
            // необходимо обработать ситуацию, когда данная запись открыта. Иначе
            // может возникнуть ситуация, что мы описали запись в одной закладке, а
            // в другой отредактировали и дело кончилось тем, что отредактированное
            // значение записалось в базу, а измененное авторизованным пользователем
            // - нет!!!!
            // для одной и той же записи не должно быть двух форм редактирования!!!!!!
            if (formManager.TryActivateExistingPresenter(new EditorPresenterId(typeof(Закупка), id)) is not null)
            {
                return;
            }
            CreateЗакупкаEditor(add: false).StartEdit(id);
        }

        /// <summary>
        /// Builds an editor through the injected delegate. The arguments are whether the list is in
        /// lookup mode, the list's predefined filter, and whether to use the simplified contract
        /// panel. For example, StartAdd from a ПрямыеДоговоры list gives add true and addOnBase
        /// false, so the simplified panel is used. StartAddOnBase or any add:false call gives
        /// false.
        /// </summary>
        private IЗакупкаEditor CreateЗакупкаEditor(bool? add, bool addOnBase = false)
        {
            // This presenter is passed as the last argument, so the editor is linked to the list
            // that opened it.
            return createЗакупкаEditorDelegate(
                dictionaryMode == DictionaryMode.Lookup,
                this.ЗакупкаDictionaryView.PredefinedЗакупкаDtoFilter,
                упрощеннаяПанельКонтракта: !addOnBase && (add ?? false) && ЗакупкаDictionaryView.PredefinedЗакупкаDtoFilter.Тип == PredefinedЗакупкаDtoFilterType.ПрямыеДоговоры,
                this);
        }

        // Обработка загрузки закупок
        public void Handle(Events.ЗагрузкаЗакупокBusEvent e)
        {
            // An import event only matters when it concerns the customer currently shown; with no
            // valid customer selected, the event is ignored.
            var selectedЗаказчик = GetSelectedЗаказчик();
            if (selectedЗаказчик is null || selectedЗаказчик.Id != e.ЗаказчикId)
            {
                return;
            }

            RequestListRefresh();
        }

        /// <summary>
        /// Reloads the list, debounced, when a changed Закупка belongs to the selected customer. A
        /// purchase without a customer, or no selected customer, never matches.
        /// </summary>
        public void Handle(EntityChangedEventArgs<Закупка> e)
        {
            var selectedЗаказчик = GetSelectedЗаказчик();
			if (selectedЗаказчик is not null &&
			    selectedЗаказчик.Id == e.Entity.Заказчик?.Id)
            {
                RequestListRefresh();
            }
		}

        // Обработчик показа формы
        protected override void View_Shown(object sender, EventArgs e)
        {
            // A predefined year of 0 or less means the filter does not fix a year, so the year
            // selector is left as it is.
            if (ЗакупкаDictionaryView.PredefinedЗакупкаDtoFilter.Год > 0)
            {
                ЗакупкаDictionaryView.ГодЗаказчикFilter.SetГод(ЗакупкаDictionaryView.PredefinedЗакупкаDtoFilter.Год);
            }

            // A predefined customer, when given, replaces the customer chosen in the filter before
            // the list is first loaded.
            if (ЗакупкаDictionaryView.PredefinedЗакупкаDtoFilter.ЗаказчикForView != null)
            {
                ЗакупкаDictionaryView.ГодЗаказчикFilter.Заказчик.Value =
                    ЗакупкаDictionaryView.PredefinedЗакупкаDtoFilter.ЗаказчикForView;
            }

            // Подключаем обработчики событий только здесь, а не в конструкторе
            // из-за проблем с порядком инициализации обработчиков событий
            ЗакупкаDictionaryView.ГодЗаказчикFilter.Заказчик.ValueChanged += (s, _) => RequestListRefresh();

            // These refresh handlers are attached only after the predefined year and customer have
            // been set above. Those assignments therefore do not queue debounced reloads, and
            // base.View_Shown performs the first load.
            ЗакупкаDictionaryView.ГодЗаказчикFilter.Год.ValueChanged += (s, _) => RequestListRefresh();

            // Runs the base handling for the shown view before WasShown is set and ViewShown is
            // raised, so listeners see a view that has already gone through it.
            base.View_Shown(sender, e);
            this.WasShown = true;
            ViewShown.InvokeHandler(this, null);
        }

        // Ожидание - с последующим обновлением списка закупок.  
        // Отсечка по дополнительным колонками таблицы закупок
        private async void RequestListRefresh()
        {
            // Debounce: the previous pending request is cancelled, so its awaited delay throws and
            // that call returns without reloading. With calls at 0 s, 0.4 s and 0.8 s, only the
            // last one survives and reloads at about 1.8 s.
            if (columnsChangedCTS != null)
            {
                columnsChangedCTS.Cancel();
            }

            // A fresh source is made per request because a cancelled CancellationTokenSource
            // cannot be reused.
            columnsChangedCTS = new CancellationTokenSource();
            columnsChangedTask = Task.Delay(columnDebouncePeriod, columnsChangedCTS.Token);
            // async void method: the cancellation exception must be caught here, since no caller
            // awaits this method to observe it.
            try
            {
                await columnsChangedTask;
            }
            catch (TaskCanceledException)
            {
                return;
            }

            // Reached only when no newer request arrived during the whole debounce period.
            RefreshList(); // Метод обновления списка закупок
        }

        // Обработчик события смены скрытия/показа столбца в таблице закупок    
        private void OnColumnsVisibleChanged()
        {
            RequestListRefresh(); // Ожидание - с последующим обновлением списка закупок.  Отсечка по дополнительным колонками таблицы закупок
        }

        // Обработчик события закрытия формы закупок(View)
        private void OnClose()
        {
            // Cancels a pending debounced reload, so no refresh runs against a closed view.
            if (columnsChangedCTS != null)
            {
                columnsChangedCTS.Cancel();
            }
        }

        /// <summary>
        /// Opens the penalty calculator for the focused purchase, always under 44-FZ. The contract
        /// price and the delivered amount are taken from the fully loaded purchase. When nothing is
        /// focused or there is no contract, both values and the purchase id are null.
        /// </summary>
        private void View_РасчетПенейClicked(object sender, EventArgs e)
        {
            // Loads the complete entity from the service, because the grid row is only a DTO with
            // the visible fields.
            var закупка = ЗакупкаProvider();
            IРасчетПенейRunable runable = this.расчетПенейProvider();
            var parameters = new РасчетПениViewParameters
                                 {
                                     ЗаконType = ПениCalculationЗаконType.Fz44, ЦенаКонтракта = закупка?.Контракт?.СуммаКонтракта, ФактическиИсполнено = закупка?.Контракт?.ПоставленоНаСумму,
                                 };
            runable.Run(parameters, закупка?.Id);
        }

        /// <summary>
        /// Statistics events are tagged with the predefined filter type name, so usage can be told
        /// apart per list kind.
        /// </summary>
        private void StatColumnFilterApplied()
        {
            Statistics.Event(new PurchasesGrid.ColumnFilterApplied
            {
                FormFilter = ЗакупкаDictionaryView.PredefinedЗакупкаDtoFilter.Тип.ToString()
            });
        }

        private void StatFindFilterApplied()
        {
            Statistics.Event(new PurchasesGrid.FindFilterApplied
            {
                FormFilter = ЗакупкаDictionaryView.PredefinedЗакупкаDtoFilter.Тип.ToString()
            });
        }

        private void StatExportClicked()
        {
            Statistics.Event(new PurchasesGrid.ExportClicked
            {
                FormFilter = ЗакупкаDictionaryView.PredefinedЗакупкаDtoFilter.Тип.ToString()
            });
        }

        /// <summary>
        /// Queues of contract and purchase ids reported by bus events and waiting to be applied to
        /// the grid. They are filled by the Handle methods and drained by HandleRefreshedЗакупки,
        /// always under handleRefreshedЗакупкиLockObject.
        /// </summary>
        private readonly List<int> контрактIdsToRefresh = new List<int>();
        private readonly List<int> закупкаIdsToRefresh = new List<int>();
        /// <summary>
        /// Cancelled when the view closes; this is what stops the polling loop started in
        /// InitRefreshHandler.
        /// </summary>
        private CancellationTokenSource tokenSource = new();

        private void InitRefreshHandler(IEventBus eventBus)
        {
            // Subscriptions are made through the view, so they are tied to it rather than to this
            // presenter alone.
            eventBus.SubscribeViewToEventBus<Events.ЗакупкаChangedBusEvent>(this, view);
            eventBus.SubscribeViewToEventBus<EntityChangedEventArgs<Закупка>>(this, view);
            eventBus.SubscribeViewToEventBus<Events.КонтрактChangedBusEvent>(this, view);
            // The token is taken before the loop starts and before the Closed handler can cancel
            // it, so the loop always observes the same source.
            cancellationToken = tokenSource.Token;
            view.Closed += (s, e) => { tokenSource.Cancel(); };
            // A task polls in a loop until the view closes. The token is also passed to StartNew,
            // so a cancellation before the task starts prevents the loop from running at all.
            Task.Factory.StartNew(() => HandleRefreshedЗакупкиCycle(cancellationToken), cancellationToken);
        }

        /// <summary>
        /// Checks for cancellation, applies any queued changes, then sleeps 100 ms. A burst of
        /// change events is therefore batched into one fetch per cycle, and the loop ends within
        /// about one cycle after the view closes.
        /// </summary>
        private void HandleRefreshedЗакупкиCycle(CancellationToken cancellationToken)
        {
            while (true)
            {
                if (cancellationToken.IsCancellationRequested)
                {
                    return;
                }

                HandleRefreshedЗакупки();
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Guards both id queues; the bus handlers add to them and HandleRefreshedЗакупки snapshots
        /// and clears them.
        /// </summary>
        private object handleRefreshedЗакупкиLockObject = new();

        /// <summary>
        /// Takes the queued ids and fetches fresh DTOs for them in the background, then replaces
        /// the matching grid rows on the UI thread. Rows are updated in place without reloading the
        /// whole list.
        /// </summary>
        private void HandleRefreshedЗакупки()
        {
            List<int> закупкаIdsToRefresh;
            List<int> контрактIdsToRefresh;
            // Snapshot and clear happen under one lock, so an id added by a bus event lands either
            // in this batch or the next, and is never lost between the copy and Clear.
            lock (handleRefreshedЗакупкиLockObject)
            {
                var any = this.контрактIdsToRefresh.Any() || this.закупкаIdsToRefresh.Any();
                if (!any)
                {
                    return;
                }

                // Copies are made because the fetch below runs outside the lock while new events
                // keep adding to the shared lists.
                контрактIdsToRefresh = new List<int>(this.контрактIdsToRefresh);
                закупкаIdsToRefresh = new List<int>(this.закупкаIdsToRefresh);
                this.контрактIdsToRefresh.Clear();
                this.закупкаIdsToRefresh.Clear();
            }

            // Contract ids are first turned into the ids of their purchases and merged with the
            // directly changed purchase ids. For example, purchases [5] plus contracts [12] whose
            // purchase is 9 give [5, 9]. DTOs are then requested for those ids with the visible
            // columns and the selected year. Only rows whose id is in the list are kept.
            Task.Factory.StartNew(() =>
                {
                    var закупкиIds = закупкаIdsToRefresh.Concat(закупкаDtoServiceProvider
                       .GetЗакупкиIdsByContractIds(контрактIdsToRefresh)).ToList();
                    return закупкаDtoServiceProvider
                       .GetDtoAll(new ЗакупкаDtoFilter() { ЗакупкаIds = закупкиIds }, GetVisibleDtoProperties(),
                                  GetВыбранныйГод())
                       .Where(x => закупкиIds.Contains(x.Id)).Cast<IEntity>()
                       .ToList().ToList();
                })
               .ContinueInUiThread(view,
                                   task =>
                                   {
                                       // A failed fetch is rethrown inside the UI continuation, so
                                       // the grid is left unchanged for this batch.
                                       if (task.IsFaulted)
                                       {
                                           throw task.Exception;
                                       }

                                       // ReplaceEntity swaps in each fresh DTO for the row shown
                                       // in the grid.
                                       foreach (var entity in task.Result)
                                       {
                                           ЗакупкаDictionaryView.ReplaceEntity(entity);
                                       }
                                   })
               .ContinueWith(task => { _ = task.Exception; }, TaskContinuationOptions.OnlyOnFaulted);
        }

        /// <summary>
        /// Returns the chosen filter year, or 0 when no year is chosen; the DTO service receives
        /// this value as its year argument.
        /// </summary>
        private int GetВыбранныйГод()
        {
            if (!ЗакупкаDictionaryView.ГодЗаказчикFilter.Год.IsValueChosen)
            {
                return 0;
            }

            return ЗакупкаDictionaryView.ГодЗаказчикFilter.Год.Value;
        }

        private int? GetВыбранныйГодNullable()
        {
            var year = this.GetВыбранныйГод();
            if (year > 0)
            {
                return year;
            }

            return null;
        }

        /// <summary>
        /// Only queues the contract ids; the polling loop resolves them to purchases and updates
        /// the grid on its next cycle.
        /// </summary>
        public void Handle(Events.КонтрактChangedBusEvent e)
        {
            lock (handleRefreshedЗакупкиLockObject)
            {
                this.контрактIdsToRefresh.AddRange(e.КонтрактIds);
            }
        }

        /// <summary>
        /// Only queues the purchase ids; they are applied by the polling loop within about 100 ms.
        /// </summary>
        public void Handle(Events.ЗакупкаChangedBusEvent e)
        {
            lock (handleRefreshedЗакупкиLockObject)
            {
                this.закупкаIdsToRefresh.AddRange(e.ЗакупкаIds);
            }
        }

        // Обработчик события - Печатная форма плана закупок по 223 ФЗ

        private void View_ПечатнаяФормаПланаЗакупокПо223ФзClicked(object sender, EventArgs e)
        {
            // Uses the year from the filter; if the filter, its year source or its value is null,
            // the current calendar year is used instead.
            this.планЗакупок223reportProvider(ЗакупкаDictionaryView.ГодЗаказчикFilter?.Год?.Value ?? DateTime.Now.Year)
               .Run();
        }

        // Проверка выбора заказчика
        private bool ValidateЗаказчик()
        {
            // Checks the customer through the observable value itself, so a missing value or a
            // customer without an id both show the "choose a customer" message and return false.
            var value1 = ЗакупкаDictionaryView.ГодЗаказчикFilter.Заказчик as IObservableValueSource<Заказчик>;
            var заказчикId = value1?.Value?.Id;
            if (заказчикId == null)
            {
                messageView.Info("Выберите заказчика", "Информация");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Loads the chosen customer from the remote service. It must follow a successful
        /// ValidateЗаказчик, because a null id makes Value throw InvalidOperationException.
        /// </summary>
        private Заказчик GetRemoteЗаказчик()
        {
            var value1 = ЗакупкаDictionaryView.ГодЗаказчикFilter.Заказчик as IObservableValueSource<Заказчик>;
            var заказчикId = value1?.Value?.Id;
            return заказчикRemoteService.Get(заказчикId.Value);
        }

        // Обработчик события загрузки прямых договоров из файла 44 ФЗ
        private void View_ЗагрузитьПрямыеИзФайла44ФЗClicked(object sender, EventArgs e)
        {
            ЗагрузитьПрямыеДоговоры(Закон.ФЗ_44);
        }

        /// <summary>
        /// Imports one direct contract from a 44-FZ printed PDF form. The orchestrator is given
        /// delegates for choosing the file, parsing it, looking up customers and suppliers, and
        /// finding the sole-supplier 44-FZ procurement method. The resulting draft is opened in an
        /// editor through StartAddOnBase, so the editor works on a copy of it.
        /// </summary>
        private void View_ЗагрузитьПрямыеИзПечатнойФормыPdfClicked(object sender, EventArgs e)
        {
            // The onFinished argument is null because nothing in this presenter waits for the
            // editor's result.
            var extractor = new ПечатнаяФормаЕис44ФзPdfImportOrchestrator(
                fileProvider: OpenПечатнуюФормуPdf,
                getЕис44ФзData: (file) => new ПечатнаяФормаЕис44ФзPdfParser().Parse(file),
                getAllЗаказчиks: () => this.заказчикRemoteService.GetAll(),
                getAllПоставщики: () => _поставщикService.GetAll(),
                getСпособЗаупки: () => способЗакупкиService.Find(
                    Закон.ФЗ_44,
                    ТипРазмещения.ЕдинственныйПоставщик,
                    ПодтипРазмещения.НеУказан),
                startEditЗакупка: черновик => StartAddOnBase(черновик, null),
                showErrorMessage: (error) => messageView.Info(error, "Ошибка"));

            extractor.Run();
        }

        /// <summary>
        /// Returns a read stream for the chosen PDF, or null when the user cancels the dialog. The
        /// caller owns the returned stream.
        /// </summary>
        private static System.IO.Stream OpenПечатнуюФормуPdf()
        {
            // The dialog is disposed on return; the opened file stream is not affected by that.
            using var openFileDialog =
                new System.Windows.Forms.OpenFileDialog { Filter = "PDF (*.pdf)|*.pdf", Multiselect = false };
            return openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK
                       ? System.IO.File.OpenRead(openFileDialog.FileName)
                       : null;
        }

        // Загрузка прямых договоров из файла по указанному закону
        private void ЗагрузитьПрямыеДоговоры(Закон закон)
        {
            // A customer is required, because the loaded contracts are bound to the remotely
            // loaded customer.
            if (!ValidateЗаказчик())
            {
                return;
            }
            // Reads contracts for the given law; an empty result means nothing was loaded, and the
            // method ends without saving.
            var загружено = _загрузкаПрямыхДоговоров.Загрузить(закон, GetRemoteЗаказчик());

            if (загружено.Count == 0)
            {
                return;
            }

            // Saving runs under a modal progress form, with validation, import, error reporting
            // and a list reload done in SaveList.
            ProgressForm.Wait(() => SaveList(загружено), "Сохраняем...", null);
        }

        // Обработчик события загрузки прямых договоров из файла 223 ФЗ
        private void View_ЗагрузитьПрямыеИзФайла223ФЗClicked(object sender, EventArgs e)
        {
            if (!ValidateЗаказчик())
            {
                return;
            }
            ЗагрузитьПрямыеДоговоры(Закон.ФЗ_223);
        }

        private void EnrichПоставщик(
            Закупка закупка,
            IList<Поставщик> всеПоставщики)
        {
            foreach (var п in закупка.Контракт.Поставщики)
            {
                if (!string.IsNullOrEmpty(п.ИНН))
                {
                    var поставщик = всеПоставщики
                       .FirstOrDefault(x => x.ИНН == п.ИНН);
                    if (поставщик != null)
                    {
                        поставщик.CopyWithoutIdTo(п);
                    }
                }
            }
        }

        // Обработчик события загрузки оплат из файла
        private void View_ЗагрузитьОплатыИзФайлаClicked(object sender, EventArgs e)
        {
            createИмпортОплатИзExcelPresenter().Run();
        }

        // Обработчик события загрузки из ЕИС
        private void View_ЗагрузитьИзЕисButtonClicked(object sender, EventArgs e)
        {
            var view = createИзвещенияImportPresenter(this);
            view.ShowInTabForm(ЗакупкаDictionaryView.ГодЗаказчикFilter.Заказчик.Value?.Id);
        }

        /// <summary>
        /// An empty string means that deletion may go ahead; otherwise the message for the first
        /// purchase that blocks deletion is returned and the rest are not checked. A null or empty
        /// selection yields an empty string.
        /// </summary>
        protected override string CanDeleteEntities(IList<IEntity> toDelete)
        {
            if (toDelete == null || !toDelete.Any())
            {
                return string.Empty;
            }

            foreach (var entity in toDelete)
            {
                // An open editor blocks deletion, and this check comes before the dependency
                // query, so no server call is made for a purchase that is open.
                if (formManager.EntityOpenedForEdit(typeof(Закупка), entity.Id))
                {
                    return @$"Невозможно удалить закупку #{entity.Id}, так как она открыта на другой вкладке. Закройте закупку и попробуйте еще раз.";
                }

                // A null dependency list is treated the same as an empty one, meaning the purchase
                // has no dependencies.
                var deps = _закупкаService.GetDependencies(entity.Id);
                if (deps?.Any() ?? false)
                {
                    return $"Невозможно удалить закупку #{entity.Id}, так как она имеет зависимости";
                }
            }

            return string.Empty;
        }

        public void SetЗаказчик(int id)
        {
            this.заказчикId = id;
        }

        /// <summary>
        /// Returns null when the customer control is missing or invalid; otherwise returns its
        /// current value, which itself may be null.
        /// </summary>
        public Заказчик GetSelectedЗаказчик()
        {
            if (!(ЗакупкаDictionaryView.ГодЗаказчикFilter.Заказчик?.IsValid ?? false))
            {
                return null;
            }

            var value1 = ЗакупкаDictionaryView.ГодЗаказчикFilter.Заказчик as IObservableValueSource<Заказчик>;
            return value1?.Value;
        }

        /// <summary>
        /// The direct-contract import buttons are enabled only on a list whose predefined type is
        /// ПрямыеДоговоры and when a customer is chosen. The law in use comes from module settings
        /// and is passed along with that flag.
        /// </summary>
        private void UpdateЗагрузкаПрямыхДоговоровVisibility()
        {
            var current = ЗакупкаDictionaryView.PredefinedЗакупкаDtoFilter.Тип
                       == PredefinedЗакупкаDtoFilterType.ПрямыеДоговоры;
            var заказчик = ЗакупкаDictionaryView.ГодЗаказчикFilter.Заказчик.HasValue();
            ЗакупкаDictionaryView.InitButtonsДляФормыПрямыхДоговоров(
                current && заказчик,
                moduleSettings.ИспользуемыйЗакон);
        }

        /// <summary>
        /// Validates every loaded purchase and imports only those without errors. Import failure is
        /// recorded as an error under a placeholder entity. The list is then reloaded and the
        /// import totals are reported to statistics.
        /// </summary>
        private void SaveList(IList<Закупка> loaded)
        {
            var validationFailsResult = new ValidationFailsResult();

            // Pairs each purchase with its validation result once, so Validate runs a single time
            // per purchase for both the error collection and the import filter.
            var pairs = loaded
                       .WithEnumerable()
                       .Select(x => new { Закупка = x, ValidationResult = x.Validate() }).ToList();

            // Purchases with validation errors are recorded against the purchase itself in
            // validationFailsResult.
            foreach (var pair in pairs.Where(x => x.ValidationResult.HasErrors()))
            {
                validationFailsResult.AddFromAnotherValidationResult(
                    pair.Закупка,
                    pair.ValidationResult);
            }

            // Only purchases that passed validation are sent to the import service.
            var result = importService.ImportПрямыеДоговорыИзФайла(pairs
                                                                  .Where(x => !x.ValidationResult.HasErrors())
                                                                  .Select(x => x.Закупка)
                                                                  .ToList());

            if (result.Failed)
            {
                validationFailsResult.AddEntityError(new DummyEntity("Ошибка загрузки"), result.FailedReason);
            }

            if (result.Failed)
            {
                GlobalFormObjects.ShowErrors(validationFailsResult.ToValidationResult());
            }

            // Reloads the whole list right away without the debounce, so the imported rows appear
            // at once.
            RefreshList();
            SendSaveListStatstics(loaded, validationFailsResult);
        }

        /// <summary>
        /// Reports how many purchases were loaded, how many results had errors and how many had
        /// warnings. Any exception is swallowed so that a statistics failure cannot break the
        /// import that has just finished.
        /// </summary>
        private static void SendSaveListStatstics(
            IList<Закупка> loaded,
            ValidationFailsResult validationFailsResult)
        {
            try
            {
                var p = new
                        {
                            Успешно = loaded.Count,
                            ВалидацияСОшибками =
                                validationFailsResult
                                   .EntitiesValidationResults
                                  .WithEnumerable().Count(x => x
                                      .ValidationResult?.HasErrors() ?? false),
                            ВалидацияСПредупреждениями =
                                validationFailsResult
                                   .EntitiesValidationResults
                                  .WithEnumerable().Count(x => x.ValidationResult?.HasWarnings() ?? false)
                        };
                Statistics.Event("Импорт прямых договоров из файла", "Итоги", p);
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// Creates a purchase from a plan-schedule item chosen in a dialog, and requires edit
        /// rights. On a list of type ЗакупкиПоПп615 the dialog offers items for 615 purchases; on
        /// any other list it offers the unapproved ones.
        /// </summary>
        private void ViewOnAddНаОсновеПпгClicked(object sender, EventArgs args)
        {
            if (!this.AllowEdit)
            {
                return;
            }

            var presenter = выборППГдляСозданияЗакупкиPresenterProvider();
            presenter.Mode = ЗакупкаDictionaryView.PredefinedЗакупкаDtoFilter.Тип == PredefinedЗакупкаDtoFilterType.ЗакупкиПоПп615
                                 ? ВыборПпгДляСозданияЗакупкиMode.Закупки615
                                 : ВыборПпгДляСозданияЗакупкиMode.Непутверждённые;
            // A null purchase means the dialog produced nothing; a message is shown only when the
            // reason is that no plan-schedule exists.
            var (закупка, result) = presenter.Run();
            if (закупка is null)
            {
                if (result == РезультатСозданияЗакупки.НетПГ)
                {
                    messageView.Info("В базе не найден план-график");
                }

                return;
            }

            // The purchase built from the plan item is opened with StartEdit on the object itself,
            // with add set to false.
            this.CreateЗакупкаEditor(add: false).StartEdit(закупка);
        }

        private void ViewOnЕжемесячныйОтчет223ФЗClicked(object sender, EventArgs e)
        {
            ежемесячныйОтчет223ФЗPresenterProvider().Run();
        }

        /// <summary>
        /// Generates the small-volume post report for the selected customer; nothing is generated
        /// without a chosen customer.
        /// </summary>
        private void ViewOnПостОтчетМалыйОбъемClicked(object sender, EventArgs e)
        {
            if (!ValidateЗаказчик())
                return;

            new ПостОтчетМалыйОбъемReportGenerator(
                _закупкаService,
                ЗакупкаDictionaryView.ОтчетыNpoiService,
                GetSelectedЗаказчик().Id)
               .Run();
        }

        /// <summary>
        /// Fetches the single DTO for this purchase, with the visible columns and the selected
        /// year. It returns only a lightweight EntityDto with Id and Name, or null when the service
        /// returns no matching row.
        /// </summary>
        protected override IEntity ToDto(Закупка entity)
        {
            var dto = закупкаDtoServiceProvider
                     .GetDtoAll(new ЗакупкаDtoFilter { ЗакупкаIds = new List<int> { entity.Id } },
                                GetVisibleDtoProperties(),
                                GetВыбранныйГод())
                     .Where(x => x.Id == entity.Id)
                     .FirstOrDefault();

            return dto is null ? null : new EntityDto<Закупка> { Id = dto.Id, Name = dto.Name };
        }

        private int GetFilterYear()
        {
            if (ЗакупкаDictionaryView.ГодЗаказчикFilter.Год.IsValueChosen)
            {
                return ЗакупкаDictionaryView.ГодЗаказчикFilter.Год.Value;
            }

            return -1;
        }

        /// <summary>
        /// Replaces the grid row for this entity with its DTO and reports success back to the base
        /// class.
        /// </summary>
        protected override bool FillEntityListItem(Закупка entity)
        {
            ЗакупкаDictionaryView.ReplaceEntity(ToDto(entity));

            return true;
        }

        /// <summary>
        /// Full reload. Builds the DTO filter from the year/customer selector, overlays the
        /// predefined list filter, and fetches only the visible column fields. The optional
        /// predicate is then applied, and the rows are sorted by Id.
        /// </summary>
        protected override IList<IEntity> GetAllEntities()
        {
            var props = ЗакупкаEntityFilter.CreateЗакупкаDtoFilterFromView(
                ЗакупкаDictionaryView.ГодЗаказчикFilter);

            // The predefined filter adds the list kind's own conditions, such as direct contracts
            // only, on top of the user's year and customer.
            PredefinedЗакупкаDtoFilterHelper.AssignFilter(
                ЗакупкаDictionaryView.PredefinedЗакупкаDtoFilter,
                props,
                props.ГодАктивности);

            IEnumerable<IEntity> entities = закупкаDtoServiceProvider
                          .GetDtoAll(props,
                                     GetVisibleDtoProperties(),
                                     GetВыбранныйГод());

            if (закупкаDtoFilter != null)
            {
                entities = entities.Where(x => закупкаDtoFilter(x));
            }

            return entities.OrderBy(x => x.Id)
                           .ToList();
        }

        /// <summary>
        /// Collects the member names used by visible columns, so the server fills only the fields
        /// the grid shows. Columns without member names add nothing. This is why showing a column
        /// triggers a reload.
        /// </summary>
        private ЗакупкаDtoProperties GetVisibleDtoProperties()
        {
            var res = new ЗакупкаDtoProperties();
            ЗакупкаDictionaryView.GetVisibleColumns()
                                 .Where(x => x.UsedMemberNames?.Any() ?? false)
                                 .SelectMany(x => x.UsedMemberNames)
                                 .ToList()
                                 .ForEach(x => res.Add(x));

            return res;
        }

        /// <summary>
        /// The reconciliation report and the penalty calculator need a contract, so both are
        /// enabled only when the focused DTO has a КонтрактId. With nothing focused, both are
        /// disabled.
        /// </summary>
        private void OnEntityChosen(object sender, EventArgs e)
        {
            var выбраннаяЗакупка = (ЗакупкаDto)ЗакупкаDictionaryView.GetFocusedEntity();
            var hasКонтракт = выбраннаяЗакупка?.КонтрактId != null;
            ЗакупкаDictionaryView.SetОтчетАктСверкиActionAccess(hasКонтракт);
            ЗакупкаDictionaryView.SetРасчетПенейEnabled(hasКонтракт);
        }

        /// <summary>
        /// The report receives a delegate returning the focused purchase; with no focused purchase,
        /// nothing is run.
        /// </summary>
        private void OnАктСверкиClicked(object sender, EventArgs eventArgs)
        {
            var selected = this.GetFocusedEntity();
            if (selected == null)
            {
                return;
            }

            this.отчетАктСверкиPresenter.Run(() => selected);
        }

        /// <summary>
        /// Creates a blank 223-FZ sole-supplier purchase and opens it through the editor's
        /// add-on-base path. Because add is false, the simplified contract panel is not used.
        /// </summary>
        private void View_AddПрямойПо223Clicked(object sender, EventArgs e)
        {
            var закупка = new Закупка(способЗакупкиService.Find(
                                          Закон.ФЗ_223,
                                          ТипРазмещения.ЕдинственныйПоставщик,
                                          ПодтипРазмещения.НеУказан));

            CreateЗакупкаEditor(add: false).StartAddOnBase(закупка);
        }

        /// <summary>
        /// Same as the 223-FZ command but for 44-FZ, with the sole-supplier basis preset to
        /// ЗакупкиДо600.
        /// </summary>
        private void View_AddПрямойПо44Clicked(object sender, EventArgs e)
        {
            var закупка = new Закупка(
                способЗакупкиService.Find(
                    Закон.ФЗ_44,
                    ТипРазмещения.ЕдинственныйПоставщик,
                    ПодтипРазмещения.НеУказан))
            { ОснованиеЗаключенияКонтрактаЕП = ОснованиеЗаключенияКонтрактаЕП.ЗакупкиДо600 };

            CreateЗакупкаEditor(add: false).StartAddOnBase(закупка);
        }

        /// <summary>
        /// Creates a re-placement of the focused purchase. It requires edit rights and a focused
        /// row.
        /// </summary>
        private void ViewOnAddПовторноеРазмещениеClicked(object sender, EventArgs eventArgs)
        {
            if (!this.AllowEdit || this.FocusedEntityId is null)
            {
                return;
            }

            var закупка = this.GetFocusedEntity();
            // Only purchases that have been conducted can be re-placed; otherwise the user is told
            // why and nothing opens.
            if (!закупка.ПроведениеЗакупки.Проведена)
            {
                this.messageView.Info(
                    "Создание повторного размещения доступно только для ранее размещенных закупок (должен быть установлен результат проведения).");
                return;
            }

            // The copy keeps the plan data but loses the contract and the conduct result. Its
            // planning part points back to the original purchase and gets a note naming the
            // original number and the conduct date in dd.MM.yyyy format. Its number, publication
            // date, contract service info, price justification and procedure info are cleared or
            // reset.
            var повторноеРазмещение = закупка.CreateCopy();
            // Must run before the planning fields are reset, since it reads the original's
            // integration data to assign the next number.
            ПеренестиСвязьСПпг(повторноеРазмещение, закупка);

            повторноеРазмещение.Контракт = null;
            повторноеРазмещение.ExplicitSpecifiedПроведениеЗакупки = null;
            if (повторноеРазмещение.ExplicitSpecifiedПланированиеЗакупки != null)
            {
                повторноеРазмещение.ExplicitSpecifiedПланированиеЗакупки.ПовторноРазмещаемаяЗакупка = закупка;
                повторноеРазмещение.ExplicitSpecifiedПланированиеЗакупки.НомерЗакупки = null;
                повторноеРазмещение.ExplicitSpecifiedПланированиеЗакупки.Примечание =
                    $"Повторное размещение закупки № {закупка.ExplicitSpecifiedПланированиеЗакупки.НомерЗакупки} от {закупка.ПроведениеЗакупки.ДатаПроведения:dd.MM.yyyy}";
                повторноеРазмещение.ExplicitSpecifiedПланированиеЗакупки.ДатаПубликации = null;
                повторноеРазмещение.ExplicitSpecifiedПланированиеЗакупки.ИнформацияОКонтрактнойСлужбе = null;
                if (повторноеРазмещение.ExplicitSpecifiedПланированиеЗакупки.ИнформацияОПроцедуреЗакупки != null)
                {
                    повторноеРазмещение.ExplicitSpecifiedПланированиеЗакупки.ИнформацияОПроцедуреЗакупки
                                                                             .ИнфОВозможностиОдностороннегоОтказа = null;
                }

                повторноеРазмещение.ExplicitSpecifiedПланированиеЗакупки.ОбоснованиеНачальнойМакимальнойЦены = null;
                // A fresh procedure-info object replaces the copied one, so the re-placement
                // starts with empty procedure settings.
                повторноеРазмещение.ExplicitSpecifiedПланированиеЗакупки.ИнформацияОПроцедуреЗакупки =
                    new ИнформацияОПроцедуреЗакупки();
                повторноеРазмещение.ExplicitSpecifiedПланированиеЗакупки.ВозможностьИзменитьКоличество = false;
                повторноеРазмещение.ExplicitSpecifiedПланированиеЗакупки.ВозможностьОдностороннегоОтказа = false;
            }

            // addOnBase is true here, so the editor never shows the simplified contract panel for
            // a re-placement.
            this.CreateЗакупкаEditor(add: false, addOnBase: true).StartEdit(повторноеРазмещение);
        }

        /// <summary>
        /// For purchases on a plan-schedule of the 2020 type, gives the re-placement the next
        /// purchase number within the same plan-schedule item. The identification code is rebuilt
        /// with that number. For example, if the highest number already used is 7, the copy gets 8.
        /// Purchases of other plan types keep whatever integration data the copy received.
        /// </summary>
        private void ПеренестиСвязьСПпг(Закупка повторноеРазмещение, Закупка закупка)
        {
            if (закупка is not null && закупка.ИнформацияОбИнтеграцииСООС?.ТипПланаГрафика == ТипПланаГрафика.С2020года)
            {
                // Queries the server for the highest purchase number already used under this
                // identification code; the new number is one more than that.
                var номерЗакупки = this.tenderPlan20Service.НайтиМаксимальныйНомерЗакупкиВРамкахПпг(
                                       закупка.ИнформацияОбИнтеграцииСООС.ИКЗ)
                                 + 1;

                string ики = "";
                // The original's code is parsed, its in-item purchase number is replaced, and the
                // result is formatted again as a string.
                var икзППГ20 = ИКЗППГ20.Parse(закупка.ИКЗ);
                икзППГ20.НомерЗакупкиВРамкахППГ = номерЗакупки;
                ики = икзППГ20.ToString();

                // New integration info keeps the original's plan-schedule registry numbers but
                // carries the new number and code.
                повторноеРазмещение.ИнформацияОбИнтеграцииСООС = new ИнформацияОбИнтеграцииСООС
                                                                      {
                                                                          ТипПланаГрафика = ТипПланаГрафика.С2020года,
                                                                          РеестровыйНомерПланаГрафикаЯвный = закупка
                                                                                                            .ИнформацияОбИнтеграцииСООС
                                                                                                            .РеестровыйНомерПланаГрафикаЯвный,
                                                                          РеестровыйНомерППГ = закупка
                                                                                              .ИнформацияОбИнтеграцииСООС
                                                                                              .РеестровыйНомерППГ,
                                                                          НомерЗакупкиВРамкахППГ =
                                                                              номерЗакупки,
                                                                          ИКЗ = ики,
                                                                      };
            }
        }

        /// <summary>
        /// Like the 44-FZ direct purchase, but with a new contract already attached, created with a
        /// null first argument and the current time.
        /// </summary>
        private void ViewOnAddКонтрактДо600BClicked(object sender, EventArgs eventArgs)
        {
            var закупка = new Закупка(способЗакупкиService.Find(
                                          Закон.ФЗ_44,
                                          ТипРазмещения.ЕдинственныйПоставщик,
                                          ПодтипРазмещения.НеУказан))
                          {
                              ОснованиеЗаключенияКонтрактаЕП = ОснованиеЗаключенияКонтрактаЕП.ЗакупкиДо600,
                              Контракт = new Контракт(null, DateTime.Now)
                          };

            CreateЗакупкаEditor(add: false).StartAddOnBase(закупка);
        }

        private void ViewOnВводИсполненияClicked(object sender, EventArgs eventArgs)
        {
            OpenВводИсполнения(false);
        }

        private void View_ВводИсполненияБезФайлаClicked(object sender, EventArgs e)
        {
            OpenВводИсполнения(true);
        }

        /// <summary>
        /// Requires edit rights. The presenter receives the ЗакупкаProvider delegate rather than a
        /// loaded purchase, so the focused purchase is loaded only when the presenter calls it.
        /// </summary>
        private void OpenВводИсполнения(bool безФайла)
        {
            if (!this.AllowEdit)
            {
                return;
            }

            this.вводИсполненияLightPresenterProvider.Invoke(this.ЗакупкаProvider, this.ЗакупкаDictionaryView.ГодЗаказчикFilter, безФайла).Run();
        }

        /// <summary>
        /// Returns the fully loaded entity for the focused grid row, or null when no row is
        /// focused.
        /// </summary>
        private Закупка ЗакупкаProvider()
        {
            var выбрнанная = this.view.GetFocusedEntity();
            if (выбрнанная == null)
            {
                return null;
            }

            return this.entityService.Get(выбрнанная.Id);
        }

        /// <summary>
        /// Statistics event types for the purchases grid; FormFilter carries the predefined filter
        /// type name of the list that raised the event.
        /// </summary>
        public class PurchasesGrid
        {
            public class ColumnFilterApplied : StatisticsEventBase
            {
                public string FormFilter { get; set; }
            }

            public class FindFilterApplied : StatisticsEventBase
            {
                public string FormFilter { get; set; }
            }

            public class ExportClicked : StatisticsEventBase
            {
                public string FormFilter { get; set; }
            }
        }
    }
}
