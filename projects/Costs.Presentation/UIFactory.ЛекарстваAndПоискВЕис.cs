/*
 * Builds and caches the services, views and presenters behind the price-calculation (НМЦК) screens
 * for medicines, medical devices and market analysis, and behind the EIS search forms. Directory
 * services are created on first request, stored in fields, and returned from then on. Each screen
 * method builds a view, connects its lookup wrappers to data-source adapters, and constructs the
 * presenter. It passes the presenter factory delegates rather than ready instances, so child
 * dialogs are created only when opened. Most public entry points register the resulting presenter
 * with the form manager and return it. A region guess is taken from the customer directory and
 * seeds the search filters.
 */
namespace Costs.Presentation
{
    using System;
    using System.Linq;
    using Costs.Decree.Dictionary.Interfaces;
    using Costs.Domain;
    using Costs.Domain.Interfaces;
    using Costs.Domain.ReadonlyСправочники;
    using Costs.Domain.ЛекарственныеПрепараты;
    using Costs.Domain.РасчетНМЦК.АнализРынка;
    using Costs.Domain.РасчетНМЦК.Лекарства;
    using Costs.Domain.РасчетНМЦК.МедИзделия;
    using Costs.Domain.ServerInteraction;
    using Costs.Domain.Закупки;
    using Costs.Presentation.ColumnBuilders;
    using Costs.Presentation.Forms.НМЦК.АнализРынка;
    using Costs.Presentation.Forms.НМЦК.Лекарства;
    using Costs.Presentation.Forms.НМЦК.Лекарства.ЗакупкаИзНМЦКЛекарства;
    using Costs.Presentation.Forms.НМЦК.МедИзделия;
    using Costs.Presentation.Forms.Отчеты.ДоляРосТоваров;
    using Costs.Presentation.НсиServices;
    using Costs.Tools;
    using Costs.Tools.CustomizableImportFromExcel;
    using Mirivex.Clr;
    using Mirivex.Controls.GenericListView;
    using Mirivex.Presentation;
    using Mirivex.UICommon;

