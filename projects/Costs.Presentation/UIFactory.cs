/*
 * Builds the application's screens and presenters, wires their data sources, lookups and services,
 * and hands presenters to the form manager. The constructor stores the injected services and
 * publishes the error handler, event bus, log, message-view factory and proxy settings through
 * GlobalFormObjects. Report services are created on first request and cached in fields, while most
 * other services and views are built anew on each call. Purchase-plan 223 creation runs as a chain
 * of awaits: the user picks a customer, a stored plan id is looked up on a worker task, and if
 * none exists the plan is searched for in the ЕИС before a new one is started.
 */
using System.Runtime.CompilerServices;
using Costs.Infrastructure;
using Costs.Tools;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using Costs.Infrastructure.Настройки;
using Mirivex.Presentation;
using Unity;
using System.Linq;
using Mirivex.Controls.Perspectives;
using Mirivex.UICommon;
using Mirivex.Presentation.DataSources;
using Mirivex.Domain;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.ПЗ223;
using Costs.Domain.ServerInteraction;
using Costs.Presentation.Controls;
using Mirivex.Presentation.ListPresenters;
using Costs.Presentation.Forms.FormManagers;
using Costs.Domain.Справочники;
using Costs.Controls;
using Costs.Presentation.FormsCommonControls;
using Costs.Domain.Контракты;
using Costs.Presentation.UIMappings;
using Costs.Decree.Dictionary.Interfaces;
using DevExpress.XtraBars;
using Costs.NetUtils;
using Mirivex.Helpers;
using Mirivex.Clr;
using Mirivex.Controls;
using Mirivex.Controls.ControlWrappers;
using Costs.Presentation.FormsCommonControls.ReportsUi;
using static Mirivex.Controls.ProgressForm;

