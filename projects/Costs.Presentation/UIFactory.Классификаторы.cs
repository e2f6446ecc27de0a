/*
 * Builds the presenters, views and modal editors for payment plans, classifier lookups, KTRU
 * search, settings, reports, licensing and payment import. Each one wires its view to data from
 * the shared serviceFactory, module settings and settings objects. Many Create methods follow the
 * same pattern: construct a view, attach lookup data sources or callbacks that create further
 * presenters later, then pass the result through RegisterInFormManager. The KTRU search and OKVED2
 * factories first ask formManager.FindPresenterById and reuse any instance they find. Classifier
 * presenters take a caller id when one is given and fall back to a KnownPresenters id otherwise.
 */
using System;
using System.Collections.Generic;
using Mirivex.Clr;
using Mirivex.Controls;
using Mirivex.Controls.GenericListView;
using Mirivex.Domain.Standard_1_2;
using Costs.Domain;
using Costs.Domain.Справочники;
using Mirivex.Excel.NPOI;
using Costs.Controls;

using ПрименяемыйЗакон = Mirivex.Domain.Standard_1_2.Закон;

using Costs.ClientApi;
using Costs.ClientApi.Interfaces;
using Mirivex.Presentation;
using Mirivex.Presentation.DataSources;
using Costs.Presentation.Filters;
using Costs.Presentation.Forms.FormManagers;
using Costs.Presentation.FormsCommonControls.ОшибкиИПредупреждения;
using Mirivex.Presentation.ListPresenters;
using Costs.Presentation.View.Dictionary;
using Mirivex.Presentation.Mapping;
using Mirivex.Helpers;
using Costs.Domain.ReadonlyСправочники;
using KnownPresenters = Costs.Tools.KnownPresenters;
using Mirivex.UICommon;
using Costs.Presentation.UIMappings;
using Costs.ClientApi.ExternalServices.Interfaces;
using Costs.Presentation.Forms.СправочникКТРУ;
using Costs.Presentation.Presenters.DataSources;
using Costs.Presentation.Forms.Аналитики;
using Costs.Presentation.Forms.Аналитики.АналитикаЭкономия;
using Costs.Presentation.Forms.Отчеты.СМП;
using Costs.Presentation.Forms.Отчеты.СМП223;
using Costs.Presentation.Licensing;
using Costs.Presentation.Presenters;
using Costs.Presentation.View;
using Costs.Presentation.View.Editors;
using Costs.Infrastructure.Настройки;
using Costs.Presentation.ИмпортОплат;
using Costs.Presentation.Forms.Закупки.Извещения;
using Costs.Domain.ПланыОплат;
using Mirivex.Domain;
using Costs;
using КлассификаторView = Costs.Tools.КлассификаторView;
using Costs.Licensing;
using Mirivex.Clr.Standard_1_2;

using Costs.Domain.ПГ;
using Costs.Domain.Закупки;
using Costs.Domain.ИнтеграцияООС;
using Costs.Domain.ServerInteraction;
using Costs.Decree;
using Costs.Tools;
using Costs.Presentation.Adapters;
using Costs.Presentation.Ads;
using Costs.Presentation.Presenters.Editors;
using Costs.Presentation.Presenters.Providers;
using Costs.Presentation.View.Dialogs;
using Costs.Presentation.Forms.Отчеты.ОтчетРеестрЗакупок;
using Costs.Presentation.Forms.ИсторияВыгрузокВЕис;
using IPresenterProvider = Costs.Presentation.Forms.Аналитики.АналитикаЭкономия.IPresenterProvider;
using IРасшифровкаЛимитаPresenterProvider = Costs.Presentation.Forms.Аналитики.АналитикаЭкономия.IРасшифровкаЛимитаPresenterProvider;


