/*
 * Assembles the application's presenters by building each view first, wiring list presenters,
 * lookup dictionaries and mappers to it, and passing the presenter the services, logger and
 * settings the factory already holds. The presenter is then usually registered with the form
 * manager before it is returned. The НМЦК calculation editors take factory delegates rather than
 * ready objects, so lookups, import dialogs, purchase editors and supplier searches are only built
 * when the presenter invokes them. The second half keeps one lazily created reference-data service
 * per field: the first call creates it and later calls return that same instance. Each service
 * gets a delegate that reads its data from the embedded data reader or from a standard classifier,
 * so the read is left to the service and does not happen in the getter.
 */
using System.Linq;
using Costs.Decree.Dictionary;
using Costs.Domain;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.ServerInteraction;
using Costs.Domain.Закупки;
using Costs.Infrastructure;
using Costs.Presentation.ColumnBuilders;
using Costs.Presentation.Forms.Аналитики.АналитикаЭкономия;
using Costs.Presentation.Forms.НМЦК.АнализРынка.ЗакупкаИзНМЦК;
using Costs.Presentation.Forms.НМЦК.МедИзделия.ЗакупкаИзНМЦКМед;
using Costs.Tools;
using Mirivex.Clr;
using Mirivex.Controls.GenericListView;
using Mirivex.Presentation;
using Mirivex.UICommon;

namespace Costs.Presentation
{
    partial class UIFactory : IUIFactory, IPresenterProvider, IРасшифровкаЛимитаPresenterProvider, Forms.ИсторияВыгрузокВЕис.IAggregateRootEditorFactory
    {
        /// <summary>
        /// Builds the upload history screen around a single upload task service instance, so the
        /// detail presenter, the manual XML sender and the history presenter all share it.
        /// </summary>
        public virtual Forms.ИсторияВыгрузокВЕис.ИсторияВыгрузокPresenter CreateИсторияВыгрузокPresenter()
        {
            var view = new Forms.ИсторияВыгрузокВЕис.ИсторияВыгрузокView();
            var uploadTaskService = serviceFactory.GetUploadTaskService();
            // Created after the view exists because it takes that view, this factory, the file
            // service and the shared upload task service.
            var uploadTaskDetailPresenter = new Forms.ИсторияВыгрузокВЕис.UploadTaskDetailPresenter(view, this,
                 serviceFactory.GetFileService(), uploadTaskService, logger, GetMessageView());
            // The manual sender is given a view factory rather than a view. Each invocation builds
            // a fresh view and binds a customer lookup controller to that view's customer wrapper
            // before returning it.
            var uploadView = new View.ManualXmlSenderPresenter(
                    () =>
                    {
                        var v = new View.ManualXmlSenderView();
                        v.ЗаказчикWrapper.InnerDataSource = CreateЗаказчикLookupController(v.ЗаказчикWrapper.View, v);
                        return v;
                    },
                    new MessageView(),
                    CreateEisAuthenticationParamsValidatorPresenter(),
                    uploadTaskService,
                    serviceFactory.GetFileService()
                );
            // The id comes from KnownPresenters. Upload goes through the factory's uploadService
            // field, while task history comes from the shared uploadTaskService.
            var presenter = new Forms.ИсторияВыгрузокВЕис.ИсторияВыгрузокPresenter(
                KnownPresenters.ИсторияВыгрузок.Id,
                view,
                uploadTaskService,
                uploadService,
                uploadView, serviceFactory.GetЗаказчикService());
            return RegisterInFormManager(presenter);
        }
        /// <summary>
        /// Builds the feature-selection screen with a mapper bound to the same view. It also
        /// receives the key-value storage, the settings backup storage and a delegate that creates
        /// the security user dictionary with true, so that dictionary is only built when the
        /// presenter asks for it.
        /// </summary>
        public virtual Forms.ВыборИспользуемыхФункций.ВыборИспользуемыхФункцийPresenter CreateВыборИспользуемыхФункцийPresenter()
        {
            var view = new Forms.ВыборИспользуемыхФункций.ВыборИспользуемыхФункцийView();

            var presenter = new Forms.ВыборИспользуемыхФункций.ВыборИспользуемыхФункцийPresenter(
                KnownPresenters.ВыборИспользуемыхФункций.Id,
                view,
                moduleSettings,
                serviceFactory.GetKeyValueStorage(),
                serviceFactory.GetSecurityUserService(),
                настройкиBackupStorageService,
                serviceFactory.GetUtilityService(),
                () => CreateSecurityUserDictionary(true),
                serviceFactory.GetЗаказчикService(),
                new Forms.ВыборИспользуемыхФункций.ВыборИспользуемыхФункцийUIMapper(view),
                GetMessageView()
            );


            return RegisterInFormManager(presenter);


        }
        /// <summary>
        /// Creates a new UpdatePerformer with the factory logger on every call.
        /// </summary>
        private Forms.Обновление.UpdatePerformer CreateUpdatePerformer()
        {
            return new Forms.Обновление.UpdatePerformer(logger);
        }
        /// <summary>
        /// Returns a new update information presenter on a new form for the given update info.
        /// Unlike most Create methods here, it does not register the result with the form manager.
        /// </summary>
        public Forms.Обновление.UpdateInformationPresenter CreateUpdateForm(UpdateInfo updateInfo)
        {
            return new Forms.Обновление.UpdateInformationPresenter(
                new UpdateInformationForm(),
                CreateUpdatePerformer(),
                updateInfo,
                настройки, GetMessageView(), serviceFactory.GetKeyValueStorage(),
                moduleSettings, serviceFactory.GetUtilityService());
        }

