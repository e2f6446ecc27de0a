/*
 * Builds the editors behind plan-schedule positions (ПГ20), 223-FZ purchase plan positions and
 * their specifications, and the purchase (Закупка) windows and dictionaries. Each position editor
 * creates its view, fills the view's wrapper properties with lookup and list data sources, sets up
 * a nested payment-plan list presenter, and then constructs the editor around the view, a UI
 * mapper and a shared validation presenter. A stopwatch started at the top of each builder is
 * stopped on the view's first Shown event and reported to statistics. The methods share
 * `serviceFactory`, `moduleSettings`, `formManager` and a lazily created `_dateTimeNowSource`.
 * Purchase dictionaries are looked up in `formManager` by presenter id first, and a new one is
 * built only when none is open.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Avira.FileDownloader;
using CefSharp;
using Costs.ClientApi;
using Costs.ClientApi.Core;
using Costs.Decree.Dictionary;
using Costs.Decree.Dictionary.Interfaces;
using Costs.Domain;
using Costs.Domain.Interfaces;
using Costs.Domain.ИКЗInfo;
using Costs.Domain.Контракты;
using Costs.Domain.Лимиты;
using Costs.Domain.ПГ;
using Costs.Domain.ПГ20;
using Costs.Domain.ПЗ223;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.Справочники;
using Costs.Domain.ServerInteraction;
using Costs.Domain.Закупки;
using Costs.Infrastructure;
using Costs.Infrastructure.Настройки;
using Costs.Infrastructure.Tools;
using Costs.KeyValueLib;
using Costs.NetUtils;
using Costs.Controls;
using Costs.Presentation.View.ListControls;
using Costs.Presentation.Forms.FormManagers;
using Costs.Presentation.Presenters.Editors;
using Costs.Presentation.Presenters.Import.CustomizableImportFromExcel;
using Costs.ClientApi.Interfaces;
using Costs.Tools;
using Costs.Decree;
using Costs.Eis.FZ44;
using Costs.Eis.FZ44.Export;
using Costs.Presentation.Filters;
using Costs.Tools.CustomizableImportFromExcel;
using Costs.Statistic.Статистика;
using Costs.UpdateUtilititiesLib;
using DevExpress.XtraCharts;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraNavBar;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Storage;
using Newtonsoft.Json.Linq;
using Mirivex.Clr;
using Mirivex.Clr.Standard_1_2;
using Mirivex.Controls;
using Mirivex.Controls.AutoComplete;
using Mirivex.Domain;
using Mirivex.Excel;
using Mirivex.Excel.NPOI;
using Mirivex.Helpers;
using Mirivex.Presentation;
using Mirivex.Presentation.DataSources;
using Mirivex.Presentation.ListPresenters;
using Mirivex.UICommon;
using Unity;
using Unity.Interception.ContainerIntegration;
using Unity.Interception.Interceptors.InstanceInterceptors.InterfaceInterception;
using Unity.Interception.Interceptors.TypeInterceptors.VirtualMethodInterception;
using Unity.Interception.PolicyInjection.Pipeline;
using Unity.Interception.PolicyInjection.Policies;

namespace Costs.Presentation
{
	/// <summary>
	/// Фабрика форм
	/// </summary>
	internal partial class UIFactory
		: IUIFactory, 
		Forms.Аналитики.АналитикаЭкономия.IРасшифровкаЛимитаPresenterProvider, 
		Forms.Аналитики.АналитикаЭкономия.IPresenterProvider,
		Forms.ИсторияВыгрузокВЕис.IAggregateRootEditorFactory
	{
		#region ПГ20

		/// <summary>
		/// Builds the modal editor for a ПГ20 plan-schedule position. `новыйНомерПоГоду` is passed
		/// through to the editor unchanged, and `окпд2Service` is used only by the Excel import of
		/// ОКПД2 rows.
		/// </summary>
		private IModalExtendedEditor<ПозицияПланаГрафикаЗакупок> CreateПозицияПланГрафика20Editor(
			IDataSource<int> годDataSource,
			IDataSource<Заказчик> заказчикDataSource,
			Func<int, int> новыйНомерПоГоду,
			IОкпд2Service окпд2Service)
		{
			// Starting the stopwatch before the view is constructed means the reported time covers
			// the whole build plus the time until the form is first shown.
			var sp = new Stopwatch();
			sp.Start();

			var editView = new Forms.ПланГрафик.ПозицияПланаГрафикаЗакупокEditView(
				годDataSource,
				GetВидРасходаService());

			var validationFailsResultPresenter = CreateValidationFailsResultPresenter(editView.GetValidationFailsView());

			// `AllowNull` lets the organizer and the centralised-purchase organization lookups
			// stay empty. Both lookups are built by the same factory method, so they offer the
			// same list.
			editView.ОрганизаторWrapper.InnerDataSource = CreateОрганизаторТорговLookupController(editView.ОрганизаторWrapper.View).AllowNull();
			editView.УполномоченнаяОрганизацияЦентрализованнойЗакупкиWrapper.InnerDataSource = CreateОрганизаторТорговLookupController(editView.УполномоченнаяОрганизацияЦентрализованнойЗакупкиWrapper.View).AllowNull();

			// The import presenter is created inside a lambda, so a fresh import view and
			// presenter are built for each import the list presenter starts rather than once per
			// editor.
			editView.ОКПД2Wrapper.InnerDataSource = new ОКПД2ППГ20ImportedListPresenter(
					editView.ОКПД2Wrapper.View,
					CreateОкпд2ППГ20Editor,
					() => new ОКПД2ППГ20CustomizableImportFromExcelPresenter(
						new CustomizableImportFromExcelView(), 
						new MessageView(editView),
						окпд2Service)).DataSource
				.ToSetDataSource();

			// A single filter instance is shared by every payment-plan editor opened from this
			// position.
			var кбкComboBoxFilter = new ПГ20КБКComboBoxFilter(serviceFactory.GetКБКService());

			editView.ПланыОплатыWrapper.View.InitColumns(элементЛимитаTransformerProvider, moduleSettings, false);
			// The wrapper starts empty because the editor factory lambda below has to capture it
			// before the presenter that owns the collection exists. It is pointed at that
			// collection only after the presenter is constructed.
			var планыОплатыDataSourceWrapper = new DataSourceWrapper<ICollection<ПланОплатыПГ>>();

			var планыОплатыPresenter = new SimpleFillValueObjectListPresenter<ПланОплатыПГ>(
				editView.ПланыОплатыWrapper.View,
				() => CreateПланОплатыПозицииПГ20Editor(
					планыОплатыDataSourceWrapper,
					годDataSource,
					заказчикDataSource,
					validationFailsResultPresenter,
					кбкComboBoxFilter));
			
			// The default year for the notice placement is read each time it is requested. It
			// yields null while the year source is invalid, so no stale or default year is
			// offered.
			editView.ГодРазмещенияИзвещенияDefaultValueProviderWrapper
				.SetInnerValueProvider(new LambdaDataSource<int?>(() => годDataSource.IsValid
																			? (int?)годDataSource.Value
																			: null));

			// This must run after the presenter is constructed and before any payment-plan editor
			// is opened. Otherwise the captured wrapper has no inner source to read.
			планыОплатыDataSourceWrapper.InnerDataSource = планыОплатыPresenter.CollectionDataSource;

			editView.ПланыОплатыWrapper.InnerDataSource = планыОплатыPresenter.DataSource.ToSetDataSource();

			var autoCompletePresenter = new AutoCompletePresenter(editView.AutoCompleteControl);
			autoCompletePresenter.BindDataSources<Forms.ПланГрафик.ПозицияПланаГрафикаЗакупокEditView>(editView);
			
			// The ИКЗ generator receives the customer's ИКУ as read at this moment, or null when
			// no customer is selected yet. Changing the customer later does not change the value
			// already handed over.
			var editor = new Forms.ПланГрафик.ПозицияПланаГрафикаЗакупокEditor(
				editView,
				new Forms.ПланГрафик20.ПозицияПланаГрафикаЗакупокUIMapper(editView),
				validationFailsResultPresenter,
				заказчикDataSource,
				new ИКЗDomainGeneratorППГ20(заказчикDataSource.Value?.ИКУ),
				serviceFactory.GetЗаказчикService(),
				CreateЗаказчикEditor,
				новыйНомерПоГоду,
				new MessageView());

			// The form id comes from the constructed editor, so registration has to follow the
			// editor's creation.
			RegisterShownForStatistics(sp, editView, editor.StatisticsFormId);

			return editor;
		}
		#endregion ПГ20

		#region ПЗ223

		/// <summary>
		/// Builds the modal editor for a 223-FZ purchase plan position. The payment-plan wiring
		/// follows the same capture-then-fill order as the ПГ20 builder, using the ПЗ223 filter and
		/// types.
		/// </summary>
		private IModalExtendedEditor<ПозицияПланаЗакупок223> CreateПозицияПланаЗакупок223Editor(
			IDataSource<int> годDataSource, 
			IDataSource<Заказчик> заказчикDataSource,
			Func<int, int> новыйНомерПоГоду)
		{
			var sp = new Stopwatch();
			sp.Start();

			var editView = new Forms.ПланЗакупок223Forms.Позиции.ПозицияПланаЗакупок223EditView(serviceFactory.GetСпособЗакупкиService());
			var validationFailsResultPresenter = CreateValidationFailsResultPresenter(editView.GetValidationFailsView());

			var кбкComboBoxFilter = new ПЗ223КБКComboBoxFilter(serviceFactory.GetКБКService());

			var спецификацииEditableListDataSource = new DataSourceWrapper<ICollection<СпецификацияПозицииПланаЗакупок223>>();
			// Each specification row editor is created on demand through the lambda and receives
			// the same year source as the position.
			var спецификацииPresenter = new Forms.ПланЗакупок223Forms.Позиции.СпецификацииПозицииПланаЗакупок223ListPresenter(
					editView.СпецификацииWrapper.View,
					() => CreateСпецификацииПозицииПЗ223Editor(годDataSource));

			спецификацииEditableListDataSource.InnerDataSource = спецификацииPresenter.CollectionDataSource;

			editView.СпецификацииWrapper.InnerDataSource = спецификацииPresenter.DataSource.ToSetDataSource();

			editView.ПланыОплатыWrapper.View.InitColumns(элементЛимитаTransformerProvider, moduleSettings, false);
			var планыОплатыDataSourceWrapper = new DataSourceWrapper<ICollection<ПланОплатыПЗ223>>();
			var планыОплатыPresenter = new SimpleFillValueObjectListPresenter<ПланОплатыПЗ223>(
				editView.ПланыОплатыWrapper.View,
				() => CreateПланОплатыПозицииПЗ223Editor(
					планыОплатыDataSourceWrapper,
					годDataSource,
					заказчикDataSource,
					validationFailsResultPresenter,
					кбкComboBoxFilter));

			// The payment-plan wrapper is filled only after its presenter exists, because the
			// editor factory above captured the wrapper while it was still empty.
			планыОплатыDataSourceWrapper.InnerDataSource = планыОплатыPresenter.CollectionDataSource;

			editView.ПланыОплатыWrapper.InnerDataSource = планыОплатыPresenter.DataSource.ToSetDataSource();

			var autoCompletePresenter = new AutoCompletePresenter(editView.AutoCompleteControl);
			autoCompletePresenter.BindDataSources<Forms.ПланЗакупок223Forms.Позиции.ПозицияПланаЗакупок223EditView>(editView);

			var editor = new Forms.ПланЗакупок223Forms.Позиции.ПозицияПланаЗакупок223Editor(
				editView,
				new Forms.ПланЗакупок223Forms.ПозицияПланаЗакупок223UIMapper(editView),
				validationFailsResultPresenter,
				заказчикDataSource,
				serviceFactory.GetЗаказчикService(),
				CreateЗаказчикEditor,
				новыйНомерПоГоду,
				new MessageView());

			RegisterShownForStatistics(sp, editView, editor.StatisticsFormId);

			return editor;
		}

		/// <summary>
		/// Builds the editor for a single specification row of a 223-FZ position. A new view and
		/// mapper are created on each call.
		/// </summary>
		private IModalExtendedEditor<СпецификацияПозицииПланаЗакупок223> CreateСпецификацииПозицииПЗ223Editor(
			IDataSource<int> годDataSource)
		{
			var editView = new Forms.ПланЗакупок223Forms.Позиции.СпецификацияПозицииПланаЗакупок223EditView();

			editView.ЕдиницаИзмеренияWrapper.InnerDataSource = CreateЕдиницаИзмеренияController(editView.ЕдиницаИзмеренияWrapper.View, allowNull: true);

			// The adapter stores the selected element as its `Код` string. It resolves a string
			// back to an element through the actual ОКПД2 directory, so codes missing from that
			// directory resolve to whatever `GetЭлемент` returns for them.
			editView.ОКПД2Wrapper.InnerDataSource = new Mirivex.UICommon.DataSourceAdapter<IЭлементСправочника, string>(
				editView.ОКПД2Wrapper.View,
				z => z.Код,
				z => ServiceFactory.GetОкпд2Service().Actual.GetЭлемент(z));
			// The picker for a unique classifier uses the ОКПД2/КПЕС 2008 presenter variant that
			// excludes KTRU.
			editView.ОКПД2Wrapper.View.CreateУникальныйКлассификаторPresenter = CreateОКПД2_КПЕС2008PresenterWithoutKTRU;

			// ОКВЭД2 codes are converted in the same way as ОКПД2 codes, but they are looked up
			// through the НСИ ОКВЭД2 service.
			editView.ОКВЭД2Wrapper.InnerDataSource = new Mirivex.UICommon.DataSourceAdapter<IЭлементСправочника, string>(
				editView.ОКВЭД2Wrapper.View,
				z => z.Код,
				z => GetОквэд2НсиService().GetЭлемент(z));

			editView.ОКВЭД2Wrapper.View.CreateУникальныйКлассификаторPresenter = CreateОКВЭД2Presenter;

			return new Forms.ПланЗакупок223Forms.Позиции.СпецификацияПозицииПланаЗакупок223Editor(
				editView,
				new Forms.ПланЗакупок223Forms.СпецификацияПозицииПланаЗакупок223UIMapper(editView));
		}

		#endregion ПЗ223

		/// <summary>
		/// Reports how long the form took to appear after the command that opened it. The
		/// `IsRunning` check lets only the first Shown event report: for example, 850 ms is sent
		/// once, and a later Shown finds the stopwatch stopped and sends nothing.
		/// </summary>
		private static void RegisterShownForStatistics(
			Stopwatch stopwatch,
			Form editView,
			string formId)
		{
			editView.Shown += (_, __) =>
			{
				if (stopwatch.IsRunning)
				{
					stopwatch.Stop();
					Costs.Statistic.Statistics.Event(Costs.Statistic.Статистика.StatisticActions.UIPerformance.CommandToShown, new { formId, milliseconds = stopwatch.ElapsedMilliseconds });
				}
			};
		}

		#region Закупка

		/// <summary>
		/// A null filter becomes `PredefinedЗакупкаDtoFilter.Все`. The actual build runs inside
		/// `ShowWait`, which wraps creation of the view.
		/// </summary>
		public virtual IЗакупкаEditor CreateЗакупкаEditor(
			bool modal = false,
			PredefinedЗакупкаDtoFilter filter = null,
			bool упрощеннаяПанельКонтракта = false,
			IDictionaryPresenter<Закупка> dictionaryPresenter = null)
		{
			filter = filter ?? PredefinedЗакупкаDtoFilter.Все;

			return Mirivex.Presentation.NotifyViewShownWaitUtil.ShowWait(
				() => CreateЗакупкаEditorImpl(modal, filter, dictionaryPresenter, упрощеннаяПанельКонтракта));
		}

		/// <summary>
		/// Modal purchase windows open maximized. The view is subscribed to supplier change events
		/// so that its bids list can react, and the subscription is tied to the view passed as the
		/// second argument. The presenter is returned only after it has been registered in the form
		/// manager together with the calling dictionary.
		/// </summary>
		private IЗакупкаEditor CreateЗакупкаEditorImpl(
			bool modal, PredefinedЗакупкаDtoFilter filter, 
			IDictionaryPresenter<Закупка> dictionaryPresenter, 
			bool упрощеннаяПанельКонтракта)
		{
			var editView = CreateЗакупкаEditView(filter, упрощеннаяПанельКонтракта);
			editView.IsModal = modal;
			if (modal)
				editView.WindowState = FormWindowState.Maximized;
			editView.SetFilter(filter);
			editView.SetCallingDictionaryPresenter(dictionaryPresenter);
			eventBus.SubscribeViewToEventBus<EntityChangedEventArgs<Поставщик>>(
				editView.ЗаявкиListControlПоставщикHandler,
				editView);

			return RegisterInFormManager(
				editView.Presenter,
				dictionaryPresenter);
		}

		#endregion

		/// <summary>
		/// The number generator gets the module settings, the shared clock and a key-value storage.
		/// Its save and load callbacks simply forward the storage it supplies to `moduleSettings`.
		/// </summary>
		public virtual ГенераторРегНомераКонтракта CreateГенераторНомераКонтракта()
		{
			return new Costs.Infrastructure.Tools.ГенераторРегНомераКонтракта(
				moduleSettings,
				GetDateTimeSource(),
				(storage) =>
				{
					moduleSettings.SaveНомерГенерации(storage);
				},
				(storage) =>
				{
					moduleSettings.LoadНомерГенерации(storage);
				},
				serviceFactory.GetKeyValueStorage());
		}

		/// <summary>
		/// The first call creates the clock source, and every later call returns that same
		/// instance.
		/// </summary>
		public DateTimeNowSource GetDateTimeSource()
		{
			return _dateTimeNowSource ?? (_dateTimeNowSource = new DateTimeNowSource());
		}


		/// <summary>
		/// Builds the Excel import presenter for purchase specifications. The message view is
		/// parented to the import view, and the purchase method source is passed on so the
		/// presenter can read the current method when it needs it.
		/// </summary>
		public ICustomizableImportFromExcelPresenter<СпецификацияЗакупкиLight> CreateСпецификацияЗакупкиCustomizableImportFromExcelPresenter(
			IDataSource<СпособЗакупки> способЗакупки)
		{
			var customizableImportFromExcelView = new CustomizableImportFromExcelView();

			return new Presenters.Import.CustomizableImportFromExcel.СпецификацияЗакупкиCustomizableImportFromExcelPresenter(
				customizableImportFromExcelView,
				serviceFactory.GetПодразделениеService(),
				new MessageView(customizableImportFromExcelView),
				способЗакупки,
				GetOkeiService());
		}


		public FormManager FormManager => formManager;

		/// <summary>
		/// Unlike the purchase import above, the country search cache is supplied through a lambda,
		/// so it is fetched only when the presenter asks for it.
		/// </summary>
		public virtual ICustomizableImportFromExcelPresenter<СпецификацияКонтрактаLight> CreateСпецификацияКонтрактаCustomizableImportFromExcelPresenter()
		{
			var customizableImportFromExcelView = new CustomizableImportFromExcelView();

			return new Presenters.Import.CustomizableImportFromExcel.СпецификацияКонтрактаCustomizableImportFromExcelPresenter(
				customizableImportFromExcelView,
				serviceFactory.GetПодразделениеService(),
				new MessageView(customizableImportFromExcelView),
				GetOkeiService(),
				() => GetСтранаSearchCache());
		}

		/// <summary>
		/// Assembles the EIS export facade. Its contract and notification SID fixers and its
		/// specification name checker are each backed by their own server checking service.
		/// </summary>
		private EisExportFacade CreateIntegrationFacade()
		{
			return new EisExportFacade(
				serviceFactory.GetСпособЗакупкиService(),
				new ContractSidFixer(serviceFactory.GetПроверкаАктуальностиСидовКонтрактаService(), logger),
				serviceFactory.GetКтруLookupService(),
				GetOkeiService())
			{
				FileService = serviceFactory.GetFileService(),
				NotificationSidFixer = new NotificationSidFixer(serviceFactory.GetПроверкаАктуальностиСидовИзвещенияService()),
				NotificationSpecificationChecker = new NotificationSpecificationChecker(serviceFactory.GetПроверкаИзмененияИменСпецификацийService()),
			};
		}



		/// <summary>
		/// Parses a semicolon-separated ОКВЭД string into directory elements. The classifier is
		/// chosen by 1 January of the source year, or of the current year when the source is
		/// invalid. For example, "01.11; 02.10;" yields lookups of "01.11" and "02.10", while null
		/// or an empty string yields an empty list.
		/// </summary>
		private List<IЭлементСправочника> StringToОКВЭДList(string z, IDataSource<int> годDataSource)
		{
			var хранилищеГода = годDataSource.IsValid ? годDataSource.Value : DateTime.Now.Year;
			IПростойСправочник классификаторWarehouse =
				ОКПДОКВЭДHelper.ОКВЭДSelector(new DateTime(хранилищеГода, 1, 1));
			return
				z.NullAsEmpty().Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)
					.Select(x => классификаторWarehouse.GetЭлемент(x.Trim()))
					.ToList();
		}

		private List<IЭлементСправочника> StringToОКВЭДList(string z, IDataSource<DateTime?> датаПубликации)
		{
			// The current date is used when the publication date source is invalid or holds no
			// value. Otherwise the publication date itself selects the classifier.
			var дата = !датаПубликации.IsValid || !датаПубликации.Value.HasValue ?
				DateTime.Now :
				датаПубликации.Value.Value;

			IПростойСправочник классификаторWarehouse =
				ОКПДОКВЭДHelper.ОКВЭДSelector(дата);
			return
				z.NullAsEmpty().Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)
					.Select(x => классификаторWarehouse.GetЭлемент(x.Trim()))
					.ToList();
		}

		public IDictionaryPresenter<Закупка> CreateЗакупкаDictionary()
		{
			return CreateOrReuseЗакупкаDictionary(PredefinedЗакупкаDtoFilter.Все, false);
		}

		/// <summary>
		/// Maps each predefined filter type to its dictionary presenter kind. A filter type not
		/// listed here throws `ArgumentOutOfRangeException`.
		/// </summary>
		private KnownPresenter GetTypeOfЗакупкаDtoDictionary(PredefinedЗакупкаDtoFilter filter)
		{
			switch (filter.Тип)
			{
				case PredefinedЗакупкаDtoFilterType.Все:
					return KnownPresenters.ЗакупкаВсеРасширенныйDtoDictionary;
				case PredefinedЗакупкаDtoFilterType.ЗапланированыКПроведению:
					return KnownPresenters.ЗакупкаЗапланированыКПроведениюDtoDictionary;
				case PredefinedЗакупкаDtoFilterType.Проведены:
					return KnownPresenters.ЗакупкаПроведеныDtoDictionary;
				case PredefinedЗакупкаDtoFilterType.ЗаключеныКонтракты:
					return KnownPresenters.ЗакупкаЗаключеныКонтрактыDtoDictionary;
				case PredefinedЗакупкаDtoFilterType.НаИсполнении:
					return KnownPresenters.ЗакупкаНаИсполненииDtoDictionary;
				case PredefinedЗакупкаDtoFilterType.ПрямыеДоговоры:
					return KnownPresenters.ЗакупкаПрямыеДоговорыУпрощенныйDtoDictionary;
				case PredefinedЗакупкаDtoFilterType.ПланированиеПо223:
					return KnownPresenters.ЗакупкаПланированиеПо223DtoDictionary;
				case PredefinedЗакупкаDtoFilterType.ЗапросЦен:
					return KnownPresenters.ЗакупкаЗапросЦен;
				default:
					throw new ArgumentOutOfRangeException();
			}
		}

		/// <summary>
		/// Returns the already open dictionary when `formManager` finds a presenter with the
		/// computed id, and that presenter is returned unchanged, so `readOnlyMode` and
		/// `закупкаDtoFilter` are not applied to it. If the found presenter is not an
		/// `IDictionaryPresenter&lt;Закупка&gt;`, the cast yields null and a new dictionary is
		/// built.
		/// </summary>
		public IDictionaryPresenter<Закупка> CreateOrReuseЗакупкаDictionary(
			PredefinedЗакупкаDtoFilter filter,
			bool readOnlyMode,
			Func<IEntity, bool> закупкаDtoFilter = null,
			PresenterId presenterId = null)
		{

			var presenterType = GetTypeOfЗакупкаDtoDictionary(filter);
			// Without an explicit id, one purchase dictionary exists per presenter kind. Passing a
			// distinct `presenterId` allows several dictionaries of the same kind to be open at
			// once.
			var calcedPresenterId = presenterId ?? new StringPresenterId(presenterType.Id.Id);

			var alreadyOpenedPresenter = formManager.FindPresenterById(calcedPresenterId) as IDictionaryPresenter<Закупка>;

			if (alreadyOpenedPresenter != null)
				return alreadyOpenedPresenter;

			return Mirivex.Presentation.NotifyViewShownWaitUtil.ShowWait(
				() => CreateЗакупкаDictionary(filter, readOnlyMode, закупкаDtoFilter, presenterType, calcedPresenterId));
		}
	}
}