    /// <summary>
    /// Фабрика экраний.
    /// </summary>
    internal partial class UIFactory : IUIFactory,
        Forms.Аналитики.АналитикаЭкономия.IРасшифровкаЛимитаPresenterProvider,
        Forms.Аналитики.АналитикаЭкономия.IPresenterProvider,
        Forms.ИсторияВыгрузокВЕис.IAggregateRootEditorFactory
    {
        /// <summary>
        /// Получить сервис единиц измерения дозировки.
        /// </summary>
        public НсиServices.ЕдиницаИзмеренияДозировкиService GetЕдиницаИзмеренияДозировкиService()
        {
            // Lazy cache: the `??` assigns the field only on the first call and returns the stored
            // instance afterwards. The reader lambda is handed over unevaluated, so the embedded
            // OKEI drug data is read only when the service invokes it. `OfType` drops every tree
            // element that is not a `ЕдиницаИзмеренияTreeElement` before each one is turned into a
            // code/name unit.
            return (_единицаИзмеренияДозировкиService
                ?? (_единицаИзмеренияДозировкиService = new ЕдиницаИзмеренияДозировкиService(
                        () => _embeddedDataReader.ReadOKEIDrugs()
                                .OfType<ЕдиницаИзмеренияTreeElement>()
                                .Select(x => new ЕдиницаИзмерения(x.Код, x.Наименование))
                    )
                )
            );
        }

        /// <summary>
        /// Получить сервис видов расхода.
        /// </summary>
        public ВидРасходаService GetВидРасходаService()
        {
            // Same first-call caching. The delegate defers reading the embedded expense-type data
            // until the service asks for it.
            return _видРасходаService
        ?? (_видРасходаService = new ВидРасходаService(() => _embeddedDataReader.ReadВидыРасхода()
            ));
        }

        /// <summary>
        /// Получить сервис ПП 1875.
        /// </summary>
        public IПП1875Service GetПП1875Service()
        {
            // Built without arguments on first request and cached in the field for later calls.
            return _пп1875Service
                ?? (_пп1875Service = new ПП1875Service());
        }

        /// <summary>
        /// Получить агрегатор типовых контрактов.
        /// </summary>
        public IТиповойКонтрактAggregator GetТиповойКонтрактAggregator()
        {
            // Combines the service factory's contract and OKPD2 services with the logger. The
            // result is cached, so every caller shares one aggregator.
            return _типовойКонтрактAggregator
                ?? (_типовойКонтрактAggregator = new Tools.Core.ТиповойКонтрактAggregator(
                             ServiceFactory.GetТиповойКонтрактService(), GetLogger(), ServiceFactory.GetОкпд2Service()));
        }

        /// <summary>
        /// Created once on demand and kept in the field. It depends on `GetOkeiService`, which must
        /// be usable by the time this is first called.
        /// </summary>
        private ЕдиницаИзмеренияЛекарстваHelper GetЕдиницаИзмеренияЛекарстваHelper()
        {
            if (_единицаИзмеренияЛекарстваHelper == null)
            {
                _единицаИзмеренияЛекарстваHelper = new ЕдиницаИзмеренияЛекарстваHelper(GetOkeiService());
            }
            return _единицаИзмеренияЛекарстваHelper;
        }

        public ДоляРоссийскихТоваров44Form CreateОтчетДоляРоссийскихТоваров44()
        {
            // The form receives this factory, so it can request its own services and child screens
            // from it.
            var view = new ДоляРоссийскихТоваров44Form(this);
            // Only the form's presenter is registered; the form itself is returned to the caller.
            RegisterInFormManager(view.Presenter);
            return view;
        }

        public IAggregateRootEditor<Domain.РасчетНМЦК.Лекарства.РасчетНМЦКДляЛекарств> CreateРасчетНмцкДляЛекарствPresenter()
        {
            // The editor is created first because the precision provider and the purchase provider
            // below both capture it.
            var editor = new РасчетНМЦКДляЛекарствEditView(
                GetOkeiService(), GetЕдиницаИзмеренияДозировкиService(), CreateЕдиницаИзмеренияДозировкиPresenter());
            // The lambda returns the editor at call time. Every child screen created from this
            // calculation therefore reads rounding precision from the same editor.
            Func<IТочностьРасчетаНМЦК> точностьProvider = () => editor;
            // Wraps the editor so that purchases are created from the rows currently being edited.
            IЗакупкаИзНМЦКЛекарстваProvider закупкиProvider = new ЗакупкаИзНМЦКЛекарстваСтарыйProvider(editor);
            // Most arguments are delegates: the EIS supply search, the commercial-offer price
            // entry, the weighted-price calculation and the price-limit search are built only when
            // the presenter invokes them. Each of these four receives the shared precision
            // provider.
            var presenter = new РасчетНМЦКДляЛекарствPresenter(editor, ModuleSettings, GetРасчетНМЦКДляЛекарствRemoteService(),
                  () => CreateЗакупкаEditor(false, PredefinedЗакупкаDtoFilter.Все),
                  new MessageView(),
                  (расчет, row, onEdited, ценНеБолее, isModal) => CreateПоискПоставокЛпВЕИСPresenter(расчет, row, onEdited, ценНеБолее, точностьProvider, isModal),
                  (row, onEdited, ценНеБолее) => CreateВводЦенИзКПдляРасчетаНМЦКPresenter(row, onEdited, ценНеБолее, точностьProvider),
                  () => new GenericListView<TenderPlanDTO>(),
                  () => ColumnBuilderFactory.CreateTenderPlanDtoColumnBuilder(moduleSettings),
                  (количествоЦен, добавитьСтолбец) => new НМЦКДляЛекарствRowCustomizableImportFromExcelPresenter(new CustomizableImportFromExcelView(), new MessageView(), количествоЦен, добавитьСтолбец, GetOkeiService()),
                  () => CreateРасчетСредневзвешеннойЦеныPresenter(точностьProvider),
                  serviceFactory.GetЗаказчикService(),
                  CreateПоискЛекарственныхПрепаратовВЕИСPresenter,
                  () => CreateПоискПредельныхЦенЛекарствProvider(точностьProvider),
                  serviceFactory.GetПоискПредельныхЦенЛекарствRemoteService(),
                  GetOkeiService(),
                  GetЗакупкаИзНМЦКЛекарстваCreator(закупкиProvider),
                  GetОтчетыNpoiService()
                  );
            // The presenter is returned as whatever the form manager's `Register` call returns.
            return formManager.Register(presenter);
        }

        /// <summary>
        /// A new remote service wrapper is created on every call; nothing is cached here.
        /// </summary>
        private IEntityService<Domain.РасчетНМЦК.Лекарства.РасчетНМЦКДляЛекарств> GetРасчетНМЦКДляЛекарствRemoteService()
        {
            return new РасчетНМЦКДляЛекарствRemoteService(serviceFactory.GetРасчетНмцкЛпDtoRemoteService());
        }

        /// <summary>
        /// Создает представление и презентер, реализующие поиск предельных цен лекарств.
        /// </summary>
        public Forms.НМЦК.Лекарства.IПоискПредельныхЦенЛекарствPresenter CreateПоискПредельныхЦенЛекарствProvider(Func<IТочностьРасчетаНМЦК> точностьProvider)
        {
            // The presenter's id comes from `KnownPresenters`. The view gets the caller's
            // precision provider and the external-configuration service.
            return new ПоискПредельныхЦенЛекарствPresenter(
                KnownPresenters.ПоискПредельныхЦенЛекарств.Id,
                new ПоискПредельныхЦенЛекарствEditView(точностьProvider, serviceFactory.GetExternalConfigsRemoteService()),
                serviceFactory.GetПоискПредельныхЦенЛекарствRemoteService());
        }

        /// <summary>
        /// Создает представление и презентер, реализующие расчет средневзвешенной цены.
        /// </summary>
        public Forms.НМЦК.Лекарства.РасчетСредневзвешеннойЦеныPresenter CreateРасчетСредневзвешеннойЦеныPresenter(Func<IТочностьРасчетаНМЦК> точностьProvider)
        {
            var view = new Forms.НМЦК.Лекарства.РасчетСредневзвешеннойЦеныView(точностьProvider, GetЕдиницаИзмеренияДозировкиService());


            // A single list presenter serves as the grid's data source and is also passed to the
            // presenter below, so edits in the grid and the presenter's logic act on the same
            // list.
            var очисткаСредневзвешеннойЦеныList = CreateОчисткаСредневзвешеннойЦеныInGridEditedListPresenter(точностьProvider, view.ЦеныWrapper.View);
            view.ЦеныWrapper.InnerDataSource = очисткаСредневзвешеннойЦеныList;

            // `allowNull: true` lets the dosage unit be left empty in this screen.
            view.ЕдиницаИзмеренияWrapper.InnerDataSource = CreateЕдиницаИзмеренияДозировкиController(
                view.ЕдиницаИзмеренияWrapper.View, CreateЕдиницаИзмеренияДозировкиPresenter, allowNull: true);

            // The adapter shows an element by its code and turns a typed code back into an element
            // of the current OKPD2 edition.
            view.ОКПД2Wrapper.InnerDataSource = new DataSourceAdapter<IЭлементСправочника, string>(
                view.ОКПД2Wrapper.View,
                z => z.Код,
                z => ServiceFactory.GetОкпд2Service().Actual.GetЭлемент(z));

            view.ОКПД2Wrapper.View.CreateУникальныйКлассификаторPresenter = CreateОКПД2_КПЕС2008Presenter;

            // Customers are loaded asynchronously so the lookup does not block while the view
            // opens.
            var заказчикProvider = CreateЗаказчикLookupController(view.ЗаказчикWrapper.View, view);
            заказчикProvider.AsyncFilling = true;

            view.ЗаказчикWrapper.InnerDataSource = заказчикProvider;

            // This presenter is not registered with the form manager here; the caller gets it
            // directly.
            var presenter = new РасчетСредневзвешеннойЦеныPresenter(view, очисткаСредневзвешеннойЦеныList, точностьProvider,
                new MessageView(),
                moduleSettings,
                serviceFactory.GetСпецификацииРасчетаНМЦКRemoteService(),
                () => CreateЗакупкаEditor(filter: PredefinedЗакупкаDtoFilter.Все),
                new СпецификацииРасчетаНМЦКFilterUIMapper(view));

            return presenter;
        }

        private string SuggestRegion()
        {
            // The customer with the smallest `Id` is taken as the user's organisation. With no
            // customers `мояОрг` is null, and the `?.` calls then yield a null region.
            var мояОрг = ((IEntityDictionaryService<Заказчик>)serviceFactory.GetЗаказчикService()).GetAll().OrderBy(x => x.Id).FirstOrDefault();
            // The KPP is tried first and the INN is the fallback. For example, KPP "7701…" gives
            // "77" and the INN is never consulted.
            var кодРегиона = GetКодРегиона(мояОрг?.КПП);
            if (string.IsNullOrWhiteSpace(кодРегиона))
                кодРегиона = GetКодРегиона(мояОрг?.ИНН);
            return кодРегиона;
        }

        private static string GetКодРегиона(string код)
        {
            // Returns the first two characters, or null when the code is null or shorter than two
            // characters. Two leading spaces would pass here but be rejected by
            // `IsNullOrWhiteSpace` in the caller.
            return код != null && код.Length >= 2 ? код.Substring(0, 2) : null;
        }

        private РегионКЛАДР SuggestРегионКЛАДР()
        {
            var кодРегиона = SuggestRegion();
            // Returns the first KLADR region whose code equals the guess, or null when no region
            // matches.
            var result = GetРегионыНсиService().GetList().OfType<РегионКЛАДР>().FirstOrDefault(x => x.КодРегиона == кодРегиона);
            return result;
        }

        public КлассификаторPresenter CreateРегионPresenter()
        {
            // The regions view is titled from `KnownPresenters` and allows choosing only one
            // region.
            var view = new РегионыКЛАДРView(GetРегионыWarehouseService().Warehouse)
            {
                Text = KnownPresenters.Регионы.Title,
                MultiSelect = false
            };
            return new КлассификаторPresenter(KnownPresenters.Регионы.Id, view);
        }

        /// <summary>
        /// Создает представление и презентер, реализующие поиск документации в ЕИС.
        /// </summary>
        public IRunable CreateСтарыйПоискДокументацииВЕИСPresenter(ПоискДокументацииВЕисФильтр defaultFilter = null)
        {
            // The old EIS documentation search always opens non-modally.
            var view = new СтарыйПоискДокументацииВЕисView(
                serviceFactory.GetПоискКТРУService(), GetРегионыНсиService(), GetOkeiService(), ServiceFactory.GetОкпд2Service())
            {
                IsModal = false,
            };

            view.ОКПД2PresenterCreator = CreateОКПД2_КПЕС2008Presenter;

            view.ОКПД2Wrapper.InnerDataSource = new DataSourceAdapter<IЭлементСправочника, string>(view.ОКПД2Wrapper.View,
                z => z.Код,
                z => ServiceFactory.GetОкпд2Service().Actual.GetЭлемент(z));

            // KTRU codes typed into the wrapper are resolved to full KTRU entries by the KTRU
            // search service.
            view.КТРУPresenterCreator = (id) => CreateПоискКТРУPresenter(id);

            view.КТРУWrapper.InnerDataSource = new DataSourceAdapter<IЭлементСправочника, string>(view.КТРУWrapper.View, z => z.Код,
                ктруКод => ServiceFactory.GetПоискКТРУService().FindFullКтру(ктруКод));

            // A missing filter is replaced by an empty one so that the region can be set below.
            if (defaultFilter == null)
                defaultFilter = new ПоискДокументацииВЕисФильтр();
            // The region list is overwritten even when the caller supplied a filter, so it always
            // holds the suggested region.
            defaultFilter.Регионы = SuggestРегионКЛАДР().AsList();

            var presenter = new СтарыйПоискДокументацииВЕисPresenter(
                KnownPresenters.ПоискТЗвЕИС.Id, view,
                new ПоискТзФильтрUIMapper(view),
                new MessageView(), serviceFactory.GetПоискТЗRemoteService(),
                defaultFilter);

            return RegisterInFormManager(presenter);
        }

        /// <summary>
        /// Создает представление и презентер, реализующие поиск поставщиков для расчета НМЦК по анализу рынка
        /// </summary>
        public IRunable CreateПоискПоставщиковАнализРынкавЕИСPresenter()
        {
            // Standalone entry: no existing calculation, no edited row, no edit handler, at most 3
            // prices, non-modal, and the OKPD field is shown.
            return CreateПоискПоставщиковАнализРынкавЕИСPresenter(null, null, null, 3, false, true);
        }

        /// <summary>
        /// Создает представление и презентер, реализующие поиск поставщиков для расчета НМЦК по анализу рынка
        /// </summary>
        public IRunable CreateПоискПоставщиковАнализРынкавЕИСPresenter(РасчетНМЦКАнализРынка существующийРасчет, СтрокаРасчетаНМЦКАнализРынка editedRow, НМЦКСтрокаРасчетаАнализРынкаEditHandler onEdited, int выбратьЦенНеБолее, bool isModal = false, bool showOkpd = false)
        {
            var view = new Forms.НМЦК.ПоискПоставщиковView(serviceFactory.GetПоискКТРУService(), GetРегионыНсиService(), GetOkeiService(), ServiceFactory.GetОкпд2Service())
            {
                IsModal = isModal,
            };

            // `showOkpd` is forwarded to the view as given; only the standalone overload above
            // turns it on.
            view.ShowOkpd = showOkpd;

            var поискПоставщиковControl = view.ПоискПоставщиковControl;

            поискПоставщиковControl.ОКПДPresenterCreator = CreateОКПД2_КПЕС2008Presenter;

            поискПоставщиковControl.ОКПДWrapper.InnerDataSource = new DataSourceAdapter<IЭлементСправочника, string>(поискПоставщиковControl.ОКПДWrapper.View,
                z => z.Код,
                z => ServiceFactory.GetОкпд2Service().Actual.GetЭлемент(z));

            поискПоставщиковControl.КТРУPresenterCreator = (id) => CreateПоискКТРУPresenter(id);

            поискПоставщиковControl.КТРУWrapper.InnerDataSource = new DataSourceAdapter<IЭлементСправочника, string>(поискПоставщиковControl.КТРУWrapper.View, z => z.Код,
                ктруКод => ServiceFactory.GetПоискКТРУService().FindFullКтру(ктруКод));

            // The region list is filled with every KLADR region and reset. The region guessed from
            // the customer's KPP or INN is applied last, after the list is filled and reset.
            поискПоставщиковControl.РегионыDataSource.InitItems(GetРегионыНсиService().GetList().OfType<РегионКЛАДР>());
            поискПоставщиковControl.РегионыDataSource.ResetToDefault();
            поискПоставщиковControl.SetDefaultRegion(SuggestRegion());

            // `editedRow` and `onEdited` let the search write the selected prices back into an
            // existing calculation row. `выбратьЦенНеБолее` caps how many prices can be selected.
            var presenter = new ПоискПоставщиковPresenter(
                KnownPresenters.ПоискПоставщиков.Id, view, поискПоставщиковControl,
                new MessageView(),
                editedRow, onEdited, serviceFactory.GetПоискПоставщиковRemoteService(),
                существующийРасчет,
                CreateРасчетНмцкАнализРынкаPresenter,
                выбратьЦенНеБолее, GetOkeiService());

            return RegisterInFormManager(presenter);
        }

        /// <summary>
        /// Medical-device variant. The view and lookup wiring match the market-analysis version;
        /// only the calculation and row types, the edit handler and the presenter class differ.
        /// </summary>
        public IRunable CreateПоискПоставщиковМедИзделиявЕИСPresenter(РасчетНМЦКМедИзделия существующийРасчет, СтрокаРасчетаНМЦКМедИзделия editedRow, НМЦКСтрокаРасчетаМедИзделияEditHandler onEdited, int выбратьЦенНеБолее, bool isModal = false, bool showOkpd = false)
        {
            var view = new Forms.НМЦК.ПоискПоставщиковView(serviceFactory.GetПоискКТРУService(), GetРегионыНсиService(), GetOkeiService(), ServiceFactory.GetОкпд2Service())
            {
                IsModal = isModal,
            };

            view.ShowOkpd = showOkpd;

            var поискПоставщиковControl = view.ПоискПоставщиковControl;

            поискПоставщиковControl.ОКПДPresenterCreator = CreateОКПД2_КПЕС2008Presenter;

            поискПоставщиковControl.ОКПДWrapper.InnerDataSource = new DataSourceAdapter<IЭлементСправочника, string>(поискПоставщиковControl.ОКПДWrapper.View,
                z => z.Код,
                z => ServiceFactory.GetОкпд2Service().Actual.GetЭлемент(z));
            поискПоставщиковControl.КТРУPresenterCreator = (id) => CreateПоискКТРУPresenter(id);

            поискПоставщиковControl.КТРУWrapper.InnerDataSource = new DataSourceAdapter<IЭлементСправочника, string>(поискПоставщиковControl.КТРУWrapper.View, z => z.Код,
                ктруКод => ServiceFactory.GetПоискКТРУService().FindFullКтру(ктруКод));

            поискПоставщиковControl.РегионыDataSource.InitItems(GetРегионыНсиService().GetList().OfType<РегионКЛАДР>());
            поискПоставщиковControl.РегионыDataSource.ResetToDefault();
            поискПоставщиковControl.SetDefaultRegion(SuggestRegion());

            // Reuses the same presenter id as the market-analysis search. It takes
            // `CreateРасчетНмцкМедИзделияPresenter` as the delegate for opening a medical-device
            // calculation.
            var presenter = new ПоискПоставщиковМедИзделияPresenter(
                KnownPresenters.ПоискПоставщиков.Id, view, поискПоставщиковControl,
                new MessageView(),
                editedRow, onEdited, serviceFactory.GetПоискПоставщиковRemoteService(),
                существующийРасчет,
                CreateРасчетНмцкМедИзделияPresenter,
                выбратьЦенНеБолее, GetOkeiService());

            // Registered in the form manager like the market-analysis search, and the registered
            // instance is returned.
            return RegisterInFormManager(presenter);
        }
    }
}