        /// <summary>
        /// Passes its own method group as a factory, so the presenter can create further instances
        /// the same way. The result is returned without registration.
        /// </summary>
        public virtual Costs.Tools.СправочноПравоваяСистема.СправочноПравоваяСистемаPresenter CreateСправочноПравоваяСистемаPresenter()
        {
            return new Costs.Tools.СправочноПравоваяСистема.СправочноПравоваяСистемаPresenter(
               KnownPresenters.СправочноПравоваяСистема.Id,
               new Costs.Tools.СправочноПравоваяСистема.ExternalBrowserСправочноПравоваяСистемаView(),
               CreateСправочноПравоваяСистемаPresenter,
               new MessageView()
               );
        }

        /// <summary>
        /// Registers through formManager.Register directly, unlike the methods that call
        /// RegisterInFormManager.
        /// </summary>
        public virtual Costs.Tools.Калькуляторы.КонкурентныеПроцедурыPresenter CreateКонкурентныеПроцедурыPresenter()
        {
            var retval = new Costs.Tools.Калькуляторы.КонкурентныеПроцедурыPresenter(KnownPresenters.КонкурентныеПроцедуры.Id,
                new Costs.Tools.Калькуляторы.КонкурентныеПроцедурыView());
            return formManager.Register(retval);
        }

