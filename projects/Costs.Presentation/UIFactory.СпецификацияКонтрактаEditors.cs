/*
 * Builds the editors, presenters and lookup data sources for customers, trading organizers,
 * contract specifications, supplementary agreements, drug search and payment plans, and hands out
 * reference-data services. Each Create method follows the same order: build the view, fill its
 * lookup wrappers by assigning InnerDataSource, then build the editor over the view and a UI
 * mapper, taking services from serviceFactory. Most Get methods create their service on the first
 * call, store it in a field and return that same instance on later calls. Several lookups take
 * delegates rather than lists, so their items are read each time the lookup loads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using Costs.ClientApi.Interfaces;
using Costs.Domain;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.ЛекарственныеПрепараты;
using Costs.Domain.Контракты;
using Costs.Domain.ПГ;
using Costs.Domain.ПЗ223;
using Costs.Domain.Справочники;
using Costs.Infrastructure.ИнтеграцияООС.Upload;
using Costs.Presentation.Filters;
using Costs.Presentation.Forms.Закупки.Извещения;
using Costs.Presentation.Forms.Закупки.Контракты.ДополнительныеСоглашения;
using Costs.Presentation.FormsCommonControls.ОшибкиИПредупреждения;
using Costs.Presentation.Presenters;
using Costs.Presentation.Presenters.DataSources;
using Costs.Presentation.Presenters.Editors;
using Costs.Presentation.Presenters.Providers;
using Costs.Presentation.UIMappings;
using Costs.Presentation.View.Dictionary.ЛекарственныйПрепаратDictionary;
using Costs.Presentation.View.Editors;
using Costs.Tools;
using Costs.Tools.CustomizableImportFromExcel;
using Mirivex.Clr;
using Mirivex.Controls;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Presentation.DataSources;
using Mirivex.Presentation.ListPresenters;
using Mirivex.UICommon;

namespace Costs.Presentation
{
    internal partial class UIFactory : IUIFactory,
        Forms.Аналитики.АналитикаЭкономия.IРасшифровкаЛимитаPresenterProvider,
        Forms.Аналитики.АналитикаЭкономия.IPresenterProvider,
        Forms.ИсторияВыгрузокВЕис.IAggregateRootEditorFactory
    {
        /// <summary>
        /// Both thumbprint lookups list certificates from the current user's personal store
        /// (StoreName.My, StoreLocation.CurrentUser). Each lookup gets its own store object and its
        /// own view. The customer lookups are wired only after the editor exists, because their
        /// filters read the editor's EditedEntityId.
        /// </summary>
        public virtual ЗаказчикEditor CreateЗаказчикEditor()
        {
            var view = new ЗаказчикEditView(this);

            view.CertificateThumbprint44FzWrapper.InnerDataSource =
                new ThumbprintCertificateDataSource(
                    new X509CertificateStore(StoreName.My, StoreLocation.CurrentUser),
                    view.CertificateThumbprint44FzWrapper.View);
            view.CertificateThumbprint223FzWrapper.InnerDataSource =
                new ThumbprintCertificateDataSource(
                    new X509CertificateStore(StoreName.My, StoreLocation.CurrentUser),
                    view.CertificateThumbprint223FzWrapper.View);

            // This instance is captured by the lookup lambda below. The editor receives its own
            // result from a second GetЗаказчикService call.
            var заказчикService = serviceFactory.GetЗаказчикService();

            var editor = new ЗаказчикEditor(
                view,
                serviceFactory,
                new MessageView(),
                new ОпределениеСГОЗПоXmlPresenter(
                    () => new ОпределениеСГОЗПоXmlView(),
                    this.GetOkeiService(),
                    ServiceFactory.GetTenderPlan20Service(),
                    ServiceFactory.GetЗагрузкаПланГрафикаService(),
                    ServiceFactory.GetСпособЗакупкиService(),
                    ServiceFactory.GetЗакупкаDtoService()),
                настройкиЕИС,
                serviceFactory.GetЗаказчикService(),
                eventBus);

            // The list is rebuilt each time the lookup loads, and EditedEntityId is read at that
            // moment. This keeps the customer being edited out of its own authorized-body choices,
            // even after a different customer is loaded into the same editor. AllowNull lets the
            // field stay empty.
            view.УполномоченныйОрганЗаказчикDataSourceWrapper.InnerDataSource = new LookupEditDataSource<Заказчик>(
                    () => заказчикService.GetAll().Where(x => x.Id != editor.EditedEntityId).ToList(),
                    view.УполномоченныйОрганЗаказчикDataSourceWrapper.View,
                    CreateЗаказчикDictionary)
                .AllowNull();

            // This applies the same self-exclusion to the specialized-organization lookup. The
            // filter reads EditedEntityId each time it runs.
            view.SetСпециализированнаяОрганизацияLookupEditDataSourceFilter(x => x.Id != editor.EditedEntityId);

            return editor;
        }

        /// <summary>
        /// The read-only customer dictionary is passed as a method group, so the editor opens a new
        /// dictionary only when it asks for one.
        /// </summary>
        public virtual ОрганизаторТорговEditor CreateОрганизаторТорговEditor()
        {
            var view = new ОрганизаторТорговEditView();

            return new ОрганизаторТорговEditor(
                view,
                new ОрганизаторТорговUIMapper(view),
                serviceFactory,
                CreateReadOnlyЗаказчикDictionary,
                new MessageView());
        }

        /// <summary>
        /// The region data is not read here. The service receives a delegate that calls ReadРегион
        /// whenever it needs the data, and the instance is cached in _регионыНсиService after the
        /// first call.
        /// </summary>
        public Presentation.НсиServices.РегионыНсиService GetРегионыНсиService()
        {
            if (_регионыНсиService == null)
            {
                _регионыНсиService = new Presentation.НсиServices.РегионыНсиService(() => _embeddedDataReader.ReadРегион());
            }
            return _регионыНсиService;
        }

        /// <summary>
        /// This uses the same lazy pattern in one expression. It reads the same embedded region
        /// data as GetРегионыНсиService but is stored in its own field, so the two services are
        /// separate objects.
        /// </summary>
        public Presentation.НсиServices.РегионыWarehouseService GetРегионыWarehouseService()
        {
            return _регионыWarehouseService ?? (_регионыWarehouseService = new Presentation.НсиServices.РегионыWarehouseService(() => _embeddedDataReader.ReadРегион()));
        }

        public ТипДокументаИсполненияКонтрактаService GetТипДокументаИсполненияКонтрактаService()
        {
            if (_типДокументаИсполненияКонтрактаService == null)
            {
                _типДокументаИсполненияКонтрактаService = new ТипДокументаИсполненияКонтрактаService(() => _embeddedDataReader.ReadТипДокументаИсполненияКонтракта());
            }
            return _типДокументаИсполненияКонтрактаService;
        }

        public OkeiService GetOkeiService()
        {
            if (_okeiService == null)
            {
                _okeiService = new OkeiService(() => _embeddedDataReader.ReadOKEITree());
            }
            return _okeiService;
        }

        public ClassifikatorsRuOkeiService GetClassifikatorsRuOkeiService()
        {
            if (_classifikatorsRuOkeiService == null)
            {
                _classifikatorsRuOkeiService = new ClassifikatorsRuOkeiService(() => EmbeddedDataReader.ReadClassifikatorsRuOkeiЕдизм());
            }
            return _classifikatorsRuOkeiService;
        }

        public IПоискКТРУService GetПоискКТРУService()
        {
            return serviceFactory.GetПоискКТРУService();
        }

        public IОкпд2Service GetОкпд2Service()
        {
            return serviceFactory.GetОкпд2Service();
        }

        /// <summary>
        /// Unlike the other cached services, the countries are read eagerly on the first call and
        /// passed as data. Later calls reuse that cache without reading the embedded data again.
        /// </summary>
        public СтранаSearchCache GetСтранаSearchCache()
        {
            if (_странаSearchCache == null)
            {
                _странаSearchCache = new СтранаSearchCache(_embeddedDataReader.ReadСтраны());
            }
            return _странаSearchCache;
        }

        /// <summary>
        /// The article service from serviceFactory is wrapped with a 60-second TimeSpan and the
        /// factory's date-time source. The wrapper is created once and then reused.
        /// </summary>
        public СтатьяCachedService GetСтатьяCachedService()
        {
            return _статьяCachedService ?? (_статьяCachedService = new СтатьяCachedService(ServiceFactory.GetСтатьяService(), TimeSpan.FromSeconds(60), GetDateTimeSource()));
        }

        /// <summary>
        /// The lookup works with РегионКЛАДР items, while callers see Регион values. Going outward,
        /// null stays null; otherwise a new Регион is made with only КодРегиона and Название
        /// copied. Going back, the matching element is fetched from the НСИ service using the code
        /// taken through With. For example, a selected item with code A and name N becomes
        /// Регион{КодРегиона=A, Название=N}.
        /// </summary>
        public virtual IDataSource<Регион> CreateРегионController(ILookupView<РегионКЛАДР> view)
        {
            return new DataSourceAdapter<РегионКЛАДР, Регион>(
                new LookupEditDataSource<РегионКЛАДР>(
                        () => GetРегионыНсиService().GetList().ToList(),
                        view,
                        () => new КлассификаторToLookupDictionaryAdapter<РегионКЛАДР>(CreateРегионPresenter()))
                    .AllowNull(),
                x => (x == null)
                    ? null
                    : new Регион() { КодРегиона = x.КодРегиона, Название = x.Название },
                x => GetРегионыНсиService().GetЭлемент(x.With(xx => xx.КодРегиона)));
        }

        /// <summary>
        /// Only the collection data source of the list presenter is returned. Its factory lambda
        /// builds a fresh edit view, mapper and presenter each time a supplementary agreement is
        /// opened.
        /// </summary>
        public virtual IDataSource<ICollection<ДопСоглашение>> GetДопСоглашениеPresenter(IValueObjectListView<ДопСоглашение> допСоглашениеListView)
        {
            return new SimpleFillValueObjectListPresenter<ДопСоглашение>(допСоглашениеListView, () =>
                {
                    var view = new ДопСоглашениеEditView();
                    return new ДопСлоглашениеPresenter(view, new ДопСоглашениеUIMapper(view));
                })
                .CollectionDataSource;
        }

        public virtual IEditor<ХарактеристикиVm> CreateХарактеристикиVmEditor(string кодКтру, КлассификаторКода классификаторКода, bool инструкцияОбязательна, Costs.Domain.Закупки.СпецификацияЗакупкиValidationContext спецификацияЗакупкиValidationContext, Costs.Domain.Закупки.СпецификацияЗакупки спецификацияЗакупки)
        {
            // The same KTRU search service instance is given to both the characteristics view and
            // its editor.
            var поискКтруService = ServiceFactory.GetПоискКТРУService();
            return new Forms.Закупки.Извещения.СпецификацияЗакупки.Характеристики.ХарактеристикиЗакупкиEditor(
                new Forms.Закупки.Извещения.СпецификацияЗакупки.Характеристики.ХарактеристикиТруView(
                    this,
                    поискКтруService,
                    кодКтру,
                    классификаторКода,
                    GetMessageView(),
                    GetOkeiService(),
                    инструкцияОбязательна,
                    спецификацияЗакупкиValidationContext,
                    спецификацияЗакупки),
                поискКтруService);
        }

        public virtual IModalExtendedEditor<СпецификацияКонтракта> CreateСпецификацияКонтрактаEditor(
            Func<Costs.Domain.Закупки.Закупка> закупкаProvider,
            Costs.Forms.Закупки.КонтрактEditControl контрактEditControl,
            СпособЗакупки способЗакупки,
            bool известнаТолькоМаксимальнаяЦенаКонтракта,
            IDataSource<ОснованиеЗаключенияКонтрактаЕП> основаниеЗаключенияКонтрактаЕПProvider)
        {
            // The countries lambda re-reads the embedded list each time it is invoked. The
            // contract-basis value is read once here, when the view is built, while the provider
            // itself goes to the editor for later reads.
            var view = new СпецификацияКонтрактаEditView(
                moduleSettings,
                serviceFactory.GetПоискКТРУService(),
                ServiceFactory.GetОкпд2Service(),
                GetПП1875Service(),
                CreateПоискЛекарственныхПрепаратовВЕИСPresenter,
                serviceFactory.GetПоискЛекарственныхПрепаратовRemoteService(),
                GetMessageView(),
                () => _embeddedDataReader.ReadСтраны().ToList(),
                CreateЕдиницаИзмеренияController,
                GetOkeiService(),
                способЗакупки,
                основаниеЗаключенияКонтрактаЕПProvider.Value,
                известнаТолькоМаксимальнаяЦенаКонтракта);

            view.Подразделение.InnerDataSource = new TreeComboLookupDataSource<Подразделение>(
                view.Подразделение.View,
                GetПодразделениеDictionaryTree,
                CreateПодразделениеDictionary);

            view.ЕдиницаИзмерения.InnerDataSource = CreateЕдиницаИзмеренияController(view.ЕдиницаИзмерения.View);

            view.КатегорияРасходов.InnerDataSource = new TreeComboLookupDataSource<КатегорияРасходов>(
                view.КатегорияРасходов.View,
                GetКатегорияРасходовDictionaryTree,
                CreateКатегорияРасходовDictionary);

            // The law mode follows the procurement method. With no method, it is ВсеЗаконы; with a
            // 223-FZ method, it is ТолькоПоСтатье93; with any other law, it is Только44Фз. The
            // value is captured by the ОКПД2 presenter lambda, so it stays fixed for this editor.
            var lawMode = Tools.Okpd2LawMode.ВсеЗаконы;
            if (способЗакупки != null)
            {
                lawMode = способЗакупки.Закон == Закон.ФЗ_223
                    ? Tools.Okpd2LawMode.ТолькоПоСтатье93
                    : Tools.Okpd2LawMode.Только44Фз;
            }

            // The conclusion date is read from the contract control each time the editor asks for
            // it, so edits made there after creation are still seen.
            var editor = new СпецификацияКонтрактаEditor(
                view,
                new СпецификацияКонтрактаUIMapper(view),
                () => контрактEditControl.ДатаЗаключения.Value,
                способЗакупки,
                основаниеЗаключенияКонтрактаЕПProvider,
                закупкаProvider,
                id => CreateОКПД2_КПЕС2008Presenter(id, lawMode),
                id => CreateПоискКТРУPresenter(id), _embeddedDataReader.ReadСтраны(),
                serviceFactory.GetПоискКТРУService(),
                ServiceFactory.GetОкпд2Service(), (x, y, z) => ЛекарственныйПрепаратОкпд2Helper.ЭтоКодЛекарства(x, y, z));
            // The view gets its back-reference to the editor only here, after construction.
            // Nothing in the view can reach the presenter before this assignment.
            view.Presenter = editor;
            return editor;
        }

        public virtual IModalExtendedEditor<MultiСпецификацияКонтракта> CreateСпецификацияКонтрактаMultiEditor(
            IUIFactory ui,
            Func<Costs.Domain.Закупки.Закупка> закупкаProvider,
            Costs.Forms.Закупки.КонтрактEditControl контрактEditControl,
            IDataSource<СпособЗакупки> способЗакупкиProvider,
            bool известнаТолькоМаксимальнаяЦенаКонтрактаValueProvider,
            IDataSource<ОснованиеЗаключенияКонтрактаЕП> основаниеЗаключенияКонтрактаЕПProvider)
        {
            // The view receives the ui argument, not this factory.
            var view = new СпецификацияКонтрактаMultiEditView(ui, moduleSettings);

            view.ПодразделениеWrapper.InnerDataSource = new TreeComboLookupDataSource<Подразделение>(
                view.ПодразделениеWrapper.View,
                GetПодразделениеDictionaryTree,
                CreateПодразделениеDictionary);

            view.ЕдиницаИзмеренияWrapper.InnerDataSource = CreateЕдиницаИзмеренияController(view.ЕдиницаИзмеренияWrapper.View);

            view.КатегорияРасходовWrapper.InnerDataSource = new TreeComboLookupDataSource<КатегорияРасходов>(
                view.КатегорияРасходовWrapper.View,
                GetКатегорияРасходовDictionaryTree,
                CreateКатегорияРасходовDictionary);

            var lawMode = Tools.Okpd2LawMode.ВсеЗаконы;
            // The law mode is narrowed only when the method provider is valid and holds a value;
            // otherwise it stays ВсеЗаконы. It is evaluated once, so changing the procurement
            // method later does not change the mode of an editor already created.
            if (способЗакупкиProvider.IsValid && способЗакупкиProvider.Value != null)
            {
                lawMode = способЗакупкиProvider.Value.Закон == Закон.ФЗ_223
                    ? Tools.Okpd2LawMode.ТолькоПоСтатье93
                    : Tools.Okpd2LawMode.Только44Фз;
            }

            return new СпецификацияКонтрактаMultiEditor(
                view,
                new MultiСпецификацияКонтрактаUIMapper(view),
                id => CreateОКПД2_КПЕС2008Presenter(id, lawMode),
                id => CreateПоискКТРУPresenter(id), _embeddedDataReader.ReadСтраны()
                );
        }

        /// <summary>
        /// The countries list is read anew on each invocation of the delegate. The unit-of-measure
        /// lookup is supplied as a factory method.
        /// </summary>
        private Forms.Закупки.Лп.IЛекарственныйПрепаратEditView CreateЛекарственныйПрепаратEditView()
        {
            return new Forms.Закупки.Лп.ЛекарственныйПрепаратEditView(
                () => _embeddedDataReader.ReadСтраны().ToList(),
               CreateЕдиницаИзмеренияController);
        }

        /// <summary>
        /// The search view is built with its services, but only its presenter is handed back to the
        /// caller.
        /// </summary>
        public Costs.Presentation.Forms.IПоискЛекарственногоПрепаратаВЕИСPresenter CreateПоискЛекарственныхПрепаратовВЕИСPresenter()
        {
            return new ПоискЛекарственногоПрепаратаВЕИСView(serviceFactory,
                    logger,
                    GetOkeiService(),
                    GetЕдиницаИзмеренияЛекарстваHelper(),
                    ServiceFactory.GetОкпд2Service())
                .GetPresenter();
        }

        private IModalExtendedEditor<ПланОплатыПГ> CreateПланОплатыПозицииПГEditor(
            Func<decimal?> общаяСуммаProvider,
            IDataSource<ICollection<ПланОплатыПГ>> планыОплатыDataSource,
            IDataSource<int> годDataSource,
            IDataSource<Заказчик> заказчикDataSource,
            ValidationFailsResultPresenter validationFailsResultPresenter,
            IComboBoxFilter<КБК> кбкFilter)
        {
            var view = new ПланОплатыПГEditView();
            // The КБК items come from the supplied filter's GetItemsList, which is called when the
            // lookup loads. The list therefore reflects the filter's state at that time, not at
            // editor creation.
            view.КБКDataSourceWrapper.InnerDataSource =
                new LookupEditDataSource<КБК>(
                    new Func<IList<КБК>>(кбкFilter.GetItemsList), view.КБКDataSourceWrapper.View, CreateКБКDictionary);
            SetupNullableСтатьяDataSourceWrapper(view.СтатьяDataSourceWrapper, view.СтатьяDataSourceWrapper.View);
            view.ИсточникФинансированияDataSourceWrapper.InnerDataSource =
                new ИсточникФинансированияDataSource(
                    view.ИсточникФинансированияDataSourceWrapper.View,
                    GetИсточникиФинансированияTree,
                    CreateИсточникФинансированияDictionary, null);

            // The default КБК is derived from the customer data source and the КБК service. The
            // total-sum provider lets the editor compare plan amounts against the position's
            // total.
            return new ПланОплатыПГEditor(
                view,
                new ПланОплатыПГViewMapper(view),
                общаяСуммаProvider,
                планыОплатыDataSource,
                годDataSource,
                new КбкDefaultValueProvider(заказчикDataSource, serviceFactory.GetКБКService()),
                validationFailsResultPresenter);
        }

        /// <summary>
        /// This is the 223 variant of the payment-plan editor. Compared with the plan-schedule
        /// version, it has no total-sum provider and no funding-source lookup, and it passes
        /// ModuleSettings to the editor.
        /// </summary>
        private IModalExtendedEditor<ПланОплатыПЗ223> CreateПланОплатыПозицииПЗ223Editor(
            IDataSource<ICollection<ПланОплатыПЗ223>> планыОплатыDataSource,
            IDataSource<int> годDataSource,
            IDataSource<Заказчик> заказчикDataSource,
            ValidationFailsResultPresenter validationFailsResultPresenter,
            IComboBoxFilter<КБК> кбкFilter)
        {
            var view = new ПланОплатыПЗ223EditView();
            view.КБКDataSourceWrapper.InnerDataSource =
                new LookupEditDataSource<КБК>(
                    new Func<IList<КБК>>(кбкFilter.GetItemsList), view.КБКDataSourceWrapper.View, CreateКБКDictionary);
            SetupNullableСтатьяDataSourceWrapper(view.СтатьяDataSourceWrapper, view.СтатьяDataSourceWrapper.View);
            return new ПланОплатыПЗ223Editor(
                view,
                new ПланОплатыПЗ223ViewMapper(view),
                планыОплатыDataSource,
                годDataSource,
                new КбкDefaultValueProvider(заказчикDataSource, serviceFactory.GetКБКService()),
                validationFailsResultPresenter,
                ModuleSettings);
        }
    }
}