namespace Costs.Presentation
{
	/// <summary>
	/// Класс для конструирования экранных форм и их представлений.
	/// Основная задача служба - перебросить каждую создаваемую форму в <see cref="FormManager"/>
	/// таким образом исключаем множественные инициализации представления (например, в MVP)
	/// </summary>
	internal partial class UIFactory:
		IUIFactory
		,Forms.Аналитики.АналитикаЭкономия.IРасшифровкаЛимитаPresenterProvider
		, Forms.Аналитики.АналитикаЭкономия.IPresenterProvider
		, Forms.ИсторияВыгрузокВЕис.IAggregateRootEditorFactory
	{
		IEventBus eventBus;
		private НсиServices.РегионыНсиService _регионыНсиService;
		private НсиServices.РегионыWarehouseService _регионыWarehouseService;
		private Domain.ReadonlyСправочники.ТипДокументаИсполненияКонтрактаService _типДокументаИсполненияКонтрактаService;
		private НсиServices.OksmWarehouseService _оksmWarehouseService;
		Domain.ReadonlyСправочники.OkeiService _okeiService;
		Domain.ReadonlyСправочники.ClassifikatorsRuOkeiService _classifikatorsRuOkeiService;
		private Costs.Tools.CustomizableImportFromExcel.СтранаSearchCache _странаSearchCache;
		private НсиServices.DrugOkeiНсиWarehouseService _drugOkeiНсиWarehouseService;
		private НсиServices.ЕдиницаИзмеренияДозировкиService _единицаИзмеренияДозировкиService;
		private Domain.ReadonlyСправочники.ВидРасходаService _видРасходаService;
		private Domain.ПП1875Service _пп1875Service;
		private Domain.ReadonlyСправочники.IТиповойКонтрактAggregator _типовойКонтрактAggregator;

		/// <summary>
		/// Owner of every opened form; GetMessageView asks it for the main window so each message
		/// box is parented to that window.
		/// </summary>
		private readonly FormManager formManager;
		private readonly НастройкиDAO настройки;
		private readonly IНастройкиЕИС настройкиЕИС;
		private readonly Costs.Настройки.IНастройкиBackupStorageService настройкиBackupStorageService;
		ModuleSettings moduleSettings;
		IPerspectiveMainMenu закупкиPerspectiveMainMenu;
		private DecreeValidation.IПостановленияValidatorService постановленияValidatorService;
		private readonly ClientApi.ServiceFactory serviceFactory;
		private readonly Costs.ClientApi.ServerInteraction.Services.Interfaces.IUploadService uploadService;
		private readonly Mirivex.Clr.ILog logger;
		private readonly IUnityContainer viewContainer;

		public IRightVerifer RightVerifer { get; set; }
		public IEventBus EventBus => eventBus;
		readonly Domain.Лимиты.IЭлементЛимитаTransformerProvider элементЛимитаTransformerProvider;
		public Domain.Лимиты.IЭлементЛимитаTransformerProvider ЭлементЛимитаTransformerProvider => элементЛимитаTransformerProvider;
		readonly IClientSettings _clientSettings;
		public ClientApi.ServiceFactory ServiceFactory => serviceFactory;
		ОтчетыNpoiService _отчетыNpoiService;
		ОтчетыXlsService _отчетыXlsService;
		public IНастройкиЕИС НастройкиЕИС => настройкиЕИС;
		private Domain.Заказчик _defaultЗаказчик;
		private bool _defaultЗаказчикInitialized;
		private Mirivex.Clr.DateTimeNowSource _dateTimeNowSource;

		private СтатьяCachedService _статьяCachedService;
		private Domain.ЛекарственныеПрепараты.ЕдиницаИзмеренияЛекарстваHelper _единицаИзмеренияЛекарстваHelper;

		/// <summary>
		/// Built by the field initializer, so it already exists before the constructor body runs.
		/// </summary>
		private readonly Domain.ReadonlyСправочники.EmbeddedDataReader _embeddedDataReader = new Domain.ReadonlyСправочники.EmbeddedDataReader();

		
/// <summary>
/// Besides storing dependencies, the constructor derives the limit-element transformer provider
/// from moduleSettings and sets RightVerifer to FullAccess until someone assigns another verifier
/// through the public setter.
/// </summary>
public UIFactory(ModuleSettings moduleSettings, FormManager formManager,НастройкиDAO настройки, IНастройкиЕИС настройкиЕИС, Costs.Настройки.IНастройкиBackupStorageService настройкиBackupStorageService, IEventBus eventBus, IPerspectiveMainMenu закупкиPerspectiveMainMenu, IUnityContainer viewContainer,
			ClientApi.ServiceFactory serviceFactory,
			Costs.ClientApi.ServerInteraction.Services.Interfaces.IUploadService uploadService,
			Mirivex.Clr.ILog logger,
			IClientSettings clientSettings) {
			this.formManager = formManager;
			this.настройки = настройки;
			this.настройкиЕИС = настройкиЕИС;
			this.настройкиBackupStorageService = настройкиBackupStorageService;
			this.eventBus = eventBus;

			this.serviceFactory = serviceFactory;
			this.uploadService = uploadService;
			this.logger = logger;
			this.moduleSettings = moduleSettings;
			this.закупкиPerspectiveMainMenu = закупкиPerspectiveMainMenu;
			this.viewContainer = viewContainer;
			элементЛимитаTransformerProvider = new Forms.ЛимитыРасходов.НастройкиЭлементЛимитаTransformerProvider(moduleSettings);
			GlobalFormObjects.ShowErrors = ShowErrors;
			GlobalFormObjects.EventBus = eventBus;
			GlobalFormObjects.Log = logger;
			// A lambda rather than one instance, so every consumer gets a fresh MessageView bound
			// to the main window as it is at call time.
			GlobalFormObjects.MessageViewProvider = () => GetMessageView();
			// Reads настройки.ProxySettings on each call, so proxy changes made after construction
			// are picked up.
			GlobalFormObjects.Proxy = () => настройки.ProxySettings;
			RightVerifer = new FullAccess();

			// Only logs that payment preview is off; nothing else in this constructor depends on
			// the flag.
			if (GetClientConfig().ОплатаPreviewOff)
			{
				logger.Info("Предпросмотр платежек выключен");
			}

			_clientSettings = clientSettings;
		}
		
/// <summary>
/// Config files go to ConfigDirPath with an .xml suffix; for example the name "grid" maps to
/// "grid.xml" in that directory.
/// </summary>
public Mirivex.Clr.IPersister<T> GetConfigPersister<T>(string name) where T: class,new() => new Mirivex.Clr.FileConfigPersister<T>(Path.Combine(PathManager.Instance.ConfigDirPath, name + ".xml"));
		
/// <summary>
/// Uses filter Все and keeps only purchases whose result is one of four outcomes: cancelled, or a
/// quotation request, tender or electronic auction that did not take place. A null result fails the
/// is-pattern and is excluded. A new GUID string is passed as the presenter id on each call.
/// </summary>
public IDictionaryPresenter<Закупка> CreatorЗакупкаDictinary01() =>
			CreateOrReuseЗакупкаDictionary(PredefinedЗакупкаDtoFilter.Все, true, x => ((ЗакупкаDto)x).Результат_проведения is РезультатПроведения rezultat && (rezultat == РезультатПроведения.Закупка_отменена || rezultat == РезультатПроведения.Запрос_котировок_не_состоялся || rezultat == РезультатПроведения.Конкурс_не_состоялся || rezultat == РезультатПроведения.Электронный_аукцион_не_состоялся), new StringPresenterId(Guid.NewGuid().ToString()));
			
/// <summary>
/// Builds the purchase edit view together with its ЗакупкаEditor. The order matters: data sources
/// are attached, then the editor is created, then editView.Init gives the view the editor, and the
/// planning and ОКВЭД sources are bound before editor.BindEvents.
/// </summary>
private Costs.Forms.Закупки.ЗакупкаEditView CreateЗакупкаEditView(PredefinedЗакупкаDtoFilter filter, bool упрощеннаяПанельКонтракта) {
    var editView = new Costs.Forms.Закупки.ЗакупкаEditView(this, moduleSettings, GetСпособыЗакупкиTree, CreateЗаказчикLookupController, eventBus, filter, упрощеннаяПанельКонтракта);
    // The responsible-person list is fetched through GetAll only when the lookup asks for it, and
    // AllowNull lets the field stay empty.
    editView.ОтветственноеЛицо.InnerDataSource = new LookupEditDataSource<ОтветственноеЛицо>(() => serviceFactory.GetОтветственноеЛицоService().GetAll(), editView.ОтветственноеЛицо.View, CreateОтветственноеЛицоDictionary).AllowNull();
							editView.ПользовательскиеУведомленияWrapper.InnerDataSource = new SimpleFillValueObjectListPresenter<ПользовательскоеУведомление>(editView.ПользовательскиеУведомленияWrapper.View, () => new Presentation.Forms.Закупки.Уведомления.ПользовательскоеУведомлениеPresenter(new Presentation.View.Editors.ПользовательскоеУведомлениеEditView()), true).CollectionDataSource;
			var electronicTradingPlatformSource = new ComboDataSource<ЭлектронноТорговаяПлощадка>(editView.ЭлектронноТорговаяПлощадкаWrapper.View);
			// Platform choices come from the fixed known list, not from a service.
			electronicTradingPlatformSource.Items = ЭлектронноТорговаяПлощадка.GetKnownList();
			editView.ЭлектронноТорговаяПлощадкаWrapper.InnerDataSource = electronicTradingPlatformSource;
			
var комериПresenterProvider = new Func<Costs.Tools.Калькуляторы.КонкурентныеПроцедурыPresenter>(CreateКонкурентныеПроцедурыPresenter);
var оквэд2PresenterProdvider = new Func<КлассификаторPresenter>(CreateОКВЭД2Presenter);
var закупкаUIMapper = new ЗакупкаUIMapper(editView);
// One logging service instance is shared by the 223 execution import, the 223 supplier import and
// the editor, so their entries go to the same "ОднаЗакупкаImport" log.
var objectLoggingService = ServiceFactory.GetObjectLoggingService("ОднаЗакупкаImport",GetDataFromLogsExtractor);
var editor = new Presenters.Editors.ЗакупкаEditor(editView, закупкаUIMapper, editView, GetMessageView(), serviceFactory.GetЗакупкаService(), serviceFactory.GetUploadTaskService(), CreateОтправкаИзвещенияController(), CreateОтправкаЗапросаЦенController(), moduleSettings, настройкиЕИС, CreateГенераторНомераКонтракта(), комериПresenterProvider, CreateHccPresenter(), оквэд2PresenterProdvider, CreateОтправкаКонтрактаВЕисService(), CreateОтправкаИнформацииОбИсполненииКонтрактаView,Статистика.StatisticCollectionInterception.Implementation.ЗагрузкаПланГрафикаService.ЗагрузкаПланГрафикаServiceStatisticHandler.InterceptService(serviceFactory.GetЗагрузкаПланГрафикаService()), CreateЗаказчикEditor, m => CreateDemoLicenseManager(m), new Presenters.Editors.ЛекарственныйПрепарат4КонтрактUpdater(serviceFactory.GetПоискЛекарственныхПрепаратовRemoteService()), serviceFactory.GetЗагрузкаОднойЗакупкиИзЕисService(), serviceFactory.GetTenderPlan20Service(), serviceFactory.GetExternalConfigsRemoteService(),eventBus, serviceFactory.GetОтчетГозService(), CreateОтправкаИсполненияService(), serviceFactory.GetСпособЗакупкиService(), serviceFactory.GetЗагрузкаИсполнения223Service(objectLoggingService), serviceFactory.GetЗагрузкаПоставщиков223Service(objectLoggingService), GetIntegrationCredentialsUiRetriever(), logger, serviceFactory.GetПоискКТРУService(), serviceFactory.GetОкпд2Service(), GetТиповойКонтрактAggregator(),ServiceFactory.GetКтруLookupService(),GetТипДокументаИсполненияКонтрактаService(),ServiceFactory.GetЗакупкаEditorCoordinationService(), serviceFactory.GetLoadIdEisService(),GetОтчетыNpoiService(),objectLoggingService, GlobalFormObjects.ClientSettings, serviceFactory.GetFileService(), () => CreateИсторияВыгрузокPresenter());
editView.Init(editor, () => this);
var planningPurchaseUiMapper = new ПланированиеЗакупкиUIMapper(editView);
editView.ПроцедураЗакупкиComponentDataSource = planningPurchaseUiMapper.ИнформацияОПроцедуреЗакупкиDataSource;
// Whether the planning tab is active comes from ПланированиеTabVisibleValueSource, not from the
// mapper.
editView.ПланированиеЗакупкиWrapper.InnerDataSource = new EntityDataSource<ПланированиеЗакупки>(planningPurchaseUiMapper,
	editView.ПланированиеTabVisibleValueSource);
editView.ПланированиеЗакупкиWrapper.SubscribeToInnerActivatorValueChanged();
// Converts between the ОКВЭД list and one text field. Codes are joined with ';', so codes "01.11"
// and "02.20" become "01.11;02.20". The reverse parse goes through StringToОКВЭДList using the
// view's publication date.
editView.ОКВЭДWrapper.InnerDataSource = new DataSourceAdapter<List<IЭлементСправочника>, string>(editView.ОКВЭДWrapper.View, z => string.Join(";", z.Select(x => x.Код)), z => StringToОКВЭДList(z, editView.ДатаПубликации));
editor.BindEvents();
// The activator is a dummy fixed to true, so this data source is always active.
editView.ИнформацияОбИнтеграцииСОССWrapper.InnerDataSource = new EntityDataSource<ИнформацияОбИнтеграцииСООС>(new ИнформацияОбИнтеграцииСООСUIMapper(editView), new DummyDataSource<bool> { Value = true });
			return editView;
		}
		
/// <summary>
/// Creates a new MessageView on every call; nothing is cached.
/// </summary>
public IMessageView GetMessageView() => new MessageView(formManager.GetMainFormWindow());
		
/// <summary>
/// Created on first call with the main form and report UI held by GlobalFormObjects at that moment;
/// later calls return the same instance.
/// </summary>
public IОтчетыNpoiService GetОтчетыNpoiService() => this._отчетыNpoiService ?? (this._отчетыNpoiService = new ОтчетыNpoiService(GetLogger(), GlobalFormObjects.MainForm, GlobalFormObjects.ReportCreatorUi));

/// <summary>
/// The template-based (.xls) report service, built like the NPOI one and cached the same way.
/// </summary>
public IОтчетыXlsService GetОтчетыXlsService() => this._отчетыXlsService ?? (this._отчетыXlsService = new ОтчетыXlsService(GetLogger(), GlobalFormObjects.MainForm, GlobalFormObjects.ReportCreatorUi));
		
/// <summary>
/// Built anew on each call. The validator captures today's date at construction, so an instance
/// keeps validating against that date for as long as it lives.
/// </summary>
private Forms.Закупки.ОтправкаВЕис.Исполнение.ОтправкаИсполненияВЕисService CreateОтправкаИсполненияService() => new Forms.Закупки.ОтправкаВЕис.Исполнение.ОтправкаИсполненияВЕисService(
	new Eis.FZ44.Export.Validators.ЭкспортИсполненияValidator(
		DateTime.Now.Date,
		ServiceFactory.GetКтруLookupService(),
		GetОргПравоваяФормаСправочникLookupService(),
		ServiceFactory.GetОкпд2Service(),
		GetТипДокументаИсполненияКонтрактаService()),
	new Eis.FZ44.Export.XmlGenerators.ИнформацияОбИсполненииXmlGenerator(serviceFactory.GetFileService(), GetOkeiService(),
		GetТипДокументаИсполненияКонтрактаService()),
	new Eis.FZ44.Export.ContractSidFixer(serviceFactory.GetПроверкаАктуальностиСидовКонтрактаService(), logger),
	serviceFactory.GetUploadTaskService(),
	GetMessageView(), new Eis.FZ44.Export.UploadTaskCreator(serviceFactory.GetFileService(), GlobalFormObjects.UserName));
    /// <summary>
    /// The legal-reference presenter is passed as a factory, so it is created only when the HCC
    /// presenter asks for it.
    /// </summary>
    public virtual Presenters.Presenters.СправочноПравоваяСистемаНССPresenter CreateHccPresenter() =>
		new Presenters.Presenters.СправочноПравоваяСистемаНССPresenter(
			() => CreateСправочноПравоваяСистемаPresenter(),
			serviceFactory.GetExternalConfigsRemoteService()
			);
/// <summary>
/// The customer getter returns 0 when no customer is selected. The open-purchase callback ignores
/// id 0, and its flag picks read-only viewing (StartView) or editing (StartEdit) on a new editor.
/// </summary>
public virtual Forms.Аналитики.АнализПоставок.АналитикаПоПоставкеPresenter CreateАналитикаПоПоставкеPresenter()
{
	var view = new Forms.Аналитики.АнализПоставок.АналитикаПоПоставкеView(moduleSettings, this);
	var filter = new Filters.ЗакупкаEntityFilter(serviceFactory.GetЗакупкаService(), view.ГодЗаказчикFilterView);
	return
		RegisterInFormManager(new Forms.Аналитики.АнализПоставок.АналитикаПоПоставкеPresenter(KnownPresenters.АналитикаПоСпецификациям.Id, view, () => view.ГодЗаказчикFilterView.Заказчик.Value?.Id ?? 0,
			() => view.ГодЗаказчикFilterView.Год.Value, (id, ro) =>
			{
				if (id == 0) return;
				var editor = CreateЗакупкаEditor(false, PredefinedЗакупкаDtoFilter.Все, false, null);
				if (ro)
					editor.StartView(id);
				else
					editor.StartEdit(id);
			}, ServiceFactory.GetАналитикаПоПоставкамService()));

}
		
/// <summary>
/// Editing in the dictionary is enabled only if the rights service grants update on the type,
/// checked once when the presenter is created.
/// </summary>
public virtual IDictionaryPresenter<ИсточникФинансирования> CreateИсточникФинансированияDictionary() => RegisterInFormManager(new ModalItemEditorDictionaryPresenter<ИсточникФинансирования>(KnownPresenters.ИсточникФинансированияDictionary.Id, new Presentation.View.Dictionary.ИсточникФинансированияDictionaryView(), serviceFactory.GetИсточникФинансированияService(), CreateИсточникФинансированияEditor) { AllowEdit = IsAllowedToUpdate<ИсточникФинансирования>() });
private bool IsAllowedToUpdate<T>()
{
	// The type is identified by its assembly-qualified name, and each call is a separate remote
	// query.
	return serviceFactory.GetRightsRemoteService().IsAllowedToUpdate(typeof(T).AssemblyQualifiedName);
}
/// <summary>
/// Resolution order: reuse the plan stored for this year and customer; otherwise load it from ЕИС;
/// otherwise start a new plan. The editor provider is called with true only for a brand-new plan
/// and with false for a stored or downloaded one.
/// </summary>
private async void CreatePurchasePlan223(int year, Func<bool?, IAggregateRootEditor<ПланЗакупок223>> purchasePlan223EditorProvider)
{
	// A null customer means nothing was chosen, so no editor opens.
	var заказчик = await ChooseЗаказчик();
	if (заказчик == null)
		return;

	// The id lookup runs on a worker task through WaitOrDefault; a null result is treated as no
	// stored plan for the year.
	var validIdByYear = await Task.Factory.StartNew(() =>
		WaitOrDefault(() => serviceFactory.GetPurchasePlan223Service().GetId(year, заказчик)));


	if (validIdByYear == null)
	{
		// A new plan starts at ЕИС version 0 for the chosen customer and year.
		var createdNewTenderPurchasePlan223 = new ПланЗакупок223()
		{
			Заказчик = заказчик,
			ОтчетныйГод = year,
			ВерсияЕИС = 0
		};

		var purchasePlanInEis = await FindPurchasePlan223InEis(year, заказчик);
		if (purchasePlanInEis == null)
			purchasePlan223EditorProvider(true).StartEdit(createdNewTenderPurchasePlan223);
		else
		{
			// The downloaded plan is given the locally chosen customer object before it is opened.
			purchasePlanInEis.Заказчик = заказчик;
			purchasePlan223EditorProvider(false).StartEdit(purchasePlanInEis);
		}

		return;
	}

	// Reached only when an id was found; the plan is loaded by that id and opened through the
	// provider with false.
	var selectedPurchasePlan223 = serviceFactory.GetPurchasePlan223Service().Get(validIdByYear.Value);
	purchasePlan223EditorProvider(false).StartEdit(selectedPurchasePlan223);
}
/// <summary>
/// Makes two ЕИС requests on worker tasks, each with its own progress caption. The cheaper version
/// list is checked first, and plans are downloaded only if it is not empty. Returns null when
/// either list is empty or when choosing a plan fails.
/// </summary>
private async Task<Domain.ПЗ223.ПланЗакупок223> FindPurchasePlan223InEis(int year, Заказчик заказчик)
{
	var purchasePlan223Service = serviceFactory.GetPurchasePlan223Service();

	var availableVersions = await Task.Factory.StartNew(() => WaitOrDefault(() => purchasePlan223Service.GetEISPurchasePlan223Versions(year, заказчик),
		"Ищем план закупок 223-ФЗ в ЕИС"));

	if (!availableVersions.WithEnumerable().Any())
		return null;

	var purchasePlanInEis = await Task.Factory.StartNew(() => WaitOrDefault(() => purchasePlan223Service.GetEISPurchasePlans223(year, заказчик),
		"Загружаем план закупок 223-ФЗ из ЕИС"));

	if (!purchasePlanInEis.WithEnumerable().Any())
		return null;

	try
	{
		// With more than one plan the user picks one; with exactly one it is returned directly.
		if (purchasePlanInEis.Several())
		{
			return ChoosePurchasePlan223(purchasePlanInEis);
		}

		return purchasePlanInEis.First();
	}
	catch (Exception)
	{
		// Any exception from choosing or taking the plan yields null, so the caller goes on to
		// create a new plan instead.
		return null;
	}

}


    }
}