        /// <summary>
        /// Builds the medical-devices НМЦК editor in a fixed order: view, row list presenter, data
        /// source binding, mapper, purchase provider, report creator, presenter, registration. The
        /// list presenter reads the view's price calculation method control and gets delegates for
        /// the unit and OKPD/KTRU lookups, the supplier search service and the registry price
        /// dialog. A new lookup dictionary is created each time a delegate is invoked.
        /// </summary>
        public IAggregateRootEditor<Costs.Domain.РасчетНМЦК.МедИзделия.РасчетНМЦКМедИзделия> CreateРасчетНмцкМедИзделияPresenter()
        {
            var view = new Costs.Presentation.Forms.НМЦК.МедИзделия.РасчетНМЦКМедИзделияEditView();

            var listPresenter = new Costs.Presentation.Forms.НМЦК.МедИзделия.СтрокаРасчетаНМЦКМедИзделияListPresenter(
                view.СпособРасчетаЦены,
                view.СтрокиWrapper.View,
                () => new ЕдиницаИзмеренияLookupDictionary(
                        new КлассификаторToLookupDictionaryAdapter<Costs.Domain.ReadonlyСправочники.ЕдиницаИзмеренияTreeElementBase>(CreateЕдиницаИзмеренияИГруппыPresenter()),
                        GetOkeiService()),
                ()=> new КодОкпдКтруLookupDictionary(
                        id => CreateОКПД2_КПЕС2008Presenter(id, false, true),
                        CreateПоискКТРУPresenter,
                        ServiceFactory.GetОкпд2Service())
                , ()=> ServiceFactory.GetПоискПоставщиковRemoteService(),
                ( ) => new Costs.Presentation.Forms.НМЦК.МедИзделия.РеестроваяЦенаМедИзделияPresenter(new Costs.Presentation.Forms.НМЦК.МедИзделия.РеестроваяЦенаМедИзделияView()),
                GetOkeiService()
                );

            // Binds the rows grid wrapper to the list presenter before the editor presenter is
            // built, so rows are already supplied through it.
            view.СтрокиWrapper.InnerDataSource = listPresenter;

            var mapper = new Costs.Presentation.Forms.НМЦК.МедИзделия.РасчетНМЦКМедИзделияUIMapper(view);

            IЗакупкаИзНМЦКМедProvider закупкаProvider;
            // The medical variant of the purchase provider, built over the same view.
            закупкаProvider = new ЗакупкаИзНМЦКМедСтарыйProvider(view);

            // The report creator takes two providers. The medical editor passes null first and its
            // medical provider second, and the market-analysis editor passes them the other way
            // round. The same provider and creator are also handed to GetЗакупкаИзНМЦКМедCreator,
            // so the justification report and purchase creation read from one source.
            var отчетОбоснованияCreator = new Forms.НМЦК.АнализРынка.ЗакупкаИзНМЦК.ОтчетОбоснованияCreator(null, закупкаProvider);

            // Delegate arguments used by the presenter: a purchase editor opened with false, Все,
            // false and a typed null dictionary presenter (the cast selects the overload); a
            // TenderPlanDTO list view with its column builder; an Excel import dialog built per
            // call from the price count and column callback; and a supplier search that forwards
            // its four arguments and fixes the last two flags to true.
            var presenter = new Costs.Presentation.Forms.НМЦК.МедИзделия.РасчетНМЦКМедИзделияPresenter(
                view, 
                mapper, 
                    ServiceFactory.GetРасчетНМЦКМедИзделияRemoteService(), 
                new MessageView(),
                listPresenter,
                ()=> CreateЗакупкаEditor(false, PredefinedЗакупкаDtoFilter.Все, false, (IDictionaryPresenter<Закупка>) null),
                () => new GenericListView<TenderPlanDTO>(),
                () => ColumnBuilderFactory.CreateTenderPlanDtoColumnBuilder(moduleSettings),
                (количествоЦен, добавитьСтолбец) =>
                {
                    return new Forms.НМЦК.МедИзделия.ImportFromExcel.СтрокаРасчетаНМЦКМедИзделияCustomizableImportFromExcelPresenter(
                                new Costs.Tools.CustomizableImportFromExcel.CustomizableImportFromExcelView(),
                                new Costs.Tools.MessageView(), количествоЦен, добавитьСтолбец, GetOkeiService());

                },
                (editedEntity, editedRow, onEdited, ценНеБолее) => CreateПоискПоставщиковМедИзделиявЕИСPresenter(editedEntity,
                    editedRow, onEdited, ценНеБолее, true, true),
                ModuleSettings, serviceFactory.GetПоискКТРУService(), logger, new Costs.Presentation.Presenters.Utilities.BookmarksManager(serviceFactory.GetExternalConfigsRemoteService()),
                GetЗакупкаИзНМЦКМедCreator(отчетОбоснованияCreator, закупкаProvider), отчетОбоснованияCreator,
                GetОтчетыNpoiService());

            // Registers the editor with the form manager and returns it as the aggregate root
            // editor.
            return formManager.Register(presenter);
        }

        /// <summary>
        /// The PVC editor follows the same view, list presenter, binding, mapper and presenter
        /// order. Its list presenter has no price method control and no OKPD lookup, and the
        /// presenter gets no purchase or report-creation helpers.
        /// </summary>
        public IAggregateRootEditor<Costs.Domain.РасчетНМЦК.ПВХ.РасчетНМЦКПвх> CreateРасчетНмцкПвхPresenter()
        {
            var view = new Costs.Presentation.Forms.НМЦК.ПВХ.РасчетНмцкПвхEditView();

            var listPresenter = new Costs.Presentation.Forms.НМЦК.ПВХ.СтрокаРасчетаНмцкПвхListPresenter(
                view.СтрокиРасчетаWrapper.View,
                ()=> new Forms.НМЦК.ПВХ.ВидМедИзделияLookupDictionary(()=> CreateПоискИзделийПвхPresenter()),
                () => new ЕдиницаИзмеренияLookupDictionary(
                        new КлассификаторToLookupDictionaryAdapter<Costs.Domain.ReadonlyСправочники.ЕдиницаИзмеренияTreeElementBase>(CreateЕдиницаИзмеренияИГруппыPresenter()),
                        GetOkeiService()),
                GetOkeiService());

            // Binds the calculation rows wrapper to the list presenter before the editor presenter
            // is built.
            view.СтрокиРасчетаWrapper.InnerDataSource = listPresenter;

            var mapper = new Costs.Presentation.Forms.НМЦК.ПВХ.РасчетНмцкПвхUIMapper(view);

            var presenter = new Costs.Presentation.Forms.НМЦК.ПВХ.РасчетНмцкПвхPresenter(
                    view,
                    mapper,
                    ServiceFactory.GetРасчетНМЦКПвхRemoteService(),
                    logger,
                    GetОтчетыNpoiService()
                );

            return formManager.Register(presenter);
        }