namespace Costs.Presentation
{
    internal partial class UIFactory :
            IUIFactory,
            IРасшифровкаЛимитаPresenterProvider,
            IPresenterProvider,
            IAggregateRootEditorFactory
    {
        #region Editor Factories

        #region ПГ2.0 Editors

        /// <summary>
        /// Builds the modal editor for a PG 2.0 position's payment plan. Every lookup wrapper on
        /// the view gets its InnerDataSource before the editor is created, so the editor receives a
        /// fully wired view. КБК items come from the caller's filter. Default КБК values come from
        /// a provider built from the customer data source and the КБК service.
        /// </summary>
        private IModalExtendedEditor<ПланОплатыПГ> CreateПланОплатыПозицииПГ20Editor(IDataSource<ICollection<ПланОплатыПГ>> планыОплатыDataSource, IDataSource<int> годDataSource, IDataSource<Заказчик> заказчикDataSource, ValidationFailsResultPresenter validationFailsResultPresenter, IComboBoxFilter<КБК> кбкFilter)
        {
            var planOplatyView = new ПланОплатыПГ20EditView();

            // The lookup takes its items from кбкFilter.GetItemsList and uses CreateКБКDictionary
            // as its dictionary factory, both on the same wrapper view.
            planOplatyView.КБКDataSourceWrapper.InnerDataSource = new LookupEditDataSource<КБК>(кбкFilter.GetItemsList,
                                                                                    planOplatyView.КБКDataSourceWrapper.View,
                                                                                    CreateКБКDictionary);

            
            SetupNullableСтатьяDataSourceWrapper(planOplatyView.СтатьяDataSourceWrapper, planOplatyView.СтатьяDataSourceWrapper.View);

            // Funding sources appear as a tree produced by GetИсточникиФинансированияTree below,
            // with CreateИсточникФинансированияDictionary as the dictionary factory.
            planOplatyView.ИсточникФинансированияDataSourceWrapper.InnerDataSource = new ИсточникФинансированияDataSource(planOplatyView.ИсточникФинансированияDataSourceWrapper.View, GetИсточникиФинансированияTree, CreateИсточникФинансированияDictionary);

            // The department lookup is a tree combo. Its nodes come from
            // GetПодразделениеDictionaryTree, and its dictionary opens through
            // CreateПодразделениеDictionary.
            planOplatyView.ПодразделениеWrapper.InnerDataSource = new TreeComboLookupDataSource<Подразделение>(planOplatyView.ПодразделениеWrapper.View,
                GetПодразделениеDictionaryTree,
                CreateПодразделениеDictionary,
                true, null, null);

            // The mapper wraps the same view instance the data sources were attached to, so the
            // editor and the mapper work on one set of controls.
            return new ПланОплатыПГ20Editor(planOplatyView, 
                new ПланОплатыПГViewMapper(planOplatyView),
                планыОплатыDataSource,
                годDataSource,
                new КбкDefaultValueProvider(заказчикDataSource, serviceFactory.GetКБКService()), 
                validationFailsResultPresenter,
                ModuleSettings);
        }

        #endregion ПГ2.0 Editors

        #region План Закупки Editors
        /// <summary>
        /// Builds the modal editor for a purchase's payment plans. КБК items come from a plain
        /// function, and the lookup is set to fill asynchronously with AllowNull applied. The total
        /// amount and the law are read through callbacks, so the editor gets their values at the
        /// time it calls them. The stages provider goes to both the view and the editor, while
        /// stage visibility goes only to the editor.
        /// </summary>
        public IModalExtendedEditor<ПланОплатыЗакупки> CreateПланОплатыЗакупкиEditor(Func<IList<КБК>> кбкFunc, Func<decimal?> общаяСуммаProvider, IDataSource<ICollection<ПланОплатыЗакупки>> планыОплатыDataSource, Func<ПрименяемыйЗакон> законProvider, IЭтапыProvider этапыProvider, bool этапИсполненияVisible)
        {
            var planOplatyView = new ПланОплатыЗакупкиView(moduleSettings, этапыProvider);
            // The view is handed this factory through Init before any data source is attached to
            // it.
            planOplatyView.Init(this);

            planOplatyView.КБКDataSourceWrapper.InnerDataSource = new LookupEditDataSource<КБК>(кбкFunc, 
                planOplatyView.КБКDataSourceWrapper.View,
                CreateКБКDictionary) { AsyncFilling = true}.AllowNull();

            planOplatyView.Подразделение.InnerDataSource = new TreeComboLookupDataSource<Подразделение>(planOplatyView.Подразделение.View,
                GetПодразделениеDictionaryTree,
                CreateПодразделениеDictionary,
                true, null, null);

            // ПланыОплатыDataSource is assigned in an object initializer after construction, not
            // through the constructor.
            return new ПланОплатыЗакупкиEditor(planOplatyView, 
                new ПланОплатыЗакупкиUIMapper(planOplatyView),
                общаяСуммаProvider,
                законProvider,
                этапИсполненияVisible,
                этапыProvider)
                       {
                           ПланыОплатыDataSource = планыОплатыDataSource
                       };
        }

        #endregion

        #region BOKOZ
        /// <summary>
        /// Loads every funding source from the service and has ИсточникиФинансированияTreeBuilder
        /// arrange them into a tree. Each call fetches from the service again; nothing is cached
        /// here. The method is virtual so a subclass can supply a different tree.
        /// </summary>
        public virtual List<TreeNode<ИсточникФинансирования>> GetИсточникиФинансированияTree()
        {
            var nodes = serviceFactory.GetИсточникФинансированияService().GetAll();
            return new ИсточникиФинансированияTreeBuilder().GetTree(nodes);
        }

        /// <summary>
        /// Builds the same tree, but also hands the given funding source to the builder's
        /// two-argument GetTree. How that source affects the tree is decided by the builder.
        /// </summary>
        public List<TreeNode<ИсточникФинансирования>> GetИсточникиФинансированияTreeEmbedder(
            ИсточникФинансирования источникФинансирования)
        {
            var nodes = serviceFactory.GetИсточникФинансированияService().GetAll();
            return new ИсточникиФинансированияTreeBuilder().GetTree(nodes,источникФинансирования);
        }

        #endregion BOKOZe

        /// <summary>
        /// Reports whether the selected procurement method and single-supplier contract ground
        /// amount to a direct contract. If either data source is null, the result is false and the
        /// helper is not called. Otherwise the current Value of both sources goes to
        /// ЕдинственныйПоставщикHelper.
        /// </summary>
        private bool IsПрямойДоговор(
            IDataSource<СпособЗакупки> способЗакупкиProvider, 
            IDataSource<ОснованиеЗаключенияКонтрактаЕП> основаниеЗаключенияКонтрактаProvider)
        {
            if (способЗакупкиProvider == null || основаниеЗаключенияКонтрактаProvider == null)
                return false;

           return ЕдинственныйПоставщикHelper.IsПрямойДоговор(способЗакупкиProvider.Value, основаниеЗаключенияКонтрактаProvider.Value);
        }

        #region Справчники нсчи

        /// <summary>
        /// Справочник Ответственных лиц
        /// </summary>
        public IDictionaryPresenter<ОтветственноеЛицо> CreateОтветственноеЛицоDictionary()
        {
            var view = new ОтветственноеЛицоDictionaryView();

            // The dictionary opens items in the modal editor built by
            // CreateОтветственноеЛицоEditor and reads through the responsible-person service.
            var presenter = new ModalItemEditorDictionaryPresenter<ОтветственноеЛицо>(
                    KnownPresenters.ОтветственноеЛицоDictionary.Id,
                    view,
                    serviceFactory.GetОтветственноеЛицоService(),
                    CreateОтветственноеЛицоEditor);
            // AllowEdit follows the update permission check for this entity type.
            presenter.AllowEdit = IsAllowedToUpdate<ОтветственноеЛицо>();

           return RegisterInFormManager(presenter);
        }

        /// <summary>
        /// Single-selection classifier over the legal-form warehouse, titled from KnownPresenters.
        /// A null id falls back to the KnownPresenters id, so calls without an id always use the
        /// same identifier.
        /// </summary>
        public virtual КлассификаторPresenter CreateОргПравоваяФормаPresenter(PresenterId id)
        {
            var view = new КлассификаторView(KnownPresenters.ОргПравоваяФорма.Title, GetОргПравоваяФормаWarehouseНсиService().Warehouse)
            {
                Text = KnownPresenters.ОргПравоваяФорма.Title, 
                MultiSelect = false
            };

            var result= new КлассификаторPresenter(id ?? KnownPresenters.ОргПравоваяФорма.Id, view);
            return RegisterInFormManager(result);
        }

        /// <summary>
        /// Same pattern as the legal-form classifier, over the OKFS warehouse. The title and
        /// default id come from KnownPresenters.ОКФ.
        /// </summary>
        public virtual КлассификаторPresenter CreateОКФСPresenter(PresenterId id)
        {
            var view = new КлассификаторView(KnownPresenters.ОКФ.Title, GetОкфсWarehouseService().Warehouse)
            {
                Text = KnownPresenters.ОКФ.Title,
                MultiSelect = false
            };

            var result = new КлассификаторPresenter(id ?? KnownPresenters.ОКФ.Id, view);
            return RegisterInFormManager(result);
        }

        /// <summary>
        /// id defaults to null, so a call with no argument registers the presenter under
        /// KnownPresenters.ОКСМ.Id.
        /// </summary>
        public virtual КлассификаторPresenter CreateОКСМPresenter(PresenterId id = null)
        {
            var view = new КлассификаторView(KnownPresenters.ОКСМ.Title, GetOksmWarehouseService().Warehouse)
            {
                Text = KnownPresenters.ОКСМ.Title,
                MultiSelect = false
            };

            var result = new КлассификаторPresenter(id ?? KnownPresenters.ОКСМ.Id, view);
            return RegisterInFormManager(result);
        }

        /// <summary>
        /// Returns a fresh OKVED2 presenter that is not registered in the form manager here.
        /// </summary>
        private КлассификаторPresenter CreateОКВЭДPresenter(IDataSource<int> годDataSource)
        {
            return CreateОКВЭД2Presenter();
        }

        /// <summary>
        /// Looks up an existing presenter under the given id, or under the OKVED2 id when id is
        /// null. If none is found, or the one found is not a КлассификаторPresenter, a new
        /// presenter is created and registered. The new presenter always carries
        /// KnownPresenters.ОКВЭД2.Id, even when a different id was searched.
        /// </summary>
        private КлассификаторPresenter CreateОКВЭД2Presenter(object id)
        {
            return (formManager.FindPresenterById(id ?? KnownPresenters.ОКВЭД2.Id) as КлассификаторPresenter) ??
                   RegisterInFormManager(CreateОКВЭД2Presenter());
        }

        /// <summary>
        /// Creates an OKVED2 presenter with its own view but does not register it. Callers that
        /// need form-manager tracking must register it themselves, as the overload above does.
        /// </summary>
        public КлассификаторPresenter CreateОКВЭД2Presenter()
        {
            var view = new ОКВЭД2View(GetОквэд2WarehouseService().Warehouse)
            {
                Text = KnownPresenters.ОКВЭД2.Title, 
                MultiSelect = false
            };

            return new КлассификаторPresenter(KnownPresenters.ОКВЭД2.Id, view);
        }

        /// <summary>
        /// Returns the KTRU search presenter already held by the form manager, if there is one, so
        /// calls with the same id share one instance. Otherwise it creates the presenter, hooks it
        /// onto the event bus and registers it. Child presenters are passed as lambdas, so each is
        /// created only when the KTRU presenter invokes its factory.
        /// </summary>
        public virtual КлассификаторPresenter CreateПоискКТРУPresenter(PresenterId id = null)
        {
            var ktruPresenter =
                formManager.FindPresenterById(id ?? KnownPresenters.ПоискКтру.Id) as КлассификаторPresenter;

            if (ktruPresenter != null)
                return ktruPresenter;

            var piKtruService = serviceFactory.GetПоискКТРУService();

            ktruPresenter = CreateПоискКТРУPresenter(
                id,
                piKtruService,
                () => CreateKtruFilteredPresenter(),
                () => CreateКарточкаКтруPresenter(),
                (s, a) => CreateКтруФильтрыModalPresenter(s, a),
                GetLogger());

            // The presenter joins the event bus before form-manager registration, and the
            // registered instance is the one returned.
            eventBus.RegisterКлассификаторToEventBus(ktruPresenter);

            return RegisterInFormManager(ktruPresenter);
        }

        /// <summary>
        /// Справочник Классификатор Каталог товаров, работ, услуг (КТРУ)
        /// </summary>
        public КлассификаторPresenter CreateПоискКТРУPresenter(PresenterId id,
                                                               IПоискКТРУService поискКтруService,
                                                               Func<КТРУFilteredPresenter> filteredPresenterProvider,
                                                               Func<КарточкаКтруPresenter> ктруСХарактеристикамиPresenter,
                                                               Func<IПоискКТРУService, ПоискХарактеристикArgs, КТРУФильтрыХарактеристикPresenter> ктруФильтрыModalPresenter,
                                                               ILog log)
        {
            // The view gets factories for recommendation and web OKPD presenters, plus the OKEI,
            // OKPD2 and KTRU lookup services. The OKPD2 service is requested from ServiceFactory
            // separately for the view and for the presenter.
            var view = new КТРУView(
                () => CreateРекомендацияПоПостановлениюPresenter(),
                поискКтруService, 
                GetOkeiService(), 
                ServiceFactory.GetОкпд2Service(),
                ServiceFactory.GetКтруLookupService(),
                () => CreateWebОкпдPresenter(false))
                           {
                               Text = KnownPresenters.ПоискКтру.Title
                           };
            
            // This overload neither checks nor registers with the form manager; the overload above
            // does both around it.
            return new КТРУPresenter(
                id ?? KnownPresenters.ПоискКтру.Id, 
                view, 
                поискКтруService, 
                filteredPresenterProvider, 
                ктруСХарактеристикамиPresenter, 
                ктруФильтрыModalPresenter,
                new MessageView(),
                moduleSettings,
                ServiceFactory.GetОкпд2Service(),
                log
            );
        }

        /// <summary>
        /// Each call creates a filtered KTRU presenter with a new Guid id and subscribes it to the
        /// event bus, without form-manager registration.
        /// </summary>
        public virtual КТРУFilteredPresenter CreateKtruFilteredPresenter()
        {
            var filterListControl = new КТРУFilterListControl(() => CreateРекомендацияПоПостановлениюPresenter(), GetOkeiService());
            var presenter = new КТРУFilteredPresenter(Guid.NewGuid(), filterListControl);

            eventBus.RegisterКлассификаторToEventBus(presenter);

            return presenter;
        }

        /// <summary>
        /// Always uses the fixed KnownPresenters id and a new view, and does no registration. It is
        /// passed as a factory to the KTRU view, the filter control and the card.
        /// </summary>
        public РекомендацияПоПостановлениюPresenter CreateРекомендацияПоПостановлениюPresenter()
        {
            return new РекомендацияПоПостановлениюPresenter(
                KnownPresenters.РекомендацияПоПостановлению.Id, 
                new РекомендацияПоПостановлениюView());
        }

        /// <summary>
        /// Builds the KTRU card presenter with a new Guid id. Its decree checker is built from KTRU
        /// and OKPD2 service adapters, a clock, a checker collection and six individual decree
        /// checks, passed in this order. The card also receives the standard-contract aggregator,
        /// the OKPD2 service and the NPOI report service.
        /// </summary>
        public virtual КарточкаКтруPresenter CreateКарточкаКтруPresenter()
        {
            var view = new КарточкаКтруView();

            var id = Guid.NewGuid();

            var recommendationPresenterProvider = new Func<РекомендацияПоПостановлениюPresenter>(() => CreateРекомендацияПоПостановлениюPresenter());

            return new КарточкаКтруPresenter(id, view, recommendationPresenterProvider, ModuleSettings, logger, new DecreeCheckerService(
                new KtruServiceAdapter(serviceFactory.GetПоискКТРУService(), serviceFactory.GetОкпд2Service()),
                new DecreeClock(),
                new DecreeCheckersCollection(),
                new Okpd2ServiceAdapter(serviceFactory.GetОкпд2Service()),
                new Costs.Decree.Постановления.НацРежимЗапрет.NationalDecreeBansCheck(),
                new Costs.Decree.Постановления.НацРежимОграничение.NationalDecreeRestrictionsCheck(),
                new Costs.Decree.Постановления.НацРежимКвотирование.NationalDecreeQuotaCheck(),
                new Costs.Decree.Постановления.Implementations.НацРежимСовместимость.NationalDecreeCompatibilityCheck(),
                new Costs.Decree.Постановления.НацРежимПреимущество.NationalDecreePreferenceCheck(),
                new Costs.Decree.Постановления.СЗЛС.SZLSCheck()
            ),
            GetТиповойКонтрактAggregator(), serviceFactory.GetОкпд2Service(), GetОтчетыNpoiService());
        }

        /// <summary>
        /// Presenter for the KTRU characteristic-filter dialog. s and a are passed straight
        /// through, and each call gets a new Guid id.
        /// </summary>
        public virtual КТРУФильтрыХарактеристикPresenter CreateКтруФильтрыModalPresenter(IПоискКТРУService s, ПоискХарактеристикArgs a)
        {
            var view = new КТРУФильтрыХарактеристикView();
            return new КТРУФильтрыХарактеристикPresenter(Guid.NewGuid(), view, s, a);
        }

        /// <summary>
        /// Справочник Классификатор  Общероссийский ОКАТО
        /// </summary>
        public КлассификаторPresenter CreateОКАТОPresenter(PresenterId id)
        {
            // OKATO uses its own view type. This factory returns the presenter variable rather
            // than the result of RegisterInFormManager.
            var view = new ОкатоЕИСView(GetОкатоWarehouseService().Warehouse)
            {
                Text = KnownPresenters.ОКАТО.Title, 
                MultiSelect = false
            };

            var presenter = new КлассификаторPresenter(id ?? KnownPresenters.ОКАТО.Id, view);
            RegisterInFormManager(presenter);
            return presenter;
        }

        public КлассификаторPresenter CreateТипОрганизацииPresenter(PresenterId id)
        {
            var view = new КлассификаторView(KnownPresenters.ТипОрганизации.Title, GetТипОрганизацииWarehouseService().Warehouse)
            {
                Text = KnownPresenters.ТипОрганизации.Title, 
                MultiSelect = false
            };
            var presenter = new КлассификаторPresenter(id ?? KnownPresenters.ТипОрганизации.Id, view);
            return RegisterInFormManager(presenter);
        }
        #endregion Справчники нсчи

        #region Настройки

        /// <summary>
        /// Each call creates a new settings view paired with the shared настройки instance, with no
        /// registration.
        /// </summary>
        public virtual НастройкиPresenter CreateНастройкиPresenter()
        {
            return new НастройкиPresenter(new НастройкиView(), настройки);
        }

        #endregion Настройки


        #region Отчеты

        /// <summary>
        /// Both СМП report entry points delegate to the custom report factories below, which do the
        /// registration.
        /// </summary>
        public IRunable CreateСМПReportPresenter()
        {
            return CreateCustomОтчетСМПPresenter();
        }

        public IRunable CreateСМП223ReportPresenter()
        {
            return CreateCustomОтчетСМП223Presenter();
        }

        #endregion Отчеты

        /// <summary>
        /// Export permission is decided by LicenseHelper.ВыгрузкаРазрешена for the load type
        /// captured in the lambda. The callback from CreateExportForbiddenDialog is what the
        /// manager uses when permission is refused.
        /// </summary>
        public DemoLicenseManager CreateDemoLicenseManager(ТипЗагрузки типЗагрузки)
        {
            return new DemoLicenseManager(
                serviceFactory.GetUtilityService(),
                license => LicenseHelper.ВыгрузкаРазрешена(license, типЗагрузки),
                CreateExportForbiddenDialog()
            );
        }

        /// <summary>
        /// Countries come from embedded data through _embeddedDataReader, not from a service.
        /// </summary>
        public IList<Страна> GetВсеСтраны()
        {
            return _embeddedDataReader.ReadСтраны();
        }

        #region Get Presenters
        /// <summary>
        /// The view builds its own presenter from this factory and the fixed id. That presenter is
        /// what gets registered and returned.
        /// </summary>
        public IRunable CreateCustomОтчетСМПPresenter()
        {
            var view = new CustomОтчетСМПView(this, KnownPresenters.CustomОтчетСМП.Id);
            return RegisterInFormManager(view.Presenter);
        }

        public IRunable CreateCustomОтчетСМП223Presenter()
        {
            var view = new CustomОтчетСМП223View(this, KnownPresenters.CustomОтчетСМП223.Id);
            return RegisterInFormManager(view.Presenter);
        }

        #endregion

        /// <summary>
        /// Customers come from the customer service. The list view is supplied as a lambda, so a
        /// new GenericListView is created each time the presenter invokes it.
        /// </summary>
        public OosCredentialsConverterPresenter CreateOosCredentialsConverterPresenter()
        {
            return new Presenters.OosCredentialsConverterPresenter(serviceFactory.GetЗаказчикService(),
                                                                  настройкиЕИС,
                                                                  () => new GenericListView<Заказчик>());
        }

        /// <summary>
        /// True when the IAmDeveloper value exists under the given current-user registry key; the
        /// value's contents are not read.
        /// </summary>
        private bool IAmDeveloper
        {
            get { return RegistryHelper.ValueExists(Microsoft.Win32.Registry.CurrentUser, @"Software\Mirivex\Costs", @"IAmDeveloper"); }
        }

        private Func<License, bool> CreateExportForbiddenDialog()
        {
            return license =>
            {
                if (license?.ЭкспортОтчетовРазрешен == true)
                {
                    new MessageView().Warning("Ваша лицензия не позволяет выполнить данную операцию", "Лицензия");
                    return false;
                }
                // The dialog is disposed by the using block after it closes, and only an OK result
                // makes the callback return true.
                using (var exportForbiddenDialog = new ExportForbiddenDialog())
                {
                    exportForbiddenDialog.ShowDialog();
                    return exportForbiddenDialog.DialogResult == System.Windows.Forms.DialogResult.OK; 
                }
            };
        }

        #region Factory Methods

        /// <summary>
        /// The report view takes customers and the applied law from module settings, and creates
        /// customer lookups through CreateЗаказчикLookupController. It also gets the purchase,
        /// procurement-method and NPOI services.
        /// </summary>
        public virtual IРеестрЗакупокReportView CreateРеестрЗакупокReportView()
        {
            return new РеестрЗакупокReportView(
                moduleSettings.Заказчики, 
                moduleSettings.ИспользуемыйЗакон,
                CreateЗаказчикLookupController,
                serviceFactory.GetЗакупкаService(),
                new MessageBoxErrorsView(),
                serviceFactory.GetСпособЗакупкиService(),
                GetОтчетыNpoiService());
        }

        #endregion

        /// <summary>
        /// The import presenter opens purchase editors through the lambda, which creates one per
        /// call with fixed arguments. It also receives the article, funding-source, department and
        /// payment-import services, the shared event bus and a logger.
        /// </summary>
        public virtual IRunable CreateИмпортОплатИзExcelPresenter()
        {
            var importOplatView = new ИмпортОплатИзExcelView();
            // The MessageView is bound to the import view.
            return new ИмпортОплатИзExcelPresenter(importOplatView,
                new MessageView(importOplatView),
                () => CreateЗакупкаEditor(false, PredefinedЗакупкаDtoFilter.Все, false),
                serviceFactory.GetСтатьяService(),
                serviceFactory.GetИсточникФинансированияService(),
                serviceFactory.GetПодразделениеService(),
                serviceFactory.GetОплатаImportService(),
                eventBus,
                GetLogger());
        }

        /// <summary>
        /// The backup storage presenter receives a view factory, the backup storage settings and
        /// the utility service.
        /// </summary>
        public IRunable CreateРекламаBackupStorageService()
        {
            return new РекламаBackupStorageServicePresenter(() => new РекламаBackupStorageServiceView(), настройкиBackupStorageService, serviceFactory.GetUtilityService());
        }

        /// <summary>
        /// Editor used by the responsible-person dictionary. The view, mapper and entity editor
        /// share one view instance, and the entity editor works through the responsible-person
        /// service.
        /// </summary>
        private IModalEditor<ОтветственноеЛицо> CreateОтветственноеЛицоEditor()
        {
            var view = new ОтветственноеЛицоEditView();
            var mapper = new UIMappings.ОтветственноеЛицоUIMapper(view);
            var editor = new ModalPersistingEntityEditor<ОтветственноеЛицо>(view, mapper, serviceFactory.GetОтветственноеЛицоService());
            return editor;
        }
        #endregion Editor Factories
    }
}
