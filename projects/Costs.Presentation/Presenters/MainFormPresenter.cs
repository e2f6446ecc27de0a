/*
 * Runs the application's main window: it reacts to view events, opens presenters built by a UI
 * factory, and routes bus events to procurement-creation handlers. The constructor attaches every
 * view handler, builds the form manager and the tab-reopen service, and starts a timer that
 * compares the server's commit hash with this build's hash. RunAppication must be called next,
 * because it creates uiFactory, the upload service, the notifications presenter, the
 * database-check and web-frame timers, and the handlers that the Handle overloads use. When the
 * view loads, the license is read, the first-run wizard and default customers are set up,
 * statistics are sent, and a delayed database and backup check starts. Work that runs off the UI
 * thread reaches the view through Invoke-based helpers.
 */
using Costs.Domain;

namespace Costs.Presentation.Presenters
{
	#region Using Directives

	using System;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.IO;
	using System.Linq;
	using System.Reflection;
	using System.Security.Cryptography.X509Certificates;
	using System.Security.Principal;
	using System.Threading.Tasks;
	using System.Windows.Forms;
	using Costs.ClientApi;
	using Costs.ClientApi.Core.ServerInteraction.Interfaces;
	using Costs.ClientApi.Interfaces.WebViews;
	using Costs.ClientApi.ServerInteraction.Services;
	using Costs.ClientApi.ServerInteraction.Services.Interfaces;
	using Costs.Controls;
	using Costs.Domain.Interfaces;
	using Costs.Domain.ServerInteraction;
	using Costs.Domain.ИнтеграцияООС;
	using Costs.Eis.Upload;
	using Costs.GlobalValuesProviders;
	using Costs.Infrastructure;
	using Costs.Infrastructure.ИнтеграцияООС.Upload;
	using Costs.Infrastructure.Настройки;
	using Costs.KeyValueLib;
	using Costs.Licensing;
	using Costs.NetUtils;
	using Costs.Presentation.Forms.FormManagers;
	using Costs.Presentation.Forms.MainForm;
	using Costs.Presentation.Presenters.Editors;
	using Costs.Presentation.Presenters.Presenters;
	using Costs.Presentation.Properties;
	using Costs.Presentation.Rebranding;
	using Costs.Presentation.View.Dictionary;
	using Costs.Presentation.View.Уведомления;
	using Costs.Presentation.ОценкаЛояльности;
	using Costs.Presentation.ОценкаЭЭ;
	using Costs.Statistic;
	using Costs.Tools;
	using Costs.UpdateUtilititiesLib;
	using Costs.Настройки;
	using DevExpress.XtraEditors.DXErrorProvider;
	using Newtonsoft.Json;
	using Newtonsoft.Json.Linq;
	using Mirivex.Clr;
	using Mirivex.Clr.Standard;
	using Mirivex.Controls;
	using Mirivex.Controls.Perspectives;
	using Mirivex.Domain;
	using Mirivex.Domain.Standard_1_2;
	using Mirivex.Presentation;
	using Mirivex.UICommon;
	using Unity;

	#endregion