        /// <summary>
        /// The market-analysis editor mirrors the medical one step for step, but without the
        /// supplier search service and registry price delegates in the list presenter, and with the
        /// non-medical purchase provider and creators.
        /// </summary>
        public IAggregateRootEditor<Costs.Domain.РасчетНМЦК.АнализРынка.РасчетНМЦКАнализРынка> CreateРасчетНмцкАнализРынкаPresenter()
        {
            var view = new Costs.Presentation.Forms.НМЦК.АнализРынка.РасчетНМЦКАнализРынкаEditView();

            var listPresenter = new Costs.Presentation.Forms.НМЦК.АнализРынка.СтрокаРасчетаНМЦКАнализРынкаListPresenter(
                view.СпособРасчетаЦены,
                view.СтрокиWrapper.View,
                () => new ЕдиницаИзмеренияLookupDictionary(
                                new КлассификаторToLookupDictionaryAdapter<Costs.Domain.ReadonlyСправочники.ЕдиницаИзмеренияTreeElementBase>(CreateЕдиницаИзмеренияИГруппыPresenter()),
                                GetOkeiService()),
                ()=> new КодОкпдКтруLookupDictionary(
                        id => CreateОКПД2_КПЕС2008Presenter(id, false, true),
                        CreateПоискКТРУPresenter,
                        ServiceFactory.GetОкпд2Service())
                , GetOkeiService());

            view.СтрокиWrapper.InnerDataSource = listPresenter;

            var mapper = new Costs.Presentation.Forms.НМЦК.АнализРынка.РасчетНМЦКАнализРынкаUIMapper(view);

            Costs.Presentation.Forms.НМЦК.АнализРынка.ЗакупкаИзНМЦК.IЗакупкаИзНМЦКProvider закупкаProvider;
            // The market-analysis purchase provider, built over the same view.
            закупкаProvider = new ЗакупкаИзНМЦКСтарыйProvider(view);

            // The provider sits in the first argument here and null in the second, the reverse of
            // the medical editor.
            var отчетОбоснованияCreator = new Forms.НМЦК.АнализРынка.ЗакупкаИзНМЦК.ОтчетОбоснованияCreator(закупкаProvider, null);

            var presenter = new Costs.Presentation.Forms.НМЦК.АнализРынка.РасчетНМЦКАнализРынкаPresenter(
                view, 
                mapper, 
                ServiceFactory.GetРасчетНМЦКАнализРынкаRemoteService(), 
                new MessageView(),
                listPresenter, 
                ()=> CreateЗакупкаEditor(false, PredefinedЗакупкаDtoFilter.Все, false, (IDictionaryPresenter<Закупка>) null),
                () => new GenericListView<TenderPlanDTO>(),
                () => ColumnBuilderFactory.CreateTenderPlanDtoColumnBuilder(moduleSettings),
                (количествоЦен, добавитьСтолбец) =>
                {
                    return new Forms.НМЦК.АнализРынка.ImportFromExcel.СтрокаРасчетаНМЦКАнализРынкаCustomizableImportFromExcelPresenter(
                                new Costs.Tools.CustomizableImportFromExcel.CustomizableImportFromExcelView(),
                                new Costs.Tools.MessageView(), количествоЦен, добавитьСтолбец, GetOkeiService());

                },
                (editedEntity, editedRow, onEdited, ценНеБолее) => CreateПоискПоставщиковАнализРынкавЕИСPresenter(editedEntity,
                    editedRow, onEdited, ценНеБолее, true, true),
                ModuleSettings, logger, GetЗакупкаИзНМЦКCreator(отчетОбоснованияCreator, закупкаProvider), отчетОбоснованияCreator,
                GetОтчетыNpoiService());

            return formManager.Register(presenter);
        }

