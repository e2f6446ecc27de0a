/*
 * This part of UIFactory builds the presenters for the purchase (Закупка) list, light performance
 * entry, several reports and some reference dictionaries. Each factory method creates a view,
 * fills its lookup data sources and services from the shared serviceFactory, builds the presenter
 * and, for list-style windows, passes it through RegisterInFormManager so formManager tracks it.
 * Other factory methods are often passed in as delegates, so nested editors, dialogs and reports
 * are built only when the presenter asks for them. The methods share the serviceFactory,
 * formManager, eventBus, настройкиЕИС and moduleSettings fields. ActivateAggregateRootEditor only
 * looks up an editor that is already open and never creates one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mirivex.Clr;
using Mirivex.Controls;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Presentation;
using Mirivex.UICommon;
using Costs.Tools;

namespace Costs.Presentation
{
    /// <summary>
    /// Класс, создающий компоненты пользовательского интерфейса, который используется в модуле Presentation
    /// </summary>
    internal partial class UIFactory : IUIFactory,
        Forms.Аналитики.АналитикаЭкономия.IРасшифровкаЛимитаPresenterProvider,
        Forms.Аналитики.АналитикаЭкономия.IPresenterProvider,
        Forms.ИсторияВыгрузокВЕис.IAggregateRootEditorFactory
    {
        /// <summary>
        /// Builds the purchase list window. The filter goes to the view, closure закупкаDtoFilter
        /// goes to the presenter, and calcedPresenterId is the id under which formManager registers
        /// it.
        /// </summary>
        private IDictionaryPresenter<Domain.Закупки.Закупка> CreateЗакупкаDictionary(
            Domain.ServerInteraction.PredefinedЗакупкаDtoFilter filter,
            bool readOnlyMode,
            Func<IEntity, bool> закупкаDtoFilter,
            Tools.KnownPresenter presenterType,
            PresenterId calcedPresenterId)
        {
            // The view receives the predefined filter, the purchases main menu and this factory,
            // which it can use to create its own nested components.
            var view = new Forms.ЗакупкаList.ЗакупкаDtoDictionaryView(presenterType.Title, ModuleSettings, закупкиPerspectiveMainMenu, filter, this);
            // Read-only mode is switched on in the view itself. Editing permission on the
            // presenter is set separately through AllowEdit further down.
            if (readOnlyMode)
            {
                view.SetReadOnlyMode();
            }
            // The message view is owned by the list view, so messages from the presenter and from
            // the reconciliation report service are shown over this window.
            var messageView = new Tools.MessageView { Owner = view };
            // Most arguments are delegates. The light performance-entry presenter is created on
            // demand in the alternative mode, from the current year/customer filter and the
            // no-file flag. It is always opened with открылиИзКонтракта set to false, so its КБК
            // lookup falls back to КБК of type Операция.
            var presenter = new Presenters.Dictionary.ЗакупкаDtoDictionaryPresenter(
                calcedPresenterId,
                view,
                serviceFactory.GetЗакупкаDtoService(),
                serviceFactory.GetЗакупкаService(),
                CreateЗакупкаEditor,
                messageView,
                new Отчеты.АктСверкиИсполнений.ОтчетАктСверкиService(messageView,
                    serviceFactory.GetКтруLookupService(), ServiceFactory.GetОкпд2Service(), GetОтчетыNpoiService()),
                год => CreateПланЗакупок223ReportPresenter(год),
                закупкаDtoFilter,
                (закупкаProvider, годЗаказчикFilter, безФайла) => CreateВводИсполненияLightPresenter(new View.ВводИсполнения.Альтернативный.РежимАльтернативногоВводаИсполнения(годЗаказчикFilter, безФайла), закупкаProvider, false)
                , CreateЕжемесячныйОтчет223ФЗPresenter
                , () =>
                {
                    // Factory for the plan-position chooser used to create a purchase from a plan.
                    var результат = new Forms.ЗакупкаList.ВыборППГдляСозданияЗакупки.ВыборППГДляСозданияЗакупкиPresenter(serviceFactory.GetTenderPlan20Service());
                    // The default customer is answered when the chooser raises the event, not when
                    // it is created. It therefore reflects whatever customer the list filter shows
                    // at that moment.
                    результат.OnAskDefaultЗаказчик += (s, a) =>
                    {
                        a.Out = view.ГодЗаказчикFilter.Заказчик.Value;
                    };
                    return результат;
                },
                serviceFactory.GetImportSaverService(),
                serviceFactory.GetЗаказчикService(),
                CreateИмпортОплатИзExcelPresenter,
                CreateИмпортЗакупокИзЕисView,
                eventBus,
                () => CreateРасчетПенейPresenter(true),
                serviceFactory.GetTenderPlan20Service(),
                formManager,
                serviceFactory.GetСпособЗакупкиService(),
                serviceFactory.GetЗакупкаService(),
                moduleSettings,
                serviceFactory.GetЗакупкаDtoSearchService(),
                logger,
                serviceFactory.GetПоставщикService(),
                CreateЗагрузкаПрямыхДоговоровService())
            {
                // Editing is allowed only if the current user passes the update permission check
                // for Закупка.
                AllowEdit = IsAllowedToUpdate<Domain.Закупки.Закупка>()
            };

            return RegisterInFormManager(presenter);
        }

        /// <summary>
        /// Builds the direct-contract import service around an Excel import presenter with a fresh
        /// customizable import view and its reference-data services. The country search cache is
        /// passed as a lambda, so it is obtained only when the importer needs it.
        /// </summary>
        private Forms.ЗагрузкаПрямыхДоговоров.IЗагрузкаПрямыхДоговоровService CreateЗагрузкаПрямыхДоговоровService()
        {
            return new Forms.ЗагрузкаПрямыхДоговоров.ЗагрузкаПрямыхДоговоровService(
                new Presenters.Import.CustomizableImportFromExcel.ПрямойДоговорCustomizableImportFromExcelPresenter(
                new Tools.CustomizableImportFromExcel.CustomizableImportFromExcelView(),
                GetMessageView(),
                serviceFactory.GetСтатьяService(),
                serviceFactory.GetИсточникФинансированияService(),
                serviceFactory.GetПодразделениеService(),
                GetOkeiService(),
                () => GetСтранаSearchCache()),
                serviceFactory.GetСпособЗакупкиService(),
                serviceFactory.GetПоставщикService());
        }

        /// <summary>
        /// Создает отчет о плане закупок для 223-ФЗ
        /// </summary>
        public virtual Presenters.ПланЗакупок223ReportPresenter CreateПланЗакупок223ReportPresenter(int год)
        {
            // Builds the 223-ФЗ purchase plan report with the year preset to год. Unlike the
            // dictionary methods here, the result is not registered in formManager.
            var view = new View.ПланЗакупок223ReportView();
            view.Год.Value = год;
            // The customer lookup allows an empty value. The result of AllowNull is cast back to
            // IDataSource<Заказчик> so it can be assigned to the typed wrapper.
            view.Заказчик.InnerDataSource = (IDataSource<Domain.Заказчик>)CreateЗаказчикLookupController(view.Заказчик.View, view).AllowNull();
            var presenter = new Presenters.ПланЗакупок223ReportPresenter(view, serviceFactory.GetЗакупкаService());
            return presenter;
        }

        /// <summary>
        /// Builds the monthly 223-ФЗ report. Its purchase editor delegate opens an editor with the
        /// Все filter, both flags false and a null last argument.
        /// </summary>
        public IRunable CreateЕжемесячныйОтчет223ФЗPresenter()
        {
            var view = new Forms.ЕжемесячныйОтчетПо223ФЗ.ЕжемесячныйОтчет223ФЗView(this);
            var presenter = new Forms.ЕжемесячныйОтчетПо223ФЗ.ЕжемесячныйОтчет223ФЗPresenter(view,
                ServiceFactory.GetЕжемесячныйОтчет223ФЗService(),
                () => CreateЗакупкаEditor(false, Domain.ServerInteraction.PredefinedЗакупкаDtoFilter.Все, false, null),
                logger, GetОргПравоваяФормаСправочникLookupService(), GetОтчетыNpoiService());

            return presenter;
        }

        /// <summary>
        /// Assembles the light performance-entry window. режимВвода and
        /// закупкаДляДобавленияИсполненияProvider decide which purchase and mode it starts with.
        /// открылиИзКонтракта narrows the КБК lookup, as traced below.
        /// </summary>
        public View.ВводИсполненияLight.IВводИсполненияLightPresenter CreateВводИсполненияLightPresenter(View.ВводИсполнения.Альтернативный.РежимАльтернативногоВводаИсполнения режимВвода, Func<Domain.Закупки.Закупка> закупкаДляДобавленияИсполненияProvider, bool открылиИзКонтракта)
        {
            var view = new View.ВводИсполненияLight.ВводИсполненияLightView(this);
            // The same goods-volume controller is both the wrapper's data source and a presenter
            // argument, so the grid and the presenter work on one list.
            var objListController = new View.ВводИсполненияLight.ОбъемПоставленногоТовараLiteController(view.ОбъемПоставленногоТовараDataSourceWrapper.View);

            view.ОбъемПоставленногоТовараDataSourceWrapper.InnerDataSource = objListController;

            // Runs each time the КБК lookup loads its items, so it follows the currently selected
            // purchase. Example: the window was opened from a contract whose payment plans use КБК
            // A and B, and all КБК are A, B and C. The lookup then shows A and B, matched by
            // КБКEqualityComparer. If there are no plans or the window was not opened from a
            // contract, only КБК of type Операция are shown.
            Func<IList<Costs.Domain.КБК>> КБКProvider = () =>
            {
                var res = serviceFactory.GetКБКService().GetAll();
                List<Domain.ПланыОплат.ПланОплаты> плановыеПлатежи = new List<Domain.ПланыОплат.ПланОплаты>();
                // The wrapper value is read only when it is valid. The null-conditional check
                // covers both a missing purchase and a purchase without a contract, leaving the
                // plan list empty.
                if (view.ЗакупкаWrapper.IsValid)
                {
                    if (view.ЗакупкаWrapper.Value?.Контракт != null)
                    {
                        плановыеПлатежи = view.Закупка.Value.Контракт.GetПланыОплатыExplicit();
                    }
                }
                // Both conditions must hold for the narrowing. The non-short-circuit & evaluates
                // both operands, and both are cheap.
                if (плановыеПлатежи.Any() & открылиИзКонтракта)
                {
                    var comparer = new Domain.КБКEqualityComparer();
                    return res.Where(x => плановыеПлатежи.Any(y => comparer.Equals(x, y.КБК))).ToList();
                }
                return res.Where(x => x.ТипКБК == Domain.ТипКБК.Операция).ToList();
            };
            // The КБК lookup can open the КБК dictionary and accepts no selection.
            view.КБКWrapper.InnerDataSource = new Mirivex.Presentation.DataSources.LookupEditDataSource<Domain.КБК>(
                КБКProvider, view.КБКWrapper.View,
                () => this.CreateКБКDictionary()).AllowNull();

            // Articles are not filtered. Every article from the service is offered, and the field
            // may stay empty.
            view.СтатьяWrapper.InnerDataSource = new Mirivex.Presentation.DataSources.LookupEditDataSource<Domain.Статья>(
                () => serviceFactory.GetСтатьяService().GetAll(), view.СтатьяWrapper.View,
                this.CreateСтатьяDictionary).AllowNull();

            // Subdivisions and funding sources are shown as tree combos built from the dictionary
            // trees, with a delegate to open the full dictionary.
            view.ПодразделениеWrapper.InnerDataSource = new Presenters.DataSources.TreeComboLookupDataSource<Domain.Справочники.Подразделение>(view.ПодразделениеWrapper.View,
                GetПодразделениеDictionaryTree,
                CreateПодразделениеDictionary);
            
            view.ИсточникФинансированияWrapper.InnerDataSource = new Presenters.DataSources.TreeComboLookupDataSource<Domain.ИсточникФинансирования>(view.ИсточникФинансированияWrapper.View,
               GetИсточникиФинансированияTree,
               CreateИсточникФинансированияDictionary);

            // The НДС sub-view is bound through a component data source made from an НДС UI mapper
            // and a ConstantValueActivator created with true.
            var ndsActivator = new Mirivex.Presentation.Mapping.ConstantValueActivator(true);
            var ndsDataSource = new Mirivex.Presentation.Mapping.ComponentDataSource<Domain.Контракты.НДС>(new UIMappings.НДСUIMapper(view.НДСWrapper.View), ndsActivator);
            view.НДСWrapper.InnerDataSource = ndsDataSource;

            // Autocomplete binds to the view's data sources after the lookup wrappers above have
            // received their inner data sources.
            var autoCompletePresenter = new Mirivex.Controls.AutoComplete.AutoCompletePresenter(view.AutoCompleteControl);
            autoCompletePresenter.BindDataSources(view);

            // The presenter gets separate UI mappers for the performance document, payment and
            // delivery parts, plus a new controller for sending performance data to ЕИС.
            var presenter = new View.ВводИсполненияLight.ВводИсполненияLightPresenter(
                this,
                view,
                new Tools.MessageView(view),
                new View.ДокументОбИсполненииLightUiMapper(view),
                new View.ДокументОбОплатеLightUiMapper(view.ОплатаMappingView),
                new View.ДокументОПоставкеLightUiMapper(view.ПоставкаMappingView),
                serviceFactory.GetFileService(),
                serviceFactory.GetЗакупкаService(),
                serviceFactory.GetЗакупкаDtoService(),
                CreateОтправкаИсполненияPresenter(),
                objListController,
                serviceFactory.GetScanRecognitionRemoteService(),
                режимВвода,
                закупкаДляДобавленияИсполненияProvider,
                открылиИзКонтракта,
                CreateValidationFailsResultPresenter(view.GetValidationFailsView()),
                eventBus,
                GetТипДокументаИсполненияКонтрактаService(),
                GetLogger());


            // This is set after the presenter exists because the editor lambda calls
            // presenter.ChangeContract. The display text is the contract's string, or "(не
            // указан)" when there is no purchase, no contract or the string is blank.
            view.ЗакупкаWrapper.InnerDataSource = new DialogDataSourceController<Domain.Закупки.Закупка>(
                view.ЗакупкаWrapper.View,
                () => new LambdaEditorAdapter<Domain.Закупки.Закупка>(presenter.ChangeContract),
                закупка => закупка?.Контракт?.ToString().IfNullOrWhiteSpace("(не указан)"));

            // The list of performance records taken from files has its own presenter, which acts
            // as the wrapper's data source.
            view.ИсполненияWrapper.InnerDataSource = new View.ВводИсполненияLight.ИсполненияИзФайловPresenter(view.ИсполненияWrapper.View);

            return presenter;
        }

        /// <summary>
        /// Builds the controller that sends performance data to ЕИС. With no owner, its message
        /// view has no parent window. The upload history presenter is created only when requested.
        /// </summary>
        private View.IОтправкаИсполненияВЕисController CreateОтправкаИсполненияPresenter(System.Windows.Forms.IWin32Window owner = null)
        {
            return new Forms.Контракты.ОтправкаИсполненияВЕисController(
                 настройкиЕИС,
                CreateЗаказчикEditor,
                new Tools.MessageView(owner),
                (т) => CreateDemoLicenseManager(т),
                CreateОтправкаИсполненияService(),
                () => CreateИсторияВыгрузокPresenter());
        }

        /// <summary>
        /// Создает отчет Акт сверки исполнений
        /// </summary>
        public IRunable CreateОтчетАктСверкиИсполненияPresenter()
        {
            // Opens the reconciliation report without an ЕИС export function.
            return CreateОтчетАктСверкиИсполненияPresenter(null);
        }
        /// <summary>
        /// Создает встроенный браузер
        /// </summary>
        public IRunable CreateBrowserPresenter()
        {
            // Each call returns a new browser presenter, which is not registered in formManager.
            return new Forms.WebInstruments.Browser.BrowserPresenter();
        }
        /// <summary>
        /// Создает отчет Акт сверки исполнений
        /// </summary>
        private IRunable CreateОтчетАктСверкиИсполненияPresenter(Func<Domain.Закупки.Закупка, bool> export2ЕИСFunc)
        {
            // The message view is created first so the report service can use it, and it gets its
            // owner once the report view exists.
            var msgViewнаОшибки = new Tools.MessageView();
            var reportService = new Отчеты.АктСверкиИсполнений.ОтчетАктСверкиService(msgViewнаОшибки,
                serviceFactory.GetКтруLookupService(), ServiceFactory.GetОкпд2Service(), GetОтчетыNpoiService());
            var aktSverkiView = new Forms.Отчеты.АктСверкиИсполнений.ОтчетАктСверкиИсполненияView(moduleSettings, this);
            // The report window is non-modal.
            aktSverkiView.IsModal = false;
            msgViewнаОшибки.Owner = aktSverkiView;
            // The presenter is registered under the ОтчетПоЗакупкеDictionary id. export2ЕИСFunc
            // may be null, as in the public overload.
            var aktSverkiPresenter = new Forms.Отчеты.АктСверкиИсполнений.ОтчетАктСверкиИсполненияPresenter(
                Tools.KnownPresenters.ОтчетПоЗакупкеDictionary.Id,
                aktSverkiView,
                serviceFactory.GetЗакупкаDtoService(),
                serviceFactory.GetЗакупкаService(),
                reportService, export2ЕИСFunc);

            return RegisterInFormManager(aktSverkiPresenter);
        }

        /// <summary>
        /// The validator checks ЕИС authentication parameters against настройкиЕИС and can open the
        /// customer editor.
        /// </summary>
        private Presenters.ОтправкаНаООС.EisAuthenticationParamsValidatorPresenter CreateEisAuthenticationParamsValidatorPresenter()
        => new Presenters.ОтправкаНаООС.EisAuthenticationParamsValidatorPresenter(настройкиЕИС, this.CreateЗаказчикEditor);

        public virtual IDictionaryPresenter<Domain.Заказчик> CreateЗаказчикDictionary()
        {
            var lic = serviceFactory.GetUtilityService().GetLicenseInfo().License;

            var dictionaryView = new View.Dictionary.ЗаказчикDictionaryView();

            // When a customer is deleted, the callback also removes its stored ЕИС credentials by
            // id from настройкиЕИС.
            var presenter = new Presenters.Dictionary.ЗаказчикDictionaryPresenter(
                KnownPresenters.ЗаказчикDictionary.Id,
                dictionaryView,
                serviceFactory.GetЗаказчикService(),
                serviceFactory.GetUtilityService(),
                () => CreateЗаказчикEditor(),
                id =>
                {
                    настройкиЕИС.DeleteЗаказчикCredentials(id);
                })
            {
                AllowEdit = IsAllowedToUpdate<Domain.Заказчик>()
            };

            // Once registered, the presenter is also subscribed to the event bus as a dictionary
            // presenter.
            var registerInFormManager = RegisterInFormManager(presenter);
            eventBus.RegisterDictionaryPresenterToEventBus(registerInFormManager);
            return registerInFormManager;
        }

        public IDictionaryPresenter<Domain.ОрганизаторТоргов> CreateОрганизаторТорговDictionary()
        {
            var dictionaryView = new View.Dictionary.ОрганизаторТорговDictionaryView();
            // Tenders organizers are edited in a modal item editor opened from the list.
            var presenter = new Mirivex.Presentation.ListPresenters.ModalItemEditorDictionaryPresenter<Domain.ОрганизаторТоргов>(
                KnownPresenters.ОрганизаторТорговDictionary.Id,
                dictionaryView,
                serviceFactory.GetОрганизаторТорговService(),
                CreateОрганизаторТорговEditor);

            var registered = RegisterInFormManager(presenter);

            return registered;
        }

        /// <summary>
        /// The optional caller is passed on to RegisterInFormManager together with the presenter.
        /// </summary>
        public Forms.Справочники.ПлатежныеРеквизитыЗаказчиков.IПлатежныеРеквизитыЗаказчикаDictionaryPresenter CreateПлатежныеРеквизитыЗаказчикаDictionary(IPresenter caller = null)
        {
            var dictionaryView = new Forms.Справочники.ПлатежныеРеквизитыЗаказчиков.ПлатежныеРеквизитыЗаказчикаDictionaryView();
            var presenter = new Forms.Справочники.ПлатежныеРеквизитыЗаказчиков.ПлатежныеРеквизитыЗаказчикаDictionaryPresenter(
                KnownPresenters.ПлатежныеРеквизитыЗаказчикаDictionary.Id,
                dictionaryView,
                serviceFactory.GetПлатежныеРеквизитыЗаказчикаService(),
                CreateПлатежныеРеквизитыЗаказчикаEditor);

            return RegisterInFormManager(presenter, caller);
        }

        /// <summary>
        /// The editable subdivision dictionary.
        /// </summary>
        public IDictionaryPresenter<Domain.Справочники.Подразделение> CreateПодразделениеDictionary()
        {
            return CreateПодразделениеDictionaryInternal(true);
        }

        /// <summary>
        /// Same dictionary with AllowEdit false.
        /// </summary>
        public IDictionaryPresenter<Domain.Справочники.Подразделение> CreateПодразделениеReadOnlyDictionary()
        {
            return CreateПодразделениеDictionaryInternal(false);
        }

        /// <summary>
        /// Shared builder for both variants. bAllowEdit only controls the presenter's AllowEdit.
        /// </summary>
        protected IDictionaryPresenter<Domain.Справочники.Подразделение> CreateПодразделениеDictionaryInternal(bool bAllowEdit)
        {
            var dictionaryView = new Forms.Справочники.Подразделения.ПодразделениеDictionaryView();
            var presenter = new Mirivex.Presentation.ListPresenters.ModalItemEditorDictionaryPresenter<Domain.Справочники.Подразделение>(
                KnownPresenters.ПодразделениеDictionary.Id,
                dictionaryView,
                serviceFactory.GetПодразделениеService(),
                CreateПодразделениеEditor)
            {
                AllowEdit = bAllowEdit
            };

            var registerInFormManager = RegisterInFormManager(presenter);

            return registerInFormManager;
        }

        /// <summary>
        /// Активация претзентера редактирования обычного документа по его id.
        /// На найден - редактор не будет отображен.
        /// </summary>
        /// <param name="id">Уникальный id в БД</param>
        /// <returns>Презентер редактирвания</returns>
        public IAggregateRootEditor<T> ActivateAggregateRootEditor<T>(int id)
            where T : class, IAggregateRoot, IVersionedEntity, IValidable, ICopyFactory<T>, new()
        {
            // The editor id is made from the entity type and its database id, so it matches only
            // an editor already open for that exact record.
            var defaultPresenterId = new Mirivex.Presentation.EditorPresenterId(typeof(T), id);
            // The as cast yields null both when nothing is found and when the found presenter is
            // not an AggregateRootEditor<T>.
            var aggregateRootEditor = formManager.FindPresenterById(defaultPresenterId) as Mirivex.Presentation.AggregateRootEditor<T>; ;

            // An existing editor is brought to front. Otherwise nothing is opened and null is
            // returned.
            if (aggregateRootEditor != null)
                formManager.Activate(aggregateRootEditor);

            return aggregateRootEditor;
        }
    }
}
