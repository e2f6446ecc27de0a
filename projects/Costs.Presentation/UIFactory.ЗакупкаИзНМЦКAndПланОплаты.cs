/*
 * Builds the presenters, editors and purchase-creator objects used by the forms, wiring each view
 * to services taken from serviceFactory. Web presenters are created non-modal and registered with
 * the form manager. Each one gets its own references provider, whose handler builds a new
 * ЗакупкаИзНМЦКМедCreator with its own providers. The creator helpers receive a lambda that makes
 * a new ВыборППГДляСозданияЗакупкиPresenter each time it is invoked, instead of one shared
 * instance. The payment plan editors have their lookup data sources and default-year provider
 * attached to the view wrappers before the editor object is built around that view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Mirivex.Clr;
using Mirivex.Domain;
using Mirivex.Presentation;
using Mirivex.Presentation.DataSources;
using Mirivex.Presentation.Mapping;
using Mirivex.UICommon;
using Costs.ClientApi;
using Costs.Controls;
using Costs.Domain;
using Costs.Domain.ServerInteraction;
using Costs.Domain.WebView;
using Costs.Domain.ПГ;
using Costs.Domain.ПГ20;
using Costs.Domain.Справочники;
using Costs.Presentation.Forms.WebInstruments.WebView;
using Costs.Presentation.Forms.WebInstruments.WebНмцкМед;
using Costs.Presentation.Forms.WebInstruments.WebПоискДокументации;
using Costs.Presentation.Forms.WebInstruments.WebСкп;
using Costs.Presentation.Forms.WebInstruments.WebФормированиеЗакупок;
using Costs.Presentation.Forms.ЗакупкаList.ВыборППГдляСозданияЗакупки;
using Costs.Presentation.Forms.ИсторияВыгрузокВЕис;
using Costs.Presentation.Forms.НМЦК.АнализРынка.ЗакупкаИзНМЦК;
using Costs.Presentation.Forms.НМЦК.ЗакупкаИзНМЦКВеба;
using Costs.Presentation.Forms.НМЦК.Лекарства;
using Costs.Presentation.Forms.НМЦК.Лекарства.ЗакупкаИзНМЦКЛекарства;
using Costs.Presentation.Forms.НМЦК.МедИзделия.ЗакупкаИзНМЦКМед;
using Costs.Presentation.Forms.РасчетПеней;
using Costs.Presentation.Forms.Справочники.ПлатежныеРеквизитыЗаказчиков;
using Costs.Presentation.Forms.Аналитики.АналитикаЭкономия;
using Costs.Presentation.Presenters.DataSources;
using Costs.Presentation.Presenters.Editors;
using Costs.Presentation.Presenters.Presenters;
using Costs.Presentation.UIMappings;
using Costs.Presentation.View.Editors;
using Costs.Tools;

namespace Costs.Presentation
{
    internal partial class UIFactory : IUIFactory,
        IРасшифровкаЛимитаPresenterProvider,
        IPresenterProvider, 
        IAggregateRootEditorFactory
    {
        /// <summary>
        /// Creates a new pair of providers on every call. The same закупкаИзНмцкМедProvider object
        /// goes both to the report creator and to the Мед creator, so both work against one
        /// instance. The editor is supplied as a lambda, so an editor with the Все filter is built
        /// only when the handler invokes it, and again on each invocation.
        /// </summary>
        public IЗакупкаИзНМЦКМедВебаHandler CreateЗакупкаИзНМЦКМедВебаHandler()
        {
            var закупкаИзНмцкProvider = new ЗакупкаИзНМЦКНовыйProvider();
            IЗакупкаИзНМЦКМедProvider закупкаИзНмцкМедProvider = new ЗакупкаИзНМЦКМедНовыйProvider();

            var отчетОбоснованияCreator = new ОтчетОбоснованияCreator(закупкаИзНмцкProvider, закупкаИзНмцкМедProvider);

            return new ЗакупкаИзНМЦКМедВебаHandler(
                () => CreateЗакупкаEditor(false, PredefinedЗакупкаDtoFilter.Все),
                GetЗакупкаИзНМЦКМедCreator(отчетОбоснованияCreator, закупкаИзНмцкМедProvider));
        }
        /// <summary>
        /// Every call builds a new handler, and with it new providers. Each web presenter below
        /// calls this once while it is being constructed, so web presenters do not share a handler.
        /// </summary>
        private IWebReferencesProvider CreateWebReferencesProvider()
        {
            return new WebReferencesProvider(
                CreateЗакупкаИзНМЦКМедВебаHandler(),
                serviceFactory.GetCostsAuthService(), serviceFactory.GetUtilityService());
        }

        /// <summary>
        /// The schedule-choice presenter is passed as a factory, so the tender plan service is
        /// requested from serviceFactory only when the creator invokes the lambda, not here.
        /// </summary>
        private IЗакупкаИзНМЦКCreator GetЗакупкаИзНМЦКCreator(
            IОтчетОбоснованияCreator отчетОбоснованияCreator, IЗакупкаИзНМЦКProvider _закупкаИзНmцкProvider)
        {
            return new ЗакупкаИзНМЦКCreator(
                отчетОбоснованияCreator,
                serviceFactory.GetПоискКТРУService(),
                () => new ВыборППГДляСозданияЗакупкиPresenter(serviceFactory.GetTenderPlan20Service()),
                serviceFactory.GetЗаказчикService(),
                serviceFactory.GetFileService(),
                _закупкаИзНmцкProvider, serviceFactory.GetСпособЗакупкиService());
        }


        private IЗакупкаИзНМЦКЛекарстваCreator GetЗакупкаИзНМЦКЛекарстваCreator(
            IЗакупкаИзНМЦКЛекарстваProvider _закупкаИзНmцкЛекарстваProvider)
        {
            // The base URL is read and parsed into a Uri while the creator is built. A relative or
            // malformed string makes the Uri constructor throw here, before any creator exists.
            // DownloadFile is passed as a method group and runs only when the creator calls it.
            return new ЗакупкаИзНМЦКЛекарстваCreator(
                () => new ВыборППГДляСозданияЗакупкиPresenter(serviceFactory.GetTenderPlan20Service()),
                serviceFactory.GetПоискЛекарственныхПрепаратовRemoteService(),
                _закупкаИзНmцкЛекарстваProvider,
                serviceFactory.GetСпособЗакупкиService(),
                serviceFactory.GetFileService(),
                serviceFactory.DownloadFile, new Uri(serviceFactory.GetUtilityService().GetEeoBaseUrl())
            );
        }

        private IЗакупкаИзНМЦКМедCreator GetЗакупкаИзНМЦКМедCreator(
            IОтчетОбоснованияCreator отчетОбоснованияCreator, IЗакупкаИзНМЦКМедProvider _закупкаИзНmцкМедProvider)
        {
            return new ЗакупкаИзНМЦКМедCreator(
                отчетОбоснованияCreator,
                serviceFactory.GetПоискКТРУService(),
                () => new ВыборППГДляСозданияЗакупкиPresenter(serviceFactory.GetTenderPlan20Service()),
                serviceFactory.GetFileService(),
                _закупкаИзНmцкМедProvider, serviceFactory.GetСпособЗакупкиService());
        }

        /// <summary>
        /// Unlike the other creators, this one takes no file service, provider or report creator,
        /// and gets the OKEI service through the factory's own GetOkeiService.
        /// </summary>
        private IЗакупкаИзФормированиеЗакупкиCreator GetЗакупкаИзПланированияЗакупкиCreator()
        {
            return new ЗакупкаИзФормированиеЗакупкиCreator(
				() => new ВыборППГДляСозданияЗакупкиPresenter(serviceFactory.GetTenderPlan20Service()),
                serviceFactory.GetЗаказчикService(),
				serviceFactory.GetСпособЗакупкиService(),
				serviceFactory.GetПоискКТРУService(),
					this.GetOkeiService());
        }

        public WebНмцкМедИзделияPresenter CreateWebНмцкМедИзделияPresenter()
        {
            // IsModal false lets the web window stay open alongside other forms.
            var view = new WebНмцкМедИзделияView
            {
                IsModal = false
            };

            // RegisterInFormManager hands back the presenter it receives, which is why its result
            // can be returned directly as the concrete presenter type.
            return RegisterInFormManager(
                new WebНмцкМедИзделияPresenter(
                    KnownPresenters.WebНмцкМед.Id, view,
                    () => CreateРасчетНМЦКМедИзделияDictionary(), new MessageView(view),
                    CreateWebReferencesProvider(), CreateWebПоискДокументацииPresenter, logger,
					ServiceFactory.GetЗаказчикService(),
					GetClientSettingsDetachedWeb()
                ));
        }


        public WebСкпPresenter CreateWebСкпPresenter(bool только223)
        {
            // только223 only selects the view kind, Скп223 instead of Скп. All other wiring is the
            // same for both.
            var view = new WebСкпView( только223 ? WebViewKind.Скп223 : WebViewKind.Скп)
            {
                IsModal = false
            };

            var presenter = new WebСкпPresenter(KnownPresenters.WebСкп.Id, view, CreateWebReferencesProvider(),
                CreateWebПоискДокументацииPresenter,
                logger,
                ServiceFactory.GetЗаказчикService(), GetClientSettingsDetachedWeb());

            return RegisterInFormManager(presenter);
        }

        /// <summary>
        /// поискТзФильтр defaults to null and is forwarded unchanged, so callers that pass nothing
        /// get a presenter without a preset filter.
        /// </summary>
        public WebПоискДокPresenter CreateWebПоискДокументацииPresenter(ПоискДокументацииВЕисФильтр поискТзФильтр = null)
        {
            var view = new WebПоискДокView
            {
                IsModal = false
            };

            return RegisterInFormManager(
                new WebПоискДокPresenter(
                    KnownPresenters.WebПоискДок.Id, view, 
                    CreateСтарыйПоискДокументацииВЕИСPresenter,
                    CreateWebReferencesProvider(), 
                    logger, 
                    ServiceFactory.GetЗаказчикService(), 
                    GetClientSettingsDetachedWeb(), 
                    поискТзФильтр));
        }

        /// <summary>
        /// Reads the global setting on each call. A presenter built after the setting changes
        /// receives the new flag, while existing presenters keep the bool value they were given.
        /// </summary>
        private bool GetClientSettingsDetachedWeb()
        {
            return GlobalFormObjects.ClientSettings.DetachWeb;
        }

        public IРасчетПенейRunable CreateРасчетПенейPresenter(bool isModal)
        {
            var view = new РасчетПенейView
            {
                IsModal = isModal
            };
            IMessageView messageView = new MessageView(view);
            // The factory passes itself and formManager, so the presenter can open further forms.
            // It is registered whether or not isModal is set.
            return RegisterInFormManager(new РасчетПенейPresenter(
                                             KnownPresenters.РасчетПеней.Id,
                                             view,
                                             messageView,
											 serviceFactory.GetExternalConfigsRemoteService(),
                                             serviceFactory.GetЗакупкаService(),
                                             formManager,
                                             GetОтчетыNpoiService(),
                                             this
                                             ));
        }

        /// <summary>
        /// The constructor casts the view to IEditorViewOk, so a view lacking that interface fails
        /// with InvalidCastException when the presenter is built.
        /// </summary>
        class ПрикрепленныйДокументПланаГрафикаЗакупокModalEditorPresenter : ModalEditorPresenter<ПрикрепленныйДокументПланаГрафикаЗакупок>
        {
            public ПрикрепленныйДокументПланаГрафикаЗакупокModalEditorPresenter(IEditorView view, IUIMapper uiMapper) 
                : base((IEditorViewOk)view, uiMapper)
            {
            }

            /// <summary>
            /// Adding a new record starts from a default-constructed document with no fields
            /// prefilled.
            /// </summary>
            protected override ПрикрепленныйДокументПланаГрафикаЗакупок CreateEntityOnAddNew()
            {
                return new ПрикрепленныйДокументПланаГрафикаЗакупок();
            }
        }

        private IModalExtendedEditor<ОКПД2ППГ20> CreateОкпд2ППГ20Editor()
        {
            // The view searches in ВсеЗаконы mode. The web OKPD presenter is built lazily through
            // the lambda, with false as its argument.
            var editorView = new ОКПД2View(new ОКПДViewOptions(Okpd2LawMode.ВсеЗаконы)
            {
                OKPDSearchService = serviceFactory.GetOKPDSearchService(),
                ПоискКТРУService = serviceFactory.GetПоискКТРУService()
            }, CreateРекомендацияПоПостановлениюPresenter, GetТиповойКонтрактAggregator(),
                serviceFactory.GetОкпд2Service(), GetОкпд2WarehouseНсиService().Warehouse, () => CreateWebОкпдPresenter(false));

            // The title is set before registration, so the registered form already carries it.
            editorView.Text = KnownPresenters.ОКПД2.Title;
            return  RegisterInFormManager(
                new ОКПД2ППГ20КлассификаторEditor(KnownPresenters.ОКПД2.Id, editorView, new MessageView()));
        }

        private IModalExtendedEditor<ПланОплатыОсобойППГ> CreateПланОплатыОсобойППГEditor(
            IDataSource<ICollection<ПланОплатыОсобойППГ>> планыОплатыDataSource, IDataSource<int> годПоУмолчаниюDataSource)
        {
            var ювПланОплаты = new ПланОплатыОсобойППГEditView();
            // AsyncFilling is set, and the list loads through the lambda, so GetAll runs only when
            // the lookup fills rather than while the editor is built.
            ювПланОплаты.КБКDataSourceWrapper.InnerDataSource = new LookupEditDataSource<КБК>(
                () => serviceFactory.GetКБКService().GetAll(), 
                ювПланОплаты.КБКDataSourceWrapper.View, CreateКБКDictionary)
            {
                AsyncFilling = true
            };

            SetupNullableСтатьяDataSourceWrapper(ювПланОплаты.СтатьяDataSourceWrapper, ювПланОплаты.СтатьяDataSourceWrapper.View);


            // When the year source is not valid, the provider yields null instead of reading
            // Value. A valid source supplies its current Value each time the default is asked for,
            // not a copy taken here.
            ювПланОплаты.ГодDefaultValueProviderWrapper.SetInnerValueProvider(
                new LambdaDataSource<int?>(() => годПоУмолчаниюDataSource.IsValid ? годПоУмолчаниюDataSource.Value : (int?)null));

            ювПланОплаты.ИсточникФинансированияDataSourceWrapper.InnerDataSource =
                new ИсточникФинансированияDataSource(ювПланОплаты.ИсточникФинансированияDataSourceWrapper.View,
                                                     GetИсточникиФинансированияTree, CreateИсточникФинансированияDictionary);

            // Unlike the ОКПД2 editor, this one is returned without RegisterInFormManager. Its
            // plan collection source is handed in by the caller.
            var узелРедактора = new ПланОплатыОсобойППГEditor(
                ювПланОплаты,
                new ПланОплатыОсобойППГViewMapper(ювПланОплаты), планыОплатыDataSource);
            return узелРедактора;
        }

        /// <summary>
        /// Differs from the ППГ variant: it adds the Подразделение tree lookup, takes no plan
        /// collection and passes ModuleSettings. It reuses ПланОплатыОсобойППГViewMapper on its own
        /// view.
        /// </summary>
        private IModalExtendedEditor<ПланОплатыОсобойППГ> CreateПланОплатыОсобойЗакупкиEditor(IDataSource<int> годПоУмолчаниюDataSource)
        {
            var ювПланОплаты = new ПланОплатыОсобойЗакупкиEditView();
            ювПланОплаты.КБКDataSourceWrapper.InnerDataSource = new LookupEditDataSource<КБК>(
                () => serviceFactory.GetКБКService().GetAll(), 
                ювПланОплаты.КБКDataSourceWrapper.View, CreateКБКDictionary)
                                                                    {
                                                                        AsyncFilling = true
                                                                    };

            SetupNullableСтатьяDataSourceWrapper(ювПланОплаты.СтатьяDataSourceWrapper, ювПланОплаты.СтатьяDataSourceWrapper.View);

            ювПланОплаты.ГодDefaultValueProviderWrapper.SetInnerValueProvider(
                new LambdaDataSource<int?>(() => годПоУмолчаниюDataSource.IsValid ? годПоУмолчаниюDataSource.Value : (int?)null));

            ювПланОплаты.ПодразделениеWrapper.InnerDataSource = new TreeComboLookupDataSource<Подразделение>(
                ювПланОплаты.ПодразделениеWrapper.View, 
                GetПодразделениеDictionaryTree, 
                CreateПодразделениеDictionary,
                true);

            ювПланОплаты.ИсточникФинансированияDataSourceWrapper.InnerDataSource =
                new ИсточникФинансированияDataSource(ювПланОплаты.ИсточникФинансированияDataSourceWrapper.View,
                                                     GetИсточникиФинансированияTree, CreateИсточникФинансированияDictionary);

            return new ПланОплатыОсобойЗакупкиEditor(
                ювПланОплаты,
                new ПланОплатыОсобойППГViewMapper(ювПланОплаты), ModuleSettings);
        }

        public IRunable CreateПодключенияPresenter()
        {
            return CreateПодключенияPresenter(serviceFactory);
        }

        /// <summary>
        /// The static overload lets code without a factory instance build the presenter from any
        /// ServiceFactory. The instance method forwards its own field.
        /// </summary>
        public static ConnectionsPresenter CreateПодключенияPresenter(ServiceFactory serviceFactory)
        {
            return new ConnectionsPresenter(new ConnectionsView(), serviceFactory.GetConnectionsRemoteService(),
                                            serviceFactory.GetUtilityService());
        }


        /// <summary>
        /// Selects the customer with the smallest Id, after loading all customers through GetAll.
        /// With none present it throws ApplicationException, so no editor opens. The editor opens
        /// on the Организация tab.
        /// </summary>
        public virtual void RunОсновнойЗаказчикEditor()
        {
            var заказчик = serviceFactory.GetЗаказчикService().GetAll().OrderBy(x=>x.Id).FirstOrDefault();
            if (заказчик == null)
            {
                throw new ApplicationException("Не найден ни один заказчик");
            }

            CreateЗаказчикEditor().ModalEdit(заказчик.Id, ЗаказчикEditViewTab.Организация);
        }

		/// <summary>
		/// Forwards to eventBus and returns the Action it produces unchanged. The factory keeps no
		/// record of the subscription.
		/// </summary>
		public Action SubscribeLookupControllerToEventBus<T>(LookupEditDataSource<T> lookupController) where T : class
		{
			return eventBus.SubscribeLookupControllerToEventBus(lookupController);
		}

		public Action SubscribeToEntityChangedEvent<T>(IBusEventListener<EntityChangedEventArgs<T>> listener)
			where T : class
		{
			return eventBus.SubscribeToEntityChangedEvent(listener);
		}

        /// <summary>
        /// The view receives the factory itself. The mapper wraps that same view instance, so the
        /// editor and the mapper work on one view.
        /// </summary>
        private ПлатежныеРеквизитыЗаказчикаEditor CreateПлатежныеРеквизитыЗаказчикаEditor()
        {
            var view = new ПлатежныеРеквизитыЗаказчикаEditView(this);
            return new ПлатежныеРеквизитыЗаказчикаEditor(view, new ПлатежныеРеквизитыЗаказчикаUIMapper(view),
                                                         serviceFactory.GetПлатежныеРеквизитыЗаказчикаService());
        }
    }
}