        /// <summary>
        /// Returns the factory's shared logger instance.
        /// </summary>
        public ILog GetLogger()
        {
            return logger;
        }

        /// <summary>
        /// Creates a new NLogLogger for the given name on every call. Nothing is cached.
        /// </summary>
        public ILog GetLogger(string name)
        {
            return new NLogLogger(name);
        }

        #region сервисы работы со справочниками 

        /// <summary>
        /// Cache for the organization type service. It stays null until the first call to its
        /// getter.
        /// </summary>
        Costs.Presentation.НсиServices.ТипОрганизацииНсиService _типОрганизацииНсиService;

        public Costs.Presentation.НсиServices.ТипОрганизацииНсиService GetТипОрганизацииНсиService()
        {
            // The ?? assignment creates the service on the first call and returns the cached
            // instance afterwards. The NSI and warehouse organization-type services use the same
            // reader method but are separate instances with separate cache fields.
            return _типОрганизацииНсиService ?? (_типОрганизацииНсиService = new НсиServices.ТипОрганизацииНсиService(() => _embeddedDataReader.ReadТипОрганизацииЕИС()));
        }

        Costs.Presentation.НсиServices.ТипОрганизацииWarehouseService _типОрганизацииWarehouseService;

        public Costs.Presentation.НсиServices.ТипОрганизацииWarehouseService GetТипОрганизацииWarehouseService()
        {
            return _типОрганизацииWarehouseService ?? (_типОрганизацииWarehouseService = new НсиServices.ТипОрганизацииWarehouseService(() => _embeddedDataReader.ReadТипОрганизацииЕИС()));
        }

        Costs.Presentation.НсиServices.ОкатоНсиService _окатоНсиService;

        public Costs.Presentation.НсиServices.ОкатоНсиService GetОкатоНсиService()
        {
            return _окатоНсиService ?? (_окатоНсиService = new НсиServices.ОкатоНсиService(() => _embeddedDataReader.ReadОкатоЕИС()));
        }

        Costs.Presentation.НсиServices.ОкатоWarehouseService _окатоWarehouseService;

        public Costs.Presentation.НсиServices.ОкатоWarehouseService GetОкатоWarehouseService()
        {
            return _окатоWarehouseService ?? (_окатоWarehouseService = new НсиServices.ОкатоWarehouseService(() => _embeddedDataReader.ReadОкатоЕИС()));
        }

        Costs.Presentation.НсиServices.Оквэд2НсиService _оквэд2НсиService;

        public Costs.Presentation.НсиServices.Оквэд2НсиService GetОквэд2НсиService()
        {
            if (_оквэд2НсиService == null)
            {
                // Projects each standard ОКВЭД2 classifier entry into an Оквэд2 with the same
                // relevance flag, code, parent code and description. ToList materializes the
                // result, so every invocation of the delegate builds a new list.
                _оквэд2НсиService = new НсиServices.Оквэд2НсиService(
                    ()=> КлассификаторStandard.ОКВЭД2.GetList().Select(x=> new Оквэд2 {
                        Актуален = x.Актуален,
                        Код = x.Код, 
                        КодРодителя = x.КодРодителя, 
                        Описание = x.Описание }).ToList());
            }

            return _оквэд2НсиService;
        }

        Costs.Presentation.НсиServices.Оквэд2WarehouseService _оквэд2WarehouseService;

        public Costs.Presentation.НсиServices.Оквэд2WarehouseService GetОквэд2WarehouseService()
        {
            if (_оквэд2WarehouseService == null)
            {
                // Uses the same projection as the NSI variant, but feeds a separate warehouse
                // service instance.
                _оквэд2WarehouseService =
                    new НсиServices.Оквэд2WarehouseService(
                        () => КлассификаторStandard.ОКВЭД2.GetList().Select(x => new Оквэд2
                        {
                            Актуален = x.Актуален,
                            Код = x.Код,
                            КодРодителя = x.КодРодителя,
                            Описание = x.Описание
                        }).ToList());
            }

            return _оквэд2WarehouseService;
        }

        Costs.Presentation.НсиServices.OksmНсиService _oksmНсиService;