	/// <summary>
	/// Receives six kinds of bus events through its Handle overloads, after RunAppication
	/// subscribes it to the event bus together with the view.
	/// </summary>
	public class MainFormPresenter : IBusEventListener<OpenКлассификаторEvent>, IBusEventListener<Events.СоздатьЗакупкуИзНмцкАРBusEvent>,
	IBusEventListener<Events.СоздатьЗакупкуИзНмцкЛпBusEvent>,
	IBusEventListener<Events.СоздатьЗакупкуИзПланированияЗакупкиBusEvent>,
	IBusEventListener<Events.ЗапроситьКпBusEvent>,
	IBusEventListener<Events.ОткрытьПоискДокументацииBusEvent>
	{
		#region Fields
		private IRightsRemoteService rightsRemoteService;
		/// <summary>
		/// Stays null until RunAppication assigns it, so nearly every click handler,
		/// ViewOnViewLoaded and CreateЗакупкаEditor depend on that call having run first.
		/// </summary>
		private IUIFactory uiFactory;
		private readonly IMainView view;
		/// <summary>
		/// Created in RunAppication, which is why view_ViewLoaded reaches it with a
		/// null-conditional call.
		/// </summary>
		private УведомленияPresenter уведомленияPresenter;
		/// <summary>
		/// Assigned only when news opens at startup; SwitchToNews checks it for null.
		/// </summary>
		private Forms.WebNews.WebNewsPresenter newsPresenter;
		private readonly НастройкиDAO настройки;
		private readonly IНастройкиЕИС настройкиЕИС;
		private readonly IНастройкиBackupStorageService настройкиBackupStorageService;
		/// <summary>
		/// The live settings object: view_ViewLoaded subscribes to its OnSave, and
		/// CollectWorkStarted reads its flags for statistics.
		/// </summary>
		private ModuleSettings moduleSettings;
		private readonly IClientSettings clientSettings;
		/// <summary>
		/// Snapshot cloned from moduleSettings, used as the baseline for spotting which fields
		/// changed on save; ApplyModuleSettings takes a fresh clone.
		/// </summary>
		private ModuleSettings prevModuleSettings;
		private FormManager formManager;
		/// <summary>
		/// Opens the default tabs inside a BeginInit/EndInit pair, then restores saved tabs; it is
		/// also told when MDI closing starts and when it is canceled.
		/// </summary>
		private TabReopenService _tabReopenService;
		private ОценкаЛояльностиSender оценкаЛояльностиSender;
		private ОценкаЭЭSender оценкаЭЭSender;
		private ServiceFactory serviceFactory;
		private IUploadService uploadService;
		private readonly IUnityContainer viewContainer;
		/// <summary>
		/// Decides whether the second rating form also runs when the user closes the main window.
		/// </summary>
		private bool showRatingForm;
		private readonly ILog logger;
		/// <summary>
		/// Computed once from the license in the constructor and passed to every
		/// ApplyModuleSettings call on the view.
		/// </summary>
		private LimitCustomersModeEnum limitCustomersMode;
		/// <summary>
		/// Invoked on each question, so each database-risk prompt gets its own presenter.
		/// </summary>
		private Func<Forms.MainForm.AcceptRiskPresenter> dbFailedErrorMessagePresenterProvider;
		/// <summary>
		/// This handler and the three members below it are set at the end of RunAppication; the
		/// Handle overloads and the web-frame poll use them without null checks.
		/// </summary>
		private Forms.НМЦК.ЗакупкаИзНМЦКВеба.IЗакупкаИзНМЦКВебаHandler _закупкаИзНМЦКВебаHandler;
		private Forms.НМЦК.ЗакупкаИзНМЦКВеба.IЗакупкаИзНМЦКЛекарстваВебаHandler _закупкаИзНМЦКЛекарстваВебаHandler;
		private Forms.НМЦК.ЗакупкаИзНМЦКВеба.IЗакупкаИзНМЦКМедВебаHandler _закупкаИзНМЦКМедВебаHandler;
		private Forms.WebInstruments.WebФормированиеЗакупок.IЗакупкаИзФормированиеЗакупкиHandler _закупкаИзФормированиеЗакупкиHandler;
		/// <summary>
		/// Given a search filter, returns a presenter for the documentation search.
		/// </summary>
		private Func<Forms.НМЦК.Лекарства.ПоискДокументацииВЕисФильтр, Forms.WebInstruments.WebПоискДокументации.WebПоискДокPresenter> _webПоискДокументацииPresenterCreator;
		private IЗаказчикService заказчикService;
		private IЗагрузкаЗаказчикаService загрузкаЗаказчикаService;
		/// <summary>
		/// Set when the user declines the client update, which makes every later server-state check
		/// return at once for the rest of the session.
		/// </summary>
		private bool отказОтОбновленияКлиента;
		private readonly IServerStateService _serverStateService;
		private const int ГодТекущегоПГ = 2020;
		/// <summary>
		/// The presenter keeps references to its three ViewTimer instances for its own lifetime.
		/// </summary>
		private ViewTimer _checkUpdatesTimer;
		private ViewTimer _chkDbtimer;
		private ViewTimer _webFrameTimer;
		/// <summary>
		/// Starts as a local message view and is replaced by the factory's message view once the
		/// view has loaded.
		/// </summary>
		private Costs.Controls.IMessageView _messageView = new Costs.Tools.MessageView();
		#endregion

		#region Constructors and Destructors

		/// <summary>
		/// Attaches every view event first, because the view may raise them once shown. ViewLoaded
		/// gets two handlers, view_ViewLoaded here and ViewOnViewLoaded further down. Both the
		/// license and the server state service are taken from serviceFactory before any field is
		/// set.
		/// </summary>
		public MainFormPresenter(IMainView view,
			НастройкиDAO настройки,
			IНастройкиЕИС настройкиЕИС,
			НастройкиОценкиЛояльности настройкиОценкиЛояльности,
			IНастройкиBackupStorageService настройкиBackupStorageService,
			ModuleSettings moduleSettings,
			IClientSettings clientSettings,
			ServiceFactory serviceFactory,
			IUnityContainer viewContainer,
			ILog logger,
			Func<Forms.MainForm.AcceptRiskPresenter> dbFailedErrorMessagePresenterProvider)
		{
			view.UpdateClientClick += new EventHandler(View_UpdateClientClick);
			_serverStateService = serviceFactory.GetServerStateService();
			// The license is read synchronously here, only to derive the customer limit mode.
			var license = serviceFactory.GetUtilityService().GetLicenseInfo().License;
			limitCustomersMode = LicenseCustomerLimitsClientSideHelper.GetLimitCustomersMode(license);

			// The form manager builds закупка editors through CreateЗакупкаEditor, which calls
			// uiFactory, so it can build an editor only after RunAppication.
			formManager = new FormManager(view.DocumentManager, view);
			formManager.AddAggregateRootEditor<Costs.Domain.Закупки.Закупка>(CreateЗакупкаEditor);

			// MDI closing start and cancel are forwarded to the tab-reopen service, so it knows
			// when the main window's closing begins and when it is called off.
			_tabReopenService = new TabReopenService(formManager, clientSettings);
			GlobalFormObjects.MdiClosing += (a, b) => { _tabReopenService.MdiClosingStarted(); };
			GlobalFormObjects.MdiClosingCanceled += (a, b) => { _tabReopenService.MdiClosingCanceled(); };

			this.moduleSettings = moduleSettings;
			this.clientSettings = clientSettings;
			// The baseline for change detection; without it the first save would have nothing to
			// compare against.
			prevModuleSettings = moduleSettings.Clone();
			this.serviceFactory = serviceFactory;
			заказчикService = serviceFactory.GetЗаказчикService();
			загрузкаЗаказчикаService = serviceFactory.GetЗагрузкаЗаказчикаService();
			this.viewContainer = viewContainer;
			this.logger = logger;
			this.view = view;
			this.настройки = настройки;
			this.настройкиЕИС = настройкиЕИС;
			this.настройкиBackupStorageService = настройкиBackupStorageService;
			view.InitНастройкиРабочегоМеста(clientSettings);

			rightsRemoteService = serviceFactory.GetRightsRemoteService();

			this.dbFailedErrorMessagePresenterProvider = dbFailedErrorMessagePresenterProvider;


			// The loyalty-rating sender gets a form factory plus customer, utility and
			// working-place services, so it can build its form and report results when run on
			// close.
			оценкаЛояльностиSender =
				new ОценкаЛояльностиSender(() => new ОценкаЛояльностиForm(),
					serviceFactory.GetЗаказчикService(),
					serviceFactory.GetUtilityService(),
					настройкиОценкиЛояльности,
					moduleSettings,
					serviceFactory.GetWorkingPlaceRemoteService());

			оценкаЭЭSender = new ОценкаЭЭSender(() => new ОценкаЭЭForm(false));

			view.ViewLoaded += view_ViewLoaded;
			view.ДоляРоссийскихТоваров44Click += View_ДоляРоссийскихТоваров44Click;
			view.ИсторияИзмененийClicked += View_ИсторияИзмененийClicked;
			view.OpenОПрограммеClicked += OpenОПрограммеClicked;
			view.OpenЛицензияClicked += OpenЛицензияClicked;
			view.OpenСтатьиИПамяткиClicked += ViewOpenСтатьиИПамяткиClicked;
			view.OpenВебинарыClicked += ViewOpenВебинарыClicked;
			view.OpenВопросыЭкспертуClicked += ViewOpenВопросыЭкспертуClicked;
			view.OpenШаблоныДокументовClicked += ViewOpenШаблоныДокументовClicked;
			view.OpenТГГруппаClicked += (a, b) => { UrlHelper.OpenUrl("https://messenger.example/procurement-channel"); };
			view.OpenТГОбменОпытомClicked +=
				(a, b) => { UrlHelper.OpenUrl("https://messenger.example/procurement-chat"); };
			view.OpenНастройкиClicked += ViewOpenНастройкиClicked;
			view.OpenНастройкиСетиClicked += ViewOpenНастройкиСетиClicked;
			view.GotoVKGroupClicked += ViewOnGotoVKGroupClicked;
			view.RequestProlongationClicked += ViewOnRequestProlongationClicked;
			view.OpenCheckUpdateClicked += OpenCheckUpdateClicked;
			view.UploadLogRequested += UploadLogRequested;
			view.OpenСправочноПравоваяСистемаClicked += ViewOpenСправочноПравоваяСистемаClicked;
			view.OpenNewsClicked += ViewOpenNewsClicked;
			view.OpenОбратнаяСвязьClicked += ViewOpenОбратнаяСвязьClicked;
			view.OpenЗадатьВопросВЧатеClicked += OpenЗадатьВопросВЧатеClicked;
			view.OpenЗаказчикDictionaryClicked += OpenЗаказчикDictionaryClicked;
			view.OpenОтветственныеЛицаDictionaryClicked += OpenОтветственныеЛицаDictionaryClicked;
			view.OpenОрганизаторТорговDictionaryClicked += OpenОрганизаторТорговDictionaryClicked;
			view.ПлатежныеРеквизитыЗаказчиковClicked += ПлатежныеРеквизитыЗаказчиковClicked;
			view.OpenПоставщикиDictionaryClicked += OpenПоставщикиDictionaryClicked;
			view.OpenCтатьиDictionaryClicked += OpenCтатьиDictionaryClicked;
			view.OpenСпособЗакупкиDictionaryClicked += OpenСпособЗакупкиDictionaryClicked;
			view.OpenИсточникиФинансированияDictionaryClicked +=
				OpenИсточникиФинансированияDictionaryClicked;
			view.OpenКатегорияРасходовDictionaryClicked += OpenКатегорияРасходовDictionaryClicked;
			view.OpenПодразделенияDictionaryClicked += OpenПодразделенияDictionaryClicked;
			view.OpenОКДПClicked += OpenОКДПClicked;
			view.OpenОКПД2_КПЕС2008Clicked += OpenОКПД2Кпес2008Clicked;
			view.OpenПоискПоОКВЭДClicked += OpenПоискПоОКВЭДClicked;
			view.OpenКБКDictionaryClicked += OpenКБКDictionaryClicked;
			view.OpenОКВЭДClicked += OpenОквэдClicked;
			view.OpenОКВЭД2Clicked += OpenОквэд2Clicked;
			view.OpenПользователиDictionaryClicked += OpenПользователиDictionaryClicked;
			view.OpenЛимитРасходовDictionaryClicked += OpenЛимитРасходовDictionaryClicked;
			view.OpenАналитикаПоПоставкеClicked += OpenАналитикаПоПоставкеClicked;
			view.OpenАналитикаПоОплатамClicked += OpenАналитикаПоОплатамClicked;
			view.OpenАналитикаПоПоставкамИОплатамClicked += OpenАналитикаПоПоставкамИОплатамClicked;
			view.OpenАналитикаПоЛимитам2Clicked += OpenАналитикаПоЛимитам2Clicked;
			view.OpenПодсказкиClicked += OpenПодсказкиClicked;
			view.OpenВыборИспользуемыхФункцийMenuClicked += OpenВыборИспользуемыхФункцийMenuClicked;
			view.OpenРеестрЗакупокReportClicked += OpenРеестрЗакупокReportClicked;
			view.OpenПланЗакупок223ReportClicked += OpenПланЗакупок223ReportClicked;
			view.OpenОтчетСМПReportClicked += OpenОтчетСМПReportClicked;
			view.OpenОтчетСМП223ReportClicked += OpenОтчетСМП223ReportClicked;
			view.OpenКонтроль44Clicked += OpenКонтроль44Clicked;
			view.OpenРасчетСроковКонкурентныхПроцедурClicked +=
				OpenРасчетСроковКонкурентныхПроцедурClicked;
			view.OpenTenderPlan20DictionaryClicked += ViewOnOpenTenderPlan20DictionaryClicked;
			view.OpenPurchasePlan223DictionaryClicked += ViewOnOpenPurchasePlan223DictionaryClicked;
			view.CreateОтчетАктСверкиИсполненияClicked +=
				ViewOnCreateОтчетАктСверкиИсполненияClicked;
			view.Open1ЗакупкиReportClicked += Open1ЗакупкиReportClicked;
			view.КвартальныйОтчетClicked += КвартальныйОтчетClicked;
			view.OpenИнформацияОПрограммеClicked += OpenИнформацияОПрограммеClicked;
			view.OpenРасчетНМЦКВебАнализРынкаClicked += OpenРасчетНмцкВебАнализРынкаClicked;
			view.OpenРасчетНМЦКГсмClicked += OpenРасчетНмцкГсмClicked;
			view.OpenРасчетНМЦКЛпВебClicked += OpenРасчетНмцкЛпВебClicked;
			view.OpenРасчетНМЦКМедИзделияВебClicked += OpenРасчетНмцкМедИзделияВебClicked;
			view.OpenРасчетНМЦКОхранаВебClicked += OpenРасчетНмцкОхранаВебClicked;
			view.OpenПланированиеЗакупокClicked += OpenПланированиеЗакупокClicked;
			view.OpenИИЭкспертПоЗаконуClicked += OpenИИЭкспертПоЗаконуClicked;
			view.OpenРасчетНМЦКПвхClicked += View_OpenРасчетНМЦКПвхClicked;
			view.ToolTipHyperLinkClicked += view_ToolTipHyperLinkClicked;
			view.OpenHelpClicked += ViewOnOpenHelpClicked;
			view.РасчетПенейClicked += ViewOnРасчетПенейClicked;
			view.MirivexLinkClicked += ViewOnMirivexLinkClicked;
			view.ПоискТЗвЕИСClicked += ViewOnПоискТЗвЕИСClicked;
			view.ПроверкаКонтрагентаClicked += ViewOnПроверкаКонтрагентаClicked;
			view.OpenСуммаПрописьюИндсClicked += ViewOnOpenСуммаПрописьюИндсClicked;
			view.ПоискПоставщиковвЕИСClicked += ViewOnПоискПоставщиковвЕИСClicked;
			view.OpenПоискКТРУClicked += ViewOnOpenПоискКТРУClicked;
			view.OpenЕжемесячныйОтчет223ФЗClicked += ViewOnOpenЕжемесячныйОтчет223ФзClicked;
			view.Form_Closing +=
				new EventHandler<FormClosingEventArgs>(OnFormClosing);
			view.OpenPredefinedViewClicked += ViewOnOpenPredefinedViewClicked;
			view.OpenПоискЛекарственныхПрепаратовClicked += OpenПоискЛекарственныхПрепаратовClicked;
			view.OpenПодключенияClicked += ViewOnOpenПодключенияClicked;
			view.OpenРедактироватьИнформациюОЗаказчикеClicked += OpenРедактироватьИнформациюОЗаказчикеClicked;
			view.OpenAeroadminClicked += View_OpenAeroadminClicked;
			view.OpenRudesktopClicked += View_OpenRudesktopClicked;
			view.OpenAssistantClicked += View_OpenAssistantClicked;
			view.OpenBrowserClicked += ViewOnOpenBrowserClicked;
			view.ViewLoaded += ViewOnViewLoaded;

			view.SetAboutInfo(new AboutInfo
			{
				AppNameText = "Эконом-Эксперт"
					,
				AppVersionText = "Версия 26.9.2"
					,
				BuildText = "Сборка 9420f1"
					,
				CopyrightText = $"© {VersionInfo.VersionInfo.UpdateDateForLicensePurpose.Year} Пример Софт"
			});
			view.RunTestClick += ViewOnRunTestClick;
			// Applies module settings and the license limit mode to the ribbon before the form is
			// shown.
			view.ApplyModuleSettings(moduleSettings, limitCustomersMode);
			view.InitКопироватьПзПгНаНовыйГод(2021);

			// Each tick of this timer runs the server-state comparison, which can ask the user to
			// update and close.
			_checkUpdatesTimer = new ViewTimer(
				async () => await ПроверитьОбновилсяЛиСервер(),
				ApplicationsConstants.CostsConstants.ПериодПроверкиОбновленияСервера,
				"checkUpdatesTimer",
				true);
		}
		#endregion

		#region Public Methods and Operators

		/// <summary>
		/// Brings the main window forward, then passes the market-analysis model to the handler
		/// assigned in RunAppication.
		/// </summary>
		public void Handle(Events.СоздатьЗакупкуИзНмцкАРBusEvent e)
		{
			ActivateMainForm();
			_закупкаИзНМЦКВебаHandler.CreateНМЦКАнализРынка(e.Model);
		}

		/// <summary>
		/// Same as above for the medicines calculation model.
		/// </summary>
		public void Handle(Events.СоздатьЗакупкуИзНмцкЛпBusEvent e)
		{
			ActivateMainForm();
			_закупкаИзНМЦКЛекарстваВебаHandler.CreateНМЦКЛекарства(e.Model);
		}

		/// <summary>
		/// With no calculation attached, the procurement is created from the preparation alone;
		/// otherwise from the preparation together with its НМЦК calculation.
		/// </summary>
		public void Handle(Events.СоздатьЗакупкуИзПланированияЗакупкиBusEvent e)
		{
			ActivateMainForm();
			if (e.Calculation == null)
				_закупкаИзФормированиеЗакупкиHandler.Create(e.ProcurementPreparation);
			else
				_закупкаИзФормированиеЗакупкиHandler.CreateFromНмцк(e.ProcurementPreparation, e.Calculation);
		}

		/// <summary>
		/// Opens a commercial-offer request link only if it parses as an absolute URI with a
		/// mailto, http or https scheme; anything else is logged and dropped. For example
		/// "mailto:a@b" passes, a relative string fails TryCreate, and a file URI fails the scheme
		/// test. Errors from Process.Start are logged, not shown.
		/// </summary>
		public void Handle(Events.ЗапроситьКпBusEvent e)
		{
			ActivateMainForm();

			try
			{
				if (!Uri.TryCreate(e.EmailUrl, UriKind.Absolute, out var emailUri)
					|| (emailUri.Scheme != Uri.UriSchemeMailto
						&& emailUri.Scheme != Uri.UriSchemeHttp
						&& emailUri.Scheme != Uri.UriSchemeHttps))
				{
					logger.Error("Unsupported email url: " + e.EmailUrl);
					return;
				}
				Process.Start(e.EmailUrl);
			}
			catch (Exception exc)
			{
				logger.Error(exc.ToString());
			}
		}

		/// <summary>
		/// The event's code goes into the ОКПД2 field when IsFromOkpd is set and into КТРУ when
		/// IsFromKtru is set; if both are set it fills both, and if neither is set the filter stays
		/// empty. Failures are only logged.
		/// </summary>
		public void Handle(Events.ОткрытьПоискДокументацииBusEvent e)
		{
			ActivateMainForm();

			try
			{
				_webПоискДокументацииPresenterCreator(new Forms.НМЦК.Лекарства.ПоискДокументацииВЕисФильтр
				{
					ОКПД2 = e.IsFromOkpd ? e.Code : null,
					КТРУ = e.IsFromKtru ? e.Code : null
				}).Run();
			}
			catch (Exception exc)
			{
				logger.Error(exc.ToString());
			}
		}

		#endregion

		#region Methods

		private void ActivateMainForm()
		{
			view.ActivateForm();
		}

		/// <summary>
		/// The changelog file is looked up beside the entry assembly and opened through its shell
		/// association; a missing file or association is only logged.
		/// </summary>
		private void View_ИсторияИзмененийClicked(object sender, EventArgs e)
		{
			var changelogpath = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), "Changelog.txt");
			try
			{
				Process.Start(changelogpath);
			}
			catch (Exception exc)
			{
				logger.Error(exc.ToString());
			}
		}

		/// <summary>
		/// The update button reuses the same prompt as the server-state check.
		/// </summary>
		private void View_UpdateClientClick(object sender, EventArgs e)
		{
			AskAndExit();
		}

		/// <summary>
		/// Runs after the view loads: it switches to the factory's message view, opens the default
		/// and saved tabs, sets the dev-browser button in the background, and shows the current
		/// version's changelog once.
		/// </summary>
		private async void ViewOnViewLoaded(object sender, EventArgs e)
		{
			try
			{
				_messageView = uiFactory.GetMessageView();

				try
				{
					// The default tabs open inside BeginInit/EndInit, and saved tabs reopen only
					// afterwards. A failure in this block is logged with technical details and
					// does not stop the changelog step.
					_tabReopenService.BeginInit();

					OpenNewsAndВсеЗакупки();

					_tabReopenService.EndInit();
					_tabReopenService.ReopenTabs();
				}
				catch (Exception ex)
				{
					var td = Costs.ClientApi.Core.Protocol.TechnicalDetailsExtractor.Extract(ex);
					logger.Error(td.ToString());
				}

				// Reading the setting and setting the button happen on a thread-pool task; any
				// exception there is swallowed.
				_ = Task.Run(() =>
				{
					try
					{
						var enableDevBrowser = настройки.EnableDevBrowser;
						view.SetDevBrowserButtonVisibility(enableDevBrowser);
					}
					catch { }
				});

				// The stored version differs from the current one after an update. The changelog
				// is looked up for the current version in the update info; the version is recorded
				// only when a non-empty changelog was shown, so an empty result makes the next
				// start try again.
				if (GlobalFormObjects.ClientSettings.ReportedUpdatedVersion != "26.9.2")
				{
					var res = await serviceFactory.GetUpdatesService().GetUpdateInfoAsync();
					var changelog = res.UpdateInfo?.Items.Where(x => x.VersionString == "26.9.2")
						.FirstOrDefault()?.Changelog;

					if (!string.IsNullOrEmpty(changelog))
					{
						changelog = changelog.Trim();

						GlobalFormObjects.MessageViewProvider().Info($"Изменения в версии 26.9.2:\r\n{changelog}", "Эконом-Эксперт обновлен до версии 26.9.2");
						GlobalFormObjects.ClientSettings.ReportedUpdatedVersion = "26.9.2";
					}
				}
			}
			catch (Exception ex)
			{
				var td = Costs.ClientApi.Core.Protocol.TechnicalDetailsExtractor.Extract(ex);
				logger.Error(td.ToString());
			}
		}


		/// <summary>
		/// Creates or reuses the "all" procurement list first, optionally runs the news presenter
		/// if the client setting asks for it, and shows the list last.
		/// </summary>
		private void OpenNewsAndВсеЗакупки()
		{
			var поиск = uiFactory.CreateOrReuseЗакупкаDictionary(
				PredefinedЗакупкаDtoFilter.Все, false, null, null);

			var settings = new НастройкиИзРеестра();
			if (clientSettings.ОткрыватьНовостиПриЗапуске)
			{
				newsPresenter = uiFactory.CreateNewsPresenter();
				newsPresenter.Run();
			}
			поиск.RunAsDictionary(false);
		}

		private void View_ДоляРоссийскихТоваров44Click(object sender, EventArgs e)
		{
			uiFactory.CreateОтчетДоляРоссийскихТоваров44().ShowFormInTab();
		}

		private async void ViewOnOpenPurchasePlan223DictionaryClicked(object sender, EventArgs e)
		{
			uiFactory.CreatePurchasePlan223Dictionary().RunAsDictionary(false);
		}

		/// <summary>
		/// Each remote-help button logs a statistics event with the tool name, then hands the same
		/// name to the launcher.
		/// </summary>
		private void View_OpenAeroadminClicked(object sender, EventArgs e)
		{
			var send = "aeroadmin";
			Costs.Statistic.Statistics.Event(new RemoteHelp.ButtonClick() { value = send });
			DownloadOrStartTool(send, logger);
		}

		private void View_OpenRudesktopClicked(object sender, EventArgs e)
		{
			string send = "rudesktop";
			Costs.Statistic.Statistics.Event(new RemoteHelp.ButtonClick { value = send });
			DownloadOrStartTool(send, logger);
		}

		private void View_OpenAssistantClicked(object sender, EventArgs e)
		{
			string send = "assistant";
			Costs.Statistic.Statistics.Event(new RemoteHelp.ButtonClick { value = send });
			DownloadOrStartTool(send, logger);
		}

		/// <summary>
		/// Starts ToolLauncher.exe from the RemoteHelp folder under the application base directory,
		/// with the tool name as its argument and that folder as the working directory. If the
		/// start fails, it logs the error and shows a message through the current message view.
		/// </summary>
		private void DownloadOrStartTool(string helpToolName, ILog log)
		{
			var path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RemoteHelp");
			var ps = new ProcessStartInfo(Path.Combine(path, "ToolLauncher.exe"), helpToolName);
			ps.WorkingDirectory = path;
			try
			{
				Process.Start(ps);
			}
			catch (Exception e)
			{
				log.Error(e.ToString());
				_messageView.Error(
					"Не удалось запустить средство удаленной помощи. Обратитесь в техническую поддержку.",
					"Удаленная помощь");
			}
		}

		private void OpenРедактироватьИнформациюОЗаказчикеClicked(object sender, EventArgs e)
		{
			uiFactory.RunОсновнойЗаказчикEditor();
		}

		private void ViewOnOpenЕжемесячныйОтчет223ФзClicked(object sender1, EventArgs eventArgs)
		{
			uiFactory.CreateЕжемесячныйОтчет223ФЗPresenter().Run();
		}

		/// <summary>
		/// Checks in priority order: a failed database first, then a failed backup, then a
		/// too-old-backup warning; only the first match is asked about. Critical cases show the
		/// confirmation step and the warning case does not. Each answer is sent to statistics and
		/// logged as agree or close, and a refusal closes the main view. It runs from the hourly
		/// timer and a delayed background task, so its UI calls go through the marshalling helpers.
		/// </summary>
		private async Task ПроверитьОшибкиСозданияБэкапаИБазы()
		{
			var utilityService = serviceFactory.GetUtilityService();
			if (utilityService.IsDbFailed())
			{
				bool isRiskTaken = false;
				isRiskTaken = AskForDbFailedRisk("Возникла проблема с базой. \r\nДальнейшая работа в программе может привести к потере данных.\r\nСрочно обратитесь к разработчикам:", ErrorType.Critical, true);
				Costs.Statistic.Statistics.Event(new DbFailed.DbChkFailed { TakeRisk = isRiskTaken });
				logger.Info("DbFailed.DbChkFailed UserDecision ={0}", isRiskTaken ? "agree" : "close");
				if (!isRiskTaken)
				{
					CloseView();
				}
			}
			else if (utilityService.IsBackupFailed())
			{
				bool isRiskTaken = false;
				isRiskTaken = AskForDbFailedRisk("Возникла проблема при создании резервной копии базы. \r\nДальнейшая работа в программе может привести к потере данных.\r\nСрочно обратитесь к разработчикам:", ErrorType.Critical, true);
				Costs.Statistic.Statistics.Event(new DbFailed.CreateBackupFailed { TakeRisk = isRiskTaken });
				logger.Info("DbFailed.CreateBackupFailed UserDecision ={0}", isRiskTaken ? "agree" : "close");
				if (!isRiskTaken)
				{
					CloseView();
				}
			}
			else
			{
				// An empty or whitespace warning means the backup is recent enough, so nothing is
				// asked.
				var backupTooOldWarning = utilityService.GetBackupTooOldWarning();
				if (!string.IsNullOrWhiteSpace(backupTooOldWarning))
				{
					bool isRiskTaken = false;
					isRiskTaken = AskForDbFailedRisk(backupTooOldWarning, ErrorType.Warning, false);
					Costs.Statistic.Statistics.Event(new DbFailed.BackupOld { TakeRisk = isRiskTaken });
					logger.Info("DbFailed.BackupOld UserDecision ={0}", isRiskTaken ? "agree" : "close");
					if (!isRiskTaken)
					{
						CloseView();
					}
				}
			}
		}

		/// <summary>
		/// Off the UI thread it calls itself again through view.Invoke and unboxes the bool
		/// returned; on the UI thread a new risk presenter asks the user.
		/// </summary>
		private bool AskForDbFailedRisk(string v, ErrorType errType, bool showConfirmation)
		{
			if (view.InvokeRequired)
			{
				SafeCallBoolFromDelegate method = () =>
				AskForDbFailedRisk(v, errType, showConfirmation);
				return (bool)view.Invoke(method, null);
			}
			return dbFailedErrorMessagePresenterProvider().AskAcceptRisk(v, errType, showConfirmation);
		}

		/// <summary>
		/// Closes the view on the UI thread, marshalling through Invoke with an empty argument
		/// array when called from another thread.
		/// </summary>
		private void CloseView()
		{
			if (view.InvokeRequired)
			{
				SafeCallDelegate d = CloseView;
				view.Invoke(d, new object[0]);
			}
			else
			{
				view.Close();
			}
		}

		/// <summary>
		/// Returns early if the user already declined an update or no server state came back. A
		/// server commit hash that differs from this build's hash shows the update button and then
		/// asks the user, both through Invoke on the view; each tick asks again until the user
		/// agrees or declines.
		/// </summary>
		private async Task ПроверитьОбновилсяЛиСервер()
		{
			if (отказОтОбновленияКлиента)
			{
				return;
			}

			var serverStateInfo = _serverStateService.GetServerState();
			if (serverStateInfo == null)
			{
				return;
			}

			if (serverStateInfo.CommitHash != "9420f1")
			{
				// подсвечиваем кнопку "обновить"
				view.Invoke(new Action(() =>
				{
					view.SetUpdateClientVisible(true);
				}), null);

				view.Invoke(new Action(AskAndExit), null);
			}
		}

		/// <summary>
		/// Agreeing closes the main view; declining sets the flag that silences later server-state
		/// checks.
		/// </summary>
		private void AskAndExit()
		{
			const string headerText = "Внимание!";
			var ответ = _messageView.Question("Сервер Эконом-Эксперт обновлен. Требуется обновить приложение. Продолжить?", headerText, true);

			if (ответ)
			{
				//Чтобы закрывалось, если пользователь согласился
				view.Close();
			}
			else
			{
				отказОтОбновленияКлиента = true;
			}
		}

		private void ViewOnRunTestClick(object sender, EventArgs eventArgs)
		{
		}

		private void ViewOpenNewsClicked(object sender, EventArgs e)
		{
			uiFactory.CreateNewsPresenter().Run();
		}

		private void ViewOpenОбратнаяСвязьClicked(object sender, EventArgs e)
		{
			UrlHelper.OpenUrl("https://procurement-portal.example/opros-3/");
		}

		private void ViewOnПоискТЗвЕИСClicked(object sender1, EventArgs eventArgs)
		{
			uiFactory.CreateWebПоискДокументацииPresenter(null).Run();
		}

		private void ViewOnПроверкаКонтрагентаClicked(object sender1, EventArgs eventArgs)
		{
			Costs.Statistic.Statistics.Event(new CheckSupplier.ButtonClick());
			uiFactory.CreateПроверкаКонтрагентаPresenter().Run();
		}


		private void ViewOnOpenСуммаПрописьюИндсClicked(object sender1, EventArgs eventArgs)
		{
			uiFactory.CreateWebСуммаПрописьюИндсPresenter().Run();
		}

		private void ViewOnПоискПоставщиковвЕИСClicked(object sender, EventArgs eventArgs)
		{
			uiFactory.CreateПоискПоставщиковАнализРынкавЕИСPresenter().Run();
		}


		private void ViewOnOpenПоискКТРУClicked(object sender1, EventArgs eventArgs)
		{
			uiFactory.CreateПоискКТРУPresenter(null).RunAsDictionary(null);
		}

		private void ViewOnOpenBrowserClicked(object sender, EventArgs eventArgs)
		{
			uiFactory.CreateBrowserPresenter().Run();
		}

		/// <summary>
		/// The clicked predefined filter arrives in the event args, and the list for it is created
		/// or reused.
		/// </summary>
		private void ViewOnOpenPredefinedViewClicked(object sender,
		ObjectEventArgs<PredefinedЗакупкаDtoFilter> objectEventArgs)
		{
			uiFactory.CreateOrReuseЗакупкаDictionary(objectEventArgs.Value, false, null, null)
				.RunAsDictionary(false);
		}

		private void ViewOnCreateОтчетАктСверкиИсполненияClicked(object sender, EventArgs eventArgs)
		{
			uiFactory.CreateОтчетАктСверкиИсполненияPresenter().Run();
		}

		/// <summary>
		/// Builds the social group link from a host value, the global INN provider and a tracking
		/// parameter, each supplied as a value provider.
		/// </summary>
		private void ViewOnGotoVKGroupClicked(object sender, EventArgs eventArgs)
		{
			Costs.NetUtils.UrlHelper.OpenUrl(
				LinkType.VK_GROUP,
				new DummyValueProvider<object, string>("host", "https://social.example/vendor-group"),
				GlobalИннProvider.GetInstance(),
				new DummyValueProvider<object, string>("utm_source", "583K")
			);
		}

		/// <summary>
		/// The help URL comes from the rebranding resources and opens through the shell; failures
		/// are only logged.
		/// </summary>
		private void ViewOnOpenHelpClicked(object sender, EventArgs eventArgs)
		{
			string url = RebrandingConfiguration.GetRebrandingFactory().ResourceManager.SpravkaURL;
			try
			{
				Process.Start(url);
			}
			catch (Exception exc)
			{
				logger.Error(exc.ToString());
			}
		}

		private void ViewOnРасчетПенейClicked(object sender, EventArgs eventArgs)
		{
			var presenter = uiFactory.CreateРасчетПенейPresenter(false);
			presenter.Run();
		}

		/// <summary>
		/// Same pattern as the help link, using the site URL from the rebranding resources.
		/// </summary>
		private void ViewOnMirivexLinkClicked(object sender, EventArgs eventArgs)
		{
			string url = RebrandingConfiguration.GetRebrandingFactory().ResourceManager.SiteURL;
			try
			{
				Process.Start(url);
			}
			catch (Exception exc)
			{
				logger.Error(exc.ToString());
			}
		}

		/// <summary>
		/// The link text comes directly from the view's tooltip.
		/// </summary>
		private void view_ToolTipHyperLinkClicked(string справочноПравоваяСистемаLink)
		{
			UrlHelper.OpenUrl(справочноПравоваяСистемаLink);
		}

		private void OpenРасчетНмцкВебАнализРынкаClicked(object sender, EventArgs eventArgs)
		{
			uiFactory.CreateWebНмцкАнализРынкаPresenter().Run();
		}

		private void OpenРасчетНмцкГсмClicked(object sender, EventArgs eventArgs)
		{
			uiFactory.CreateWebНмцкГсмPresenter().Run();
		}

		private void OpenРасчетНмцкОхранаВебClicked(object sender, EventArgs eventArgs)
		{
			uiFactory.CreateWebНмцкОхранаPresenter().Run();
		}

		private void OpenПланированиеЗакупокClicked(object sender, EventArgs eventArgs)
		{
			uiFactory.CreateWebФормированиеЗакупокPresenter().Run();
		}

		private void OpenИИЭкспертПоЗаконуClicked(object sender, EventArgs eventArgs)
		{
			uiFactory.CreateWebИИЭкспертПоЗаконуPresenter().Run();
		}

		private void OpenРасчетНмцкМедИзделияВебClicked(object sender, EventArgs eventArgs)
		{
			uiFactory.CreateWebНмцкМедИзделияPresenter().Run();
		}

		private void OpenРасчетНмцкЛпВебClicked(object sender, EventArgs eventArgs)
		{
			uiFactory.CreateWebНмцкЛпPresenter().Run();
		}

		private void View_OpenРасчетНМЦКПвхClicked(object sender, EventArgs e)
		{
			uiFactory.CreateРасчетНМЦКПвхDictionary().RunAsDictionary(false);
		}

		private void OpenИнформацияОПрограммеClicked(object sender, EventArgs eventArgs)
		{
			uiFactory.CreateИнформацияОПрограммеPresenter().Show();
		}

		private void КвартальныйОтчетClicked(object sender, EventArgs e)
		{
			uiFactory.Create1КонтрактReportPresenter().Run();
		}

		private void Open1ЗакупкиReportClicked(object sender, EventArgs e)
		{
			uiFactory.Create1ЗакупкиReportPresenter().Run();
		}


		private void ViewOnOpenTenderPlan20DictionaryClicked(object sender, EventArgs eventArgs)
		{
			uiFactory.CreateTenderPlan20Dictionary().RunAsDictionary(false);
		}

		/// <summary>
		/// Opens the legacy variant of the deadline calculator when the selected law setting is
		/// Zakon_152.
		/// </summary>
		private void OpenРасчетСроковКонкурентныхПроцедурClicked(object sender, EventArgs e)
		{
			var устаревшая = moduleSettings.ИспользуемыйЗакон == Закон.Zakon_152;
			var presenter = uiFactory.CreateWebСкпPresenter(устаревшая);
			presenter.Run();
		}

		private void OpenОКПД2Кпес2008Clicked(object sender, EventArgs e)
		{
			// The client setting DetachWeb is passed to the factory when the ОКПД2 presenter is
			// created.
			uiFactory.CreateWebОкпдPresenter(clientSettings.DetachWeb).Run();
		}

		private void OpenКонтроль44Clicked(object sender, EventArgs e)
		{
			uiFactory.CreateКонтроль44Presenter().Run();
		}

		private void OpenОтчетСМПReportClicked(object sender, EventArgs e)
		{
			uiFactory.CreateСМПReportPresenter().Run();
		}

		private void OpenОтчетСМП223ReportClicked(object sender, EventArgs e)
		{
			uiFactory.CreateСМП223ReportPresenter().Run();
		}

		private void OpenПланЗакупок223ReportClicked(object sender, EventArgs e)
		{
			uiFactory.CreatePurchasePlan223Dictionary().RunAsDictionary(false);
		}

		private void OpenРеестрЗакупокReportClicked(object sender, EventArgs e)
		{
			uiFactory.CreateРеестрЗакупокReportView().Run();
		}


		private void OpenПодсказкиClicked(object sender1, EventArgs eventArgs)
		{
		}

		private void OpenАналитикаПоЛимитам2Clicked(object sender, EventArgs e)
		{
			uiFactory.CreateАналитикаПоЛимитам2Presenter().Run();
		}

		/// <summary>
		/// These analytics forms receive whether the user holds MayViewUnadvertised, which is
		/// checked at the moment of the click.
		/// </summary>
		private void OpenАналитикаПоОплатамClicked(object sender, EventArgs e)
		{
			uiFactory.CreateАнализПоОплатам2Presenter().Show(
				uiFactory.RightVerifer.HasRight(Rights.MayViewUnadvertised));
		}

		private void OpenАналитикаПоПоставкамИОплатамClicked(object sender, EventArgs e)
		{
			uiFactory.CreateАналитикаПоПоставкамИОплатам().Show(
				uiFactory.RightVerifer.HasRight(Rights.MayViewUnadvertised));
		}

		private void OpenАналитикаПоПоставкеClicked(object sender, EventArgs e)
		{
			uiFactory.CreateАналитикаПоПоставкеPresenter()
			.Show(uiFactory.RightVerifer.HasRight(Rights.MayViewUnadvertised));
		}

		private void OpenЛимитРасходовDictionaryClicked(object sender1, EventArgs eventArgs)
		{
			uiFactory.CreateЛимитРасходовDictionary().RunAsDictionary(false);
		}

		private void OpenПользователиDictionaryClicked(object sender, EventArgs e)
		{
			uiFactory.CreateSecurityUserDictionary(false).RunAsDictionary(false);
		}

		private void OpenОквэдClicked(object sender1, EventArgs eventArgs)
		{
		}

		private void OpenОквэд2Clicked(object sender, EventArgs eventArgs)
		{
			uiFactory.CreateОКВЭД2Presenter().RunAsDictionary(null);
		}

		private void OpenКБКDictionaryClicked(object sender1, EventArgs eventArgs)
		{
			uiFactory.CreateКБКDictionary().RunAsDictionary(false);
		}

		private void OpenПоискПоОКВЭДClicked(object sender, EventArgs e)
		{
		}

		private void OpenОКДПClicked(object sender, EventArgs e)
		{
		}

		private void OpenПодразделенияDictionaryClicked(object sender1, EventArgs eventArgs)
		{
			uiFactory.CreateПодразделениеDictionary().RunAsDictionary(false);
		}

		private void OpenКатегорияРасходовDictionaryClicked(object sender, EventArgs e)
		{
			uiFactory.CreateКатегорияРасходовDictionary().RunAsDictionary(false);
		}

		private void OpenИсточникиФинансированияDictionaryClicked(object sender, EventArgs e)
		{
			uiFactory.CreateИсточникФинансированияDictionary().RunAsDictionary(false);
		}

		private void OpenCтатьиDictionaryClicked(object sender, EventArgs e)
		{
			uiFactory.CreateСтатьяDictionary().RunAsDictionary(false);
		}

		private void OpenСпособЗакупкиDictionaryClicked(object sender, EventArgs e)
		{
			uiFactory.CreateСпособзакупкиDictionary().RunAsDictionary(false);
		}

		private void OpenПоставщикиDictionaryClicked(object sender1, EventArgs eventArgs)
		{
			uiFactory.CreateПоставщикDictionary().RunAsDictionary(false);
		}

		private void OpenЗаказчикDictionaryClicked(object sender1, EventArgs eventArgs)
		{
			uiFactory.CreateЗаказчикDictionary().RunAsDictionary(false);
		}

		private void OpenПоискЛекарственныхПрепаратовClicked(object sender1, EventArgs eventArgs)
		{
			uiFactory.CreateПоискЛекарственныхПрепаратовВЕИСPresenter().RunMdi();
		}

		private void OpenОтветственныеЛицаDictionaryClicked(object sender, EventArgs e)
		{
			uiFactory.CreateОтветственноеЛицоDictionary().RunAsDictionary(false);
		}

		private void OpenОрганизаторТорговDictionaryClicked(object sender, EventArgs e)
		{
			uiFactory.CreateОрганизаторТорговDictionary().RunAsDictionary(false);
		}

		private void ПлатежныеРеквизитыЗаказчиковClicked(object sender, EventArgs e)
		{
			uiFactory.CreateПлатежныеРеквизитыЗаказчикаDictionary(null).
			RunAsDictionary(false);
		}

		/// <summary>
		/// Builds a fresh presenter on each click from a factory method and the external-config
		/// service, then opens it for the current law setting.
		/// </summary>
		private void ViewOpenСправочноПравоваяСистемаClicked(object sender, EventArgs eventArgs)
		{
			new СправочноПравоваяСистемаНССPresenter(uiFactory.CreateСправочноПравоваяСистемаPresenter, serviceFactory.GetExternalConfigsRemoteService()).Open(moduleSettings.ИспользуемыйЗакон);
		}

		private void OpenВыборИспользуемыхФункцийMenuClicked(object sender, EventArgs e)
		{
			// The function-selection presenter is run with a flag that is true for admins and when
			// access control is off.
			uiFactory.CreateВыборИспользуемыхФункцийPresenter().Run(IsAdmin() || NoSecurity());
		}

		private bool IsAdmin()
		{
			return rightsRemoteService.IsAdmin;
		}

		private bool NoSecurity()
		{
			return rightsRemoteService.NoSecurity;
		}

		/// <summary>
		/// Runs on module settings save. It compares each tracked field with the snapshot, collects
		/// a label for each change, then refreshes the snapshot and the view. For example, if
		/// Подразделения and ИспользуемыйЗакон changed, the message lists two lines starting with "
		/// - ", joined by ";" and a line break. A law change also sends a statistics event. The
		/// comparison must come before ApplyModuleSettings, which overwrites the snapshot.
		/// </summary>
		private void presenter_ModuleSettingsChanged(object sender, EventArgs e)
		{
			bool исп44ФЗИзменился = moduleSettings.ИспользуемыйЗакон != prevModuleSettings.ИспользуемыйЗакон;
			var fieldNames = new List<string>();
			fieldNames.AddIf(moduleSettings.Заказчики != prevModuleSettings.Заказчики,
			"ведение нескольких организаций-заказчиков");
			fieldNames.AddIf(moduleSettings.КатегорииРасходов != prevModuleSettings.КатегорииРасходов,
			"возможность разнесения расходов по категориям");
			fieldNames.AddIf(moduleSettings.Подразделения != prevModuleSettings.Подразделения,
			"возможность разнесения расходов по подразделениям");
			fieldNames.AddIf(moduleSettings.ИспользуемыйЗакон != prevModuleSettings.ИспользуемыйЗакон,
			"используемый закон");
			fieldNames.AddIf(moduleSettings.ОтветственноеЛицо != prevModuleSettings.ОтветственноеЛицо,
			"назначение ответственного лица");
			fieldNames.AddIf(moduleSettings.СистемаОграниченияДоступа !=
			prevModuleSettings.СистемаОграниченияДоступа,
			"система ограничения доступа");
			fieldNames.AddIf(moduleSettings.ПоставкаЛекарствВУпаковках !=
			prevModuleSettings.ПоставкаЛекарствВУпаковках,
			"пересчет поставок лекарств на упаковки");
			ApplyModuleSettings();
			if (fieldNames.Count > 0)
			{
				view.ИнформироватьОНеобходимостиПереоткрытьФормы(String.Join(
				";\r\n",
				fieldNames.Select(x => " - " + x)));
			}
			if (исп44ФЗИзменился)
			{
				var statLaw = new SettingsStat.LawChanged
				{
					Law = moduleSettings.ИспользуемыйЗакон.GetDescription()
				};
				Costs.Statistic.Statistics.Event(statLaw);
			}
		}

		/// <summary>
		/// Takes a new snapshot before pushing the settings to the view, so the next comparison
		/// starts from what is shown now.
		/// </summary>
		private void ApplyModuleSettings()
		{
			prevModuleSettings = moduleSettings.Clone();
			view.ApplyModuleSettings(moduleSettings, limitCustomersMode);
		}

		/// <summary>
		/// The chat link needs the remote license, whose INN and KPP are passed as parameters;
		/// without a license only a warning is shown.
		/// </summary>
		private void OpenЗадатьВопросВЧатеClicked(object sender, EventArgs e)
		{
			var licenseInfo = serviceFactory.GetUtilityService().GetRemoteLicenseInfo();
			if (licenseInfo?.License != null)
			{
				UrlHelper.OpenUrl(LinkType.CHAT,
					new DummyValueProvider<object, string>("inn", licenseInfo.License.ИНН),
					new DummyValueProvider<object, string>("kpp", licenseInfo.License.КПП),
					new DummyValueProvider<object, string>("utm_source", "3358G"));
			}
			else
			{
				ExceptionDialog.ShowWarning("Ошибка", "Не удалось открыть чат, так как не задана лицензия заказчика.");
			}
		}

		private void ViewOpenСтатьиИПамяткиClicked(object sender, EventArgs e)
		{
			UrlHelper.OpenUrl("https://procurement-portal.example/blog/");
		}

		private void ViewOpenВебинарыClicked(object sender, EventArgs e)
		{
			UrlHelper.OpenUrl("https://procurement-portal.example/webinars");
		}

		private void ViewOpenВопросыЭкспертуClicked(object sender, EventArgs e)
		{
			UrlHelper.OpenUrl("https://procurement-portal.example/voprosy-otvety");
		}

		private void ViewOpenШаблоныДокументовClicked(object sender1, EventArgs eventArgs)
		{
			UrlHelper.OpenUrl("https://procurement-portal.example/poleznye-dokumenty");
		}

		/// <summary>
		/// Both settings entries create a settings presenter; they differ only in which tab opens
		/// first.
		/// </summary>
		private void ViewOpenНастройкиClicked(object sender, EventArgs e)
		{
			uiFactory.CreateНастройкиPresenter().Show(НастройкиViewTab.ОбщиеНастройки);
		}

		private void ViewOpenНастройкиСетиClicked(object sender, EventArgs e)
		{
			uiFactory.CreateНастройкиPresenter().Show(НастройкиViewTab.Сеть);
		}

		private void UploadLogRequested(object sender, EventArgs args)
		{
			uiFactory.CreateИсторияВыгрузокPresenter().Run();
		}

		private void OpenЛицензияClicked(object sender, EventArgs e)
		{
			uiFactory.CreateЛицензияPresenter().ShowDialog();
		}

		private void OpenОПрограммеClicked(object sender, EventArgs e)
		{
			uiFactory.CreateИнформацияОПрограммеPresenter().Show();
		}

		/// <summary>
		/// Shows a wait form, fetches update info and logs the serialized response, cut to its
		/// first 100 characters plus "...". A server error is shown as information. Otherwise the
		/// newest update allowed by the license's update expiry is chosen, and the update form
		/// opens only if its version string differs from the current one. Any exception hides the
		/// wait form and reports a network or proxy problem.
		/// </summary>
		public async void OpenCheckUpdateClicked(object sender, EventArgs eventArgs)
		{
			try
			{
				ProgressForm.ShowWait(null);
				var response = await serviceFactory.GetUpdatesService().GetUpdateInfoAsync();
				ProgressForm.Hide();
				var res = JsonConvert.SerializeObject(response);
				if (res?.Length > 100)
				{
					res = res.Substring(0, 100) + "...";
				}
				logger.Debug("updateInfoResponse:\r\n{0}", res);
				if (response.Error != null)
				{
					ExceptionDialog.ShowInformation("Проверка обновления", response.Error);
				}
				else
				{
					var license = serviceFactory.GetUtilityService().GetLicenseInfo().License;

					var remoteUpdateInfo = response.UpdateInfo;

					var remoteUpdate = UpdateUtilities.GetNewOrCurrentUpdate(
						true,
						"26.9.2",
						license.UpdateExpirationDateNotNull,
						remoteUpdateInfo.Items);

					if (remoteUpdate != null && remoteUpdate.VersionString != "26.9.2")
					{
						uiFactory.CreateUpdateForm(remoteUpdateInfo).Run();
					}
					else
					{
						_messageView.Info("Вы используете версию с номером совпадающим с номером последней версии",
								"Проверка обновления");
					}
				}
			}
			catch (Exception)
			{
				ProgressForm.Hide();
				ExceptionDialog.ShowError("Проверка обновления", "Нет доступа к интернету, либо неверно настроен прокси");
			}
		}

		/// <summary>
		/// Maps each update failure reason to a user message, with a generic text for anything not
		/// listed.
		/// </summary>
		private string ExplainUpdateFailReason(UpdateUtilitiesExceptionReason errorReason)
		{
			switch (errorReason)
			{
				case UpdateUtilitiesExceptionReason.ПустойОтветОтСервераОбновлений:
					return "Пустой ответ сервера обновления";
				case UpdateUtilitiesExceptionReason.НеУдалосьСвязатьсяССерверомОбновления:
					return "Не удалось связаться c cервером обновления. Возможно, для обновления программы необходимо отключить антивирус, либо добавить Эконом - Эксперт в исключения";
				case UpdateUtilitiesExceptionReason.НеизвестныйФорматОтветаСервераОбновлений:
					return "Неизвестный формат ответа сервера обновлений";
				default:
					return "Не удалось получить информацию об обновлениях";
			}
		}

		/// <summary>
		/// Null arguments are ignored. Only a close started by the user runs the rating senders:
		/// the second rating form only if showRatingForm is set, the loyalty rating every time.
		/// </summary>
		private void OnFormClosing(object sender, FormClosingEventArgs args)
		{
			if (args == null)
			{
				return;
			}
			if (args.CloseReason == CloseReason.UserClosing)
			{
				if (showRatingForm)
				{
					оценкаЭЭSender.Run();
				}
				оценкаЛояльностиSender.Run();
			}
		}

		/// <summary>
		/// Wraps the synchronous license read in a task for view_ViewLoaded.
		/// </summary>
		private async Task<LicenseInfo> GetLicenseTask()
		{
			return serviceFactory.GetUtilityService().GetLicenseInfo();
		}


		/// <summary>
		/// The license read runs on a worker while notifications refresh and the network check
		/// starts; Wait then blocks the UI thread until the license is available, and the rest of
		/// the method uses it.
		/// </summary>
		private void view_ViewLoaded(object sender, EventArgs e)
		{
			Task<LicenseInfo> licenseInfoTask = Task.Factory.StartNew(() => GetLicenseTask().Result);

			уведомленияPresenter?.Refresh();
			CheckInternetConnection();
			licenseInfoTask.Wait();
			LicenseInfo licenseInfo = licenseInfoTask.Result;

			// Startup statistics are built on a background task. The continuation runs only on
			// failure and reads the exception, so the fault counts as observed.
			var task = Task.Factory.StartNew(() => CollectWorkStarted(licenseInfo.License));

			task.ContinueWith(t =>
			{
				var ex = t.Exception;
			}, TaskContinuationOptions.OnlyOnFaulted);

			CheckLicenseExpiration(licenseInfo.License);
			// If the wizard ran, settings are applied to the view again; OnSave is subscribed only
			// after the wizard.
			var firstRun = RunFirstRunWizard(licenseInfo.License);
			if (firstRun)
			{
				ApplyModuleSettings();
			}
			moduleSettings.OnSave += presenter_ModuleSettingsChanged;
			var вЭтотЗапускСозданыЗаказчикиПоУмолчанию = СоздатьЗаказчиковПоУмолчанию(licenseInfo.License);
			CheckOldOosCredentials();
			ShowInfoAboutNewFeatures();
			// Startup time is sent only for ordinary starts, meaning the wizard did not run and no
			// default customer was created this time; it is measured from the process start time
			// in milliseconds.
			if (!firstRun
				&& !вЭтотЗапускСозданыЗаказчикиПоУмолчанию)
			{
				var startTime = Process.GetCurrentProcess().StartTime;
				var appTime = DateTime.Now - startTime;
				Costs.Statistic.Statistics.Event(Costs.Statistic.Статистика.StatisticActions.UIPerformance.StartToMainFormShown, new
				{
					MainForm = appTime.TotalMilliseconds
				});
			}
			// The database and backup check is started on a background task after a two-second
			// delay.
			Task.Factory.StartNew(async () =>
			{
				await Task.Delay(TimeSpan.FromSeconds(2));
				ПроверитьОшибкиСозданияБэкапаИБазы();
			});
		}

		/// <summary>
		/// Clears any earlier warning, then acts only for demo licenses. The warning appears when
		/// today falls within three months before the run expiration date; failing that, the same
		/// test is made against the update expiration date. For example, with the run date three
		/// weeks ahead, three months before it lies in the past, so the state is set with about 21
		/// days left. A null update date becomes DateTime.MaxValue and never falls in the window.
		/// </summary>
		private void CheckLicenseExpiration(License license)
		{
			view.HideLicenseExpirationInfo();
			if (license == null || license.DemoLicenseType != DemoLicenseType.Demo)
			{
				return;
			}
			DateTime датаЗапуска = license.RunExpirationDate;
			if (датаЗапуска.AddMonths(-3).Date <= DateTime.Now.Date && DateTime.Now.Date <= датаЗапуска)
			{
				view.SetLicenseIsAboutToExpireState(датаЗапуска, датаЗапуска - DateTime.Now);
				return;
			}
			DateTime дата = license.UpdateExpirationDate ?? DateTime.MaxValue;
			if (дата.AddMonths(-3).Date <= DateTime.Now.Date && DateTime.Now.Date <= дата)
			{
				view.SetLicenseIsAboutToExpireState(дата, дата - DateTime.Now);
			}
		}

		private void ViewOnRequestProlongationClicked(object sender, EventArgs e)
		{
			uiFactory.CreatePaperDocsGeneratorPresenter().Run();
		}

		/// <summary>
		/// The first-run import needs a license with an INN; its result tells the caller whether
		/// the wizard ran.
		/// </summary>
		private bool RunFirstRunWizard(License license)
		{
			if (license == null
				|| license.ИНН.IsNullOrEmpty())
			{
				return false;
			}
			return uiFactory.CreateFirstRunImportPresenter().Run(license.ИНН, license.КПП);
		}

		/// <summary>
		/// Acts only when the license has an INN and no customers exist yet. With the
		/// allowed-customer restriction on and a non-empty list, it picks the entry whose INN
		/// matches the license INN, or else the first entry, and creates that INN and KPP pair;
		/// otherwise it creates a customer from the license INN alone. It returns true only when a
		/// customer was created.
		/// </summary>
		private bool СоздатьЗаказчиковПоУмолчанию(License license)
		{
			if (license == null
				|| license.ИНН.IsNullOrEmpty())
			{
				return false;
			}
			if (serviceFactory.GetЗаказчикService().GetAll().Count == 0)
			{
				if (license.ОграничениеПоСпискуРазрешенныхЗаказчиковEnabled
					&& license.СписокРазрешенныхЗаказчиков?.Count > 0)
				{
					InnKppPair инннакпп = null;
					var innKppPairs = license.СписокРазрешенныхЗаказчиков.Where(x => x.Inn == license.ИНН).ToList();
					if (innKppPairs.Count == 0)
					{
						инннакпп = license.СписокРазрешенныхЗаказчиков.First();
					}
					else
					{
						инннакпп = innKppPairs.First();
					}
					СоздатьЗаказчика(инннакпп.Inn, инннакпп.Kpp);
				}
				else
				{
					СоздатьЗаказчика(license.ИНН);
				}
				return true;
			}
			return false;
		}

		private void СоздатьЗаказчика(string инн, string кпп = null)
		{
			var заказчик = CreateAndFillЗаказчик(инн, кпп);
			заказчикService.Add(заказчик, true);
		}

		/// <summary>
		/// The placeholder name joins the INN and KPP; with a null KPP it ends in a space. If the
		/// lookup by INN and KPP throws or finds nothing, the placeholder is kept unchanged;
		/// otherwise it is filled from the found data.
		/// </summary>
		private Domain.Заказчик CreateAndFillЗаказчик(string инн, string кпп)
		{
			var заказчик = new Domain.Заказчик("Заказчик: " + инн + " " + кпп)
			{
				ИНН = инн,
				КПП = кпп
			};
			ЗаказчикInfo заказчикInfo = null;
			try
			{
				заказчикInfo = загрузкаЗаказчикаService.SearchByInnAndKpp(инн, кпп);
			}
			catch (Exception)
			{
			}
			if (заказчикInfo != null)
			{
				заказчик.FillFrom(заказчикInfo.Заказчик);
			}
			return заказчик;
		}

		private void ShowInfoAboutNewFeatures()
		{
			uiFactory.CreateРекламаBackupStorageService().Run();
		}

		private void CheckOldOosCredentials()
		{
			uiFactory.CreateOosCredentialsConverterPresenter().CheckOldOosCredentials();
		}

		/// <summary>
		/// Builds a JSON object for the "Work started" statistics event. License type is reported
		/// as Temporary when the user id is empty, Unlimited for a Standard license, and otherwise
		/// as the demo type name; with a null license both the expiry and the type are left out.
		/// Module flags are sent as 1 or 0, and each customer is added with INN, KPP, registry
		/// number and name; the whole object is sent as compact JSON.
		/// </summary>
		private void CollectWorkStarted(License license)
		{
			dynamic startInfo = new JObject();

			if (license != null)
			{
				startInfo.LicExp = license.RunExpirationDate.ToString("dd.MM.yyyy");

				if (license.UserId == Guid.Empty)
				{
					startInfo.LicType = "Temporary";
				}
				else if (license.LicenseType == LicenseType.Standard)
				{
					startInfo.LicType = "Unlimited";
				}
				else
				{
					startInfo.LicType = license.DemoLicenseType.ToString();
				}
			}
			startInfo.Version = Application.ProductVersion;
			startInfo.IspZakon = (int)(moduleSettings.ИспользуемыйЗакон);
			startInfo.Podr = moduleSettings.Подразделения ? 1 : 0;
			startInfo.Kat = moduleSettings.КатегорииРасходов ? 1 : 0;
			startInfo.Otvetst = moduleSettings.ОтветственноеЛицо ? 1 : 0;
			startInfo.OgranDostup = moduleSettings.СистемаОграниченияДоступа ? 1 : 0;
			startInfo.NeskZakaz = moduleSettings.Заказчики ? 1 : 0;
			startInfo.InstallerSource = настройки.InstallerSource;
			startInfo.InstallerSize = 45;
			startInfo.DrugInPackages = moduleSettings.ПоставкаЛекарствВУпаковках ? 1 : 0;
			startInfo.заказчики = new JArray(
			serviceFactory.GetЗаказчикService().GetAll().Select(x =>
			{
				dynamic res = new JObject();
				res.ИНН = x.ИНН;
				res.КПП = x.КПП;
				res.СПЗ = x.РеестровыйНомерВСПЗ;
				res.name = x.Наименование;
				return (JObject)res;
			})
			);
			Costs.Statistic.Statistics.Event("Info", "Work started", ((JToken)startInfo).ToString(Formatting.None));
		}

		/// <summary>
		/// Must run after construction and before the form is shown. The upload service starts
		/// before UIFactory because the factory receives it. The event bus subscribes this
		/// presenter and the view. The splash closes before the procurement handlers are created
		/// and the main form is shown last.
		/// </summary>
		public void RunAppication(Action closeSplashForm)
		{
			RebrandingConfiguration.GetRebrandingFactory()
			.CustomizationMainForm(new MainFormCustomizer(view, formManager));
			GlobalNotifyIcon.Init(view.NotifyIcon);

			StartUploadService(serviceFactory);

			var eventBus = new EventBus();
			eventBus.SubscribeMainFormToEventBus(this, view);

			uiFactory = new UIFactory(moduleSettings, formManager, настройки, настройкиЕИС,
			настройкиBackupStorageService, eventBus, CreatePerspectiveMainMenu(view),
			viewContainer, serviceFactory, uploadService, logger, clientSettings);
			formManager.DocumentClosed += FormManager_DocumentClosed;
			// The title gets the first three parts of the application version appended.
			var title = string.Format(view.ApplicationTitle + " " + VersionHelper.ApplicationVersion.ToString(3));
			view.ApplicationTitle = title;
			view.SetActionWithAdminRightsVisibility(IsAdmin());

			уведомленияPresenter = new УведомленияPresenter(view.УведомленияView,
				serviceFactory.GetNotificationService(),
				CreateЗакупкаEditor
				, uiFactory.CreateЕжемесячныйОтчет223ФЗPresenter
				, uiFactory.CreateСМПReportPresenter);

			// Database and backup state is checked again every hour, and web-frame events are
			// polled every second.
			_chkDbtimer = new ViewTimer(
				async () => await ПроверитьОшибкиСозданияБэкапаИБазы(),
				TimeSpan.FromHours(1),
				"chkDbtimer",
				true);

			_webFrameTimer = new ViewTimer(
				async () => await ОбработатьСобытияИзWebFrame(),
				TimeSpan.FromSeconds(1),
				"webFrameTimer",
				true);

			// Startup statistics report the license INN, or the license name when there is no INN,
			// and the .NET Framework version.
			Costs.Statistic.Statistics.Event("Application start", "Started", GetUserИНН());
			Costs.Statistic.Statistics.Event(new Costs.Statistic.Статистика.ApplicationStart
			{
				NetFrameworkVersion = DotNetVersionGetter.Version
			});

			closeSplashForm();

			_закупкаИзНМЦКВебаHandler = uiFactory.CreateЗакупкаИзНМЦКВебаHandler();
			_закупкаИзНМЦКЛекарстваВебаHandler = uiFactory.CreateЗакупкаИзНМЦКЛекарстваВебаHandler();
			_закупкаИзНМЦКМедВебаHandler = uiFactory.CreateЗакупкаИзНМЦКМедВебаHandler();
			_закупкаИзФормированиеЗакупкиHandler = uiFactory.CreateЗакупкаИзФормированиеЗакупкиHandler();
			_webПоискДокументацииPresenterCreator = filter => uiFactory.CreateWebПоискДокументацииPresenter(filter);
			view.ShowMainForm();
		}

		/// <summary>
		/// Fetches pending web-frame events for this session. Each non-null part is handled on the
		/// UI thread: most are raised as bus events that reach the Handle overloads, while the
		/// medical-device model goes straight to its handler. One response can carry several parts,
		/// and each is handled in the order they are checked here.
		/// </summary>
		private async Task ОбработатьСобытияИзWebFrame()
		{
			WebFrameModelResponse model = await serviceFactory.GetWebFrameEventsRemoteService().FetchModel(GlobalFormObjects.SessionId);
			if (model == null)
			{
				return;
			}
			var modelНмцк = model.NmckStoreModel;
			if (modelНмцк != null)
			{
				InvokeOnView(() =>
				{
					GlobalFormObjects.EventBus.Raise(new Events.СоздатьЗакупкуИзНмцкАРBusEvent { Model = modelНмцк });
				});
			}
			var modelНмцкЛп = model.NmckDrugsStoreModel;
			if (modelНмцкЛп != null)
			{
				InvokeOnView(() =>
				{
					GlobalFormObjects.EventBus.Raise(new Events.СоздатьЗакупкуИзНмцкЛпBusEvent { Model = modelНмцкЛп });
				});
			}
			var модельНмцкМед = model.NmckMedStoreModel;
			if (модельНмцкМед != null)
			{
				InvokeOnView(() =>
				{
					_закупкаИзНМЦКМедВебаHandler.CreateНМЦКМед(модельНмцкМед);
				});
			}
			var orderLogModel = model.NmckOrderStoreModel;
			if (orderLogModel != null)
			{
				InvokeOnView(() =>
				{
					GlobalFormObjects.EventBus.Raise(new Events.СоздатьЗакупкуИзПланированияЗакупкиBusEvent
					{
						ProcurementPreparation = orderLogModel.ProcurementPreparation,
						Calculation = orderLogModel.NmckCalculation
					});
				});
			}
			var открытьПоискДокументацииDto = model.ОткрытьПоискДокументации;
			if (открытьПоискДокументацииDto != null)
			{
				InvokeOnView(() =>
				{
					GlobalFormObjects.EventBus.Raise(new Events.ОткрытьПоискДокументацииBusEvent
					{
						Code = открытьПоискДокументацииDto.Code,
						IsFromKtru = открытьПоискДокументацииDto.IsFromKtru,
						IsFromOkpd = открытьПоискДокументацииDto.IsFromOkpd
					});
				});
			}
			var запроситьКпDto = model.ЗапроситьКп;
			if (model.ЗапроситьКп != null)
			{
				InvokeOnView(() =>
				{
					GlobalFormObjects.EventBus.Raise(new Events.ЗапроситьКпBusEvent { EmailUrl = запроситьКпDto.EmailUrl });
				});
			}
		}

		/// <summary>
		/// Runs the action through Invoke when called off the UI thread, and directly otherwise.
		/// </summary>
		private void InvokeOnView(Action call)
		{
			if (view.InvokeRequired)
			{
				view.Invoke(call, null);
			}
			else
			{
				call();
			}
		}

		/// <summary>
		/// Used by the form manager and the notifications presenter; it always builds an editor
		/// with the "all" filter and the other arguments false or null.
		/// </summary>
		private IЗакупкаEditor CreateЗакупкаEditor()
		{
			return uiFactory.CreateЗакупкаEditor(false, PredefinedЗакупкаDtoFilter.Все, false, null);
		}

		/// <summary>
		/// Closing any document clears the errors shown by the view.
		/// </summary>
		private void FormManager_DocumentClosed(object sender, EventArgs e)
		{
			view.HideErrors();
		}

		/// <summary>
		/// Builds the ribbon menu for procurement perspectives. Each group name comes from the
		/// description of its filter type, and each icon is chosen by that type, with a default
		/// icon for unlisted types. Init runs after both handlers are attached.
		/// </summary>
		private IPerspectiveMainMenu CreatePerspectiveMainMenu(IMainView view)
		{
			var menu = new CompositePerspectiveMainMenu(view.Ribbon);

			menu.AskGroupName +=
				(s, a) => { a.Out = ЗакупкиPerspectivesMapper.GetFilter(a.In).Тип.GetDescription(); };

			menu.AskImage += (s, a) =>
			{
				switch (ЗакупкиPerspectivesMapper.GetFilter(a.In).Тип)
				{
					case PredefinedЗакупкаDtoFilterType.Архив:
						a.Out = Resources.content_16x16;
						break;
					case PredefinedЗакупкаDtoFilterType.Черновик:
						a.Out = Resources.edittask_16x16;
						break;
					case PredefinedЗакупкаDtoFilterType.ЗаключеныКонтракты:
						a.Out = Resources.report_16x16;
						break;
					case PredefinedЗакупкаDtoFilterType.ЗакупкиБО:
						a.Out = Resources.BOTask_16x16_t;
						break;
					case PredefinedЗакупкаDtoFilterType.ОтчетыБО:
						a.Out = Resources.BOReport2_16x16_t;
						break;
					default:
						a.Out = Resources.open_16;
						break;
				}
			};
			menu.Init(ЗакупкиPerspectivesMapper.GetGuids());
			return menu;
		}

		/// <summary>
		/// Creates the upload service from local settings, the task and file services and the
		/// current Windows user name, registers it with the factory and starts its queue. The
		/// notify icon then shows a balloon when a task's state changes, skipping null tasks and
		/// ServerAvailable results; clicking the balloon opens the upload history.
		/// </summary>
		private void StartUploadService(ServiceFactory factory)
		{
			var uploadSettingsRetriever = CreateUploadSettingsRetriever(factory.GetKeyValueStorage());
			uploadService = new UploadService(uploadSettingsRetriever, factory.GetUploadTaskService(), factory.GetFileService(),
			new EisUploadService(logger), WindowsIdentity.GetCurrent().Name, logger, new DateTimeNowSource(), serviceFactory.GetLoadIdEisService());
			factory.SetUploadService(uploadService, logger);

			uploadService.StartQueue();

			uploadService.TaskStateChanged += ((s, a) =>
			{
				if (a.UTask == null)
				{
					return;
				}
				if (a.UTask.UploadProtocolResult == UploadProtocolResult.ServerAvailable)
				{
					return;
				}

				GlobalNotifyIcon.ShowMessage(
					$"Изменился статус отправки\r\n{a.UTask.RequestDocumentName}: {a.UTask.UploadTaskStateToString()}",
					"Отправка в ЕИС", ToolTipIcon.Info, () => uiFactory.CreateИсторияВыгрузокPresenter().Run());
			});
		}

		/// <summary>
		/// Signing certificates are read from the current user's personal certificate store.
		/// </summary>
		private LocalUploadSettingsRetriever CreateUploadSettingsRetriever(IKeyValueStorage keyValueStorage)
		{
			var certificateStore = new X509CertificateStore(StoreName.My, StoreLocation.CurrentUser);
			var loader = new LocalUploadSettingsRetriever(настройки, настройкиЕИС, certificateStore);
			return loader;
		}

		/// <summary>
		/// Returns the license INN when present, otherwise the license name, or null when there is
		/// no license.
		/// </summary>
		private string GetUserИНН()
		{
			License license = serviceFactory.GetUtilityService().GetLicenseInfo().License;
			if (!string.IsNullOrEmpty(license?.ИНН))
			{
				return license.ИНН;
			}
			return license?.Name;
		}

		/// <summary>
		/// The network test runs only if the setting asks for it; the result arrives in
		/// CheckerOnTestConnectionFinished.
		/// </summary>
		private void CheckInternetConnection()
		{
			if (настройки.ПроверятьСеть)
			{
				var checker = new NetworkChecker();
				checker.TestConnectionFinished += CheckerOnTestConnectionFinished;
				checker.StartConnectionTestAsync();
			}
		}

		/// <summary>
		/// Runs on the UI thread. A failed connection shows a warning; if the user confirms with
		/// OK, their choice about future checks is stored and the network settings tab opens.
		/// </summary>
		private void CheckerOnTestConnectionFinished(object sender, TestConnectionFinishedArgs args)
		{
			view.RunOnUIThread(delegate
			{
				if (!args.ConnectionOk)
				{
					var warningForm = new NoConnectionWarningForm();
					if (warningForm.ShowDialog(view) == DialogResult.OK)
					{
						настройки.ПроверятьСеть = warningForm.ПроверятьСеть;
						uiFactory.CreateНастройкиPresenter().Show(НастройкиViewTab.Сеть);
					}
				}
			});
		}

		private void SwitchToNews()
		{
			if (newsPresenter != null)
			{
				formManager.Activate(newsPresenter);
			}
		}


		private void ViewOnOpenПодключенияClicked(object sender1, EventArgs eventArgs)
		{
			uiFactory.CreateПодключенияPresenter().Run();
		}

		/// <summary>
		/// Opens the КТРУ or ОКПД2 search with the event's code preselected; any other classifier
		/// type throws ArgumentOutOfRangeException.
		/// </summary>
		public void Handle(OpenКлассификаторEvent e)
		{
			switch (e.КлассификаторType)
			{
				case КлассификаторTypeEnum.ПоискКтру:
					uiFactory.CreateПоискКТРУPresenter(null).RunAsDictionary(e.Code);
					break;
				case КлассификаторTypeEnum.Окпд2:
					uiFactory.CreateОКПД2_КПЕС2008Presenter(null).RunAsDictionary(e.Code);
					break;
				default:
					throw new ArgumentOutOfRangeException();
			}
		}

		private void dop()
		{
			try
			{
				var enableDevBrowser = настройки.EnableDevBrowser;
				view.SetDevBrowserButtonVisibility(enableDevBrowser);
			}
			catch { }
		}
		#endregion
		#region Nested Types
		/// <summary>
		/// A statistics event type that carries the name of a clicked button.
		/// </summary>
		public class ФормаНастроекStatistic
		{
			public class ButtonClick : StatisticsEventBase
			{
				public string ButtonName { get; set; }
			}
		}

		/// <summary>
		/// These two delegates carry calls through view.Invoke: one returns the risk answer, the
		/// other closes the view.
		/// </summary>
		private delegate bool SafeCallBoolFromDelegate();

		private delegate void SafeCallDelegate();
		#endregion
	}
}
