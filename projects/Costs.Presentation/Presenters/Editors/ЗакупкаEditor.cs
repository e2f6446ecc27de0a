/*
 * Presents and edits one purchase: it wires the view's events to handlers, keeps the visibility of
 * sections in step with the chosen purchase method, law, publication date and single-supplier
 * basis, recalculates prices and totals, and drives loading from and sending to ЕИС. Data goes
 * from the controls into a domain object through GetEntityFromUI and comes back through view
 * setters, ReplaceInstance and ReplaceInstanceAndAdjustControls. The fields loading, preserveНмцк,
 * replacingЗакупка, RefreshРазноеSuspended, RefreshCancelled and предыдущийСпособЗакупки
 * coordinate change events that fire while other handlers are still running. Handlers are attached
 * in BindEvents, in view_Load when the view raises LoadStart, and in OnBeforeEditorStart, which
 * also registers the opened purchase. FormClosed later releases that registration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Linq;

using Costs.ClientApi.ExternalServices.Interfaces;
using Costs.ClientApi.Interfaces;
using Costs.ClientApi.Interfaces.ИмпортЗакупокИзЕис;
using Costs.ClientApi.ServerInteraction.Services;
using Costs.ClientApi.ServerInteraction.Services.Interfaces;
using Costs.Controls;

using Costs.Decree.Dictionary;
using Costs.Domain;
using Costs.Domain.ИКЗInfo;
using Costs.Domain.ИнтеграцияООС;
using Costs.Domain.Interfaces;
using Costs.Domain.ПланыОплат;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.ServerInteraction;
using Costs.Domain.СообщенияВалидации;
using Costs.Domain.Services.Interfaces.ИнтеграцияСЕис;
using Costs.Eis.FZ44.Export;
using Costs.Eis.FZ44;
using Costs.Eis.FZ44.Export.XmlGenerators.Контракты;
using Costs.Eis.FZ44.Export.Validators;
using Costs.Infrastructure.Настройки;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Controls;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Excel;
using Mirivex.Presentation;
using Mirivex.Presentation.Mapping;
using Costs.Domain.Validators;
using Costs.Infrastructure.Tools;
using Costs.NetUtils;
using Costs.Presentation.EntityUrlHelper;
using Costs.Presentation.Forms.ЗагрузкаЗакупокИзЕис;
using Costs.Presentation.Forms.Закупки;
using Costs.Presentation.Forms.Закупки.ВыгрузкаФк;
using Costs.Presentation.Forms.Закупки.ОтправкаВЕис;
using Costs.Presentation.Forms.ИсторияВыгрузокВЕис;
using Costs.Presentation.Licensing;
using Costs.Presentation.Presenters.Dictionary;
using Costs.Presentation.Presenters.Presenters;
using Costs.Presentation.Presenters.Utilities;
using Costs.Presentation.Presenters.КонкурентныеПроцедуры;
using Costs.Presentation.Presenters.ОтправкаНаООС;
using Costs.Presentation.View.ОтправкаНаООС;
using Costs.Presentation.Forms.Закупки.ОтправкаВЕис.Исполнение;
using Costs.Statistic;
using Costs.Tools;
using Costs.Tools.Калькуляторы;
using JetBrains.Annotations;
using Costs.Domain.ПГ20;
using Costs.Domain.Закупки;
using Costs.Presentation.FormsCommonControls.ReportsUi;
using Costs.Domain.Контракты;
using Costs.Presentation.UIMappings;
using Mirivex.UICommon;

namespace Costs.Presentation.Presenters.Editors
{
    /// <summary>
    /// Закупка presenter для окна закупки, с применением UIMapper-a.
    /// </summary>
    public class ЗакупкаEditor : AggregateRootEditor<Закупка>, IЗакупкаEditor
    {
        /// <summary>
        /// Numbers the editor's tabs. 0 means no tab has been determined.
        /// </summary>
        public enum ActivePage
        {
            НеОпределено = 0,
            Извещение = 1,
            Контракт = 2,
            Файлы = 3,
            ЕИС = 4,
            Уведомления = 5,
        }

        /// <summary>
        /// Re-entrancy flag for RefreshOnEveryUIInput. It is true only while one refresh is running
        /// and is cleared in that method's finally block.
        /// </summary>
        private bool RefreshРазноеSuspended = false;
        /// <summary>
        /// Set by the cancel branch of RefreshOnEveryUIInput and read by
        /// OnСпособЗакупкиValueChanged. Each new refresh pass starts by clearing it.
        /// </summary>
        private bool RefreshCancelled = false;

        /// <summary>
        /// True only inside ReplaceInstanceAndAdjustControls. While it is set, the three Включить…
        /// methods return without creating new sections.
        /// </summary>
        private bool loading;
        /// <summary>
        /// The same view object is also cast to IПланированиеЗакупкиMappingView,
        /// IПланированиеЗакупкиView and IПроведениеЗакупкиMappingView in this class.
        /// </summary>
        private readonly IЗакупкаEditView view;
        /// <summary>
        /// Planning part of the form. The price, the specifications and the publication date used
        /// for the plan number and the classifier year are read from it.
        /// </summary>
        private readonly IПланированиеЗакупкиView планированиеЗакупкиView;
        private readonly IMessageView messageView;

        private readonly IFileService fileService;
        private readonly IUIMapper uiMapper;
        private readonly IЗакупкаService entityService;
        private readonly IUploadTaskService uploadTaskService;
        /// <summary>
        /// Builds the upload history presenter. It is opened from the callback given when a 223-FZ
        /// execution is queued.
        /// </summary>
        private readonly Func<ИсторияВыгрузокPresenter> историяВыгрузокPresenterCreator;
        private readonly IОтправкаИзвещенияController отправкаИзвещенияController;
        private readonly IОтправкаЗапросаЦенController отправкаЗапросаЦенController;
        private readonly IModuleSettings moduleSettings;
        /// <summary>
        /// Used when a new contract is pre-filled, and given each non-empty internal contract
        /// number in UpdateEntityExtra.
        /// </summary>
        private readonly ГенераторРегНомераКонтракта генераторРегНомера;
        private readonly Func<КонкурентныеПроцедурыPresenter> конкурентныеПроцедурыPresenterCreator;
        private readonly IНССPresenter нссPresenter;
        /// <summary>
        /// Picked by SetОКВЭДPresenterCreator when the publication year does not call for the
        /// second classifier edition.
        /// </summary>
        private readonly Func<Mirivex.Presentation.КлассификаторPresenter> оквэдPresenterCreator;
        private readonly Func<Mirivex.Presentation.КлассификаторPresenter> оквэд2PresenterCreator;
        private readonly IОтправкаКонтрактаВЕисService отправкаИнформацииОКонтрактеService;
        /// <summary>
        /// Gives, for a purchase, the view that sends one execution record to ЕИС.
        /// </summary>
        private readonly Func<Закупка, ОтправкаИнформацииОбИсполненииКонтрактаView> отправкаИнформацииОбИсполненииКонтрактаViewCreator;
        private readonly IЗагрузкаПланГрафикаService загрузкаПланГрафикаService;
        private readonly IЗагрузкаОднойЗакупкиИзЕисService загрузкаОднойЗакупкиИзЕисService;
        private readonly ITenderPlan20Service tenderPlan20Service;
        private readonly IEventBus eventBus;
        private readonly IОтчетГозService отчетГозService;

        /// <summary>
        /// Checks that the customer has ЕИС credentials before any 44-FZ send or 223-FZ queueing.
        /// </summary>
        private readonly EisAuthenticationParamsValidatorPresenter eisAuthenticationParamsValidatorPresenter;

        /// <summary>
        /// Supplies the two reference URLs set on the procedure info in BindEvents.
        /// </summary>
        private BookmarksManager bookmarksManager;

        /// <summary>
        /// Выбранный год публикации.
        /// </summary>
        private int selectedГодПубликации;

        /// <summary>
        /// Set by SetCallingDictionaryPresenter. It stays null unless the caller is a
        /// ЗакупкаDtoDictionaryPresenter, and is used only to pick the customer of a purchase being
        /// added.
        /// </summary>
        private ЗакупкаDtoDictionaryPresenter dictionaryPresenter;
        /// <summary>
        /// Set by SetFilter. OnViewShown, CorrectNewEntity, GetСпособЗакупкиДляНовогоОбъекта and
        /// OnBeforeEditorStart read its Тип without a null check.
        /// </summary>
        private PredefinedЗакупкаDtoFilter filter;
        /// <summary>
        /// Given the upload type of an action, returns the licence manager that may forbid that
        /// export.
        /// </summary>
        private readonly Func<ТипЗагрузки, Licensing.DemoLicenseManager> demoLicenseManagerProvider;
        private readonly IЛекарственныйПрепарат4КонтрактUpdater лекарственныйПрепарат4КонтрактUpdater;
        private readonly IСпособЗакупкиService способЗакупкиService;
        private IObjectLoggingService _objectLoggingService;
        private readonly IЗагрузкаИсполнения223Service исполнения223Service;
        private readonly IЗагрузкаПоставщиков223Service поставщик223Service;
        private readonly IIntegrationCredentialsUiRetriever integrationCredentialsUiRetriever;
        private readonly ILog logger;
        private readonly IПоискКТРУService поискКТРУService;
        /// <summary>
        /// Last purchase method accepted by OnСпособЗакупкиValueChanged. The cancel branch of
        /// RefreshOnEveryUIInput writes it back into the view.
        /// </summary>
        private СпособЗакупки предыдущийСпособЗакупки;

        /// <summary>
        /// Признак того что следует сохранить значение в <see cref="IПланированиеЗакупкиView.ОриентировочнаяНМЦК"/>
        /// при пересчете НМЦК по спецификациям.
        /// </summary>
        private bool preserveНмцк;
        /// <summary>
        /// Non-null only while ReplaceInstanceAndAdjustControls is replacing the instance.
        /// </summary>
        private Costs.Domain.Закупки.Закупка replacingЗакупка;
        /// <summary>
        /// Set to true after an import from ЕИС has replaced the form's purchase.
        /// </summary>
        private bool performedImport;
        /// <summary>
        /// Fills the medical device details of a purchase in UpdateEntityExtra.
        /// </summary>
        private readonly Costs.Presentation.Forms.Закупки.Shared.МедИзделиеFiller _медИзделиеFiller;
        /// <summary>
        /// Tells the 44-FZ send whether a typical contract number is needed for the saved purchase.
        /// </summary>
        private readonly ТиповойКонтрактHelper _типовойКонтрактHelper;
        private readonly IТиповойКонтрактAggregator _типовойКонтрактAggregator;
        private readonly ТипДокументаИсполненияКонтрактаService _типДокументаИсполненияКонтрактаService;
        /// <summary>
        /// Is told which saved purchase ids are opened and closed in this editor.
        /// </summary>
        private readonly IЗакупкаEditorCoordinationService _закупкаEditorCoordinationService;
        /// <summary>
        /// Runs the contract and execution checks used before an execution record is sent.
        /// </summary>
        private Forms.Закупки.ОтправкаВЕис.Исполнение.ОтправкаИсполненияВЕисService отправкаВЕисService;
        /// <summary>
        /// Gives the LoadId stored for an execution record id, which goes into the execution send.
        /// </summary>
        private readonly ILoadIdEisService _loadIdEisService;
        /// <summary>
        /// Builds and saves the Excel print form in СформироватьПечатнуюФормуГоз.
        /// </summary>
        private readonly IОтчетыNpoiService _отчетыNpoiService;

        /// <summary>
        /// Stores the services, views and factories. It checks three dependencies for null and
        /// builds helpers that combine several services. The base class receives the view, the
        /// mapper and the purchase service.
        /// </summary>
        internal ЗакупкаEditor([NotNull] IЗакупкаEditView view, [NotNull] IUIMapper uiMapper,
            IПланированиеЗакупкиView планированиеЗакупкиView,
            IMessageView messageView, 
            IЗакупкаService entityService,
            IUploadTaskService uploadTaskService,
            IОтправкаИзвещенияController отправкаИзвещенияController,
            IОтправкаЗапросаЦенController отправкаЗапросаЦенController,
            IModuleSettings moduleSettings, 
            IНастройкиЕИС настройкиЕис,
            ГенераторРегНомераКонтракта генераторРегНомера, 
            Func<КонкурентныеПроцедурыPresenter> конкурентныеПроцедурыPresenterCreator, 
            IНССPresenter нссPresenter, 
            Func<Mirivex.Presentation.КлассификаторPresenter> оквэд2PresenterCreator,
            IОтправкаКонтрактаВЕисService отправкаИнформацииОКонтрактеService,
            Func<Costs.Domain.Закупки.Закупка, ОтправкаИнформацииОбИсполненииКонтрактаView> отправкаИнформацииОбИсполненииКонтрактаViewCreator,
            Costs.ClientApi.ServerInteraction.Services.IЗагрузкаПланГрафикаService загрузкаПланГрафикаService,
            Func<IЗаказчикEditor> заказчикEditorCreator,
            Func<ТипЗагрузки, Licensing.DemoLicenseManager> demoLicenseManagerProvider,
            IЛекарственныйПрепарат4КонтрактUpdater лекарственныйПрепарат4КонтрактUpdater,
            IЗагрузкаОднойЗакупкиИзЕисService загрузкаОднойЗакупкиИзЕисService,
            ITenderPlan20Service tenderPlan20Service,
            IExternalConfigsRemoteService externalConfigsRemoteService,
            IEventBus eventBus,
            IОтчетГозService отчетГозService,
            Forms.Закупки.ОтправкаВЕис.Исполнение.ОтправкаИсполненияВЕисService отправкаВЕисService,
            IСпособЗакупкиService способЗакупкиService,
            IЗагрузкаИсполнения223Service исполнения223Service,
            IЗагрузкаПоставщиков223Service поставщик223Service,
            IIntegrationCredentialsUiRetriever integrationCredentialsUiRetriever,
            ILog logger,
            IПоискКТРУService поискКТРУService,
            Costs.Domain.ReadonlyСправочники.IОкпд2Service окпд2Service,
            [NotNull] IТиповойКонтрактAggregator типовойКонтрактAggregator,
            [NotNull] IКтруLookupService ктруLookupService,
            ТипДокументаИсполненияКонтрактаService типДокументаИсполненияКонтрактаService,
            IЗакупкаEditorCoordinationService закупкаEditorCoordinationService,
            ILoadIdEisService loadIdEisService,
            IОтчетыNpoiService отчетыNpoiService,
            IObjectLoggingService objectLoggingService,
            IClientSettings clientSettings,
            IFileService fileService,
            Func<ИсторияВыгрузокPresenter> историяВыгрузокPresenterCreator) : base(view, uiMapper, entityService)
        {
            // Assigned before the null checks below, like the two settings that follow.
            _отчетыNpoiService = отчетыNpoiService;
            // Whether the tab stays open after save is taken from client settings.
            DontCloseOnSave = clientSettings.KeepЗакупкаTabOpen;
            // Shows a confirmation each time the base editor raises NotifySaved.
            NotifySaved += (a, b) => messageView.Info("Закупка успешно сохранена", "Закупка сохранена");

            // A null aggregator or lookup service makes construction fail with
            // ArgumentNullException.
            if (типовойКонтрактAggregator == null)
                throw new ArgumentNullException(nameof(типовойКонтрактAggregator));

            if (ктруLookupService == null)
                throw new ArgumentNullException(nameof(ктруLookupService));

            this.отправкаВЕисService = отправкаВЕисService;
            // Built here from the remote config service. Its URLs are read in BindEvents.
            bookmarksManager = new BookmarksManager(externalConfigsRemoteService);
            this.view = view;
            this.планированиеЗакупкиView = планированиеЗакупкиView;
            this.messageView = messageView;
            this.fileService = fileService;
            this.uiMapper = uiMapper;
            this.entityService = entityService;
            this.uploadTaskService = uploadTaskService;
            // A null history factory also fails construction, through the throw expression.
            this.историяВыгрузокPresenterCreator = историяВыгрузокPresenterCreator ?? throw new ArgumentNullException(nameof(историяВыгрузокPresenterCreator));
            this.отправкаИзвещенияController = отправкаИзвещенияController;
            this.отправкаЗапросаЦенController = отправкаЗапросаЦенController;
            this.moduleSettings = moduleSettings;
            this.генераторРегНомера = генераторРегНомера;

            this.конкурентныеПроцедурыPresenterCreator = конкурентныеПроцедурыPresenterCreator;
            this.нссPresenter = нссPresenter;
            оквэдPresenterCreator = оквэдPresenterCreator;
            this.оквэд2PresenterCreator = оквэд2PresenterCreator;
            this.отправкаИнформацииОКонтрактеService = отправкаИнформацииОКонтрактеService;
            this.отправкаИнформацииОбИсполненииКонтрактаViewCreator = отправкаИнформацииОбИсполненииКонтрактаViewCreator;
            this.загрузкаПланГрафикаService = загрузкаПланГрафикаService;
            this.demoLicenseManagerProvider = demoLicenseManagerProvider;
            this.лекарственныйПрепарат4КонтрактUpdater = лекарственныйПрепарат4КонтрактUpdater;
            this.загрузкаОднойЗакупкиИзЕисService = загрузкаОднойЗакупкиИзЕисService;
            this.tenderPlan20Service = tenderPlan20Service;
            this.eventBus = eventBus;
            this.отчетГозService = отчетГозService;
            // The credential check can open the customer editor so missing logins can be entered
            // there.
            this.eisAuthenticationParamsValidatorPresenter = new EisAuthenticationParamsValidatorPresenter(настройкиЕис, заказчикEditorCreator);
            this.способЗакупкиService = способЗакупкиService;
            this.исполнения223Service = исполнения223Service;
            this.поставщик223Service = поставщик223Service;
            this.integrationCredentialsUiRetriever = integrationCredentialsUiRetriever;
            this.logger = logger;
            this.поискКТРУService = поискКТРУService;
            // The filler and the typical-contract helper share the same КТРУ search service.
            _медИзделиеFiller = new Forms.Закупки.Shared.МедИзделиеFiller(поискКТРУService, окпд2Service);
            _типовойКонтрактHelper = new ТиповойКонтрактHelper(поискКТРУService, типовойКонтрактAggregator);
            _типовойКонтрактAggregator = типовойКонтрактAggregator;
            _типДокументаИсполненияКонтрактаService = типДокументаИсполненияКонтрактаService;
            _закупкаEditorCoordinationService = закупкаEditorCoordinationService;
            _loadIdEisService = loadIdEisService;
            _objectLoggingService = objectLoggingService;
        }

        ~ЗакупкаEditor()
        {
        }

        /// <summary>
        /// Also reached through OnСпецификацииValueChanged each time the planning specifications
        /// are set.
        /// </summary>
        public void ОбновитьНМЦКИзСпецификаций()
        {
            // An invalid specification grid leaves the price untouched.
            if (!планированиеЗакупкиView.Спецификации.IsValid)
                return;

            // In indicative-price mode, and during a replace, the entered price is kept. Otherwise
            // it equals the specification sum, for example 2×500 + 300 = 1300.
            if (!планированиеЗакупкиView.НевозможноОпределитьКоличество.Value &&
                !preserveНмцк)
            {
                view.SetОриентировочнаяНМЦК(планированиеЗакупкиView.Спецификации.Value.Sum(z => z.Сумма));
            }
        }

        /// <summary>
        /// Looks up the execution document type for a code. Its caller treats a null result as not
        /// an acceptance document.
        /// </summary>
        private ТипДокументаИсполненияКонтракта GetТипДокумента(string кодТипаДокумента)
        {
            return _типДокументаИсполненияКонтрактаService.GetЭлемент(кодТипаДокумента);
        }

        /// <summary>
        /// По максимуму корректируем структуру закупки, чтобы иначе не получить ошибку при сохранении.
        /// </summary>
        /// <param name="закупка"></param>
        protected override void CorrectBeforeFillView(Costs.Domain.Закупки.Закупка закупка)
        {
            // Null when the purchase has no explicit planning section. In that case the day-count
            // repair below is skipped.
            var explicitSpecified = закупка.ExplicitSpecifiedПланированиеЗакупки;
            // && binds tighter than ||, so this reads: specified and (no day count, or day count
            // is 0). Both branches check for null first.
            if (explicitSpecified != null &&
                !explicitSpecified.СрокиПоставкиВДнях.HasValue ||
                explicitSpecified != null && explicitSpecified.СрокиПоставкиВДнях.Value == 0)
            {
                int parsedCounter;
                // The free-text delivery term is copied to the day count only when it is a plain
                // integer, such as "30". Text like "30 дней" is left alone.
                if (Int32.TryParse(explicitSpecified.СрокиПоставки, out parsedCounter))
                    explicitSpecified.СрокиПоставкиВДнях = parsedCounter;
            }

            // Takes the contract's universal requisites whose purpose is Оплата. A missing
            // contract or requisite list leaves the array null.
            var платежныеРеквизиты =
                закупка.Контракт?.УниверсальныеПлатежныеРеквизитыВКонтракте?
                    .Where(x => x.НазначениеПлатежныхРеквизитов == НазначениеПлатежныхРеквизитов.Оплата)
                    .ToArray();

            // Proceeds only when exactly one requisite is for contract performance security. No
            // contract, zero requisites or several of them all stop here.
            if (платежныеРеквизиты?.Length != 1)
                return;

            var sid = платежныеРеквизиты[0].Sid;
            // A Sid of 0 means the requisite has not been saved yet, so there is nothing to link
            // documents to.
            if (sid == 0)
                return;

            // Only acceptance documents are relinked. An unknown document type code counts as not
            // an acceptance document.
            bool dp(ДокументОПоставке d) => GetТипДокумента(d.КодТипаДокумента)?.ДокументОПриемке ?? false;

            // Walks the delivery documents of every execution record of the contract.
            foreach (var updatingDocPostavke in закупка.Контракт.ИнформацияОбИсполнении.SelectMany(x => x.ДокументыОПоставке)
                .Where(d => dp(d)))
            {
                // Documents with no supplier requisite, or the 0 placeholder, are left unlinked.
                // Only documents already pointing at another Sid are redirected.
                if (updatingDocPostavke.ПлатежныеРеквизитыПоставщикаSid == null)
                    continue;
                if (updatingDocPostavke.ПлатежныеРеквизитыПоставщикаSid == 0)
                    continue;
                if (updatingDocPostavke.ПлатежныеРеквизитыПоставщикаSid == sid)
                    continue;
                // Repoints the document at the single payment requisite. For example, a document
                // pointing at Sid 17 is changed to 42 when that requisite's Sid is 42.
                updatingDocPostavke.ПлатежныеРеквизитыПоставщикаSid = sid;
            }
        }

        /// <summary>
        /// Runs after the entity has filled the view. It recalculates the contract price and
        /// enables the 223-FZ participant controls only when that section exists. It shows the
        /// execution status, which is null without a contract.
        /// </summary>
        protected override void AfterFillView(Costs.Domain.Закупки.Закупка entity)
        {
            view.RecalculateЦенаКонтракта();
            view.SetУчастникиЗакупкиВСоответствииСч16с4Для223ФЗControlsEnabled(entity != null && entity.УчастникиЗакупкиВСоответствииСч16с4Для223ФЗ != null);
            view.SetСтатусИсполнения(entity?.Контракт?.GetСтатусИсполнения()); 
        }

        /// <summary>
        /// Attaches handlers to view and mapper events. Each call adds them again, because they are
        /// attached with +=.
        /// </summary>
        public void BindEvents()
        {
            (view as IПланированиеЗакупкиMappingView).ЭлектронноТорговаяПлощадка
                .ValueChanged += (s, a) =>
                {
                    // Fills the bid submission place from the newly chosen trading platform when
                    // that place is empty.
                    SetЭТПКакМестоПодачиЗаявок();
                };

            uiMapper.DataSourceValueChanged += (s, e) =>
            {
                // The mapper raises this for any change in a mapped control, including changes
                // made by the handlers themselves.
                RefreshOnEveryUIInput();
            };

            // Upload on the ЕИС tab. Price request actions take their own path there.
            view.ОтправкаНаООСView.ВыгрузитьВЕисClicked += OnВкладкаЕисВыгрузитьClicked;
            // Pre-fills the failed-version Id when that box is ticked.
            view.ОтправкаНаООСView.ВерсияНеПрошедшаяКонтрольChanged += ОтправкаНаООСView_ВерсияНеПрошедшаяКонтрольChanged;
            // Check-for-errors runs the same validation as a send, without sending.
            view.ОтправкаНаООСView.ПроверитьНаОшибкиClicked += (s, e) => ViewOnПроверитьНаОшибкиClicked(s, e);
            // Loads only the execution part from ЕИС.
            view.ЗагрузитьИсполнениеСООСClicked += ViewЗагрузитьИсполнениеСООСClicked;
            // Loads the parts ticked by the user from ЕИС.
            view.ЗагрузитьИзЕИСClicked += View_ЗагрузитьИзЕИСClicked;

            // Sends or queues the execution record selected on the contract tab.
            view.ВкладкаКонтрактИсполнениеОтправитьВЕисClicked += OnВкладкаКонтрактИсполнениеОтправитьВЕисClicked;

            // Opens the calculator for competitive procedure deadlines.
            view.РасчетСроковКонкурентныхПроцедурClicked += OnРасчетСроковКонкурентныхПроцедурClicked;
            // Server-side validation of the whole purchase.
            view.ValidateClicked += ViewOnValidateClicked;
            // Recalculates the security amounts from the current prices and dates.
            view.ТребуетсяПересчитатьОбеспечение += View_ТребуетсяПересчитатьОбеспечение;

            // Mirrors the planning quantity flag into the contract flag.
            view.НевозможноОпределитьКоличество.ValueChanged += НевозможноОпределитьКоличество_ValueChanged;
            (view as Costs.Presentation.UIMappings.IПланированиеЗакупкиMappingView).УказатьФормулуЦены.ValueChanged += УказатьФормулуЦены_ValueChanged;
            // Opens reference info by tag in the НСС presenter.
            view.ShowReferenceInfo += ViewOnShowReferenceInfo;
            // view_Load attaches more handlers, which need the loaded controls.
            view.LoadStart += view_Load;
            // Keeps the ticked load parts consistent.
            view.PurchasePartChanged += View_PurchasePartChanged;
            // Enables the failed-version control to match the chosen action.
            view.ВыбраннаяОтправкаChanged += View_ВыбраннаяОтправкаChanged;
            // Opens the notice page of the registry number in the browser.
            view.РеестровыйНомерИзвещенияLinkClick += View_РеестровыйНомерИзвещенияLinkClick;
            // Opens the contract page of the registry number in the browser.
            view.РеестровыйНомерКонтрактаLinkClick += View_РеестровыйНомерКонтрактаLinkClick;
            // Mirrors the contract quantity flag back into planning.
            view.КонтрактНеКоличествоChanged += View_КонтрактНеКоличествоChanged;

            // The linked plan position decides the construction-works flag that GetVisibilities
            // uses for the ОКС/ОНИ code, so the layout is rebuilt.
            view.ИнформацияОбИнтеграцииСООСEditView.НомерПозицииВПланГрафике.ValueChanged += (_, _) =>
            {
                НастроитьВидимости();
            };

            // Saves in place and keeps the tab open. A failed save shows the validation details
            // and then a short error.
            view.SavePressed += (s, e) =>
            {
                ValidationResult validationResult;
                if (!AutoSave(out validationResult))
                {
                    GlobalFormObjects.ShowErrors(validationResult);
                    messageView.Error("Ошибка сохранения закупки");
                }
            };

            // Links to two legal references about changing the quantity and unilateral refusal.
            view.SetUrlsToИнформацияОПроцедуреЗакупки(bookmarksManager.GetUrl(НеприкаянныеСсылки.Часть18Статья34фз44ВозможностьИзменитьКоличество),
                bookmarksManager.GetUrl(НеприкаянныеСсылки.Часть9Статья95фз44ВозможностьОдностороннегоОтказа));

            // Computes the delivered, paid and refund totals once on show. Later changes come
            // through the execution grid handler below.
            view.Shown += (_, _) => RefreshПоставленоИОплаченоИВозвратыПереплат();

            // Closes the wait form opened in view_Load.
            view.Shown += (a, b) => Costs.Controls.GlobalFormObjects.WaitFormService.CloseWaitForm();

            // Every edit of the execution records refreshes the three totals.
            view.ИнформацияОбИсполнении.ValueChanged += (_, _) => RefreshПоставленоИОплаченоИВозвратыПереплат();
            // Pushes the recomputed execution status to the view whenever execution info, stages
            // or the closed-on-site flag change.
            new СтатусИсполненияКонтрактаBinding(view.ИнформацияОбИсполнении, view.ЭтапыИсполненияВКонтракте, view.ЗакрытНаСайтеГосЗакупок,
                x => view.SetСтатусИсполнения(x));
        }

        /// <summary>
        /// Sums the rounded delivered amounts (a null amount counts as 0), the actual payments and
        /// the overpayment refunds over all execution records. For example, deliveries of 100 and
        /// 50, a payment of 120 and a refund of 10 give (150, 120, 10).
        /// </summary>
        private (decimal поставлено, decimal оплачено, decimal возвраты) CalcПоставленоИОплаченоИВозвратыПереплат()
        {
            // An invalid execution grid gives three zeros rather than partial sums.
            if (!view.ИнформацияОбИсполнении.IsValid)
                return (decimal.Zero, decimal.Zero, decimal.Zero);
            var поставлено = view.ИнформацияОбИсполнении.Value
                .SelectMany(z => z.ДокументыОПоставке)
                .Sum(z => z.RoundedПоставленоНаСумму() ?? 0);
            var оплачено = view.ИнформацияОбИсполнении.Value
                .SelectMany(z => z.ДокументыОбОплате)
                .Sum(z => z.ФактическиОплачено);
            var возвратыПереплат = view.ИнформацияОбИсполнении.Value
                .SelectMany(z => z.ВозвратыПереплат).Sum(z => z.Сумма);

            return (поставлено, оплачено, возвратыПереплат);
        }

        /// <summary>
        /// Asks the server for the ФК report text of the saved purchase, then offers to save it as
        /// a file.
        /// </summary>
        internal async Task СформироватьОтчетГоз(ВыгрузкаФкControl.ВыгрузкаKind выгрузка)
        {
            // An id of 0 means the purchase has never been saved, so the server has nothing to
            // report on.
            var закупкаId = EditedEntityId;
            if (закупкаId == 0)
            {
                messageView.Error("Требуется сохранить закупку");
                return;
            }

            ОтчетГозResult result;

            // The execution kind uses the execution report. Any other kind uses the contract
            // report.
            if (выгрузка == ВыгрузкаФкControl.ВыгрузкаKind.Исполнение)
                result = await отчетГозService.ReportИсполнениеAsync(закупкаId);
            else
                result = await отчетГозService.ReportКонтрактAsync(закупкаId);

            // The user may close the form while the report is awaited. Showing dialogs on a closed
            // view is avoided.
            if (view.IsClosed)
                return;

            // A server-side failure shows its message in a dialog owned by the view, and nothing
            // is saved.
            if (result.Error)
            {
                var caption = "Ошибка формирования отчета для ФК";

                ExceptionDialog.ShowError(
                    caption,
                    caption,
                    result.ErrorMessage,
                    owner: view);
                return;
            }

            // Suggested file name. An unknown kind falls back to "отчет.txt".
            var name = выгрузка switch
            {
                ВыгрузкаФкControl.ВыгрузкаKind.Контракт => "Контракт.txt",
                ВыгрузкаФкControl.ВыгрузкаKind.Исполнение => "Исполнение.txt",
                _ => "отчет.txt"
            };

            SaveToFile(result.Text, name);
        }

        /// <summary>
        /// Builds the print form from the current UI state rather than from the saved record, with
        /// today as the report date.
        /// </summary>
        internal void СформироватьПечатнуюФормуГоз(ВыгрузкаФкControl.ВыгрузкаKind выгрузка)
        {
            // Taken from the controls, so unsaved edits appear in the print form.
            var закупка = GetEntityFromUI();

            var reportBuilder = new ПечатнаяФормаГозReportBuilder(logger, _типДокументаИсполненияКонтрактаService);
            // The builder runs inside the callback, so the Excel service decides when the report
            // is built from the builder's template.
            _отчетыNpoiService.СформироватьИСохранитьОтчетВExcel(
                () => reportBuilder.СформироватьОтчет(new ПечатнаяФормаГозReportArgs(закупка, DateTime.Today)),
                reportBuilder.TemplateFileName);
        }

        /// <summary>
        /// Writes the text only if the user confirms the dialog. Cancelling drops it. The dialog
        /// starts in the reports folder.
        /// </summary>
        private void SaveToFile(string text, string name)
        {
            var sfd = new SaveFileDialog
            {
                Title = "Выгрузка для ФК",
                FileName = name,
                InitialDirectory = DirectoryAndFileUtilities.ReportsPath,
                DefaultExt = "txt",
                Filter = "Текстовый документ | *.txt"
            };

            // The view is cast to IWin32Window so it owns the dialog.
            if (sfd.ShowDialog((IWin32Window)view) == DialogResult.OK)
                File.WriteAllText(sfd.FileName, text);
        }

        /// <summary>
        /// Reacts to a customer edited elsewhere. Only when this purchase has the same customer by
        /// Id is it swapped for the new copy and the view refreshed.
        /// </summary>
        internal void HandleExternalEventЗаказчикChanged(EntityChangedEventArgs<Domain.Заказчик> e)
        {
            // An invalid or empty customer field means there is nothing to update.
            if(!view.Заказчик.IsValid || view.Заказчик.Value==null)
                return;

            if (view.Заказчик.Value.Id == e.Entity.Id)
            {
                view.Заказчик.Value = e.Entity;
                OnЗаказчикChanged(e.Entity);
            }
        }

        /// <summary>
        /// Passes the external supplier change straight to the view.
        /// </summary>
        internal void HandleExternalEventПоставщикChanged(EntityChangedEventArgs<Domain.Справочники.Поставщик> e)
        {
            view.HandleExternalEventПоставщикChanged(e);
        }

        /// <summary>
        /// Forwards the customer to the view, which refreshes its customer-dependent parts.
        /// </summary>
        private void OnЗаказчикChanged(Domain.Заказчик заказчик)
        {
            view.OnЗаказчикChanged(заказчик);
        }

        /// <summary>
        /// When the failed-version box is ticked, pre-fills its Id from the stored ЕИС XML id that
        /// matches the chosen action.
        /// </summary>
        private void ОтправкаНаООСView_ВерсияНеПрошедшаяКонтрольChanged(object sender, EventArgs e)
        {
            if (!view.ОтправкаНаООСView.ВерсияНеПрошедшаяКонтроль)
            {
                return;
            }

            // No chosen action leaves the Id untouched.
            var checkedAction = view.ОтправкаНаООСView.GetCheckedAction();
            if (!checkedAction.HasValue)
            {
                return;
            }

            // по умолчанию пустой Id контракта/извещения, ставим существующий из базы, если есть
            long? id = null;
            if (checkedAction == ВыгрузитьВЕисAction.Извещение ||
                checkedAction == ВыгрузитьВЕисAction.ИзменениеИзвещения)
            {
                // Notice actions take the id stored in planning.
                id = планированиеЗакупкиView.EisXmlId.Value;
            }
            else if (checkedAction == ВыгрузитьВЕисAction.Контракт ||
                     checkedAction == ВыгрузитьВЕисAction.ОтправкаИзмененияИнформацииОКонтракте ||
                     checkedAction == ВыгрузитьВЕисAction.ОтправкаИсправленияСведенийОКонтракте)
            {
                if (view.Контракт.IsValid && view.Контракт.Value != null)
                {
                    // Contract actions take the contract's id, but only when the contract control
                    // is valid and filled.
                    id = view.Контракт.Value.EisXmlId;
                }
            }
            // Other actions, or a missing contract, write null and clear the field.
            view.ОтправкаНаООСView.SetВерсияНеПрошедшаяКонтрольId(id);
        }

        /// <summary>
        /// The as cast gives null for any other presenter type. The editor then picks no customer
        /// from the register.
        /// </summary>
        internal void SetCallingDictionaryPresenter(IDictionaryPresenter<Domain.Закупки.Закупка> dictionaryPresenter)
        {
            this.dictionaryPresenter = dictionaryPresenter as ЗакупкаDtoDictionaryPresenter;
        }

        /// <summary>
        /// Copies the contract's quantity flag into the planning flag.
        /// </summary>
        private void View_КонтрактНеКоличествоChanged(object sender, EventArgs e)
        {
            if (view.КонтрактНеКоличество.HasValue)
            {
                // Writes only on a real difference, so the two quantity flags do not bounce each
                // other endlessly.
                if (view.КонтрактНеКоличество.Value != view.НевозможноОпределитьКоличество.Value)
                {
                    view.НевозможноОпределитьКоличество.Value = view.КонтрактНеКоличество.Value;
                    // Called by hand so the planning-to-contract copy runs. The value it writes
                    // back is equal, so the exchange stops there.
                    НевозможноОпределитьКоличествоChanged();
                }
            }
        }


        /// <summary>
        /// Reacts to the formula tick.
        /// </summary>
        private void УказатьФормулуЦены_ValueChanged(object sender, ValueEventArgs<bool> e)
        {
            УказатьФормулуЦеныChanged();
        }

        /// <summary>
        /// The price formula field is enabled exactly while the formula tick is set.
        /// </summary>
        private void УказатьФормулуЦеныChanged()
        {
            // Read through the mapping interface of the same view.
            var UCE = (view as IПланированиеЗакупкиMappingView).УказатьФормулуЦены.Value;
            view.SetФормулаЦеныEnabled(UCE);
        }

        /// <summary>
        /// Reacts to a change of the quantity flag in the view.
        /// </summary>
        private void НевозможноОпределитьКоличество_ValueChanged(object sender, Mirivex.UICommon.ValueEventArgs<bool> e)
        {
            НевозможноОпределитьКоличествоChanged();
        }

        /// <summary>
        /// Copies the planning quantity flag to the contract flag.
        /// </summary>
        private void НевозможноОпределитьКоличествоChanged()
        {
            if (view.ПланированиеTabVisibleValueSource.Value)
            {
                // The contract flag follows the planning flag only while the planning tab is
                // shown.
                view.КонтрактНеКоличество = view.НевозможноОпределитьКоличество.Value;
            }
        }

        /// <summary>
        /// Opens the notice in the browser. It needs a valid method and a non-blank registry
        /// number.
        /// </summary>
        private void View_РеестровыйНомерИзвещенияLinkClick(object sender, EventArgs e)
        {
            if (!view.СпособЗакупки.IsValid ||
                !view.ИнформацияОбИнтеграцииСОСС.IsValid ||
                string.IsNullOrWhiteSpace(view.ИнформацияОбИнтеграцииСОСС.Value?.РеестровыйНомерЗакупки) ||
                view.СпособЗакупки.Value == null)
            {
                messageView.Info("Для перехода в ЕИС заполните реестровый номер и способ закупки");
                return;
            }

            // Exactly Ctrl+Alt with no Shift opens the search page. Any other combination opens
            // the regular portal page.
            if ((Control.ModifierKeys & (Keys.Shift | Keys.Control | Keys.Alt)) == (Keys.Control | Keys.Alt))
            {
                // A missing law is passed as НеУказан.
                UrlHelper.OpenUrl(EntityUrlCreator.GetCostsServiceSearchUrl(view.ИнформацияОбИнтеграцииСОСС.Value.РеестровыйНомерЗакупки, view.СпособЗакупки.Value?.Закон ?? Закон.НеУказан));
            }
            else
            {
                // The regular link also depends on the method.
                UrlHelper.OpenUrl(EntityUrlCreator.GetИзвещениеUrl(view.ИнформацияОбИнтеграцииСОСС.Value.РеестровыйНомерЗакупки, view.СпособЗакупки.Value));
            }
        }

        /// <summary>
        /// Adjusts the entity built from the view. It fills medical device data, passes the
        /// internal number on, fixes the date and payment plan of a direct contract, then
        /// denormalizes.
        /// </summary>
        protected override void UpdateEntityExtra(Domain.Закупки.Закупка закупка)
        {
            // A failed medical device check is logged with the purchase and does not stop the
            // update.
            try
            {
                _медИзделиеFiller.Fill(закупка);
            }
            catch (Exception)
            {
                logger.Error("Не удалось проверить принадлежность КТРУ или ОКПД2 к мед.изделиям. Закупка: {0}", закупка);
            }

            var контракт = закупка.Контракт;
            // Any non-empty internal contract number is passed to FixGenerated each time this
            // runs.
            if (контракт != null && !string.IsNullOrEmpty(контракт.ВнутреннийНомер))
                генераторРегНомера.FixGenerated(контракт.ВнутреннийНомер);

            // With no method, it is not a direct contract, and the date and payment plan
            // adjustments below are skipped.
            var отсутствуетКонтракт = IsПрямойДоговор(закупка.СпособЗакупки, закупка.ОснованиеЗаключенияКонтрактаЕП);

            if (отсутствуетКонтракт && закупка.Контракт != null && закупка.ExplicitSpecifiedПланированиеЗакупки != null)
            {
                // A direct contract has no notice of its own, so the publication date follows the
                // contract conclusion date.
                закупка.ExplicitSpecifiedПланированиеЗакупки.ДатаПубликации = закупка.Контракт.ДатаЗаключения;
            }

            // With the simplified form and a non-zero sum, the payment plan is collapsed to one
            // row for the conclusion year. For example, a contract concluded in 2024 for 150000
            // gets one row: Год 2024, 150000.
            if (отсутствуетКонтракт && view.IsУпрощеннаяФормаКонтракта() && закупка.Контракт != null &&
                закупка.Контракт.СуммаКонтракта != 0.0m)
            {
                ПланОплатыКонтракта планОплат = null;
                // With no rows, a new one is made that holds only the year and the sum.
                if (закупка.Контракт.ExplicitSpecifiedПланОплаты.Count == 0)
                {
                    планОплат = new ПланОплатыКонтракта() { Год = закупка.Контракт.ДатаЗаключения.Year, СуммаВРублях = закупка.Контракт.СуммаКонтракта };
                }
                else if (закупка.Контракт.ExplicitSpecifiedПланОплаты.Count > 0)
                {
                    // The first existing row is copied to keep its other fields, then its year and
                    // sum are overwritten. All other rows are dropped.
                    планОплат = закупка.Контракт.ExplicitSpecifiedПланОплаты.First().CreateCopy();
                    планОплат.Год = закупка.Контракт.ДатаЗаключения.Year;
                    планОплат.СуммаВРублях = закупка.Контракт.СуммаКонтракта;
                }

                // Clearing and then adding leaves exactly one payment plan row.
                закупка.Контракт.ExplicitSpecifiedПланОплаты.Clear();
                закупка.Контракт.ExplicitSpecifiedПланОплаты.Add(планОплат);
            }
            // Runs last so the denormalized fields reflect every adjustment above.
            закупка.Denormalize();
        }

        /// <summary>
        /// Writes the platform name, plus " (url)" when it has a URL, into the bid place, but only
        /// if that field is invalid or empty. Text the user typed is kept.
        /// </summary>
        private void SetЭТПКакМестоПодачиЗаявок()
        {
            if (!(view as IПланированиеЗакупкиMappingView).ЭлектронноТорговаяПлощадка.IsValid)
                return;

            var этп = (view as IПланированиеЗакупкиMappingView).ЭлектронноТорговаяПлощадка.Value;
            if (этп != null)
            {
                // The procedure info and its place control may be absent, and then nothing is
                // written.
                if (view.ИнформацияОПроцедуреЗакупки != null && view.ИнформацияОПроцедуреЗакупки.МестоПодачиЗаявок != null)
                {
                    if (!view.ИнформацияОПроцедуреЗакупки.МестоПодачиЗаявок.IsValid || !view.ИнформацияОПроцедуреЗакупки.МестоПодачиЗаявок.HasValue())
                    {
                        view.ИнформацияОПроцедуреЗакупки.МестоПодачиЗаявок.Value = этп.Name;
                        // For example, a platform named P with URL u gives "P (u)". Without a URL
                        // the text is just "P".
                        if (!string.IsNullOrEmpty(этп.Url))
                            view.ИнформацияОПроцедуреЗакупки.МестоПодачиЗаявок.Value += " (" + этп.Url + ")";
                    }
                }
            }
        }

        /// <summary>
        /// Must run before the editor starts. Several methods read the filter without a null check.
        /// </summary>
        public void SetFilter(PredefinedЗакупкаDtoFilter filter)
        {
            this.filter = filter;
        }

        /// <summary>
        /// Statistics id of this form.
        /// </summary>
        public override string StatisticsFormId
        {
            get { return "Purchase"; }
        }

        /// <summary>
        /// Runs after the view is shown. It sets the initial ЕИС action state, the price, the
        /// formula field and the contract tick of a new purchase.
        /// </summary>
        protected override void OnViewShown()
        {
            base.OnViewShown();

            // Starting from Извещение→Извещение enables the failed-version control without
            // unticking it.
            View_ВыбраннаяОтправкаChanged(
                this,
                new ВыгрузитьВЕисActionChangedEventArgs(ВыгрузитьВЕисAction.Извещение, ВыгрузитьВЕисAction.Извещение));

            // On first show, the price is filled from specifications only when it is still 0.
            if (планированиеЗакупкиView.ОриентировочнаяНМЦК.IsValid &&
                планированиеЗакупкиView.ОриентировочнаяНМЦК.Value == 0 &&
                планированиеЗакупкиView.Спецификации.IsValid)
            {
                view.SetОриентировочнаяНМЦК(планированиеЗакупкиView.Спецификации.Value.Sum(z => z.Сумма));
            }

            // Sets the formula field to match the tick that was loaded.
            УказатьФормулуЦеныChanged();

            // Only a new purchase gets its contract tick from the filter.
            if (Mode == EditorMode.Add)
            {
                if (!view.ЗаключенКонтракт.Value)
                {
                    // A new purchase's contract tick follows the filter: only the
                    // extended-contract filter sets it. An already ticked box is left as is.
                    view.ЗаключенКонтракт.Value = filter.Тип ==
                                                  PredefinedЗакупкаDtoFilterType.ЗаключеныКонтракты;
                }
            }

            // Refreshes the customer payment requisites list once the view is up.
            view.OnПлатежныеРеквизитыЗаказчикаСправочникChanged();
        }

        /// <summary>
        /// Enables the failed-version control and its help text for the notice and contract groups,
        /// and disables it for cancellation, execution and anything else. Switching between groups
        /// clears the tick. Switching within one group keeps it.
        /// </summary>
        private void View_ВыбраннаяОтправкаChanged(object sender, ВыгрузитьВЕисActionChangedEventArgs args)
        {
            switch (args.Action)
            {
                case ВыгрузитьВЕисAction.Извещение:
                case ВыгрузитьВЕисAction.ИзменениеИзвещения:
                    view.SetВерсияНеПрошедшаяКонтрольEnabled(true);
                    view.SetВерсияНеПрошедшаяКонтрольToolTip(
                        "Изменения к версии, не прошедшей контроль, направляются с идентификатором (id).",
                        "Также Id можно взять на сайте ЕИС в личном кабинете, для этого:\r\n" +
                        "-откройте печатную форму извещения, которое не прошло контроль;\r\n" +
                        "-перейдите во вкладку XML - формата;\r\n" +
                        "-найдите в содержимом (ориентировочно 2 строка) значение Id;\r\n" +
                        "-скопируйте в программу это значение.");

                    // если сменили с другого то снимаем чек
                    if (
                        args.PrevAction != ВыгрузитьВЕисAction.Извещение &&
                        args.PrevAction != ВыгрузитьВЕисAction.ИзменениеИзвещения
                    )
                    {
                        view.SetВерсияНеПрошедшаяКонтрольChecked(false);
                    }
                    break;

                case ВыгрузитьВЕисAction.Контракт:
                case ВыгрузитьВЕисAction.ОтправкаИзмененияИнформацииОКонтракте:
                case ВыгрузитьВЕисAction.ОтправкаИсправленияСведенийОКонтракте:
                    view.SetВерсияНеПрошедшаяКонтрольEnabled(true);
                    view.SetВерсияНеПрошедшаяКонтрольToolTip(
                        "Изменения к версии, не прошедшей контроль, направляются с идентификатором (id).",
                        "Также Id можно взять в личном кабинете ЕИС, для этого:\r\n" +
                        "- откройте контракт, который не прошел контроль;\r\n" +
                        "- скопируйте значение id из адресной строки в программу.");

                    // если сменили с другого то снимаем чек
                    if (
                        args.PrevAction != ВыгрузитьВЕисAction.Контракт &&
                        args.PrevAction != ВыгрузитьВЕисAction.ОтправкаИзмененияИнформацииОКонтракте &&
                        args.PrevAction != ВыгрузитьВЕисAction.ОтправкаИсправленияСведенийОКонтракте
                    )
                    {
                        view.SetВерсияНеПрошедшаяКонтрольChecked(false);
                    }
                    break;

                case ВыгрузитьВЕисAction.ОтменаОпределенияПоставщика:
                    view.SetВерсияНеПрошедшаяКонтрольEnabled(false);
                    break;

                case ВыгрузитьВЕисAction.Исполнение:
                    view.SetВерсияНеПрошедшаяКонтрольEnabled(false);
                    break;

                default:
                    view.SetВерсияНеПрошедшаяКонтрольEnabled(false);
                    break;
            }

            // The execution record lookup is shown only for the execution action.
            view.SetИнформацияОбИсполненииLookupVisible(args.Action == ВыгрузитьВЕисAction.Исполнение);
        }

        /// <summary>
        /// Keeps the ticked load parts consistent when the purchase has no notice. Any change is
        /// accepted as it is when a notice exists. PrevState is reused to hold the corrected value.
        /// </summary>
        private void View_PurchasePartChanged(object sender, PurchasePartEventArgs e)
        {
            var NewState = e.NewState;
            var PrevState = e.PrevState;
            var HasNotification = e.HasNotification;

            if (
                (PrevState & PurchasePart.Извещение) == PurchasePart.Извещение &&
                (NewState & PurchasePart.Извещение) != PurchasePart.Извещение
                && !HasNotification)
            {
                // Unchecking the notice when no notice exists also unchecks the procedure part.
                // For example, Notification|Proc|Contract becomes Contract.
                PrevState = NewState & (~PurchasePart.Проведение);
                view.SetCheckedPurchasePartForLoad(PrevState);
                return;
            }

            if (
                (PrevState & PurchasePart.Проведение) != PurchasePart.Проведение &&
                (NewState & PurchasePart.Проведение) == PurchasePart.Проведение
                && !HasNotification)
            {
                // Checking the procedure part when no notice exists forces the notice on too. A
                // procedure cannot be loaded without a notice, and ЗагрузитьИзЕис rejects that
                // case.
                PrevState = NewState | PurchasePart.Извещение;
                view.SetCheckedPurchasePartForLoad(PrevState);
            }
        }

        /// <summary>
        /// Collects preferences, sums, the initial price and the publication date from the view and
        /// passes them to the security recalculation. Each value is null when its control is
        /// invalid.
        /// </summary>
        private void View_ТребуетсяПересчитатьОбеспечение(object sender, EventArgs e)
        {
            var ПреференцииИТребование = ПреференцииИТребованияFromView();
            decimal? сумма, нмцк;
            DateTime? датаПубликацииЗаявки;
            GetНМЦКиДатаПубликации(out сумма, out нмцк, out датаПубликацииЗаявки);
            var СпособЗакупки = GetСпособЗакупки();

            view.RefreshОбеспечение(СпособЗакупки, ПреференцииИТребование, нмцк, сумма, датаПубликацииЗаявки);
        }

        /// <summary>
        /// For example, with the quantity flag set, an indicative price of 1000 and specifications
        /// summing to 800, this gives нмцк 1000 and сумма 800. Without the flag, both are 800.
        /// </summary>
        private void GetНМЦКиДатаПубликации(out decimal? сумма, out decimal? нмцк, out DateTime? датаПубликацииЗаявки)
        {
            var спецификации = СпецификацииFromView();
            // Null when the specification grid is invalid.
            сумма = спецификации?.Sum(x => x.Сумма);

            // The indicative price is used only when the quantity cannot be determined and the
            // price is valid. Otherwise the specification sum is used, which may be null.
            нмцк = НевозможноОпределитьКоличествоFromView() && ОриентировочнаяНМЦКFromView().HasValue
                ? ОриентировочнаяНМЦКFromView().Value
                : сумма;

            датаПубликацииЗаявки = ДатаПубликацииFromView();
        }

        /// <summary>
        /// True only when the flag is valid and ticked.
        /// </summary>
        private bool НевозможноОпределитьКоличествоFromView()
        {
            return view.НевозможноОпределитьКоличество.IsValid && view.НевозможноОпределитьКоличество.Value;
        }

        /// <summary>
        /// Null for an invalid price, so the caller falls back to the specification sum.
        /// </summary>
        private decimal? ОриентировочнаяНМЦКFromView()
        {
            if (!view.ОриентировочнаяНМЦК.IsValid)
                return null;
            return view.ОриентировочнаяНМЦК.Value;
        }

        /// <summary>
        /// An invalid grid gives null, which makes the sums that depend on it null too.
        /// </summary>
        private IEnumerable<СпецификацияЗакупки> СпецификацииFromView()
        {
            return view.Спецификации.IsValid ? view.Спецификации.Value.WithEnumerable() : null;
        }

        /// <summary>
        /// Null for invalid preferences.
        /// </summary>
        private ПреференцииИТребования ПреференцииИТребованияFromView()
        {
            return view.ПреференцииИТребования.IsValid ? view.ПреференцииИТребования.Value : null;
        }



        /// <summary>
        /// Prefers the date from the valid planning section.
        /// </summary>
        private DateTime? ДатаПубликацииFromView()
        {
            var датаПубликации = view.ПланированиеЗакупки.IsValid
                ? view.ПланированиеЗакупки?.Value?.ДатаПубликации
                : null;

            // Falls back to the view's date field when planning is invalid or has no date.
            if (!датаПубликации.HasValue)
                датаПубликации = view.ДатаПубликации.Value;
            // May still be null when both sources are empty.
            return датаПубликации;
        }

        /// <summary>
        /// Runs the server check behind a progress form and shows what it finds. A clean result
        /// gets its own message.
        /// </summary>
        private void ViewOnValidateClicked(object sender, EventArgs eventArgs)
        {
            // The server check runs only on a valid form, so the entity built from the UI is
            // complete.
            if (!IsDataSourceValid())
            {
                ShowUserValidationResult();
                return;
            }

            var закупка = GetEntityFromUI();
            // CostsValidate runs inside the progress form's wait.
            var результат = Mirivex.Controls.ProgressForm.Wait<CostsValidationResults, MirivexWaitForm>(
                () => entityService.CostsValidate(закупка), "Идёт проверка");

            if (результат.HasErrorsOrWarnings())
            {
                GlobalFormObjects.ShowErrors(результат);
                return;
            }

            messageView.Info("Ошибок и предупреждений не обнаружено", "Результат проверки");
        }

        

        /// <summary>
        /// Shows the wait form, which closes on Shown. It then picks the classifier presenter,
        /// remembers the year, attaches the handlers that depend on the loaded controls, and sets
        /// the customer.
        /// </summary>
        private void view_Load(object sender, EventArgs e)
        {
            Costs.Controls.GlobalFormObjects.WaitFormService.ShowWaitForm();

            // The classifier edition follows the publication year. A missing date counts as the
            // current year.
            SetОКВЭДPresenterCreator(ОКПДОКВЭДHelper.ИспользоватьОКПД2(GetГодПубликации()));
            // Remembered so OnДатаПубликацииValueChanged can tell when the year crosses the
            // classifier boundary.
            selectedГодПубликации = GetГодПубликации();

            // Changing the number within the plan rewrites the matching part of the ИКЗ.
            view.ИнформацияОбИнтеграцииСООСEditView.НомерЗакупкиВРамкахППГ.ValueChanged += НомерЗакупкиВРамкахППГ_ValueChanged;

            планированиеЗакупкиView.ДатаПубликации.
                ValueChanged += OnДатаПубликацииValueChanged;

            // Refreshes the trading organiser state once, after the load.
            планированиеЗакупкиView.RefreshОрганизаторТорговState();

            // Activating each group creates its section. During a replace, the loading flag stops
            // this.
            view.Контракт.ActivatorValueChanged += Контракт_ActivatorValueChanged;
            view.ЗапросЦен.ActivatorValueChanged += ЗапросЦен_ActivatorValueChanged;
            view.ПланированиеЗакупки.ActivatorValueChanged += ПланированиеЗакупки_ActivatorValueChanged;
            // Ticking "procedure is conducted" warns about methods that cannot be sent.
            view.ЗакупкаПроводится.ValueChanged += Проведение_ValueChanged;
            // A new single-supplier basis rebuilds the layout.
            view.ОснованиеЗаключенияКонтрактаЕПValueSource.ValueChanged+=OnОснованиеЗаключенияКонтрактаЕПValueChanged;
            // Refuses the contract tick when the procedure result rules a contract out.
            view.ЗаключенКонтракт.ValueChanged += ЗаключенКонтрактCheckedChanged;

            // Switches the indicative price between editable and calculated.
            планированиеЗакупкиView.НевозможноОпределитьКоличество.ValueChanged += OnНевозможноОпределитьКоличествоValueChanged;
            // Any new specification list recalculates the indicative price.
            планированиеЗакупкиView.Спецификации.ValueSet += OnСпецификацииValueChanged;

            (view as IПланированиеЗакупкиMappingView).ДатаПубликации.ValueChanged +=
                (s, a) => ОбновитьИнформацияОбИнтеграцииСООСView();

            // A new contract may change the ИКЗ, so the plan type is re-derived.
            view.Контракт.ValueChanged += (s, a) => ОбновитьИнформацияОбИнтеграцииСООСView();

            view.ИнформацияОбИнтеграцииСООСEditView.ИКЗ.ValueChanged += (s, a) =>
                ОбновитьИнформацияОбИнтеграцииСООСView();

            // The customer drives delivery places, the plan number and visibility.
            view.Заказчик.ValueChanged += ЗаказчикOnValueChanged;
            var заказчик = view.Заказчик.Value;

            // The register's customer goes into a purchase being added; one made from a plan-schedule
            // position (opened as an edit) keeps the position's customer.
            if (dictionaryPresenter != null && Mode == EditorMode.Add)
            {
                заказчик = dictionaryPresenter.GetSelectedЗаказчик();
                if (заказчик != null)
                {
                    view.Заказчик.Value = заказчик;
                }
            }

            // Runs even when the customer is unchanged or null, so the customer-dependent parts of
            // the view are refreshed once on load.
            OnЗаказчикChanged(заказчик);
        }

        /// <summary>
        /// Rewrites the ИКЗ for the new number within the plan.
        /// </summary>
        private void НомерЗакупкиВРамкахППГ_ValueChanged(object sender,
            ValueEventArgs<int?> e)
        {
            ОбновитьНомерВРамкахПпгВИкз();
        }

        /// <summary>
        /// Routes the contract group's activation. e.ValueState.Value is passed as the on/off flag.
        /// </summary>
        private void Контракт_ActivatorValueChanged(object sender, ValueEventArgs<bool> e)
        {
            ВключитьИлиВыключитьКонтракт(e.ValueState.Value);
        }

        /// <summary>
        /// Routes the price request group's activation.
        /// </summary>
        private void ЗапросЦен_ActivatorValueChanged(object sender, ValueEventArgs<bool> e)
        {
            ВключитьИлиВыключитьЗапросЦен(e.ValueState.Value);
        }

        /// <summary>
        /// Routes the planning group's activation.
        /// </summary>
        private void ПланированиеЗакупки_ActivatorValueChanged(object sender, ValueEventArgs<bool> e)
        {
            ВключитьИлиВыключитьПланированиеЗакупки(e.ValueState.Value);
        }

        /// <summary>
        /// Warns when "procedure is conducted" is ticked for a method that cannot be sent to ЕИС.
        /// Unticking, an invalid state or no method does nothing.
        /// </summary>
        private void Проведение_ValueChanged(object sender, ValueEventArgs<bool> e)
        {
            if (e.ValueState.IsValid == false || e.ValueState.Value == false)
                return;

            // Goes through GetСпособЗакупки, so during a replace it checks the incoming purchase's
            // method.
            var значение = GetСпособЗакупки();
            if (значение == null)
                return;

            if (способЗакупкиService.ПоддерживаетсяВыгрузкаВЕИС(значение) == false)
            {
                messageView.Warning("Выгрузка этого типа извещения не поддерживается", "Отправка извещения");
            }
        }

        private СпособЗакупки GetСпособЗакупки()
        {
            // During an instance replace, the incoming purchase's method wins over the view.
            if (replacingЗакупка == null)
                return СпособЗакупкиFromView();
            else
                return replacingЗакупка.СпособЗакупки;
        }

        /// <summary>
        /// При включении группы контракта создает контракт по данным планирования и проведения.
        /// </summary>
        /// <param name="включить">включить или выключить</param>
        public void ВключитьИлиВыключитьКонтракт(bool включить)
        {
            // Skipped during ReplaceInstanceAndAdjustControls.
            if (loading)
                return;

            // Turning the group off leaves the current contract value alone.
            if (!включить)
                return;

            // A new contract is pre-filled from planning and procedure. Without planning, only
            // today's date is set.
            var новыйКонтракт = CreateКонтрактByПланированиеИПроведение();
            view.Контракт.Value = новыйКонтракт;
            // Moves focus to the new contract so the user can go on filling it.
            view.FocusКонтракт();
        }

        private Контракт CreateКонтрактByПланированиеИПроведение()
        {
            // Built from the current controls, so unsaved planning and procedure data feed the
            // contract.
            var закупка = GetEntityFromUI();
            if (закупка.ExplicitSpecifiedПланированиеЗакупки == null)
                return new Контракт { ДатаЗаключения = DateTime.Today };

            // Whether the contract registry number is generated automatically is a module setting.
            var рассчитыватьРегНомер = moduleSettings.АвтоматическиГенерироватьРегНомер;
            var создательКонтракта = new СозданиеКонтракта();
            // Planning, the planning view, the procedure, the number generator and the customer
            // all go into the new contract.
            var контракт = создательКонтракта.CreateКонтрактByПланированиеИПроведение(
                закупка.ExplicitSpecifiedПланированиеЗакупки,
                планированиеЗакупкиView, закупка.ExplicitSpecifiedПроведениеЗакупки, генераторРегНомера,
                рассчитыватьРегНомер, закупка.Заказчик);
            return контракт;
        }

        /// <summary>
        /// При включении группы ЗапросЦен создается новый объект запроса цен.
        /// </summary>
        /// <param name="включить">включить или выключить</param>
        public void ВключитьИлиВыключитьЗапросЦен(bool включить)
        {
            // Skipped during a replace, so a loaded price request is kept.
            if (loading)
                return;

            // Turning the group off keeps the current request.
            if (!включить)
                return;

            // Each activation replaces any earlier request with an empty one.
            view.ЗапросЦен.Value = new ЗапросЦен();
            view.FocusЗапросЦен();
        }

        /// <summary>
        /// Rebuilds planning specifications from the price request when planning is turned on.
        /// </summary>
        public void ВключитьИлиВыключитьПланированиеЗакупки(bool включить)
        {
            if (loading)
                return;

            if (!включить)
                return;

            // Built from the current controls. Planning is created on it if missing.
            var закупка = GetEntityFromUI();
            // Planning specifications are rebuilt from the price request. The existing list is
            // cleared first, so no rows are duplicated.
            if (закупка.ЗапросЦен != null)
                view.ПланированиеЗакупки.Value = ОбновитьПланированиеЗакупкиИзЗапросаЦен(закупка.EnsureExplicitSpecifiedПланированиеЗакупки(), закупка.ЗапросЦен);
        }

        /// <summary>
        /// Each purchase object of the request becomes one specification row, in order. For
        /// example, three objects give three rows.
        /// </summary>
        private ПланированиеЗакупки ОбновитьПланированиеЗакупкиИзЗапросаЦен(ПланированиеЗакупки планированиеЗакупки, ЗапросЦен запросЦен)
        {
            планированиеЗакупки.Спецификации.Clear();

            foreach (var объектЗакупки in запросЦен.СведенияОбОбъектеЗакупки.ОбъектыЗакупки)
            {
                планированиеЗакупки.AddСпецификация(объектЗакупки.ToСпецификацияЗакупки());
            }

            return планированиеЗакупки;
        }

        /// <summary>
        /// Shows the mapper's validation messages.
        /// </summary>
        protected override void ShowUserValidationResult()
        {
            uiMapper.ShowUserValidationResult();
            // Besides the mapper's messages, focus jumps to the first contract error when the
            // contract tab is shown.
            if (view.КонтрактTabVisibleValueSource.Value && !view.Контракт.IsValid)
                view.FocusКонтрактValidationError();
        }

        /// <summary>
        /// Fills a new purchase's method and, for simplified forms, its starting contract.
        /// </summary>
        protected override void CorrectNewEntity(Domain.Закупки.Закупка закупка)
        {
            // An existing method is never overwritten.
            if (закупка.СпособЗакупки != null)
                return;

            // May be null when no suitable method exists.
            закупка.СпособЗакупки = GetСпособЗакупкиДляНовогоОбъекта();

            // A simplified-form purchase starts with a contract dated now. Under 44-FZ, its
            // single-supplier basis is preset.
            if (filter.Тип == PredefinedЗакупкаDtoFilterType.ПрямыеДоговоры)
            {
                // The starting contract has a null first argument and the current date and time.
                закупка.Контракт = new Контракт(null, DateTime.Now);
                if (moduleSettings.ИспользуемыйЗакон!=Закон.ФЗ_223)
                    закупка.ОснованиеЗаключенияКонтрактаЕП=ОснованиеЗаключенияКонтрактаЕП.ЗакупкиДо600;
            }
        }

        /// <summary>
        /// Picks the starting method of a new purchase from the filter and the module's law.
        /// </summary>
        private СпособЗакупки GetСпособЗакупкиДляНовогоОбъекта()
        {
            if (filter.Тип == PredefinedЗакупкаDtoFilterType.ПрямыеДоговоры)
            {
                if (moduleSettings.ИспользуемыйЗакон == Закон.ФЗ_223)
                {
                    // Under 223-FZ the simplified form uses a direct contract; otherwise a 44-FZ
                    // single supplier.
                    return способЗакупкиService.Find(Закон.ФЗ_223, ТипРазмещения.ВнутреннийЗакупка, ПодтипРазмещения.НеУказан);
                }
                else
                    return способЗакупкиService.Find(Закон.ФЗ_44, ТипРазмещения.ЕдинственныйПоставщик, ПодтипРазмещения.НеУказан);
            }

            // Picks the first current, permanent method of the "not an application" type. If none
            // exists, the method stays null.
            return способЗакупкиService.GetAll()
                .Where(x => x.ТипРазмещения == ТипРазмещения.НеУказан && x.Перманентный && x.Актуальный)
                .FirstOrDefault();
        }

        /// <summary>
        /// Releases the open-purchase registration that OnBeforeEditorStart made.
        /// </summary>
        protected override void FormClosed(int? id)
        {
            // Unsaved purchases (null or non-positive id) were never registered as open, so there
            // is nothing to release.
            if(id == null || id <= 0)
                return;
            // Reports only saved ids, matching ЗакупкаOpened.
            _закупкаEditorCoordinationService.ЗакупкаClosed(id.Value);
        }

        /// <summary>
        /// При открытии карточки Закупки.
        /// </summary>
        protected override void OnBeforeEditorStart(Costs.Domain.Закупки.Закупка закупка)
        {
            // Only saved purchases are registered as open. The matching release is in FormClosed.
            if (закупка != null && закупка.Id > 0)
            {
                _закупкаEditorCoordinationService.ЗакупкаOpened(закупка.Id);
            }

            // Tabs are shown according to the sections the entity fills. A null entity hides all
            // four.
            SetTabsVisibility(закупка);


            // The "call played" result can be picked only if the purchase already has it, so
            // existing data stays valid.
            if (закупка == null || закупка.ExplicitSpecifiedПроведениеЗакупки?.РезультатПроведения != РезультатПроведения.ВызовСыгран)
                view.SetРезультатПроведенияExclusions(new[] { РезультатПроведения.ВызовСыгран });

            // Defaults for adding under the simplified-form filter.
            if (Mode == EditorMode.Add)
            {
                if (filter.Тип == PredefinedЗакупкаDtoFilterType.ПрямыеДоговоры)
                {
                    // 44-FZ simplified forms are limited to direct-contract bases. This is skipped
                    // when either the method or the module is 223-FZ.
                    if (закупка?.СпособЗакупки?.Закон != Закон.ФЗ_223 && moduleSettings.ИспользуемыйЗакон != Закон.ФЗ_223)
                        view.SetСписокДоступныхОснованийЗаключенияКонтракта(
                             ЕдинственныйПоставщикHelper.ОснованияЗаключенияКонтрактаПрямойДоговор().ToList());
                    // The contract tick is forced on for simplified forms, and focus goes to the
                    // short contract form.
                    view.ЗаключенКонтракт.Value = true;
                    view.FocusКонтрактУпрощенный();
                }
            }

            // Anti-dumping visibility is computed from the starting entity.
            view.SetVisibleНеобходимыАнтидемпинговыеМеры(IsНеобходимыАнтидемпинговыеМеры(закупка));

            // The same three refreshes as RefreshOnEveryUIInput, run once before any input.
            view.SetНачальнаяЦена(GetНачальнаяЦена());
            view.SetПроведениеCheckerEnabled(IsПроведениеAllowed());
            view.SetИнформацияОМноголотовойЗакупкеVisible(view.МноголотоваяЗакупка.IsValid && view.МноголотоваяЗакупка.Value);

            // Null when the method control is invalid.
            var СпособЗакупки = СпособЗакупкиFromView();

            // The layout uses the entity's publication date, or now when there is none.
            НастроитьВидПоСпособуЗакупки(СпособЗакупки, закупка?.ExplicitSpecifiedПланированиеЗакупки?.ДатаПубликации ?? DateTime.Now,
                GetФормулаЦеныВИзвещенииChecked(), GetДатаЗаключенияКонтракта());

            // The customer can be edited only for a new or unsaved purchase.
            view.SetЗаказчикEnable(закупка == null || закупка.Id == 0);
            // Seeds the rollback value before the change handler is attached, so the first change
            // can also be undone.
            предыдущийСпособЗакупки = view.СпособЗакупки.IsValid ? view.СпособЗакупки.Value : null;
            // Attached here, after the seed above, so every later change is remembered for
            // rollback.
            view.СпособЗакупки.ValueChanged += OnСпособЗакупкиValueChanged;


            // A new publication date changes date-dependent sections.
            view.ДатаПубликации.ValueChanged += (_, __) => НастроитьВидимости();
            // Ticking planning rebuilds the layout too.
            view.OnПланированиеЗакупкиChecked += (_, __) => НастроитьВидимости();

            // With no entity, the view loads the method tree for purchase editing.
            if (закупка == null)
            {
                view.UpdateСпособыЗакупки(СпособыЗакупкиTreeMode.РедактированиеЗакупки);
            }

            // Sets up the security section from the entity, then refreshes the execution grid.
            view.InitОбеспечение(закупка);
            view.UpdateИсполнениеGrid();
        }

        /// <summary>
        /// The income code column is allowed by the customer's 80/90 accounts flag, the method and
        /// the organisation type. A null customer passes false and a null type.
        /// </summary>
        private void UpdateКодПоступленияVisibility()
        {
            var заказчик = view.Заказчик.Value;

            var IsКодПоступленияAllowed = Domain.Закупки.Закупка.IsКодПоступленияAllowed(заказчик?.ЕстьСчета80и90 == true, view.СпособЗакупки.Value, заказчик?.ТипОрганизации);

            // The same view, cast to its planning interface.
            var этапыSettingsView = ((view as IПланированиеЗакупкиView));
            этапыSettingsView.SetКодПоступленияVisible(IsКодПоступленияAllowed);
            // Stages are refreshed so they pick up the column change.
            этапыSettingsView.RefreshЭтапы();
        }

        /// <summary>
        /// Re-applies the layout from the current view values. A null publication date becomes now.
        /// </summary>
        private void НастроитьВидимости()
        {
            var СпособЗакупки = СпособЗакупкиFromView();
           НастроитьВидПоСпособуЗакупки(СпособЗакупки, view.ДатаПубликации.Value ?? DateTime.Now, GetФормулаЦеныВИзвещенииChecked(), GetДатаЗаключенияКонтракта());
        }

        /// <summary>
        /// Returns null while the planning tab is hidden, so a hidden notice alone never makes the
        /// contract formula visible.
        /// </summary>
        [CanBeNull]
        private bool? GetФормулаЦеныВИзвещенииChecked()
        {
            if (!view.ПланированиеTabVisibleValueSource.Value)
                return null;
            var formulaCheckbox = view.УказатьФормулуЦены;
            return formulaCheckbox.Value;
        }

        private void OnСпособЗакупкиValueChanged(object sender, ValueEventArgs<СпособЗакупки> args)
        {
            // Set after a user-cancelled refresh. The method value in the event is then a
            // rollback, so the view is not rebuilt for it.
            if(RefreshCancelled)
                return;

            // An invalid method state is treated as no method.
            var SpObjChanged = args.ValueState.IsValid ? args.ValueState.Value : null;
            // A null publication date becomes now.
            НастроитьВидПоСпособуЗакупки(SpObjChanged, view.ДатаПубликации.Value??DateTime.Now, GetФормулаЦеныВИзвещенииChecked(), GetДатаЗаключенияКонтракта());
            // Remembered as the value to restore if a later refresh is cancelled by the user.
            предыдущийСпособЗакупки = SpObjChanged;

            // The income code depends on the method too.
            UpdateКодПоступленияVisibility();
        }

        /// <summary>
        /// Null when there is no contract.
        /// </summary>
        private DateTime? GetДатаЗаключенияКонтракта()
        {
            return view.Контракт.Value?.ДатаЗаключения;
        }

        /// <summary>
        /// Passes the view's date as it is. A null date stays null here, while the other callers
        /// fall back to now.
        /// </summary>
        private void OnОснованиеЗаключенияКонтрактаЕПValueChanged(object sender, ValueEventArgs<ОснованиеЗаключенияКонтрактаЕП> args)
        {
            var текущийСпособЗакупки = СпособЗакупкиFromView();
            НастроитьВидПоСпособуЗакупки(текущийСпособЗакупки, view.ДатаПубликации.Value, GetФормулаЦеныВИзвещенииChecked(), GetДатаЗаключенияКонтракта());
        }

        private static bool IsОтправкаНаООСActionEnabled(Закон закон, ВыгрузитьВЕисAction action)
        {
            // Under 223-FZ no action is enabled; every action is available only under 44-FZ.
            if (закон == Закон.ФЗ_223)
                return false;

            return закон == Закон.ФЗ_44;
        }

        /// <summary>
        /// A null law is replaced by the enum's default value before the comparison.
        /// </summary>
        private static bool IsИсполнениеЕисВыгрузитьVisible(Закон? закон)
        {
            return закон.GetValueOrDefault() == Закон.ФЗ_44 || закон.GetValueOrDefault() == Закон.ФЗ_223;
        }

        /// <summary>
        /// Central layout routine. It applies law-level visibility first and then, when a method is
        /// given, the method- and date-dependent sections, labels and load options. It runs on
        /// start, on a change of method, date, basis, customer or plan position, and after a
        /// replace or import.
        /// </summary>
        private void НастроитьВидПоСпособуЗакупки(Domain.СпособЗакупки способЗакупки, DateTime? датаПубликации, 
            bool? формулаЦеныВИзвещенииChecked, DateTime? датаЗаключенияКонтракта)
        {
            // Falls back to the module's configured law when no method is chosen, so law-level
            // sections still show correctly.
            var закон = GetЗаконДляНастройкиВида(способЗакупки);

            // The two execution buttons set here are set again by
            // НастроитьВидПоОснованиюЗаключения when a method is given. That later value wins.
            view.SetИсполнениеЕисЗагрузитьVisible(IsЗагружаемИсполнения(закон));
            view.SetИсполнениеЕисВыгрузитьVisible(IsИсполнениеЕисВыгрузитьVisible(закон));

            // Budget obligations and ЕИС sending belong to 44-FZ only.
            view.SetБюджетноеОбязательствоVisible(закон == Закон.ФЗ_44);
            view.SetОтправкаВЕисVisible(закон == Закон.ФЗ_44);

            // The price request controls need both 44-FZ and a price request method.
            view.SetОтправкаЗапросаЦенВЕисVisible(закон == Закон.ФЗ_44 &&
                способЗакупки.IsЗапросЦен());
            view.SetVisibleЗапросЦенTabPage(закон == Закон.ФЗ_44
                && способЗакупки.IsЗапросЦен());

            // The plan-schedule link is for 44-FZ. The procurement-plan link is for 223-FZ.
            view.SetСвязьСПгVisible(закон == Закон.ФЗ_44);
            view.SetСвязьСПзVisible(закон == Закон.ФЗ_223);


            // Every upload action is enabled only under 44-FZ. The action itself is not looked at.
            foreach (ВыгрузитьВЕисAction action in Enum.GetValues(typeof(ВыгрузитьВЕисAction)))
            {
                view.ОтправкаНаООСView.SetActionEnabled(action,
                    IsОтправкаНаООСActionEnabled(закон, action));
            }

            // The ОКВЭД field is 223-FZ only, and some 44-FZ elements are hidden under 223-FZ.
            view.SetОквэдVisible(закон == Закон.ФЗ_223);
            view.СкрытьНекоторыеЭлементыПо44Фз(закон == Закон.ФЗ_223);
            view.SetБюджетVisible(закон == Закон.ФЗ_44);
            view.SetГарантииКачестваТРУVisible(закон == Закон.ФЗ_44);

            // Both registry-number link buttons are always shown.
            view.SetКнопкиПереходаПоРеестровымНомерамVisible(true, true);
            // A 44-FZ electronic quotation request labels the date as the placement of the review
            // protocol. Every other method uses the plain label.
            if (закон == Закон.ФЗ_44 && способЗакупки?.ТипРазмещения == ТипРазмещения.ЗапросКотировок && способЗакупки?.ВЭлектроннойФорме == true)
            {
                view.SetДатаПроведенияText("Дата размещения в ЕИС протокола рассмотрения заявок:");
            }
            else
            {
                view.SetДатаПроведенияText("Дата проведения:");
            }

            // With no method, only the law-level settings above apply. The method-specific
            // visibilities are skipped and the preference presenter is reset.
            if (способЗакупки ==null)
            {
                view.ПреимуществаТребованияЗапретыPresenter.ResetToDefault();
                return;
            }

            // A null publication date compares as false, so it is treated as on or after 1 July
            // 2022.
            view.SetЗакупкиС1Июля2022VisibilityState(датаПубликации < new DateTime(2022, 7, 1));
            // Payment requisites in security are shown for every chosen method.
            view.SetVisibleПлатежныеРеквизитыВОбеспечении(true);

            var основаниеЗаключенияКонтрактаЕП = ОснованиеЗаключенияКонтрактаЕПFromView();
            var заказчик = view.Заказчик.Value;
            // Visibility is computed once, and then applied by SetVisibilitiesПоСпособуЗакупки
            // below.
            var visibilities = GetVisibilities(способЗакупки, датаПубликации, датаЗаключенияКонтракта, основаниеЗаключенияКонтрактаЕП, заказчик);

            // обсуждается holds for a single-supplier method other than ЗакупкаТоваровПоСт93.
            var обсуждается = способЗакупки?.ТипРазмещения == ТипРазмещения.ЕдинственныйПоставщик
                    && способЗакупки?.СлучайРазмещения != СлучайРазмещения.ЗакупкаТоваровПоСт93
                ;

            // Parsed as: not discussed, or (contract state check and the basis helper). The
            // contract state check passes when there is no valid contract, no contract at all, or
            // a conclusion date before 1 Aug 2019.
            var можноОтправлятьИзвещение = !обсуждается
                                           || (!view.Контракт.IsValid
                                               || view.Контракт.Value == null
                                               || view.Контракт.Value.ДатаЗаключения < new DateTime(2019, 8, 1))
                                           && ЕдинственныйПоставщикHelper.ИзвещениеРазмещаетсяНаЕИСДоАвгуста2019(основаниеЗаключенияКонтрактаЕП);

            // Such single-supplier purchases label the first tab "Планирование". All others label
            // it "Извещение".
            if (обсуждается)
                view.RenameПланирование("Планирование");
            else
                view.RenameПланирование("Извещение");

            // True when the basis sends the contract to ООС, or when обсуждается is false.
            var неВыгружаетсяВЦентрЗакупокПотомуЧтоЭтоКарточка =
                ЕдинственныйПоставщикHelper.КонтрактВыгружаетсяНаООС(основаниеЗаключенияКонтрактаЕП) || !обсуждается;
            // & on two bools gives the same result as &&, with both sides always evaluated.
            view.SetНеВыгружаетсяВЕисMessageVisible(закон == Закон.ФЗ_44 & неВыгружаетсяВЦентрЗакупокПотомуЧтоЭтоКарточка);

            // The closed-in-ЕИС message follows the same condition, without the law check.
            view.SetЗакрытВЕИСMessageVisible(неВыгружаетсяВЦентрЗакупокПотомуЧтоЭтоКарточка);

            // Contract requisites depend on the method and the contract date.
            SetКонтрактFieldsVisibility(способЗакупки, можноОтправлятьИзвещение);

            // Re-derives the plan type from the ИКЗ.
            ОбновитьИнформацияОбИнтеграцииСООСView();

            SetVisibilitiesПоСпособуЗакупки(visibilities);

            // Runs after the visibilities, so its direct-contract choices override the execution
            // load and upload visibility set at the top of this method.
            НастроитьВидПоОснованиюЗаключения(способЗакупки, основаниеЗаключенияКонтрактаЕП);

            // Innovative products show only for a valid 44-FZ method.
            view.SetVisibleЗакупкаИнновационнойИВысокотехнологическойПродукции(
                IsПоказываемЗакупкаИнновационнойИВысокотехнологическойПродукции());

            view.SetVisibleРазмещаетсяВЕдинойИнформационнойСистеме(IsПоказываемРазмещаетсяВЕдинойИнформационнойСистеме());

            // The procedure stage shows when the method implies one.
            view.SetVisibleЭтапЗакупкиПроведение(IsПоказываемЭтапПроведение(способЗакупки));

            // Bid submission info is hidden for electronic methods.
            view.SetИнформацияОПодачеЗаявокVisible(!способЗакупки.ВЭлектроннойФорме);

            if (способЗакупки != null)
            {
                НастроитьДоступныеЗагрузкиПоСпособуЗакупки(способЗакупки);
            }

            // The preferences presenter is filtered by the same visibility set.
            view.ПреимуществаТребованияЗапретыPresenter.FilterByСпособЗакупки(visibilities);
            // The contract price formula is shown if it was ticked in the notice or the method is
            // simple single-supplier. A null tick counts as false.
            view.SetФормулаЦеныВКонтрактеVisible((формулаЦеныВИзвещенииChecked.GetValueOrDefault() || способЗакупки.IsЕППростой()));
            view.SetUseГарВКонтракте(visibilities.UseГАРВКонтракте);
            view.SetUseПоставкаНеВРФВКонтракте(visibilities.UseПоставкаНеВРФВКонтракте);
            // Runs last, because it refreshes stages after the other visibility changes.
            UpdateКодПоступленияVisibility();
        }

        /// <summary>
        /// Copies each computed flag to its view setter. The ОКТМО flag drives the field in both
        /// the notice and the contract.
        /// </summary>
        private void SetVisibilitiesПоСпособуЗакупки(VisibilityПоСпособуЗакупки visibility)
        {
            view.SetVisibleЭТП(visibility.ЭТП);
            view.SetИнформацияОЗапросеКотировокVisible(visibility.ИнформацияОЗапросеКотировок);
            view.SetИнформацияОКонтрактнойСлужбеVisible(visibility.ИнформацияОКонтрактнойСлужбе);
            view.SetВскрытиеЗаявокVisible(visibility.ВскрытиеЗаявок);
            view.SetПредоставлениеРазъясненийVisible(visibility.ПредоставлениеРазъяснений);
            view.SetРассмотрениеЗаявокVisible(visibility.РассмотрениеЗаявок);
            view.SetФинальноеВскрытиеVisible(visibility.ФинальноеВскрытие);
            view.SetИнформацияОПредоставленииДокументацииVisible(visibility.ИнформацияОПредоставленииДокументации);
            view.SetПредквалификационныйОтборVisible(visibility.ПредквалификационныйОтбор);
            view.SetПроведениеАукционаVisible(visibility.ПроведениеАукциона);
            view.SetМестоПроведенияАукционаVisible(visibility.МестоПроведенияАукциона);
            view.SetМестоРассмотренияЗаявокVisible(visibility.МестоРассмотренияЗаявок);
            view.SetИнформацияОРассмотренииЗаявокVisible(visibility.ИнформацияОРассмотренииЗаявок);
            view.SetГосОборонЗаказVisible(visibility.ГосОборонЗаказ);
            view.SetЛпВрачебнаяКомиссияVisible(visibility.ЛпВрачебнаяКомиссия);
            view.SetВНацПроектVisible(visibility.ВНацПроект);
            view.SetОдностороннийОтказVisible(visibility.ОдностороннийОтказ);
            view.SetМестоПодачиЗаявокVisible(visibility.МестоПодачиЗаявок);
            view.SetПорядокПодачиЗаявокVisible(visibility.ПорядокПодачиЗаявок);
            view.SetДопИнформацияОПроведенииVisible(visibility.ДопИнформацияОПроведении);
            view.SetВозможностьОдностороннегоОтказаVisible(visibility.ВозможностьОдностороннегоОтказа);
            view.SetNewВозможностьОдностороннегоОтказаVisible(visibility.NewВозможностьОдностороннегоОтказа);
            view.SetДопИнформацияОЗаключенииКонтрактаVisible(visibility.ДопИнформацияОЗаключенииКонтракта);
            view.SetПодведениеИтоговVisible(visibility.ПодведениеИтогов);
            view.SetКонкурсЧ19Ст48Visible(visibility.КонкурсЧ19Ст48);
            view.SetОписаниеТРУVisible(visibility.ОписаниеТРУ);
            view.SetДатаПодачиОкончательныхПредложенийVisible(visibility.ДатаОкончательныхПредложений);
            view.SetДатаРассмотренияВторыхЧастейVisible(visibility.РассмотрениеВторыхЧастей);
            view.SetПроцедураЗакупкиVisible(visibility.ПроцедураЗакупки);
            // ОбеспечениеVisibility is a set of flags, and the view shows each security section
            // included in it.
            view.SetVisibleОбеспечения(visibility.ОбеспечениеVisibility);
            view.SetЭтапыИсполненияВИзвещенииVisible(visibility.ЭтапыИзвещения);
            view.SetСуммыБудутУменьшеныНаРазмерНалоговVisible(visibility.СуммыБудутУменьшеныНаРазмерНалогов);
            view.SetУдержаниеНеустоекVisible(visibility.УдержаниеНеустоек);
            view.SetПланированиеСрокПоставкиFieldVisibilities(visibility.ЕПЗакупкаТоваровПоЧ12Ст93);
            view.SetИсполнениеFieldVisibilities(visibility.ИсполнениеFieldsVisibility);
            view.SetИзвещениеКритерииОценкиVisible(visibility.ИзвещениеКритерииОценки);
            view.SetМестоПоставкиОктмоВИзвещении(visibility.МестоПоставкиОктмо);
            view.SetМестоПоставкиОктмоВКонтракте(visibility.МестоПоставкиОктмо);
            view.SetUseГарВИзвещении(visibility.UseГАРВИзвещении);
            view.SetUseПоставкаНеВРФВИзвещении(visibility.UseПоставкаНеВРФВИзвещении);
            view.SetVisibleТребованияПреимущества44фз(visibility.ТребованияПреимущества44, visibility.ИзвещениеОграничения);
            view.SetVisibleТребованияПреимущества223фз(visibility.ТребованияПреимущества223);
            view.SetVisibleОснованиеЗаключенияКонтрактаЕП(visibility.ОснованиеЗаключенияКонтрактаЕп);
            view.SetОбязательноеОбсуждениеVisible(visibility.ОбязательноеОбсуждение);
            view.SetУчастникиЗакупкиВСоответствииСч16с4Для223ФЗ(visibility.УчастникиЗакупкиВСоответствииСч16с4Для223ФЗ);
            view.SetСтатья15Visible(visibility.Статья15);
            view.SetБанковскоеИКазначейскоеСопровождениеВКонтрактеVisible(visibility.БанковскоеИКазначейскоеСопровождениеВКонтракте);
            view.SetСубподрядчикиСМСП223ФЗVisible(visibility.СубподрядчикиСМСП223ФЗ);
            view.SetКодПоступленияПланОплатыКонтрактаVisible(visibility.КодПоступленияПланОплатыКонтракта);
            view.SetКодОКСОНИVisible(visibility.КодОКСОНИ);
        }

        /// <summary>
        /// Fixed starting values. Most sections are hidden, but bid opening and the auction place
        /// are shown. Execution field visibility gets a fresh default object. Flags not set here
        /// keep the defaults of VisibilityПоСпособуЗакупки.
        /// </summary>
        private void ResetViewToDefaultСпособЗакупки(VisibilityПоСпособуЗакупки visibility)
        {
            visibility.ЭТП = false;
            visibility.ИнформацияОЗапросеКотировок = false;
            visibility.ИнформацияОКонтрактнойСлужбе = false;
            visibility.ВскрытиеЗаявок = true;
            visibility.ПредоставлениеРазъяснений = false;
            visibility.РассмотрениеЗаявок = false;
            visibility.ФинальноеВскрытие = false;
            visibility.ИнформацияОПредоставленииДокументации = false;
            visibility.ПредквалификационныйОтбор = false;
            visibility.ПроведениеАукциона = false;
            visibility.МестоПроведенияАукциона = true;
            visibility.МестоРассмотренияЗаявок = false;
            visibility.ИнформацияОРассмотренииЗаявок = false;
            visibility.КнопкаФормированияДокументации = false;
            visibility.ГосОборонЗаказ = false;
            visibility.ВНацПроект = false;
            visibility.ОдностороннийОтказ = false;
            visibility.ДатаОкончательныхПредложений = false;
            visibility.РассмотрениеВторыхЧастей = false;
            visibility.ПроцедураЗакупки = false;
            visibility.ИсполнениеFieldsVisibility = new ИсполнениеFieldsVisibility();
            visibility.КонкурсЧ19Ст48 = false;
            visibility.ЕПЗакупкаТоваровПоЧ12Ст93 = false;
            visibility.УчастникиЗакупкиВСоответствииСч16с4Для223ФЗ = false;
            visibility.МестоПоставкиОктмо = false;
            visibility.СубподрядчикиСМСП223ФЗ = false;
            visibility.КодПоступленияПланОплатыКонтракта = false;
            visibility.КодОКСОНИ = false;
        }

        /// <summary>
        /// Builds the visibility set from the method, the publication and contract dates, the
        /// single-supplier basis and the customer. Law-wide flags come first, then a switch on
        /// placement type, then 44-FZ security extras and overrides that cut across types.
        /// </summary>
        private VisibilityПоСпособуЗакупки GetVisibilities(Domain.СпособЗакупки способЗакупки, DateTime? датаПубликации, DateTime? датаЗаключенияКонтракта, ОснованиеЗаключенияКонтрактаЕП основаниеЗаключенияКонтрактаЕП, Заказчик заказчик)
        {
            var visibilities = new VisibilityПоСпособуЗакупки();
            // Every call starts from the same defaults, so a flag set for an earlier method cannot
            // carry over.
            ResetViewToDefaultСпособЗакупки(visibilities);

            // With no method, only the defaults are returned.
            if (способЗакупки == null)
                return visibilities;

            // Article 15 applies to 44-FZ methods only.
            visibilities.Статья15 = способЗакупки.Закон == Закон.ФЗ_44;

            // Allowed or not according to the customer, the method and the basis.
            visibilities.КодПоступленияПланОплатыКонтракта = Domain.Закупки.Закупка
                .IsКодПоступленияПланОплатыКонтрактаAllowed(заказчик, способЗакупки, основаниеЗаключенияКонтрактаЕП);
            // Looks up the linked plan position on the server. It is null when there is no link or
            // the lookup fails.
            var IsConstructionWorks = TryGetIsConstructionWorksForLinkedПпг();
            // заказчик may still be null here: a new purchase gets the register's customer only
            // when the card loads (view_Load).
            visibilities.КодОКСОНИ = заказчик.IsКодОКСОНИAllowed(IsConstructionWorks);
            // The basis selector shows only for a 44-FZ single supplier other than
            // ЗакупкаТоваровПоСт93.
            visibilities.ОснованиеЗаключенияКонтрактаЕп = способЗакупки != null &&
                                                          способЗакупки.Закон == Закон.ФЗ_44 &&
                                                          способЗакупки.ТипРазмещения == ТипРазмещения.ЕдинственныйПоставщик &&
                                                          способЗакупки.СлучайРазмещения !=
                                                          СлучайРазмещения.ЗакупкаТоваровПоСт93;

            // && binds tighter than ||. This holds for the four 44-FZ competitive types, or for
            // any method where IsЕПЗакупкаТоваровПоЧ12Ст93 holds.
            visibilities.ТребованияПреимущества44 = способЗакупки is { Закон: Закон.ФЗ_44 }
                                            && (способЗакупки.ТипРазмещения == ТипРазмещения.Конкурс ||
                                                способЗакупки.ТипРазмещения == ТипРазмещения.Аукцион ||
                                                способЗакупки.ТипРазмещения == ТипРазмещения.ЗапросКотировок ||
                                                способЗакупки.ТипРазмещения == ТипРазмещения.ЗапросПредложений) ||
                                                способЗакупки.IsЕПЗакупкаТоваровПоЧ12Ст93();

            // The same four competitive types under 223-FZ.
            visibilities.ТребованияПреимущества223 = способЗакупки is { Закон: Закон.ФЗ_223 }
                                                     && (способЗакупки.ТипРазмещения == ТипРазмещения.Конкурс
                                                         || способЗакупки.ТипРазмещения == ТипРазмещения.Аукцион
                                                         || способЗакупки.ТипРазмещения == ТипРазмещения.ЗапросКотировок
                                                         || способЗакупки.ТипРазмещения == ТипРазмещения.ЗапросПредложений
                                                         );

            // For that goods purchase, the address register and outside-Russia fields are off in
            // both the notice and the contract.
            if (способЗакупки.IsЕПЗакупкаТоваровПоЧ12Ст93())
            {
                visibilities.UseГАРВИзвещении = false;
                visibilities.UseГАРВКонтракте = false;
                visibilities.UseПоставкаНеВРФВИзвещении = false;
                visibilities.UseПоставкаНеВРФВКонтракте = false;
            }
            else
            {
                // GALLAVO address fields apply from 1 Jan 2025. A missing date counts as new, so the
                // new fields are shown.
                visibilities.UseГАРВИзвещении = !датаПубликации.HasValue || датаПубликации.Value.Date >= new DateTime(2025, 1, 1);
                // The contract side uses the contract conclusion date, with the same cut-off and
                // the same null rule.
                visibilities.UseГАРВКонтракте = !датаЗаключенияКонтракта.HasValue || датаЗаключенияКонтракта.Value.Date >= new DateTime(2025, 1, 1);
                visibilities.UseПоставкаНеВРФВИзвещении = true;
                visibilities.UseПоставкаНеВРФВКонтракте = true;
            }

            // The execution registry number is hidden for 44-FZ direct contracts and 223-FZ
            // internal purchases. A 44-FZ auction, for example, shows it.
            visibilities.ИсполнениеFieldsVisibility.РеестровыйНомерИсполнения =
                !(
                    (способЗакупки.Закон == Закон.ФЗ_44 && ЕдинственныйПоставщикHelper.IsПрямойДоговор(способЗакупки, основаниеЗаключенияКонтрактаЕП)) ||
                    (способЗакупки.Закон == Закон.ФЗ_223 && способЗакупки.ТипРазмещения == ТипРазмещения.ВнутреннийЗакупка)
                );

            var датаПубликации2 = датаПубликации?.Date;
            var дата2022 = new DateTime(2022, 7, 1);

            // A null date makes this lifted comparison false, so notice stages stay hidden when
            // there is no publication date.
            var ЗакупкаС1Июля2022 = датаПубликации2 >= дата2022;
            // Holds for 44-FZ methods other than a single supplier without notice.
            var закон44АукционИлиЕдинственныйПоставщик = способЗакупки.Закон == Закон.ФЗ_44 && !способЗакупки.ЕдинственныйПоставщикБезИзвещения();
            var закон223 = способЗакупки.Закон == Закон.ФЗ_223;
            
            // For example, a 44-FZ auction published on 15 Aug 2022 shows notice stages, and the
            // same auction published on 15 Jun 2022 does not.
            visibilities.ЭтапыИзвещения = ЗакупкаС1Июля2022 && (закон44АукционИлиЕдинственныйПоставщик || закон223);

            // Tax reduction and penalty withholding are 44-FZ only.
            visibilities.СуммыБудутУменьшеныНаРазмерНалогов = способЗакупки.Закон == Закон.ФЗ_44;
            visibilities.УдержаниеНеустоек = способЗакупки.Закон == Закон.ФЗ_44;
            // A missing date is passed as DateTime.MaxValue, so it counts as the latest possible
            // date.
            visibilities.ИзвещениеКритерииОценки = способЗакупки.IsEOK2020(датаПубликации?.Date ?? DateTime.MaxValue);
            // Restrictions and the ЕАЭС preference show only for a known date before the Xsd
            // 15.0.5 publication date. A null date hides them.
            visibilities.ИзвещениеОграничения = датаПубликации < EisXsd44Info.Xsd_15_0_5_publication;
            visibilities.ИзвещениеПреференцияАЕЭС = датаПубликации < EisXsd44Info.Xsd_15_0_5_publication;

            // The method is non-null here, so this is the method's own law.
            var закон = GetЗаконДляНастройкиВида(способЗакупки);

            // visibility and visibilities name the same object, and writes through either one end
            // up in the result.
            var visibility = visibilities;

            // True only for a known date before 1 July 2022. A null date gives false.
            bool дата2022_2 = датаПубликации < new DateTime(2022, 7, 1);

            // Mandatory discussion shows for every law except 223-FZ.
            visibilities.ОбязательноеОбсуждение = закон != Закон.ФЗ_223;

            // Bank and treasury support in the contract shows for a 44-FZ single supplier other
            // than ЗакупкаТоваровПоСт93 whose basis sends the contract to ООС.
            visibility.БанковскоеИКазначейскоеСопровождениеВКонтракте =
                способЗакупки is { Закон: Закон.ФЗ_44, ТипРазмещения: ТипРазмещения.ЕдинственныйПоставщик }
                && способЗакупки.СлучайРазмещения != СлучайРазмещения.ЗакупкаТоваровПоСт93
                && ЕдинственныйПоставщикHelper.КонтрактВыгружаетсяНаООС(основаниеЗаключенияКонтрактаЕП);

            // Placement types not listed below keep the defaults.
            switch (способЗакупки.ТипРазмещения)
            {
                case ТипРазмещения.ЗапросКотировок:
                    {
                        // A paper quotation request shows contract service and quotation info, and
                        // an electronic one hides them.
                        visibility.ИнформацияОКонтрактнойСлужбе = !способЗакупки.ВЭлектроннойФорме;
                        visibility.ИнформацияОЗапросеКотировок = !способЗакупки.ВЭлектроннойФорме;
                        visibility.ПроцедураЗакупки = true;

                        if (способЗакупки.ВЭлектроннойФорме)
                        {
                            // A null date gives true, so an undated electronic quotation request
                            // follows the 2022 rules.
                            var вПроекте2022 = !(датаПубликации < new DateTime(2022, 1, 1));
                            // For example, a date of 15 Dec 2021 shows contract performance and
                            // guarantee. A date of 1 Mar 2022 adds bid security and bank support.
                            visibility.ОбеспечениеVisibility = вПроекте2022
                                ? ОбеспечениеVisibility.ОбеспечениеИсполненияКонтракта |
                                    ОбеспечениеVisibility.ОбеспечениеЗаявок |
                                    ОбеспечениеVisibility.ОбеспечениеГарантии |
                                    ОбеспечениеVisibility.ТребуетсяБанкКазначСопровождениеКонтракта
                                : ОбеспечениеVisibility.ОбеспечениеИсполненияКонтракта |
                                    ОбеспечениеVisibility.ОбеспечениеГарантии;

                            visibility.ЭТП = true;
                            visibility.ПодведениеИтогов = вПроекте2022;
                            visibility.ВозможностьОдностороннегоОтказа = вПроекте2022;
                            // Shown only for dates from 1 Jan to 30 Jun 2022, because дата2022_2
                            // also requires a date before 1 July 2022.
                            visibility.ДопИнформацияОЗаключенииКонтракта = вПроекте2022 && дата2022_2;
                            visibility.МестоПодачиЗаявок = !вПроекте2022;
                            visibility.ПорядокПодачиЗаявок = !вПроекте2022;
                            visibility.ОписаниеТРУ = !вПроекте2022;
                            visibility.ВскрытиеЗаявок = false;
                            visibility.ЛпВрачебнаяКомиссия = вПроекте2022;
                        }
                        else
                        {
                            // A paper quotation request shows performance security and guarantee.
                            visibility.ОбеспечениеVisibility = ОбеспечениеVisibility.ОбеспечениеИсполненияКонтракта |
                                ОбеспечениеVisibility.ОбеспечениеГарантии;
                        }
                        break;
                    }
                case ТипРазмещения.ЗапросПредложений:
                    // A request for proposals shows performance and bid security and its own
                    // procedure sections. The electronic form adds the platform.
                    visibility.ОбеспечениеVisibility = ОбеспечениеVisibility.ОбеспечениеИсполненияКонтракта |
                                                       ОбеспечениеVisibility.ОбеспечениеЗаявок;
                    visibility.РассмотрениеЗаявок = true;
                    visibility.ФинальноеВскрытие = true;
                    visibility.ИнформацияОПредоставленииДокументации = true;
                    visibility.ПроцедураЗакупки = true;

                    if (способЗакупки.ВЭлектроннойФорме)
                    {
                        visibility.ЭТП = true;
                    }
                    break;
                case ТипРазмещения.Конкурс:
                    {
                        if (способЗакупки.ВЭлектроннойФорме)
                        {
                            // |= adds to the default None from the reset, so these flags combine
                            // with nothing set earlier.
                            visibility.ОбеспечениеVisibility |= ОбеспечениеVisibility.ОбеспечениеИсполненияКонтракта |
                                                                ОбеспечениеVisibility.ОбеспечениеЗаявок;
                            visibility.РассмотрениеЗаявок = true;
                            visibility.КнопкаФормированияДокументации = true;
                            visibility.ПроцедураЗакупки = true;
                            visibility.ОбеспечениеVisibility |= ОбеспечениеVisibility.ОбеспечениеГарантии;
                            // An open electronic contest also shows the budget account.
                            if (способЗакупки.ПодтипРазмещения == ПодтипРазмещения.Открытый)
                                visibility.ОбеспечениеVisibility |= ОбеспечениеVisibility.AccountBudget;
                            visibility.ИнформацияОПредоставленииДокументации = false;
                            visibility.ЭТП = true;
                            visibility.ВскрытиеЗаявок = false;
                            visibility.ФинальноеВскрытие = false;
                            visibility.ДатаОкончательныхПредложений = true;
                            visibility.РассмотрениеВторыхЧастей = true;
                            visibility.КонкурсЧ19Ст48 = true;
                            visibility.ПодведениеИтогов = true;
                        }
                        else
                        {
                            // A paper contest keeps bid opening from the defaults and adds
                            // documentation info.
                            visibility.ОбеспечениеVisibility |= ОбеспечениеVisibility.ОбеспечениеИсполненияКонтракта |
                                                                ОбеспечениеVisibility.ОбеспечениеЗаявок;
                            visibility.РассмотрениеЗаявок = true;
                            visibility.ИнформацияОПредоставленииДокументации = true;
                            visibility.КнопкаФормированияДокументации = true;
                            visibility.ПроцедураЗакупки = true;
                        }

                        // Two-stage subtypes add prequalification, in both the paper and the
                        // electronic form.
                        if (способЗакупки.ПодтипРазмещения == ПодтипРазмещения.Двухэтапный ||
                            способЗакупки.ПодтипРазмещения == ПодтипРазмещения.ЗакрытыйДвухэтапный)
                            visibility.ПредквалификационныйОтбор = true;

                        // The Запрос subtype shows the final opening even for an electronic
                        // contest.
                        if (способЗакупки.ПодтипРазмещения == ПодтипРазмещения.Запрос)
                        {
                            visibility.ФинальноеВскрытие = true;
                        }
                    }
                    break;

                // Single supplier and internal purchase share this branch.
                case ТипРазмещения.ЕдинственныйПоставщик:
                case ТипРазмещения.ВнутреннийЗакупка:
                    if (способЗакупки.СлучайРазмещения != СлучайРазмещения.ЗакупкаТоваровПоСт93)
                    {
                        var гарантияВыгружаетсяНаООС = ЕдинственныйПоставщикHelper.КонтрактВыгружаетсяНаООС(основаниеЗаключенияКонтрактаЕП);
                        // Security shows only contract performance when the basis sends the
                        // contract to ООС, and nothing otherwise.
                        visibility.ОбеспечениеVisibility = гарантияВыгружаетсяНаООС ? ОбеспечениеVisibility.ОбеспечениеИсполненияКонтракта : ОбеспечениеVisibility.НеПоказывать;
                        visibility.ПроцедураЗакупки = false;
                    }

                    // When IsEZT2020 holds, the platform, the new refusal field and three security
                    // sections are shown, replacing the choice above.
                    if (способЗакупки.IsEZT2020())
                    {
                        visibility.ЭТП = true;
                        visibility.NewВозможностьОдностороннегоОтказа = true;
                        visibility.ОбеспечениеVisibility = ОбеспечениеVisibility.ОбеспечениеИсполненияКонтракта | ОбеспечениеVisibility.ОбеспечениеГарантии | ОбеспечениеVisibility.ТребуетсяБанкКазначСопровождениеКонтракта;
                    }
                    break;
                // Every auction shows the auction section, the documentation button and the
                // procedure.
                case ТипРазмещения.Аукцион:
                    visibility.ПроведениеАукциона = true;
                    visibility.КнопкаФормированияДокументации = true;
                    visibility.ПроцедураЗакупки = true;
                    if (способЗакупки.ВЭлектроннойФорме)
                    {
                        // Same rule as for quotations: null or on/after 1 Jan 2022 selects the
                        // 2022 layout.
                        var вПроекте2022 = !(датаПубликации < new DateTime(2022, 1, 1));
                        visibility.ОбеспечениеVisibility = ОбеспечениеVisibility.ОбеспечениеИсполненияКонтракта |
                                 ОбеспечениеVisibility.ОбеспечениеЗаявок
                                 | ОбеспечениеVisibility.ОбеспечениеГарантии
                                 | ОбеспечениеVisibility.AccountBudget;
                        visibility.ЭТП = true;
                        visibility.ВскрытиеЗаявок = false;
                        // A pre-2022 electronic auction keeps the old clarification, submission
                        // and review fields. A 2022 one shows the results summary instead.
                        visibility.ПредоставлениеРазъяснений = !вПроекте2022;
                        visibility.МестоПодачиЗаявок = !вПроекте2022;
                        visibility.ПорядокПодачиЗаявок = !вПроекте2022;
                        visibility.ДопИнформацияОПроведении = !вПроекте2022;
                        visibility.ПодведениеИтогов = вПроекте2022;
                        visibility.ДопИнформацияОЗаключенииКонтракта = вПроекте2022 && дата2022_2;
                        visibility.РассмотрениеЗаявок = !вПроекте2022;
                        // Electronic auctions hide the auction place that the defaults show.
                        visibility.МестоПроведенияАукциона = false;
                        // Review info is shown only when the view already holds a non-empty text
                        // for it.
                        visibility.ИнформацияОРассмотренииЗаявок =
                            view.ИнформацияОПроцедуреЗакупки?.ИнформацияОРассмотрении != null &&
                            view.ИнформацияОПроцедуреЗакупки.ИнформацияОРассмотрении.IsValid &&
                            !string.IsNullOrEmpty(view.ИнформацияОПроцедуреЗакупки.ИнформацияОРассмотрении.Value);

                        // State defence order shows for electronic auctions only.
                        visibility.ГосОборонЗаказ = true;
                    }
                    else
                    {
                        // A paper auction shows performance and bid security with review and
                        // documentation info.
                        visibility.ОбеспечениеVisibility = ОбеспечениеVisibility.ОбеспечениеИсполненияКонтракта |
                            ОбеспечениеVisibility.ОбеспечениеЗаявок;

                        visibility.РассмотрениеЗаявок = true;
                        visibility.ИнформацияОПредоставленииДокументации = true;
                    }
                    break;
                default:
                    break;
            }

            // Under 44-FZ, any visible security section also gets quality guarantee (unless the
            // date is before July 2022) and bank/treasury support (unless it is a direct
            // contract).
            if (visibility.ОбеспечениеVisibility != ОбеспечениеVisibility.НеПоказывать && способЗакупки.Закон == Закон.ФЗ_44)
            {
                // For example, a date in June 2022 gets no quality guarantee, while July 2022 or a
                // null date adds it.
                if (!дата2022_2)
                {
                    visibility.ОбеспечениеVisibility |= ОбеспечениеVisibility.ТребуетсяГарантияКачества;
                }
                if (!IsПрямойДоговор(способЗакупки, основаниеЗаключенияКонтрактаЕП))
                {
                    visibility.ОбеспечениеVisibility |= ОбеспечениеVisibility.ТребуетсяБанкКазначСопровождениеКонтракта;
                }
            }

            // Auction and quotation request, whatever their subtype.
            bool типРазмещенияАукционИлиЗапросКотировок = способЗакупки.ТипРазмещения == ТипРазмещения.Аукцион
                                                           || способЗакупки.ТипРазмещения == ТипРазмещения.ЗапросКотировок;
            // A contest counts only with the open subtype or the subtype for platforms outside
            // Russia.
            bool типРазмещенияОткрытыйКонкурсИлиЗаПределамиРФ = способЗакупки.ТипРазмещения == ТипРазмещения.Конкурс &&
                                                    (способЗакупки.ПодтипРазмещения == ПодтипРазмещения.Открытый
                                                     || способЗакупки.ПодтипРазмещения == ПодтипРазмещения.В_этп_закупки_за_пределами_РФ_перечень_стран);
            // For electronic auctions, quotations and open or abroad contests, the Xsd 12.1
            // publication date picks the old or the new unilateral refusal field. Exactly one of
            // the two is shown.
            if (способЗакупки.ВЭлектроннойФорме
                && (типРазмещенияАукционИлиЗапросКотировок || типРазмещенияОткрытыйКонкурсИлиЗаПределамиРФ))
            {
                // Reads the date from the view, not the parameter. A null value compares false, so
                // the new field is shown.
                var доXsd12_1 = view.ДатаПубликации.Value < EisXsd44Info.Xsd_12_1_publication;
                // For example, a date before Xsd 12.1 shows the old field and hides the new one.
                visibility.ВозможностьОдностороннегоОтказа = доXsd12_1;
                visibility.NewВозможностьОдностороннегоОтказа = !доXsd12_1;
            }

            // 223-FZ never shows the procedure section, whatever the method branch above set.
            if (закон == Закон.ФЗ_223)
            {
                visibility.ПроцедураЗакупки = false;
            }

            // The national project field is 44-FZ only.
            visibility.ВНацПроект = закон == Закон.ФЗ_44;
            // Reads the contract basis from the view again rather than using the parameter.
            var отсутствуетКонтракт = IsПрямойДоговор(способЗакупки, ОснованиеЗаключенияКонтрактаЕПFromView());
            // Unilateral refusal shows for 44-FZ unless it is a direct contract.
            visibility.ОдностороннийОтказ = закон == Закон.ФЗ_44 && !отсутствуетКонтракт;

            // The delivery term fields and the ОКТМО place both follow
            // IsЕПЗакупкаТоваровПоЧ12Ст93.
            visibility.ЕПЗакупкаТоваровПоЧ12Ст93 = способЗакупки.IsЕПЗакупкаТоваровПоЧ12Ст93();
            visibility.МестоПоставкиОктмо = способЗакупки.IsЕПЗакупкаТоваровПоЧ12Ст93();

            // Participant and SME subcontractor sections are 223-FZ only.
            visibilities.УчастникиЗакупкиВСоответствииСч16с4Для223ФЗ = закон == Закон.ФЗ_223;

            visibilities.СубподрядчикиСМСП223ФЗ = закон == Закон.ФЗ_223;

            return visibilities;
        }

        /// <summary>
        /// Gives null when there is no linked position or the lookup fails, and true or false
        /// otherwise.
        /// </summary>
        private bool? TryGetIsConstructionWorksForLinkedПпг()
        {
            var связанныйНомерПпг = GetНомерСвязаннойПозицииПпг();

            if (string.IsNullOrWhiteSpace(связанныйНомерПпг))
                return null;

            try
            {
                // Server lookup by the position's registry number.
                var позицияПпг = tenderPlan20Service.GetPpgByReestrNumber(связанныйНомерПпг);

                // Only an explicit true counts as construction. A missing position gives false
                // here.
                return позицияПпг?.СтроительныеРаботы == true;
            }
            catch
            {
            }

            // Reached only after an exception. The caller gets null, the same as when there is no
            // link.
            return null;
        }

        /// <summary>
        /// The linked plan position's registry number as typed in the integration view.
        /// </summary>
        private string GetНомерСвязаннойПозицииПпг()
        {
            return view.ИнформацияОбИнтеграцииСООСEditView.НомерПозицииВПланГрафике.Value;
        }

        private Закон GetЗаконДляНастройкиВида(Domain.СпособЗакупки способЗакупки)
        {
            // For example, with no method under a 223-FZ module this gives ФЗ_223.
            return способЗакупки?.Закон ?? moduleSettings.ИспользуемыйЗакон;
        }

        /// <summary>
        /// Applies what depends on whether the purchase is a direct contract. It runs after the
        /// general visibility, so its values win.
        /// </summary>
        private void НастроитьВидПоОснованиюЗаключения(Domain.СпособЗакупки способЗакупки, ОснованиеЗаключенияКонтрактаЕП основаниеЗаключенияКонтрактаЕП)
        {
            // Without a method this is false, so all of the sections below stay shown.
            var UseЗакупкаДоговорПрямойДоговор = IsПрямойДоговор(способЗакупки, основаниеЗаключенияКонтрактаЕП);

            // A direct contract hides validation, extra notice info, the procedure publication
            // date, the ЕИС tab and execution loading.
            view.SetVisibleValidateButton(!UseЗакупкаДоговорПрямойДоговор);
            view.SetVisibleИзвещениеДополнительно(!UseЗакупкаДоговорПрямойДоговор);
            view.SetVisibleПроцедураЗакупкиДатаПубликации(!UseЗакупкаДоговорПрямойДоговор);
            view.SetВкладкаЕисVisible(!UseЗакупкаДоговорПрямойДоговор);
            view.SetИсполнениеЕисЗагрузитьVisible(!UseЗакупкаДоговорПрямойДоговор);

            // Upload visibility follows the law only for a non-direct contract. A direct contract
            // always hides it.
            view.SetИсполнениеЕисВыгрузитьVisible(!UseЗакупкаДоговорПрямойДоговор
                ? IsИсполнениеЕисВыгрузитьVisible(способЗакупки?.Закон)
                : false);

            // Stays false when there is no method or the law is neither 44-FZ nor 223-FZ.
            var outrageousReturnEis = false;
            if (способЗакупки != null && способЗакупки.Закон == Закон.ФЗ_44)
            {
                outrageousReturnEis = способЗакупки?.ЕдинственныйПоставщикБезИзвещения() == true;
            }
            else if (способЗакупки != null && способЗакупки.Закон == Закон.ФЗ_223)
            {
                outrageousReturnEis = true;
            }
            // The "quantity cannot be determined" option is turned on for 44-FZ single supplier
            // without notice, and for every 223-FZ method.
            view.SetНевозможноОпределитьКоличество(outrageousReturnEis);

            // Both ИКЗ fields show for a direct contract unless the method is 223-FZ.
            view.SetИКЗVisibleУпрощенный(IsПрямойДоговор(способЗакупки, основаниеЗаключенияКонтрактаЕП) && способЗакупки?.Закон != Закон.ФЗ_223);
            view.SetИКЗVisibleНеупрощенный(IsПрямойДоговор(способЗакупки, основаниеЗаключенияКонтрактаЕП) && способЗакупки?.Закон != Закон.ФЗ_223);
            // Direct-contract fields are reset to their defaults each time this runs.
            if (UseЗакупкаДоговорПрямойДоговор)
            {
                view.ResetToDefaultFieldsПрямойДоговор();
            }
        }

        /// <summary>
        /// Прямой договор, информация о контракте не выгружается на сайт.
        /// </summary>
        private static bool IsПрямойДоговор(СпособЗакупки способЗакупки,
            ОснованиеЗаключенияКонтрактаЕП основаниеЗаключенияКонтрактаЕП)
        {
            // With no method, it is never a direct contract.
            if (способЗакупки == null)
                return false;
            // && binds tighter than ||: a single supplier with a direct-contract basis, or any
            // method of type ПрямойДоговор.
            return способЗакупки.ТипРазмещения == ТипРазмещения.ЕдинственныйПоставщик &&
                   ЕдинственныйПоставщикHelper.IsПрямойДоговор(основаниеЗаключенияКонтрактаЕП)
                   || способЗакупки.ТипРазмещения == ТипРазмещения.ВнутреннийЗакупка;
        }

        /// <summary>
        /// Sets the contract's justification and basis-document requisites.
        /// </summary>
        private void SetКонтрактFieldsVisibility(Domain.СпособЗакупки способЗакупки,
            bool размещаетсяВЕис)
        {
            // The names are used as they stand: a 44-FZ law flag and a single-supplier flag.
            bool визибилитиДоговорпо44Федеральному34НужногоотЧета = способЗакупки?.Закон == Закон.ФЗ_44;
            bool Единственныйпоставщик = способЗакупки?.ТипРазмещения == ТипРазмещения.ЕдинственныйПоставщик;
            // Manual entry only makes sense for a basis that needs a justification report and a
            // contract concluded before 1 Jan 2020.
            var имеетСмыслРучнойВвод = ЕдинственныйПоставщикHelper.НуженОтчетОбоснованиеЗакупкиУЕП(ОснованиеЗаключенияКонтрактаЕПFromView())
                                       && view.Контракт.IsValid && view.Контракт.Value != null && view.Контракт.Value.ДатаЗаключения < new DateTime(2020, 1, 1);
            
            // Justification requisites show only for a 44-FZ single supplier where manual entry
            // makes sense. For example, a contract concluded in 2019 with such a basis shows them,
            // and one concluded in 2020 does not.
            view.SetРеквизитыНевозможностиИныхСпособовОпределенияПоставщикаVisible(
                               Единственныйпоставщик  && визибилитиДоговорпо44Федеральному34НужногоотЧета && имеетСмыслРучнойВвод);

            // Basis document requisites show for 44-FZ methods.
            view.SetРеквизитыДокументаДляОснованияКонтрактаVisible(ПоказыватьРеквизитыДокументаДляОснованияКонтракта(способЗакупки));
            // The closed-on-site control is always visible.
            view.SetЗакрытНаСайтеГосЗакупокVisible(true);
            
        }



        /// <summary>
        /// UIMapper.DataSourceValueChanged возникает при изменении любого элемента управления.
        /// </summary>
        private void RefreshOnEveryUIInput()
        {
            // Re-entrancy guard: this method sets view values itself, which raise
            // DataSourceValueChanged again. While the flag is set, those nested calls return at
            // once.
            if (RefreshРазноеSuspended)
                return;

            // Cleared at the start of each pass. Only the cancel branch below sets it.
            RefreshCancelled = false;

            // While this is true, questions the view asks the user throw CancelByUserException
            // instead of returning. That lets a cancelled answer abort the whole refresh in the
            // catch below.
            view.ThrowExceptionFromAsk = true;
            try
            {
                RefreshРазноеSuspended = true;
                

                // The entity is built only from a valid data source, so the anti-dumping
                // visibility keeps its earlier value while some input is invalid.
                if (uiMapper.IsDataSourceValid)
                {
                    // A fresh object built from the controls, separate from the edited instance.
                    var d = uiMapper.CreateObjectFromDataSource<Domain.Закупки.Закупка>();
                    view.SetVisibleНеобходимыАнтидемпинговыеМеры(IsНеобходимыАнтидемпинговыеМеры(d));
                }

                // Start price, procedure checkbox and multi-lot info are refreshed on every pass,
                // whether or not the data source is valid.
                view.SetНачальнаяЦена(GetНачальнаяЦена());
                view.SetПроведениеCheckerEnabled(IsПроведениеAllowed());
                view.SetИнформацияОМноголотовойЗакупкеVisible(view.МноголотоваяЗакупка.IsValid && view.МноголотоваяЗакупка.Value);
            }
            catch (CancelByUserException)
            {
                // Clear the guard before writing to the view, so the rollback of the purchase
                // method is processed as a normal change.
                RefreshРазноеSuspended = false;
                // Roll the purchase method back to the last accepted value after the user cancels
                // a question.
                view.СпособЗакупки.Value = предыдущийСпособЗакупки;
                // Tells OnСпособЗакупкиValueChanged to ignore the value change caused by this
                // rollback.
                RefreshCancelled = true;
            }
            finally
            {
                // Both flags are reset on every exit, the cancel path included.
                view.ThrowExceptionFromAsk = false;
                RefreshРазноеSuspended = false;
            }
        }

        #region Обработки и подобия загрузок

        #region Открытие окна создания Закупки

        /// <summary>
        /// Opens the purchase by id, waits for the form to show, lets the opener act, then closes
        /// the dialog with OK.
        /// </summary>
        public async Task StartEditEntityAsync(IЗакупкаEntityOpener закупкаEntityOpener)
        {
            // Waits for the first Shown event. The handler removes itself so later Shown events do
            // not complete the task again.
            TaskCompletionSource<object> tcs = new TaskCompletionSource<object>();
            EventHandler handler = null;
            handler = (s, e) =>
            {
                view.Shown -= handler;
                tcs.TrySetResult(null);
            };
            view.Shown += handler;
            // The handler is attached before StartEdit, so a Shown raised during StartEdit is
            // still caught.
            base.StartEdit(закупкаEntityOpener.ЗакупкаId);
            await tcs.Task;
            // The opener runs only once the form is shown, so the view's opener provider is ready.
            // The dialog then closes with OK.
            закупкаEntityOpener.OpenEntityWith(view.ЗакупкаEntityOpenerProvider);
            view.CloseDialog(DialogResult.OK);
        }

        #endregion

        /// <summary>
        /// Loads only the execution part, with the numbers-only option off.
        /// </summary>
        private void ViewЗагрузитьИсполнениеСООСClicked(object sender, EventArgs args)
        {
            ЗагрузитьИзЕис(PurchasePart.Исполнение, false);
        }

        private void ReplaceInstanceAndAdjustControls(Domain.Закупки.Закупка закупка)
        {
            // While loading is true, the Включить… handlers do nothing. A replaced instance
            // therefore keeps its own contract, price request and planning, instead of getting
            // fresh ones built from the UI.
            loading = true;

            try
            {
                // Keeps the indicative initial price as loaded. Without this, the specification
                // and quantity handlers would recalculate it from the specification sum.
                preserveНмцк = true;
                // While set, GetСпособЗакупки returns the method of the incoming purchase rather
                // than the one currently in the view.
                replacingЗакупка = закупка;

                // Tabs follow the incoming entity's sections, before its values reach the
                // controls.
                SetTabsVisibility(закупка);

                try
                {
                    // Security recalculation is paused while the customer and the instance change,
                    // and resumed after them.
                    view.SetАктивностьПересчетаОбеспечения(false);
                    // The view is told about the incoming customer and its requisites before the
                    // instance is swapped.
                    view.OnЗаказчикChanged(закупка.Заказчик);
                    view.OnПлатежныеРеквизитыЗаказчикаСправочникChanged();

                    // refreshView is false because the view is rebuilt for the new method and date
                    // below, after the replace flags have been cleared.
                    base.ReplaceInstance(закупка, isSaved: false);
                    // Raised by hand so the delivered/paid/refund totals are recalculated for the
                    // new execution data.
                    view.ИнформацияОбИсполнении.FireValueChanged();

                    view.SetАктивностьПересчетаОбеспечения(true);
                }
                finally
                {
                    // Cleared in finally so an exception during the replace cannot leave price
                    // recalculation or the method override stuck on.
                    preserveНмцк = false;
                    replacingЗакупка = null;
                }
                // The incoming entity's method and date drive the layout. A missing date becomes
                // now.
                var СпособЗакупки = закупка?.СпособЗакупки;

                НастроитьВидПоСпособуЗакупки(СпособЗакупки, закупка?.ExplicitSpecifiedПланированиеЗакупки?.ДатаПубликации ?? DateTime.Now, GetФормулаЦеныВИзвещенииChecked(),
                    GetДатаЗаключенияКонтракта());
            }
            finally
            {
                loading = false;
            }
        }

        /// <summary>
        /// Обработчик события выбора загрузки из ЕИС.
        /// </summary>
        private void View_ЗагрузитьИзЕИСClicked(object sender, EventArgs e)
        {
            // Takes the ticked parts and the numbers-only option from the view.
            var neededPart = view.GetNeededPurchasePart();
            var toLoadOnlyRegistrationNumberAndId = view.ТолькоРеестровыеНомераИИдентификаторы;
            ЗагрузитьИзЕис(neededPart, toLoadOnlyRegistrationNumberAndId);
        }

        private void ЗагрузитьИзЕис(PurchasePart neededPart, bool toLoadOnlyRegistrationNumberAndId)
        {
            // Loading the procedure without its notice is allowed only when the purchase is in the
            // planning state.
            if (neededPart.ВыбраноПроведение() && !neededPart.ВыбраноИзвещение() && !view.ЗакупкаПланируется.Value)
            {
                new MessageView().Warning("Загрузка данных", "Невозможно загрузить проведение без извещения");
                return;
            }

            // Nothing to load unless some part is checked or the "numbers and ids only" option is
            // on.
            if (neededPart == PurchasePart.Ничего && !toLoadOnlyRegistrationNumberAndId)
            {
                new MessageView().Warning("Пожалуйста, отметьте галочками, какие части закупок требуется загрузить. Или выберите опцию 'Только реестровые номера и идентификаторы'.",
                        "Не выбраны данные для загрузки");
                return;
            }

            // Built from the current controls and later merged with the loaded data. Without a
            // customer, the load stops without a message.
            var закупка = GetEntityFromUI();
            if (закупка.Заказчик == null)
                return;

            // Trimmed, and null when the field has no text.
            string reestrKontractNumber = view.РеестровыйНомерКонтрактаText?.Trim();

            try
            {
                #region Логирование
                // Prepares the logging service before the import log entries.
                _objectLoggingService.InitDataFromLogsExtractor();
                _objectLoggingService.Log("Начат импорт");
                #endregion

                // Runs ЗагрузитьЗакупку behind a progress form.
                var result = Mirivex.Controls.ProgressForm.Wait(
                    () => ЗагрузитьЗакупку(закупка, neededPart, toLoadOnlyRegistrationNumberAndId,
                        reestrKontractNumber), "Загружаем...");

                // A failed load shows its errors and leaves the form unchanged.
                if (!result.Success)
                {
                    GlobalFormObjects.ShowErrors(ValidationResult.CreateErrors(result.Errors));
                    return;
                }

                // An explicit false means the merge changed nothing. In that case the form is not
                // replaced and nothing is marked as imported.
                if (result.ЗакупкаChangedByMerge == false)
                {
                    messageView.Info("Загрузка не требуется, т.к. закупка уже в актуальном состоянии", "Загрузка завершена");
                    return;
                }

                // Warnings are shown, but the merged purchase is still applied.
                if (result.Warnings.Any())
                {
                    var r = ValidationResult.CreateWarnings(result.Warnings);
                    GlobalFormObjects.ShowErrors(r);
                }

                // JustImported is set on the merged copy before it replaces the editor instance.
                result.ЗакупкаMerged.JustImported = true;
                // Applies the merged copy. The replace flags keep its contract, request and price.
                ReplaceInstanceAndAdjustControls(result.ЗакупкаMerged);
                performedImport = true;

                messageView.Info("Закупка успешно обновлена. Сохраните закупку", "Загрузка завершена");

                // Lays out again for the merged method and publication date.
                var способ = result.ЗакупкаMerged.СпособЗакупки;
                var датаПубль = result.ЗакупкаMerged.ExplicitSpecifiedПланированиеЗакупки?.ДатаПубликации;
                НастроитьВидПоСпособуЗакупки(способ, датаПубль ?? DateTime.Now, GetФормулаЦеныВИзвещенииChecked(), GetДатаЗаключенияКонтракта());

                // Re-ticks the parts that were requested.
                view.SetCheckedPurchasePartForLoad(neededPart);

                // Runs the price, procedure and anti-dumping refresh that was skipped while
                // loading was set.
                RefreshOnEveryUIInput();
            }
            catch (ValidationErrorException exc)
            {
                // Validation failures show the result's text in a warning owned by the view.
                ExceptionDialog.ShowWarning(
                    "Ошибка",
                    "Ошибка загрузки.\r\n" + exc.ValidationResult,
                    owner: view);
            }
            catch (Exception exc)
            {
                // Any other exception shows only its message.
                ExceptionDialog.ShowWarning(
                    "Загрузка данных",
                    exc.Message);
            }
            finally
            {
                #region Логирование

                // The end entry is written on every exit.
                _objectLoggingService.Log("Закончен импорт");

                #endregion
            }
        }

        /// <summary>
        /// Deep copy made by serializing to JSON and reading it back.
        /// </summary>
        private Domain.Закупки.Закупка CloneЗакупка(Domain.Закупки.Закупка закупка)
        {
            return CostsJsonSerializer.SerializeAndDeserialize<Domain.Закупки.Закупка>(закупка);
        }

        /// <summary>
        /// For a 223-FZ purchase with execution or contract ticked, first fetches the
        /// personal-account XML for executions and the supplier. Everything then goes to the
        /// single-purchase load service, which merges into закупка.
        /// </summary>
        private ОднаЗакупкаLoadResult ЗагрузитьЗакупку(Domain.Закупки.Закупка закупка, PurchasePart neededPart, bool toLoadOnlyRegistrationNumberAndId, string reestrKontractNumber)
        {
            // These defaults mean that no personal-account data is sent.
            var исполнения223 = new List<XDocument>();
            XDocument поставщик223 = null;
            bool withLkInfo = false;

            if (закупка.СпособЗакупки.Закон == Закон.ФЗ_223)
            {
                if (neededPart.ВыбраноИсполнение() || neededPart.ВыбранКонтракт())
                {
                    IntegrationCredentials intCredentials;
                    try
                    {
                        // Asks for the customer's 223-FZ credentials. This may involve the UI.
                        intCredentials = integrationCredentialsUiRetriever.RetrieveIntegrationCredentialsFor(закупка.Заказчик);
                    }
                    catch (IntegrationCredentialsUiRetrieverException)
                    {
                        // Missing credentials do not stop the import. Only the personal-account
                        // 223-FZ parts are skipped, and WithLkInfo stays false.
                        intCredentials = null; // без учетных данных lk не загружаем
                    }

                    if (intCredentials != null)
                    {
                        исполнения223 = Get223Исполнения(intCredentials, neededPart, reestrKontractNumber);
                        поставщик223 = Get223Поставщик(intCredentials, neededPart, reestrKontractNumber);
                        withLkInfo = true;
                    }
                }
            }

            // Loads and merges. With numbers-only set, the service gets the same parameters plus
            // that flag.
            return загрузкаОднойЗакупкиИзЕисService.LoadЗакупка(new ОднаЗакупкаLoadParams
            {
                PartsToImport = neededPart,
                ТолькоРеестровыеНомераИИдентификаторы = toLoadOnlyRegistrationNumberAndId,
                ЗакупкаToMergeTo = закупка,
                РеестровыйНомерКонтракта = reestrKontractNumber,
                Исполнения223 = исполнения223,
                Поставщик223 = поставщик223,
                WithLkInfo = withLkInfo,
            });
        }

        /// <summary>
        /// Returns an empty list when execution is not ticked, no ids are found or an error occurs.
        /// Errors are logged and shown as a warning rather than thrown.
        /// </summary>
        private List<XDocument> Get223Исполнения(IntegrationCredentials intCredentials, PurchasePart neededPart, string reestrKontractNumber)
        {
            var result = new List<XDocument>();

            if (!neededPart.ВыбраноИсполнение())
            {
                return result;
            }

            #region Логирование
            // Logs the name of the execution service type in use.
            _objectLoggingService.Log("Начато выполнение Get223Исполнения, исполнения223Service: {0}, commit: {1}", исполнения223Service.GetType().Name, "9420f1");
            #endregion

            try
            {
                // Only the first id group returned for the single contract number is used. No
                // group means there is no execution data, and an empty list is returned.
                var ids223 = исполнения223Service.GetИсполнение223Guids(new List<string>() { reestrKontractNumber }).FirstOrDefault();
                if (ids223 == null)
                    return result;

                // Only the ActiveDocs of the answer are kept.
                result = исполнения223Service.GetИсполнения(
                    intCredentials.ЗаказчикCredentials.Credentials223Fz,
                    intCredentials.Certificate,
                    reestrKontractNumber,
                    ids223.Guids).ActiveDocs;

                // Started without waiting; its result and any exception are not observed here.
                Task.Factory.StartNew(() => исполнения223Service.SaveContractPerformances223());
            }
            catch (Exception exc)
            {
                _objectLoggingService.LogStringObject("Исключение при выполнении Get223Исполнения", exc.ToString());
                logger.Error(exc.Message);
                var errorMessage = new List<string>()
                {
                    "Не удалось загрузить сведения об исполнении контракта. Убедитесь в правильности логина/пароля или обратитесь в тех. поддержку."
                };
                GlobalFormObjects.ShowErrors(ValidationResult.CreateWarnings(errorMessage));
            }

            return result;
        }

        /// <summary>
        /// Returns null when the contract is not ticked, no ids are found or an error occurs.
        /// Errors are logged and shown as a warning.
        /// </summary>
        private XDocument Get223Поставщик(IntegrationCredentials intCredentials, PurchasePart neededPart, string reestrKontractNumber)
        {
            XDocument result = null;

            if (!neededPart.ВыбранКонтракт())
            {
                return result;
            }

            #region Логирование
            // Logs the name of the supplier service type in use.
            _objectLoggingService.Log("Начато выполнение Get223Поставщик, загрузкаПоставщиков223Service: {0}, commit: {1}", поставщик223Service.GetType().Name, "9420f1");
            #endregion

            try
            {
                // .Result blocks the calling thread until the async call finishes. This code runs
                // inside the progress form's worker.
                var contract223Ids = поставщик223Service.GetContract223Guids(new List<string>() {reestrKontractNumber}).Result
                    .FirstOrDefault();
                // The exception only serves to reach the catch, which shows the user a warning and
                // returns null.
                if (contract223Ids == null)
                    throw new Exception();

                // The Guid of the first id group picks the contract to download.
                result = поставщик223Service.GetКонтракт(
                    intCredentials.ЗаказчикCredentials.Credentials223Fz,
                    intCredentials.Certificate,
                    contract223Ids.Guid,
                    reestrKontractNumber);

                // Started without waiting; its result and any exception are not observed.
                Task.Factory.StartNew(() => поставщик223Service.SaveContracts223());
            }
            catch (Exception exc)
            {
                _objectLoggingService.LogStringObject("Исключение при выполнении Get223Поставщик", exc.ToString());
                logger.Error(exc.Message);
                List<string> errorMessage = new List<string>()
                {
                    "Не удалось загрузить сведения о поставщике контракта. Убедитесь в правильности логина/пароля или обратитесь в тех. поддержку."
                };
                GlobalFormObjects.ShowErrors(ValidationResult.CreateWarnings(errorMessage));
            }

            return result;
        }

        /// <summary>
        /// Opens the contract in the browser. 223-FZ has its own URL. Other laws follow the same
        /// modifier-key rule as the notice link.
        /// </summary>
        private void View_РеестровыйНомерКонтрактаLinkClick(object sender, EventArgs e)
        {
            if (view.СпособЗакупки.Value == null)
            {
                messageView.Info("Выберите способ закупки");
                return;
            }

            // The link needs a contract with a non-blank registry number.
            if (string.IsNullOrWhiteSpace(view.Контракт.Value?.РеестровыйНомерКонтракта))
            {
                messageView.Info("Для перехода в ЕИС заполните реестровый номер контракта");
                return;
            }

            if (view.СпособЗакупки.Value.Закон == Закон.ФЗ_223)
            {
                // Built from the contract's registry number alone.
                var url = EntityUrlCreator.GetКонтракт223Url(view.Контракт.Value.РеестровыйНомерКонтракта);
                // An empty URL means nothing is opened.
                if (string.IsNullOrEmpty(url))
                    return;
                UrlHelper.OpenUrl(url);
            }
            else
            {
                // Same modifier rule as for the notice link: Ctrl+Alt only.
                if ((Control.ModifierKeys & (Keys.Shift | Keys.Control | Keys.Alt)) == (Keys.Control | Keys.Alt))
                {
                    UrlHelper.OpenUrl(EntityUrlCreator.GetCostsServiceSearchUrl(view.Контракт.Value.РеестровыйНомерКонтракта, view.СпособЗакупки.Value?.Закон ?? Закон.НеУказан));
                }
                else
                {
                    UrlHelper.OpenUrl(EntityUrlCreator.GetКонтрактUrl(view.Контракт.Value.РеестровыйНомерКонтракта));
                }
            }
        }

        #endregion

        #region Отправки в ЕИС

        /// <summary>
        /// Price request actions take their own save-and-queue path, and all others go through
        /// ВыгрузитьВЕисClickHandler. Only ExporterException becomes a message here.
        /// </summary>
        private void OnВкладкаЕисВыгрузитьClicked(object sender, ВыгрузитьВЕисEventArgs args)
        {
            try
            {
                if (args.Action == ВыгрузитьВЕисAction.ЗапросЦен ||
                    args.Action == ВыгрузитьВЕисAction.ИзменениеЗапросаЦен)
                {
                    ВыгрузитьЗапросЦенВЕис(args.Action == ВыгрузитьВЕисAction.ИзменениеЗапросаЦен);
                    return;
                }

                ВыгрузитьВЕисClickHandler(args);
            }
            catch (ExporterException exc)
            {
                messageView.Error(exc.Message);
            }
        }

        /// <summary>
        /// For 223-FZ the selected execution is queued as an upload task. Other laws go through the
        /// 44-FZ execution send.
        /// </summary>
        protected virtual void OnВкладкаКонтрактИсполнениеОтправитьВЕисClicked(object sender, EventArgs a)
        {
            var selectedИИ = view.GetSelectedИИВкладкаИсполнение();
            // Nothing happens when no execution record is selected.
            if (selectedИИ == null)
                return;

            var закупка = GetEntityFromUI();

            if (закупка?.СпособЗакупки?.Закон == Закон.ФЗ_223)
            {
                ПоставитьИсполнение223ВОчередь(закупка, selectedИИ);
            }
            else
            {
                ВыгрузитьВЕисClickHandler(new ВыгрузитьВЕисEventArgs(ВыгрузитьВЕисAction.Исполнение)
                {
                    SelectedИнформацияОбИсполнении = selectedИИ
                });
            }
        }

        /// <summary>
        /// Order of steps: validate, check credentials, stamp the attempt time, refresh medicines,
        /// save and reload (except for execution), send, then record a statistics event.
        /// </summary>
        private void ВыгрузитьВЕисClickHandler(ВыгрузитьВЕисEventArgs выгрузитьВЕисArgs)
        {
            var ВыбраннаяОтправка = выгрузитьВЕисArgs.Action;
            var закупка = GetEntityFromUI();

            if (!ВыгрузитьВЕисValidate(закупка, выгрузитьВЕисArgs))
                return;

            // Credentials are checked for 44-FZ, the only law that passes validation.
            if (!CheckEisParams(закупка.Заказчик, Закон.ФЗ_44))
                return;

            if ((ВыбраннаяОтправка == ВыгрузитьВЕисAction.ИзменениеИзвещения ||
                ВыбраннаяОтправка == ВыгрузитьВЕисAction.Извещение))
            {
                // The attempt time is stamped on the view before saving, so it goes into the saved
                // record.
                view.ИнформацияОбИнтеграцииСООСEditView.ВремяПопыткиОтправкиВЕис.Value = DateTime.Now;
            }

            if (ВыбраннаяОтправка == ВыгрузитьВЕисAction.Контракт ||
                ВыбраннаяОтправка == ВыгрузитьВЕисAction.ОтправкаИзмененияИнформацииОКонтракте ||
                ВыбраннаяОтправка == ВыгрузитьВЕисAction.ОтправкаИсправленияСведенийОКонтракте)
            {
                // обновляем лекарственные препараты в контракте, только для 44ФЗ
                if (закупка.Контракт != null && закупка.СпособЗакупки.Закон == Закон.ФЗ_44)
                {
                    // Medicines are refreshed in the UI entity and pushed back to the view, so the
                    // save below stores them.
                    лекарственныйПрепарат4КонтрактUpdater.UpdateЛпs(закупка.Контракт);
                    view.Контракт.Value = закупка.Контракт;
                }
            }

            Закупка savedЗакупка;
            if (ВыбраннаяОтправка == ВыгрузитьВЕисAction.Исполнение)
            {
                // Execution is sent from the entity built from the UI without saving. The selected
                // execution must already have an Id (checked in validation).
                savedЗакупка = закупка;
            }
            else
            {
                // Every action except execution is sent from the saved and reloaded entity, so it
                // carries the ids the database assigned. If the save fails, nothing is sent.
                if (!TrySave(закупка))
                    return;

                savedЗакупка = ReloadEntity();
            }

            bool success;
            IEnumerable<string> lastErrors;

            if (ВыбраннаяОтправка == ВыгрузитьВЕисAction.Исполнение)
            {
                // The factory gets the entity built from the UI, because for execution
                // savedЗакупка is that entity.
                var createInformationAboutContract = отправкаИнформацииОбИсполненииКонтрактаViewCreator(savedЗакупка);
                // Single throws unless exactly one execution record has the selected Id.
                // Validation has already required a non-zero Id.
                var exportParams = new ОтправкаВЕисИсполненияParams(savedЗакупка, null)
                {
                    Исполнение = savedЗакупка.Контракт.ИнформацияОбИсполнении.Single(x => x.Id == выгрузитьВЕисArgs.SelectedИнформацияОбИсполнении.Id),
                LoadId = _loadIdEisService.Get(выгрузитьВЕисArgs.SelectedИнформацияОбИсполнении.Id)?.LoadId,
            }; 
                // Returns whether the send succeeded.
                success = createInformationAboutContract.Send(exportParams);

                // When the sender updated the execution in the database, the editor takes that
                // version so the form matches what was stored.
                if (exportParams.ИсполнениеInDbUpdated)
                {
                    ReplaceInstance(exportParams.Закупка, isSaved: true);
                }

                // A failed execution send records one generic error text.
                lastErrors = success ? Enumerable.Empty<string>() : new[] { "Не удалось выгрузить в ЕИС информацию об исполнении" };
            }
            else
            {
                // The lambda ignores its parameter and always asks about the saved purchase.
                var валидируемоеОтправляемоеНаООССобытие = new ОтправкаЗакупкиInfo(savedЗакупка, закупка 
                    => _типовойКонтрактHelper.GetНуженНомерТиповогоКонтракта(savedЗакупка), DateTime.Today.Year)
                {
                    SendingChanges =
                        ВыбраннаяОтправка == ВыгрузитьВЕисAction.ИзменениеИзвещения ||
                        ВыбраннаяОтправка == ВыгрузитьВЕисAction.ОтправкаИзмененияИнформацииОКонтракте,
                    IDВерсииНеПрошедшейКонтроль = view.IdДляВерсииНеПрошедшейКонтроль,
                    ВерсияНеПрошедшаяКонтроль = view.IdДляВерсииНеПрошедшейКонтроль != null,
                    СвязаннаяПозицияПпгIsConstructionWorks = TryGetIsConstructionWorksForLinkedПпг()
                };
                // Routes to the notice, cancellation or contract sender, which report through
                // LastErrors.
                success = ОтправитьНаООС_44ФЗ(ВыбраннаяОтправка, валидируемоеОтправляемоеНаООССобытие, out lastErrors);
            }
            
           
            // Maps the action to its statistics event name.
            var статистикаПоИнтеграции = ОтправкаНаООСActionToСтатистикаПоИнтеграцииMapping
                                        .GetСтатистикаПоИнтеграцииAction(ВыбраннаяОтправка);

            if (success)
            {
                Statistics.Event("EIS", статистикаПоИнтеграции);
            }
            else
            {
                // A failure records the purchase id and the errors with the event.
                Statistics.Event("ExportToEISError", статистикаПоИнтеграции,
                    new
                    {
                        id = savedЗакупка.Id,
                        errors = lastErrors
                    });
            }
        }

        /// <summary>
        /// Queues the 223-FZ execution as an upload task. The callback opens the upload history.
        /// Any exception becomes an error message.
        /// </summary>
        private void ПоставитьИсполнение223ВОчередь([NotNull] Закупка закупка, ИнформацияОбИсполнении исполнение)
        {
            try
            {
                if (!CheckEisParams(закупка.Заказчик, Закон.ФЗ_223))
                    return;
                // The task creator is given the current user name.
                var fzService = new ОтправкаИсполнения223ВЕисService(fileService, uploadTaskService,
                    new UploadTaskCreator(fileService, GlobalFormObjects.UserName));
                fzService.PutToQueue(закупка, исполнение, () =>
                {
                    var историяВыгрузокPresenter = историяВыгрузокPresenterCreator();
                    историяВыгрузокPresenter.Run();
                });
                messageView.Info("Документ поставлен в очередь на отправку", "Выгрузка в ЕИС");
            }
            catch (Exception ex)
            {
                messageView.Error(ex.Message, "Ошибка при отправке в ЕИС");
            }
        }

        private bool ВыгрузитьВЕисValidate(Закупка закупка, ВыгрузитьВЕисEventArgs выгрузитьВЕисArgs)
        {
            // The licence manager for the action's upload type may forbid the export, and false
            // stops the send.
            if (demoLicenseManagerProvider(ВыгрузитьВЕисActionExtension.ToТипЗагрузки(выгрузитьВЕисArgs.Action))
                .HandleExportForbiddenScenario(выгрузитьВЕисArgs.Action.ToString("G")) == false)
                return false;

            // Non-44-FZ sends throw. OnВкладкаЕисВыгрузитьClicked catches only ExporterException,
            // so this one is not caught there.
            if (закупка.СпособЗакупки.Закон != Закон.ФЗ_44)
                throw new InvalidOperationException(
                    "Отправка информации в ЕИС поддерживается только для 44 - ФЗ");

            // An unsupported method blocks only notice sends. Contract and other actions go on.
            if (способЗакупкиService.ПоддерживаетсяВыгрузкаВЕИС(закупка.СпособЗакупки) == false)
            {
                if ((выгрузитьВЕисArgs.Action == ВыгрузитьВЕисAction.Извещение) ||
                    (выгрузитьВЕисArgs.Action == ВыгрузитьВЕисAction.ИзменениеИзвещения))
                {
                    messageView.Warning("Выгрузка этого типа извещения не поддерживается",
                        "Отправка извещения");
                    return false;
                }
            }

            // Execution needs a selected, saved record and a check with no errors.
            if (выгрузитьВЕисArgs.Action == ВыгрузитьВЕисAction.Исполнение)
            {
                if (выгрузитьВЕисArgs.SelectedИнформацияОбИсполнении == null)
                {
                    messageView.Error("Для отправки сведений необходимо выбрать информацию об исполнении");
                    return false;
                }

                if (выгрузитьВЕисArgs.SelectedИнформацияОбИсполнении.Id == 0)
                {
                    messageView.Error("Сохраните закупку перед отправкой в ЕИС", "Закупка не сохранена");
                    return false;
                }

                var результатПроверки = ValidateИсполнениеКВыгрузке(закупка, выгрузитьВЕисArgs);
                if (результатПроверки.HasErrors())
                {
                    messageView.Error("Исправьте ошибки и попробуйте снова", "Обнаружены ошибки");
                    return false;
                }

                // Warnings alone let the send go on only if the user confirms.
                return (результатПроверки.HasWarnings() == false || messageView.Question("Вы хотите проигнорировать предупреждения и продолжить?", "Предупреждения", true));
            }

            // A new notice is refused once the purchase has a registry number.
            if (выгрузитьВЕисArgs.Action == ВыгрузитьВЕисAction.Извещение)
            {
                string номерЗакупки = закупка.ИнформацияОбИнтеграцииСООС?.РеестровыйНомерЗакупки;

                if (string.IsNullOrWhiteSpace(номерЗакупки) == false)
                {
                    // A purchase that already has a registry number must be sent as a change or
                    // cancellation, not as a new notice.
                    messageView.Error(@"У закупки заполнено поле Реестровый номер. Для выгрузки изменения/отмены извещения выберите нужный пункт");
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Reports the execution check. Here warnings end with an error message and cannot be
        /// confirmed to go on.
        /// </summary>
        private void ПроверитьИсполнениеГотовоКВырузкеВЕис(Закупка закупка,
            ВыгрузитьВЕисEventArgs выгрузитьВЕисArgs)
        {
            var validationFailsResult = ValidateИсполнениеКВыгрузке(закупка, выгрузитьВЕисArgs);
            if (validationFailsResult.HasErrors())
            {
                messageView.Error("Исправьте ошибки и попробуйте снова", "Обнаружены ошибки");
                return;
            }

            if (validationFailsResult.HasWarnings())
            {
                messageView.Error(@"обнаружены предупреждения", @"Обнаружены предупреждения");
                return;
            }

            messageView.Info("Ошибок и предупреждений не обнаружено", "Проверка прошла успешно");
        }

        /// <summary>
        /// Shows every finding to the user, then returns them so the caller can decide.
        /// </summary>
        private ValidationFailsResult ValidateИсполнениеКВыгрузке(Закупка закупка,
            ВыгрузитьВЕисEventArgs выгрузитьВЕисArgs)
        {
            var validationFailsResult = ValidateИсполнениеКОтправке(закупка, выгрузитьВЕисArgs);
            GlobalFormObjects.ShowErrors(validationFailsResult.ToValidationResult());
            return validationFailsResult;
        }

        /// <summary>
        /// Combines the contract and execution checks into one result.
        /// </summary>
        private ValidationFailsResult ValidateИсполнениеКОтправке(Закупка закупка,
            ВыгрузитьВЕисEventArgs выгрузитьВЕисArgs)
        {
            var отправкаВЕисArgs = new ОтправкаВЕисИсполненияParams(закупка, выгрузитьВЕисArgs.SelectedИнформацияОбИсполнении);
            var result = отправкаВЕисService.CheckКонтракт(отправкаВЕисArgs);
            result.AddFromAnotherValidationResult(отправкаВЕисService.CheckИсполнение(отправкаВЕисArgs));

            return result;
        }

        private void ViewOnПроверитьНаОшибкиClicked(object sender, ВыгрузитьВЕисEventArgs выгрузитьВЕисArgs)
        {
            var закупка = GetEntityFromUI();
            // No entity means nothing to check.
            if(закупка == null)
                return;
            if (выгрузитьВЕисArgs.Action == ВыгрузитьВЕисAction.Исполнение)
            {
                if (выгрузитьВЕисArgs.SelectedИнформацияОбИсполнении == null)
                {
                    messageView.Error("Для отправки сведений необходимо выбрать информацию об исполнении");
                    return;
                }

                ПроверитьИсполнениеГотовоКВырузкеВЕис(закупка, выгрузитьВЕисArgs);
            }
            else
            {
                // A non-execution check first runs the same validation as a send, so a non-44-FZ
                // method throws here too.
                if (!ВыгрузитьВЕисValidate(закупка, выгрузитьВЕисArgs))
                    return;

                ПроверитьПередОтправкой44ФЗ(выгрузитьВЕисArgs.Action);
            }

        }

        /// <summary>
        /// Runs the checker that belongs to each action on the entity built from a valid form.
        /// Execution needs none here, and unknown actions get a not-implemented message.
        /// </summary>
        private void ПроверитьПередОтправкой44ФЗ(ВыгрузитьВЕисAction oosAction)
        {
            if (!IsDataSourceValid())
            {
                ShowUserValidationResult();
                return;
            }

            var закупка = GetEntityFromUI();

            switch (oosAction)
            {
                case ВыгрузитьВЕисAction.Извещение:
                    отправкаИзвещенияController.Check(закупка);
                    break;

                case ВыгрузитьВЕисAction.ИзменениеИзвещения:
                    отправкаИзвещенияController.CheckИзменения(закупка);
                    break;

                case ВыгрузитьВЕисAction.ОтменаОпределенияПоставщика:
                    отправкаИзвещенияController.CheckОтменаОпределенияПоставщика(закупка);
                    break;

                case ВыгрузитьВЕисAction.Контракт:
                    отправкаИнформацииОКонтрактеService.Check(закупка);
                    break;

                case ВыгрузитьВЕисAction.ОтправкаИзмененияИнформацииОКонтракте:
                    отправкаИнформацииОКонтрактеService.CheckChanges(закупка);
                    break;

                case ВыгрузитьВЕисAction.ОтправкаИсправленияСведенийОКонтракте:
                    отправкаИнформацииОКонтрактеService.CheckCorrection(закупка);
                    break;

                case ВыгрузитьВЕисAction.ЗапросЦен:
                    отправкаЗапросаЦенController.Check(закупка);
                    break;

                case ВыгрузитьВЕисAction.ИзменениеЗапросаЦен:
                    отправкаЗапросаЦенController.CheckModification(закупка);
                    break;

                case ВыгрузитьВЕисAction.Исполнение:
                    break;

                default:
                    messageView.Info("Данная функция не реализована в программе");
                    break;
            }
        }
        /// <summary>
        /// Checks where the controller needs it and then queues or sends. LastErrors is read from
        /// the controller or service after the call.
        /// </summary>
        private bool ОтправитьНаООС_44ФЗ(ВыгрузитьВЕисAction oosAction, ОтправкаЗакупкиInfo отправкаЗакупки, out IEnumerable<string> lastErrors)
        {
            switch (oosAction)
            {
                case ВыгрузитьВЕисAction.Извещение:
                    // The notice is queued only when its check passes. No popup is shown for a
                    // clean result.
                    var failsResult = отправкаИзвещенияController.ValidateОтправкаИзвещения(отправкаЗакупки.Закупка);
                    var result = отправкаИзвещенияController.CheckResult(failsResult, showNoErrorInfo: false);
                    if (result)
                    {
                        отправкаИзвещенияController.PutUploadTaskToSendingQueue(отправкаЗакупки);
                    }
                    lastErrors = отправкаИзвещенияController.LastErrors;
                    return result;

                case ВыгрузитьВЕисAction.ИзменениеИзвещения:
                    return ОтправитьИзменениеИзвещения(отправкаЗакупки, out lastErrors);

                case ВыгрузитьВЕисAction.ОтменаОпределенияПоставщика:
                    // Cancellation is sent directly, without a check step here.
                    var resultотменаОпределенияПоставщика = отправкаИзвещенияController.SendОтменаОпределенияПоставщика(отправкаЗакупки.Закупка);
                    lastErrors = отправкаИзвещенияController.LastErrors;
                    return resultотменаОпределенияПоставщика;

                case ВыгрузитьВЕисAction.Контракт:
                    // Contract actions are handled entirely by the contract service.
                    var resultNew = отправкаИнформацииОКонтрактеService.Send(отправкаЗакупки);
                    lastErrors = отправкаИнформацииОКонтрактеService.LastErrors;
                    return resultNew;

                case ВыгрузитьВЕисAction.ОтправкаИзмененияИнформацииОКонтракте:
                    var resultChanges = отправкаИнформацииОКонтрактеService.SendChanges(отправкаЗакупки);
                    lastErrors = отправкаИнформацииОКонтрактеService.LastErrors;
                    return resultChanges;

                case ВыгрузитьВЕисAction.ОтправкаИсправленияСведенийОКонтракте:
                    var resultCorrection = отправкаИнформацииОКонтрактеService.SendCorrection(отправкаЗакупки);
                    lastErrors = отправкаИнформацииОКонтрактеService.LastErrors;
                    return resultCorrection;

                case ВыгрузитьВЕисAction.Исполнение:
                    // Execution is sent through its own branch in ВыгрузитьВЕисClickHandler and
                    // never reaches here.
                    throw new InvalidOperationException();

                default:
                    // An unhandled action reports its own name as the error.
                    lastErrors = new[] { oosAction.ToString() };
                    return false;
            }
        }

        /// <summary>
        /// Same check-then-queue flow as a new notice, using the change validation.
        /// </summary>
        private bool ОтправитьИзменениеИзвещения(ОтправкаЗакупкиInfo отправкаЗакупки, out IEnumerable<string> errors)
        {
            // A missing info object or purchase fails with an explanatory error instead of
            // throwing.
            if (отправкаЗакупки?.Закупка == null)
            {
                errors = new[] { "закупка == null" };
                return false;
            }

            var failsResult = отправкаИзвещенияController.ValidateОтправкаИзмененияИзвещения(отправкаЗакупки.Закупка);
            var result =
                отправкаИзвещенияController.CheckResult(failsResult, showNoErrorInfo: false);
            if (result)
            {
                отправкаИзвещенияController.PutUploadTaskToSendingQueue(отправкаЗакупки);
            }
            errors = отправкаИзвещенияController.LastErrors;
            return result;
        }

        /// <summary>
        /// Returns false after warning that the login or password is missing.
        /// </summary>
        private bool CheckEisParams(Заказчик заказчик, Закон закон)
        {
            var isValid = eisAuthenticationParamsValidatorPresenter.CheckEisParams(заказчик, закон);
            if (!isValid)
            {
                messageView.Warning("Логин или пароль в настройках не указаны. Отправка невозможна", "Отправка в ЕИС");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Saves, then queues the price request or its modification when the matching check passes.
        /// </summary>
        private void ВыгрузитьЗапросЦенВЕис(bool isModification = false)
        {
            ValidationResult validationResult;
            // The purchase is saved first, so the request is built from stored data.
            if (!AutoSave(out validationResult))
            {
                GlobalFormObjects.ShowErrors(validationResult);
                messageView.Error("Ошибка сохранения закупки");
                return;
            }

            // Rebuilt from the UI after the save.
            var закупка = GetEntityFromUI();
            // A missing request throws ExporterException, which OnВкладкаЕисВыгрузитьClicked shows
            // as a message.
            if (закупка.ЗапросЦен == null)
                throw new ExporterException("В закупке не определен запрос цен");

            // Marks whether this is a modification of an earlier request.
            var отправкаЗакупки = new ОтправкаЗапросаЦенInfo(закупка) { IsModification = isModification };

            // The queue gets the upload only when the matching check passes.
            if (isModification ?
                    отправкаЗапросаЦенController.CheckModification(закупка) :
                    отправкаЗапросаЦенController.Check(закупка))
            {
                отправкаЗапросаЦенController.PutUploadTaskToSendingQueue(отправкаЗакупки);
            }
        }

        #endregion

        #region Сторонние сущности: Заказчик

        /// <summary>
        /// Runs for any customer change. The last three refreshes also run when the customer is
        /// cleared or invalid.
        /// </summary>
        private void ЗаказчикOnValueChanged(object sender, ValueEventArgs<Заказчик> args)
        {
            if (args.ValueState.IsValid &&
                args.ValueState.Value != null)
            {
                // The customer's address is added as a delivery place only for new purchases with
                // valid planning.
                if (view.ПланированиеЗакупки.IsValid && Mode == EditorMode.Add)
                {
                    view.AddМестоПоставки(args.ValueState.Value.Адрес);
                }

                // Tries to fill the plan-schedule number for the new customer.
                заполнитьНомерПг();

                OnЗаказчикChanged(args.ValueState.Value);
            }

            view.OnПлатежныеРеквизитыЗаказчикаСправочникChanged();
            UpdateКодПоступленияVisibility();
            НастроитьВидимости();
        }

        /// <summary>
        /// Заполняет реестровый номер плана-графика по заказчику и году публикации.
        /// </summary>
        private void заполнитьНомерПг()
        {
            // Only 44-FZ purchases use this plan number.
            if (!view.СпособЗакупки.IsValid || view.СпособЗакупки.Value == null || view.СпособЗакупки.Value.Закон != Закон.ФЗ_44) 
            {
                return;      
            }

            // An explicit plan number is never overwritten.
            if (!string.IsNullOrWhiteSpace(view.ИнформацияОбИнтеграцииСООСEditView.РеестровыйНомерПланаГрафикаЯвный.Value))
            {
                return;
            }

            if (!view.Заказчик.IsValid)
            {
                return;
            }

            // The customer's registry number is the key for its plans. Without it nothing is
            // filled.
            var рнвсзп = view.Заказчик.Value.РеестровыйНомерВСПЗ;

            if (string.IsNullOrWhiteSpace(рнвсзп))
            {
                return;
            }

            if (!планированиеЗакупкиView.ДатаПубликации.IsValid)
            {
                return;
            }

            var датаПубликации = планированиеЗакупкиView.ДатаПубликации.Value;

            // For example, a date of 10 Mar 2024 picks the plan whose Year is 2024.
            var годПубликации = датаПубликации?.Year;
            try
            {
                // Takes the plan for the publication year. A null date matches no plan. Errors
                // from the lookup are ignored, and the field stays empty.
                var планГрафик = загрузкаПланГрафикаService.GetПланГрафикList(рнвсзп).FirstOrDefault(x => x.Year == годПубликации);
                if ((планГрафик == null) || (string.IsNullOrWhiteSpace(планГрафик.RegNum)))
                {
                    return;
                }
                // Only a plan with a non-blank number is written.
                view.ИнформацияОбИнтеграцииСООСEditView.РеестровыйНомерПланаГрафикаЯвный.Value = планГрафик.RegNum;
            }
            catch
            {
            }
        }

        #endregion

        #region Расчет сроков конкурентных процедур
        /// <summary>
        /// Offers every deadline calculator that applies to the method and start price. The chosen
        /// one runs in the competitive procedures presenter.
        /// </summary>
        private void OnРасчетСроковКонкурентныхПроцедурClicked(object sender,
            EventArgs eventArgs)
        {
            if (!view.СпособЗакупки.IsValid ||
                view.СпособЗакупки.Value == null)
            {
                view.ShowInfo("Для расчета сроков конкурентных процедур укажите способ закупки");
                return;
            }

            // All providers share the procedures mapping view. The two contest providers also read
            // the Ч19 Ст48 flag lazily, with null as false.
            var calculatorsProvidersCollection = new List<IКонкурентныеПроцедурыCalculatorProvider>
            {
                new ЭлектронныйАукционДо300МлнV2ЗакупкаProvider(view.КонкурентныеПроцедурыЗакупкаMappingView),
                new ЭлектронныйАукционОт300МлнV2ЗакупкаProvider(view.КонкурентныеПроцедурыЗакупкаMappingView),
                new ЭлектронныйАукционПоСтроительствуV2ЗакупкаProvider(view.КонкурентныеПроцедурыЗакупкаMappingView),
                new ЗапросКотировокВЭлектроннойФормеV2ЗакупкаProvider(view.КонкурентныеПроцедурыЗакупкаMappingView),
                new ЭлектронныйКонкурсV2ЗакупкаProvider(view.КонкурентныеПроцедурыЗакупкаMappingView,
                    () => view.ИнформацияОПроцедуреЗакупки.КонкурсЧ19Ст48.Value.GetValueOrDefault()),
                new ЭлектронныйКонкурсЧ19Ст48V2ЗакупкаProvider(view.КонкурентныеПроцедурыЗакупкаMappingView,
                    () => view.ИнформацияОПроцедуреЗакупки.КонкурсЧ19Ст48.Value.GetValueOrDefault()),
                new ЗакрытыйЭлектронныйАукционV2ЗакупкаProvider(view.КонкурентныеПроцедурыЗакупкаMappingView),
            };

            // A single result gathers the reasons reported by every provider that is checked.
            var validationResult = new ValidationResult();
            // Keeps the calculators that accept the current method and start price.
            var filteredCollection = calculatorsProvidersCollection
                .Where(x => x.Calculator.CanApplyForСпособЗакупки(view.СпособЗакупки.Value, view.НачальнаяЦена.Value, validationResult))
                .ToList();

            if (filteredCollection.IsEmpty())
            {
                view.ShowInfo("Для данного способа закупки в системе нет подходящего калькулятора сроков конкурентных процедур");
                return;
            }

            // Problems are shown, but the calculators that apply still open.
            if (validationResult.HasErrorsOrWarnings())
            {
                GlobalFormObjects.ShowErrors(validationResult);
            }

            var presenter = конкурентныеПроцедурыPresenterCreator();
            presenter.RunAsLookup(filteredCollection);
        }

        #endregion

        #region Calculators

        /// <summary>
        /// Undoes the contract tick when the procedure result rules a contract out. The result is
        /// null unless the procedure is conducted, which allows the tick.
        /// </summary>
        private void ЗаключенКонтрактCheckedChanged(object sender, EventArgs eventArgs)
        {
            var результатПроведения = РезультатПроведенияFromView();

            if (результатПроведения != null && КонтрактНеБудетЗаключен(результатПроведения.Value) && view.ЗаключенКонтракт.Value)
            {
                // Suppresses the view's stage questions while the tick is being forced off.
                view.SkipЭтапыЗакупкиQuestions = true;
                try
                {
                    // Raises this handler again, but the value is now false, so that nested call
                    // does nothing.
                    view.ЗаключенКонтракт.Value = false;
                    view.ShowInfo("Контракт не может быть заключен согласно результату проведения закупки");
                }
                finally
                {
                    view.SkipЭтапыЗакупкиQuestions = false;
                }
            }
        }

        private bool КонтрактНеБудетЗаключен(РезультатПроведения результатПроведения)
        {
            // These results mean no contract, so the contract tick is refused.
            return результатПроведения == РезультатПроведения.ЗакупкаНеСостоялась ||
                   результатПроведения == РезультатПроведения.Электронный_аукцион_не_состоялся ||
                   результатПроведения == РезультатПроведения.ВызовСыгран ||
                   результатПроведения == РезультатПроведения.КонтрактНеБудетЗаключенНетДопущенныхЗаявок;
        }

        #endregion

        private void SetTabsVisibility(Domain.Закупки.Закупка entity)
        {
            // Each tab is shown only for a loaded entity whose section is not empty.
            view.КонтрактTabVisibleValueSource.Value = entity != null && !entity.КонтрактIsEmpty();
            view.ПланированиеTabVisibleValueSource.Value = entity != null && !entity.ИзвещениеIsEmpty();
            view.ПроведениеTabVisibleValueSource.Value = entity != null && !entity.ПроведениеIsEmpty();
            view.ЗапросЦенTabVisibleValueSource.Value = entity != null && !entity.ЗапросЦенIsEmpty();
        }

        private IEnumerable<string> GetUploadTaskIds(Domain.Закупки.Закупка entity)
        {
            // Yields the upload task ids that exist, in a fixed order: notice, contract,
            // execution, notice cancellation.
            if (entity == null)
                yield break;

            var taskId = UploadTaskIdGenerator.GetИзвещениеDocumentTaskId(entity);
            if (taskId != null)
                yield return taskId;

            var контрактTaskId = UploadTaskIdGenerator.GetКонтрактTaskId(entity);
            if (контрактTaskId != null)
                yield return контрактTaskId;

            // The execution task id depends only on the purchase Id.
            var исполнениеTaskId = UploadTaskIdGenerator.GetИсполнениеКонтрактаTaskId(entity.Id);
            if (исполнениеTaskId != null)
                yield return исполнениеTaskId;

            var отменаIzvTaskId = UploadTaskIdGenerator.GetОтменаИзвещенияDocumentTaskId(entity);
            if (отменаIzvTaskId != null)
                yield return отменаIzvTaskId;
        }

        #region Остальное

        /// <summary>
        /// Enables the parts that can be loaded for the method's law.
        /// </summary>
        private void НастроитьДоступныеЗагрузкиПоСпособуЗакупки(СпособЗакупки способЗакупки)
        {
            switch (способЗакупки.Закон)
            {
                case Закон.ФЗ_223:
                    // 223-FZ has no procedure part to load.
                    view.SetEnabledPurchasePartForLoad(PurchasePart.Извещение | PurchasePart.Контракт | PurchasePart.Исполнение);
                    return;
                case Закон.ФЗ_44:
                    // 44-FZ can load all four parts.
                    view.SetEnabledPurchasePartForLoad(PurchasePart.Извещение | PurchasePart.Проведение | PurchasePart.Контракт | PurchasePart.Исполнение);
                    return;
                case Закон.НеУказан:
                    // A purchase that is not being conducted gets every part enabled and checked.
                    view.SetEnabledPurchasePartForLoad(PurchasePart.Извещение | PurchasePart.Проведение | PurchasePart.Контракт | PurchasePart.Исполнение);
                    view.SetCheckedPurchasePartForLoad(PurchasePart.Извещение | PurchasePart.Проведение | PurchasePart.Контракт | PurchasePart.Исполнение);
                    return;
                default:
                    // Any other law value enables and ticks nothing.
                    view.SetEnabledPurchasePartForLoad(PurchasePart.Ничего);
                    view.SetCheckedPurchasePartForLoad(PurchasePart.Ничего);
                    return;
            }
        }

        private void ОбновитьНомерВРамкахПпгВИкз()
        {
            var интеграцияView = view.ИнформацияОбИнтеграцииСООСEditView;
            // Only the 2020 plan type has this number inside the ИКЗ. The code is parsed, patched
            // and written back as text.
            if (интеграцияView.ИКЗ.IsValid && !string.IsNullOrEmpty(интеграцияView.ИКЗ.Value) &&
                интеграцияView.ТипПланаГрафика.IsValid && интеграцияView.ТипПланаГрафика.Value == ТипПланаГрафика.С2020года &&
                интеграцияView.НомерЗакупкиВРамкахППГ.IsValid)
            {
                // Parsed as a plan-schedule ИКЗ from 2020.
                var икз = ИКЗППГ20.Parse(интеграцияView.ИКЗ.Value);
                var номерЗакупки = интеграцияView.НомерЗакупкиВРамкахППГ.Value.GetValueOrDefault();
                // Only 0..999 is written into the ИКЗ. Any other number leaves the code unchanged.
                // An empty field counts as 0.
                if (номерЗакупки > 999 || номерЗакупки < 0)
                    return;

                икз.НомерЗакупкиВРамкахППГ = номерЗакупки;
                // The ИКЗ text is rebuilt from the parsed parts with the new number.
                интеграцияView.ИКЗ.Value = икз.ToString();
            }
        }

        private void ОбновитьИнформацияОбИнтеграцииСООСView()
        {
            var интеграцияView = view.ИнформацияОбИнтеграцииСООСEditView;
            if (!интеграцияView.ИКЗ.IsValid || string.IsNullOrWhiteSpace(интеграцияView.ИКЗ.Value))
                return;

            // The first two characters of the ИКЗ are read as a two-digit year. For example, "21…"
            // gives 2021 and plan type ПланГрафик2020. Fewer than two characters, or non-digits,
            // leave the plan type as it is.
            int двеЦифрыГода;
            if (интеграцияView.ИКЗ.Value.Length < 2 || !int.TryParse(интеграцияView.ИКЗ.Value.Substring(0, 2), out двеЦифрыГода))
                return;
            // For example, "16…" gives 2016 and the pre-2017 plan type.
            var годИкз = 2000 + двеЦифрыГода;
            // Years before 2017 map to the oldest plan type, and 2017–2019 map to ПланГрафик2017.
            if (годИкз < 2017)
            {
                интеграцияView.ТипПланаГрафика.Value = ТипПланаГрафика.До2017года;
                return;
            }

            if (годИкз < 2020)
            {
                интеграцияView.ТипПланаГрафика.Value = ТипПланаГрафика.С2017года;
                return;
            }

            // 2020 and later, for example "23…" giving 2023.
            интеграцияView.ТипПланаГрафика.Value = ТипПланаГрафика.С2020года;
        }

        /// <summary>
        /// Basis-document requisites are for 44-FZ only.
        /// </summary>
        private bool ПоказыватьРеквизитыДокументаДляОснованияКонтракта(СпособЗакупки способЗакупки)
        {
            return способЗакупки?.Закон == Закон.ФЗ_44;
        }

        /// <summary>
        /// Execution can be loaded for 44-FZ and 223-FZ.
        /// </summary>
        private bool IsЗагружаемИсполнения(Закон закон)
        {
            return закон == Закон.ФЗ_44 || закон == Закон.ФЗ_223;
        }

        /// <summary>
        /// The caller passes a non-null method, because it has already returned for null.
        /// </summary>
        private static bool IsПоказываемЭтапПроведение(СпособЗакупки способЗакупки)
        {
            return способЗакупки.ПредполагаетЭтапПроведение();
        }

        /// <summary>
        /// Null for an invalid method.
        /// </summary>
        private СпособЗакупки СпособЗакупкиFromView()
        {
            return view.СпособЗакупки.IsValid ? view.СпособЗакупки.Value : null;
        }

        /// <summary>
        /// An invalid basis is read as НеУказано.
        /// </summary>
        private ОснованиеЗаключенияКонтрактаЕП ОснованиеЗаключенияКонтрактаЕПFromView()
        {
            return view.ОснованиеЗаключенияКонтрактаЕПValueSource.IsValid ? view.ОснованиеЗаключенияКонтрактаЕПValueSource.Value : ОснованиеЗаключенияКонтрактаЕП.НеУказано;
        }

        [CanBeNull]
        private РезультатПроведения? РезультатПроведенияFromView()
        {
            var результатПроведения = default(РезультатПроведения?);
            // Without an ongoing procedure, the result is always null.
            if (view.ЗакупкаПроводится.Value)
            {
                результатПроведения = ((IПроведениеЗакупкиMappingView)view).РезультатПроведения.Value;
            }

            return результатПроведения;
        }

        private bool IsValidForCalculating(Закупка закупка)
        {
            // Anti-dumping needs planning, or at least a contract. A procedure without planning is
            // also rejected.
            if (закупка.ExplicitSpecifiedПланированиеЗакупки == null && закупка.Контракт == null)
                return false;
            if (закупка.ExplicitSpecifiedПланированиеЗакупки == null && закупка.ПроведениеЗакупки != null)
                return false;
            return true;
        }

        /// <summary>
        /// For example, specification rows of 400 and 600 give 1000 when the quantity is known.
        /// </summary>
        private decimal GetНачальнаяЦена()
        {
            // An unreadable quantity flag or an invalid input gives 0 instead of throwing.
            if (!CanCalculateНачальнаяЦена())
                return decimal.Zero;

            if (view.НевозможноОпределитьКоличество.Value)
            {
                if (!view.ОриентировочнаяНМЦК.IsValid)
                    return decimal.Zero;
                return view.ОриентировочнаяНМЦК.Value;
            }

            return view.Спецификации.Value.Sum(x => x.Сумма);
        }

        /// <summary>
        /// Tells whether the input that the price will be taken from is valid.
        /// </summary>
        private bool CanCalculateНачальнаяЦена()
        {
            if (!view.НевозможноОпределитьКоличество.IsValid)
                return false;
            if (view.НевозможноОпределитьКоличество.Value && !view.ОриентировочнаяНМЦК.IsValid)
                return false;
            if (!view.НевозможноОпределитьКоличество.Value && !view.Спецификации.IsValid)
                return false;
            return true;
        }

        /// <summary>
        /// True only for a valid 44-FZ closed method.
        /// </summary>
        private bool IsПоказываемРазмещаетсяВЕдинойИнформационнойСистеме()
        {
            if (!view.СпособЗакупки.IsValid)
                return false;

            if (view.СпособЗакупки.Value == null)
                return false;

            if (view.СпособЗакупки.Value.Закон != Закон.ФЗ_44)
                return false;

            if (!view.СпособЗакупки.Value.IsОдинИзЗакрытыхСпособов())
                return false;

            return true;
        }

        /// <summary>
        /// False when the entity lacks the sections the calculation needs.
        /// </summary>
        private bool IsНеобходимыАнтидемпинговыеМеры(Закупка закупка)
        {
            if (!IsValidForCalculating(закупка))
                return false;

            // The 44-FZ rules are applied whatever the method's law.
            var proverkaAntidempinga = new ЗаконHelper_44ФЗ();

            return proverkaAntidempinga.IsКПобедителюНеобходимоПрименитьАнтидемпинговыеМеры(закупка);
        }

        private bool IsПроведениеAllowed()
        {
            if (view.СпособЗакупки.IsValid && view.СпособЗакупки.Value != null)
            {
                // Single suppliers (other than the 44 п6 ч1 case) and direct contracts have no
                // procedure stage. The planning tab must also be visible.
                if ((view.СпособЗакупки.Value.ТипРазмещения == ТипРазмещения.ЕдинственныйПоставщик &&
                        view.СпособЗакупки.Value.СлучайРазмещения !=
                        СлучайРазмещения.ЗакупкаТоваровПоСт93) ||
                    view.СпособЗакупки.Value.ТипРазмещения == ТипРазмещения.ВнутреннийЗакупка)
                    return false;
            }

            if (!view.ПланированиеTabVisibleValueSource.Value)
                return false;

            return true;
        }

        /// <summary>
        /// True for a valid 44-FZ method only.
        /// </summary>
        private bool IsПоказываемЗакупкаИнновационнойИВысокотехнологическойПродукции()
        {
            if (!view.СпособЗакупки.IsValid)
                return false;

            if (view.СпособЗакупки.Value == null)
                return false;

            if (view.СпособЗакупки.Value.Закон != Закон.ФЗ_44)
                return false;

            return true;
        }

        /// <summary>
        /// Enables editing of the indicative price to match the tick, then resets it to the
        /// specification sum unless a replace is keeping it. Unlike ОбновитьНМЦКИзСпецификаций,
        /// this resets whatever the tick's value, so a freshly ticked price starts at the sum.
        /// </summary>
        private void OnНевозможноОпределитьКоличествоValueChanged(object sender,
            ValueEventArgs<bool> e)
        {
            view.ВозможностьРедактированиеОриентировочнойНМЦК(e.ValueState.Value);
            if (планированиеЗакупкиView.Спецификации.IsValid && !preserveНмцк)
            {
                view.SetОриентировочнаяНМЦК(планированиеЗакупкиView.Спецификации.Value.Sum(z => z.Сумма));
            }
        }

        /// <summary>
        /// Updates the remembered year and the classifier presenter, warns when the classifier
        /// edition changes, and retries the plan number.
        /// </summary>
        private void OnДатаПубликацииValueChanged(object sender, ValueEventArgs<DateTime?> e)
        {
            var предгодПубликации = selectedГодПубликации;
            selectedГодПубликации = GetГодПубликации();

            // Chosen from the new year.
            SetОКВЭДPresenterCreator(ОКПДОКВЭДHelper.ИспользоватьОКПД2(GetГодПубликации()));
            // Warns only when the publication year crosses the boundary between the classifier
            // editions.
            if (ОКПДОКВЭДHelper.ИспользоватьОКПД2(selectedГодПубликации) !=
                ОКПДОКВЭДHelper.ИспользоватьОКПД2(предгодПубликации))
            {
                messageView.Warning(
                    "Начиная с 2016 года, для закупок используются новые справочники ОКПД2 и ОКВЭД2. Ранее выбранные вами коды ОКПД и ОКВЭД могут быть неактуальными. Пожалуйста, проверьте.");
            }
            // The plan number depends on the year, so it is looked up again.
            заполнитьНомерПг();
        }

        /// <summary>
        /// Gives the view the factory for the classifier edition that is in use.
        /// </summary>
        private void SetОКВЭДPresenterCreator(bool использоватьОКВЭД2)
        {
            if (!использоватьОКВЭД2)
            {
                view.SetОКВЭДPresenter(оквэдPresenterCreator);
                return;
            }
            view.SetОКВЭДPresenter(оквэд2PresenterCreator);
        }

        private int GetГодПубликации()
        {
            // A missing or invalid date counts as the current year.
            if (!планированиеЗакупкиView.ДатаПубликации.IsValid)
                return DateTime.Now.Year;
            var dt = планированиеЗакупкиView.ДатаПубликации.Value;
            return dt?.Year ?? DateTime.Now.Year;
        }

        /// <summary>
        /// Recalculates the indicative price for the new specifications.
        /// </summary>
        private void OnСпецификацииValueChanged(object sender, EventArgs e)
        {
            ОбновитьНМЦКИзСпецификаций();
        }

        /// <summary>
        /// Opens the reference info for the clicked tag.
        /// </summary>
        private void ViewOnShowReferenceInfo(object sender, ReferenceInfoArgs args)
        {
            нссPresenter.Open(args.ReferenceTag);
        }

        /// <summary>
        /// Pushes the three totals to the view.
        /// </summary>
        private void RefreshПоставленоИОплаченоИВозвратыПереплат()
        {
            var (поставлено, оплачено, возвраты) = CalcПоставленоИОплаченоИВозвратыПереплат();
            view.SetИсполненоИПоставленоНаСуммуИВозвратыПереплат(поставлено, оплачено, возвраты);
        }
        #endregion
    }
}