        public Costs.Presentation.НсиServices.OksmНсиService GetOksmНсиService()
        {
            return _oksmНсиService ?? (_oksmНсиService = new НсиServices.OksmНсиService(() => _embeddedDataReader.ReadСтраны()));
        }

        Costs.Presentation.НсиServices.OksmWarehouseService _oksmWarehouseService;

        public Costs.Presentation.НсиServices.OksmWarehouseService GetOksmWarehouseService()
        {
            return _oksmWarehouseService ?? (_oksmWarehouseService = new НсиServices.OksmWarehouseService(() => _embeddedDataReader.ReadСтраны()));
        }

        Costs.Presentation.НсиServices.ОкфсНсиService _окфсНсиService;

        public Costs.Presentation.НсиServices.ОкфсНсиService GetОкфсНсиService()
        {
            return _окфсНсиService ?? (_окфсНсиService = new НсиServices.ОкфсНсиService(() => _embeddedDataReader.ReadФормаСобственности()));
        }

        Costs.Presentation.НсиServices.ОкфсWarehouseService _окфсWarehouseService;

        public Costs.Presentation.НсиServices.ОкфсWarehouseService GetОкфсWarehouseService()
        {
            return _окфсWarehouseService ?? (_окфсWarehouseService = new НсиServices.ОкфсWarehouseService(() => _embeddedDataReader.ReadФормаСобственности()));
        }

        Costs.Presentation.НсиServices.ОргПравоваяФормаWarehouseНсиService _оргПравоваяФормаWarehouseНсиService;

        public Costs.Presentation.НсиServices.ОргПравоваяФормаWarehouseНсиService GetОргПравоваяФормаWarehouseНсиService()
        {
            return _оргПравоваяФормаWarehouseНсиService ?? (_оргПравоваяФормаWarehouseНсиService = new НсиServices.ОргПравоваяФормаWarehouseНсиService(() => _embeddedDataReader.ReadОргПравовыеФормы()));
        }

        ОргПравоваяФормаСправочникLookupService _оргПравоваяФормаСправочникLookupService;

        public ОргПравоваяФормаСправочникLookupService GetОргПравоваяФормаСправочникLookupService()
        {
            return _оргПравоваяФормаСправочникLookupService ?? (_оргПравоваяФормаСправочникLookupService = new ОргПравоваяФормаСправочникLookupService(() => _embeddedDataReader.ReadОргПравовыеФормы()));
        }

        Costs.Presentation.НсиServices.OkeiWarehouseНсиService _okeiWharehouseНсиService;

        public Costs.Presentation.НсиServices.OkeiWarehouseНсиService GetOkeiWharehouseНсиService()
        {
            return _okeiWharehouseНсиService ?? (_okeiWharehouseНсиService = new НсиServices.OkeiWarehouseНсиService(() => _embeddedDataReader.ReadOKEITree()));
        }

        Costs.Presentation.НсиServices.Окпд2WarehouseНсиService _окпд2WarehouseНсиService;

        public Costs.Presentation.НсиServices.Окпд2WarehouseНсиService GetОкпд2WarehouseНсиService()
        {
            if (_окпд2WarehouseНсиService == null)
            {
                // Reads through the static EmbeddedDataReaderСправочникиStandard with true and
                // null, not through the _embeddedDataReader instance used by the other getters.
                _окпд2WarehouseНсиService = new НсиServices.Окпд2WarehouseНсиService(() => EmbeddedDataReaderСправочникиStandard.ReadОКПД2_КПЕС2008(true, null));
            }

            return _окпд2WarehouseНсиService;
        }

        Costs.Presentation.НсиServices.DrugOkeiНсиService _drugOkeiНсиService;

        public Costs.Presentation.НсиServices.DrugOkeiНсиService GetDrugOkeiНсиService()
        {
            return _drugOkeiНсиService ?? (_drugOkeiНсиService = new НсиServices.DrugOkeiНсиService(() => _embeddedDataReader.ReadOKEIDrugs()));
        }

        /// <summary>
        /// Unlike the other getters, this one has no cache field and returns a new warehouse
        /// service on every call. Each instance reads the drug units through the embedded data
        /// reader.
        /// </summary>
        public Costs.Presentation.НсиServices.DrugOkeiНсиWarehouseService GetDrugOkeiНсиWarehouseService()
        {
            return new НсиServices.DrugOkeiНсиWarehouseService(() => _embeddedDataReader.ReadOKEIDrugs());
        }
        #endregion
    }
}
