/*
 * MainForm is the ribbon main window behind IMainView. It turns clicks on ribbon buttons and
 * help-page buttons into public events for a presenter to handle, and exposes hosted controls such
 * as notifications, settings, the document manager and the tray icon. Once shown, it starts a UI
 * timer and raises ViewLoaded. While maximized, it reports its size to statistics.
 * ApplyModuleSettings shows or hides ribbon buttons by law and customer mode, and stores the
 * settings for SetActionWithAdminRightsVisibility, so it has to be called first or that method
 * only hides the users button.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Costs.ClientApi;
using Costs.Controls;
using Costs.Domain.ServerInteraction;
using Costs.Infrastructure.Настройки;
using Costs.Presentation.Presenters;
using Costs.Presentation.Properties;
using Costs.Presentation.View.Уведомления;
using Costs.Statistic;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using Mirivex.Controls;
using Mirivex.Controls.Utility;
using Mirivex.Domain.Standard_1_2;
using Mirivex.UICommon;

namespace Costs.Presentation
{
    public partial class MainForm : RibbonForm, IMainView
    {
        /// <summary>
        /// Each of these events starts with an empty delegate, so the click handlers can raise it
        /// with Invoke or InvokeHandler even when nobody has subscribed.
        /// </summary>
        public event EventHandler UploadLogRequested = delegate { };
        public event EventHandler RunTestClick = delegate { };
        public event EventHandler OpenНастройкиClicked = delegate { };
        public event EventHandler OpenНастройкиСетиClicked = delegate { };
        public event EventHandler GotoVKGroupClicked = delegate { };
        public event EventHandler OpenЗадатьВопросВЧатеClicked = delegate { };
        public event EventHandler OpenЛицензияClicked = delegate { };
        public event EventHandler OpenРедактироватьИнформациюОЗаказчикеClicked = delegate { };
        public event EventHandler OpenСправочноПравоваяСистемаClicked = delegate { };
        public event EventHandler OpenNewsClicked = delegate { };
        public event EventHandler OpenОбратнаяСвязьClicked = delegate { };
        public event EventHandler OpenЗаказчикDictionaryClicked = delegate { };
        public event EventHandler OpenОтветственныеЛицаDictionaryClicked = delegate { };
        public event EventHandler OpenОрганизаторТорговDictionaryClicked = delegate { };
        public event EventHandler ПлатежныеРеквизитыЗаказчиковClicked = delegate { };
        public event EventHandler OpenПоставщикиDictionaryClicked = delegate { };
        public event EventHandler OpenCтатьиDictionaryClicked = delegate { };
        public event EventHandler OpenСпособЗакупкиDictionaryClicked = delegate { };
        public event EventHandler OpenИсточникиФинансированияDictionaryClicked = delegate { };
        public event EventHandler OpenКатегорияРасходовDictionaryClicked = delegate { };
        public event EventHandler OpenПодразделенияDictionaryClicked = delegate { };
        public event EventHandler OpenОКДПClicked = delegate { };
        public event EventHandler OpenОКПДClicked = delegate { };
        public event EventHandler OpenОКПД2_КПЕС2008Clicked = delegate { };
        public event EventHandler OpenКБКDictionaryClicked = delegate { };
        public event EventHandler OpenОКВЭДClicked = delegate { };
        public event EventHandler OpenОКВЭД2Clicked = delegate { };
        public event EventHandler OpenПоискПоОКВЭДClicked = delegate { };
        public event EventHandler OpenПользователиDictionaryClicked = delegate { };
        public event EventHandler OpenЛимитРасходовDictionaryClicked = delegate { };
        public event EventHandler OpenАналитикаПоПоставкеClicked = delegate { };
        public event EventHandler OpenАналитикаПоОплатамClicked = delegate { };
        public event EventHandler OpenВсеОплатыClicked = delegate { };
        public event EventHandler OpenСтатьиИПамяткиClicked = delegate { };
        public event EventHandler OpenВебинарыClicked = delegate { };
        public event EventHandler OpenВопросыЭкспертуClicked = delegate { };
        public event EventHandler OpenТГОбменОпытомClicked = delegate { };
        public event EventHandler OpenТГГруппаClicked = delegate { };
        public event EventHandler OpenШаблоныДокументовClicked = delegate { };
        public event EventHandler OpenАналитикаПоЛимитам2Clicked = delegate { };
        public event EventHandler OpenОПрограммеClicked = delegate { };
        public event EventHandler OpenПодсказкиClicked = delegate { };
        public event EventHandler OpenВыборИспользуемыхФункцийMenuClicked = delegate { };
        public event EventHandler OpenРеестрЗакупокReportClicked = delegate { };
        public event EventHandler OpenПланЗакупок223ReportClicked = delegate { };
        public event EventHandler OpenОтчетСМПReportClicked = delegate { };
        public event EventHandler OpenОтчетСМП223ReportClicked = delegate { };
        public event EventHandler CreateОтчетАктСверкиИсполненияClicked = delegate { };
        public event EventHandler OpenКонтроль44Clicked = delegate { };
        public event EventHandler OpenCheckUpdateClicked = delegate { };
        public event EventHandler OpenРасчетСроковКонкурентныхПроцедурClicked = delegate { };
        public event EventHandler OpenTenderPlanDictionaryClicked = delegate { };
        public event EventHandler OpenTenderPlan20DictionaryClicked = delegate { };
        public event EventHandler OpenCurrentTenderPlanClicked = delegate { };
        public event EventHandler OpenNextTenderPlanClicked = delegate { };
        public event EventHandler OpenPurchasePlan223DictionaryClicked = delegate { };
        public event EventHandler Open1ЗакупкиReportClicked = delegate { };
        public event EventHandler КвартальныйОтчетClicked = delegate { };
        public event EventHandler OpenИнформацияОПрограммеClicked = delegate { };
        public event EventHandler OpenРасчетНМЦКВебАнализРынкаClicked = delegate { };
        public event EventHandler OpenРасчетНМЦКГсмClicked = delegate { };
        public event EventHandler OpenРасчетНМЦКМедИзделияВебClicked = delegate { };
        public event EventHandler OpenРасчетНМЦКОхранаВебClicked = delegate { };
        public event EventHandler OpenПланированиеЗакупокClicked = delegate { };
        public event EventHandler OpenИИЭкспертПоЗаконуClicked = delegate { };
        public event EventHandler OpenРасчетНМЦКЛпВебClicked = delegate { };
        public event EventHandler OpenРасчетНМЦКПвхClicked = delegate { };
        public event EventHandler OpenHelpClicked = delegate { };
        public event EventHandler MirivexLinkClicked = delegate { };
        public event EventHandler РасчетПенейClicked = delegate { };
        public event EventHandler CreateПЗиПГнаНовыйГодClicked = delegate { };
        public event EventHandler ПоискТЗвЕИСClicked = delegate { };
        public event EventHandler ПроверкаКонтрагентаClicked = delegate { };
        public event EventHandler OpenСуммаПрописьюИндсClicked = delegate { };
        public event EventHandler ПоискПоставщиковвЕИСClicked = delegate { };
        public event EventHandler OpenПодключенияClicked = delegate { };
        public event EventHandler OpenПоискКТРУClicked = delegate { };
        public event EventHandler OpenСпроситьЭкспертаClicked = delegate { };
        public event EventHandler OpenПоискЛекарственныхПрепаратовClicked = delegate { };
        public event EventHandler OpenЕжемесячныйОтчет223ФЗClicked = delegate { };
        public event EventHandler OpenTeamviewerClicked = delegate { };
        public event EventHandler OpenAeroadminClicked = delegate { };
        public event EventHandler OpenRudesktopClicked = delegate { };
        public event EventHandler OpenAssistantClicked = delegate { };
        public event EventHandler OpenBrowserClicked = delegate { };
        public event EventHandler RequestProlongationClicked = delegate { };
        public event EventHandler<FormClosingEventArgs> Form_Closing = delegate { };
        /// <summary>
        /// Carries a predefined purchase filter, so one event serves every ribbon button that opens
        /// a prefiltered purchase list; the price-request button below passes
        /// PredefinedЗакупкаDtoFilter.ЗапросЦен.
        /// </summary>
        public event EventHandler<ObjectEventArgs<PredefinedЗакупкаDtoFilter>> OpenPredefinedViewClicked = delegate { };

        /// <summary>
        /// Every control used below is created by InitializeComponent, so it must run first; later
        /// steps only wire handlers and adjust those controls.
        /// </summary>
        public MainForm(ServiceFactory serviceFactory)
        {
            this.InitializeComponent();

            this.backstageViewControl1.SelectedTab = this.backstageViewTabItemНастройки;

            this.simpleButtonCloseРМ.Click += this.simpleButtonClose_Click;
            this.аналитикаПоОплатамButtonItem.ItemClick += this.аналитикаПоОплатамButtonItem_ItemClick;
            this.аналитикаПоставкиButtonItem.ItemClick += this.аналитикаПоПоставке_ItemClick;
            this.barButtonItemПоставкиИОплаты.ItemClick += this.АналитикаПоПоставкамИОплатам_ItemClick;

            // Help-page buttons call CloseAppMenu before raising their event, so the backstage
            // menu is dismissed before whatever the presenter opens appears.
            this.помощьControl.simpleButtonТГПолезныеМатериалы.Click += (a, b) =>
            {
                this.CloseAppMenu();
                this.OpenТГГруппаClicked.InvokeHandler();
            };
            this.помощьControl.simpleButtonТГОбменОпытом.Click += (a, b) =>
            {
                this.CloseAppMenu();
                this.OpenТГОбменОпытомClicked.InvokeHandler();
            };

            this.barButtonItemUpdateClient.ItemClick += (a, b) => { this.UpdateClientClick.InvokeHandler(); };
            this.barButtonItemПлатежныеРеквизитыЗаказчиков.ItemClick += (_, _) =>
                { this.ПлатежныеРеквизитыЗаказчиковClicked?.Invoke(this, EventArgs.Empty); };

            // Ticks every 100 ms and re-raises each tick as TickTock; the timer is started only in
            // MainForm_Shown, so no ticks arrive before the form is displayed. A Windows Forms
            // timer raises Tick on the UI thread.
            this.Timer = new System.Windows.Forms.Timer {Interval = 100};
            this.Timer.Tick += (_, _) => { this.TickTock?.Invoke(this, EventArgs.Empty); };

            this.errorsDockPanel.Options.ShowCloseButton = true;

            this.barButtonItemДоляРос.ItemClick += (_, _) => { this.ДоляРоссийскихТоваров44Click.InvokeHandler(this); };

            this.помощьControl.buttonИсторияИзменений.Click += (a, b) => { this.ИсторияИзмененийClicked.InvokeHandler(this); };

            // With the drop-down control removed and the default style set, the
            // notices-and-contracts item acts as a plain button instead of opening a menu.
            this.извещенияИКонтрактыButtonItem.DropDownControl = null;
            this.извещенияИКонтрактыButtonItem.ButtonStyle = BarButtonStyle.Default;

            this.ribbonControl1.SelectedPage = this.ribbonPageРаботаСЗакупками;

            this.barButtonItemЗапросЦен.ItemClick += (a, b) =>
            {
                // Raised with the price-request filter, so the presenter receives ЗапросЦен
                // through the shared predefined-view event.
                this.OpenPredefinedViewClicked(this, PredefinedЗакупкаDtoFilter.ЗапросЦен);
            };

            this.помощьControl.simpleButtonШаблоныДокументов.Click += this.simpleButtonШаблоныДокументов_Click;
            this.помощьControl.simpleButtonВопросыЭксперту.Click += this.simpleButtonВопросыЭксперту_Click;
            this.помощьControl.simpleButtonВебинары.Click += this.simpleButtonВебинары_Click;
            this.помощьControl.simpleButtonСтатьиИПамятки.Click += this.simpleButtonСтатьиИПамятки_Click;
            this.помощьControl.simpleButtonRudesktop.Click += this.simpleButtonRudesktop_Click;
            this.помощьControl.simpleButtonAeroadmin.Click += this.simpleButtonAeroadmin_Click;
            this.помощьControl.simpleButtonAssistant.Click += this.simpleButtonAssistant_Click;
            this.помощьControl.simpleButtonОбратнаяСвязь.Click += this.simpleButtonОбратнаяСвязь_Click;
            this.помощьControl.simpleButtonЧат.Click += this.simpleButtonЧат_Click;
            this.помощьControl.simpleButtonВконтакте.Click += this.simpleButtonВконтакте_Click;
            this.помощьControl.simpleButtonКонтурНорматив.Click += this.simpleButtonКонтурНорматив_Click;
            this.помощьControl.simpleButtonИнструкция.Click += this.simpleButtonИнструкция_Click;
            this.помощьControl.simpleButtonНовости.Click += this.simpleButtonНовости_Click;
            // the help page's program name and version open the About box
            this.помощьControl.textEditЭкономЭксперт.Click += (a, b) => { this.CloseAppMenu(); this.OpenИнформацияОПрограммеClicked.InvokeHandler(this); };
            this.помощьControl.textEditВерсияПрограммы.Click += (a, b) => { this.CloseAppMenu(); this.OpenОПрограммеClicked.InvokeHandler(this); };

            // MainForm_Shown detaches itself after raising ViewLoaded; the second Shown handler,
            // subscribed at the end of the constructor, stays attached.
            this.Shown += this.MainForm_Shown;

            // On a primary screen 768 px tall or less the ribbon starts collapsed to leave room
            // for content: a 1366×768 screen gets the minimized ribbon, while a 900 px tall one
            // does not.
            if (Screen.PrimaryScreen.Bounds.Height <= 768)
            {
                this.ribbonControl1.Minimized = true;
            }

            new ScrollHelper(this.xtraScrollableControl1).EnableScrollOnMouseWheel();

            // DefaultController is shared by every control that uses the default tooltip
            // controller, so this one-minute auto-pop delay (60000 ms) and the hyperlink handler
            // apply application-wide, not just to this form.
            ToolTipController.DefaultController.AutoPopDelay = (int)TimeSpan.FromMinutes(1).TotalMilliseconds;
            ToolTipController.DefaultController.HyperlinkClick += this.OnToolTipHyperlinkClicked;

            this.HideAllRibbonGroupCaptionButton();

            this.InitSkinGallery();

            // The tray icon reuses the form's icon.
            this.NotifyIcon.Icon = this.Icon;

            // With KeyPreview on, the form receives key events before the focused control does.
            KeyPreview = true;

            this.dockPanelУведомления.ImageOptions.Image = Resources.Today_16x16;

            barButtonOthers.SetVisible(true);

            barButtonItemПГнаНовыйГод.ItemClick += barButtonItemПГнаНовыйГод_ItemClick;

            // Load runs on the UI thread after Windows Forms has installed its synchronization
            // context, so the stored context lets other code post work back to this thread.
            Load += (_, _) => { GlobalFormObjects.SyncContext = SynchronizationContext.Current; };

            _serviceFactory = serviceFactory;
            SizeChanged += MainForm_SizeChanged;

            // _shown is set before the first size report, so a form that opens maximized is
            // reported once; SizeChanged events raised before the form is displayed are ignored.
            Shown += (_, _) =>
            {
                _shown = true;
                StatWindowSize();
            };
        }

        private void MainForm_SizeChanged(object sender, EventArgs e)
        {
            StatWindowSize();
        }

        /// <summary>
        /// Sends a MaximizedSize statistic with height and width and logs the same size at debug
        /// level, but only when the form is maximized and has been shown. SizeChanged triggers it,
        /// so each size change while maximized yields another report.
        /// </summary>
        private void StatWindowSize()
        {
            if (WindowState == FormWindowState.Maximized && _shown)
            {
                Statistics.Event("MainForm",
                    "MaximizedSize", new {Height = Size.Height, Width = Size.Width});
                GlobalFormObjects.Log.Debug("MaximizedSize (w x h) = {0} x {1}", Size.Width, Size.Height);
            }
        }

        /// <summary>
        /// Exposes the embedded notifications control through its view interface so presenters can
        /// work with it without knowing the concrete control.
        /// </summary>
        public IУведомленияView УведомленияView => this.уведомленияViewControl;

        public void InitНастройкиРабочегоМеста(IClientSettings clientSettings)
        {
            this.настройкиРабочегоМестаControl.Init(clientSettings);
        }

        /// <summary>
        /// Copies the four about-box texts into the help page's fields; the first two are also the
        /// fields whose clicks open the about windows.
        /// </summary>
        public void SetAboutInfo(AboutInfo info)
        {
            this.помощьControl.textEditЭкономЭксперт.Text = info.AppNameText;
            this.помощьControl.textEditВерсияПрограммы.Text = info.AppVersionText;
            this.помощьControl.textEditСборка.Text = info.BuildText;
            this.помощьControl.textEditCopyright.Text = info.CopyrightText;
        }

        /// <summary>
        /// Walks every MainFormRibbonPages value, resolves its page via GetRibbonPage, and turns
        /// off the caption button on each group of that page. A ribbon page not listed in the enum
        /// keeps its caption buttons.
        /// </summary>
        private void HideAllRibbonGroupCaptionButton()
        {
            foreach (MainFormRibbonPages item in Enum.GetValues(typeof(MainFormRibbonPages)))
            {
                var groupCollection = GetRibbonPage(item).Groups;
                for (int i = 0; i < groupCollection.Count; i++)
                {
                    groupCollection[i].ShowCaptionButton = false;
                }
            }
        }

        /// <summary>
        /// Forwards only the clicked link to ToolTipHyperLinkClicked; with no subscriber, the click
        /// is dropped.
        /// </summary>
        private void OnToolTipHyperlinkClicked(object sender, HyperlinkClickEventArgs e)
        {
            if (this.ToolTipHyperLinkClicked != null)
                this.ToolTipHyperLinkClicked(e.Link);
        }

        /// <summary>
        /// Each read creates a new MainFormBarManager wrapping this form, so two reads do not
        /// return the same object.
        /// </summary>
        public IMainFormBarManager MainFormBarManager
        {
            get { return new MainFormBarManager(this); }
        }

        public NotifyIcon NotifyIcon
        {
            get { return this.notifyIcon; }
        }

        public DocumentManager DocumentManager
        {
            get { return this.documentManager1; }
        }

        /// <summary>
        /// Starts the timer, then raises ViewLoaded. The finally block detaches this handler even
        /// when a ViewLoaded subscriber throws; the exception still propagates.
        /// </summary>
        private void MainForm_Shown(object sender, EventArgs e)
        {
            this.Timer.Start();

            if (this.ViewLoaded != null)
            {
                try
                {
                    this.ViewLoaded(this, new EventArgs());
                }
                finally
                {
                    this.Shown -= this.MainForm_Shown;
                }
            }
        }

        /// <summary>
        /// Depends on moduleSettings stored by ApplyModuleSettings. The users button and its layout
        /// item appear only when access control is on and the user is an admin. The customers
        /// button appears when access control is off or the user is an admin, and multiple
        /// customers are allowed. Example: access control on, non-admin, so both buttons are
        /// hidden; access control off, non-admin, Заказчики true, mode not SingleCustomer, so
        /// customers is shown.
        /// </summary>
        public void SetActionWithAdminRightsVisibility(bool isAdmin)
        {
            if (moduleSettings != null)
            {
                SetVisibility(this.пользователиButtonItem, moduleSettings.СистемаОграниченияДоступа && isAdmin);
                this.layoutControlItemПользователи.SetVisible(moduleSettings.СистемаОграниченияДоступа && isAdmin);
                SetVisibility(this.заказчикиButtonItem,
                    (!moduleSettings.СистемаОграниченияДоступа || isAdmin) && МногоЗаказчиковМожно(moduleSettings));
            }
            else
            {
                // Without settings only the users button is hidden; the users layout item and the
                // customers button keep their current state.
                SetVisibility(this.пользователиButtonItem, false);
            }
        }

        public void SetUpdateClientVisible(bool show)
        {
            this.barButtonItemUpdateClient.SetVisible(show);
        }

        public void SetDevBrowserButtonVisibility(bool show)
        {
            // Invoke runs the change on the UI thread and blocks the caller until it finishes, so
            // this can be called from a background thread.
            Invoke((MethodInvoker)(() => this.browserPageGroup.Visible = show));
        }

        /// <summary>
        /// Stores the settings for SetActionWithAdminRightsVisibility, then resets law-dependent
        /// buttons: hide every button in the three groups, re-show the groups that apply, and
        /// finally let the customer mode override the customers and organization buttons.
        /// </summary>
        public void ApplyModuleSettings(IModuleSettings moduleSettings, LimitCustomersModeEnum limitCustomersMode)
        {
            this.moduleSettings = moduleSettings;

            // For ФЗ_223, is223or94 is true and isNot223 is false; for ФЗ_94 both are true; for
            // any other law only isNot223 is true.
            bool is223or94 = moduleSettings.ИспользуемыйЗакон == Закон.ФЗ_223 ||
                             moduleSettings.ИспользуемыйЗакон == Закон.ФЗ_94;
            bool isNot223 = moduleSettings.ИспользуемыйЗакон != Закон.ФЗ_223;
            bool is223 = moduleSettings.ИспользуемыйЗакон == Закон.ФЗ_223;

            // The KTRU search button is hidden on every call, whatever the law.
            this.barButtonItemПоискКТРУ.SetVisible(false);
            
            // btnРасчетСроков is in both btns44 and btnsOnly223, so it is shown under 44, 94 and
            // 223 alike; Distinct keeps it from being processed twice when everything is hidden.
            BarButtonItem[] btns44 =
            {
                this.btnПГ, this.barButtonItemПГна2021,
                this.фз44ButtonItem, this.BarButtonItemКвартальныйОтчет,
                this.uploadLogButton, this.btnРасчетСроков, кбкBarButtonItem,
                отчетСМПBarButtonItem,
                barButtonItemЗапланированыКПроведению, barButtonItemЗапросЦен, barButtonItemПроведены, barButtonItemНМЦКGroupКонтракт,
                barButtonItemНаИсполнении, аналитикаПоЛимитам2ButtonItem, оквэд2barButtonItem,
                barButtonItemПоискЛекарственныхПрепаратов,
            };
            BarButtonItem[] btnsOnly223 =
            {
                btnРасчетСроков,
                печатнаяФормаПз223ButtonItem, barButtonItemЕжемесячныйОтчет223ФЗ, ПланыЗакупок223Button, оквэд2ВПланированииbarButtonItem,_1ЗакупкиButton
            };
            BarButtonItem[] btns44or94 =
            {
                barButtonItemРасчетНМЦКАнализРынка, barButtonItemНМЦКАнализРынкаКонтракт
            };

            SetVisibility(this.подразделенияButtonItem, moduleSettings.Подразделения);
            SetVisibility(this.категорииРасходовButtonItem, moduleSettings.КатегорииРасходов);
            SetVisibility(this.заказчикиButtonItem, МногоЗаказчиковМожно(moduleSettings));

            // Hiding everything first means repeated calls with a different law start clean. A
            // button in several groups ends up visible if any group that applies shows it.
            foreach (var item in btns44.Concat(btnsOnly223).Concat(btns44or94).Distinct().ToArray())
                SetVisibility(item, false);

            // Under ФЗ_94 both this block and the btns44 block below run, so that law gets the 223
            // buttons and the 44 buttons together.
            if (is223or94)
                foreach (var item in btnsOnly223)
                    SetVisibility(item, true);

            if (isNot223)
                foreach (var item in btns44)
                    SetVisibility(item, true);

            // btns44or94 is shown for every law except 223; under 223 these buttons stay hidden by
            // the loop above.
            if (isNot223)
                foreach (var item in btns44or94)
                    SetVisibility(item, true);

            // The EIS uploads group is shown for every law except 223.
            ribbonPageGroupВыгрузкиВЕис.Visible = isNot223;

            // Runs after the МногоЗаказчиковМожно line above and overrides its result for the
            // customers button in the listed modes. In Old mode, organization info and the
            // customers dictionary are mutually exclusive, chosen by the Заказчики setting.
            switch (limitCustomersMode)
            {
                case LimitCustomersModeEnum.Old:
                    SetVisibility(this.информацияОбОрганизацииButtonItem, !moduleSettings.Заказчики);
                    SetVisibility(this.заказчикиButtonItem, moduleSettings.Заказчики);
                    break;

                case LimitCustomersModeEnum.SingleCustomer:
                    SetVisibility(this.заказчикиButtonItem, false);
                    break;

                case LimitCustomersModeEnum.MultipleCustomers:
                    SetVisibility(this.заказчикиButtonItem, true);
                    SetVisibility(this.информацияОбОрганизацииButtonItem, false);
                    break;
            }
        }

        /// <summary>
        /// Reads the LimitCustomersMode property, not the limitCustomersMode parameter of
        /// ApplyModuleSettings. Example: Заказчики true with MultipleCustomers gives true;
        /// Заказчики true with SingleCustomer gives false; Заказчики false always gives false.
        /// </summary>
        private bool МногоЗаказчиковМожно(IModuleSettings moduleSettings)
        {
            return moduleSettings.Заказчики && LimitCustomersMode != LimitCustomersModeEnum.SingleCustomer;
        }

        /// <summary>
        /// Gives the regular and the demo new-year button the same caption and tips.
        /// </summary>
        public void InitКопироватьПзПгНаНовыйГод(int toYear)
        {
            InitКопироватьПзПгНаНовыйГод(barButtonItemПГнаНовыйГод, toYear);
            InitКопироватьПзПгНаНовыйГод(barButtonItemDemoПГнаНовыйГод, toYear);
        }

        /// <summary>
        /// The hint and tooltip name the target year and the year before it, so toYear N reads as a
        /// plan for N based on data for N − 1. A new SuperToolTip replaces any earlier one on each
        /// call.
        /// </summary>
        private void InitКопироватьПзПгНаНовыйГод(BarButtonItem button, int toYear)
        {
            button.Caption = "План-график";
            button.Hint = $"Автоматическое формирование плана закупок и плана-графика на {toYear} год на основе данных за {toYear - 1} год";
            var superTip = new SuperToolTip();
            var item = new ToolTipItem();
               item.Text = $"Сформируйте автоматически план-график на {toYear} год на основе данных за {toYear - 1} год";
            superTip.Items.Add(item);
            button.SuperTip = superTip;
        }

        private void SetVisibility(BarButtonItem item, bool visible)
        {
            item.SetVisible(visible);
        }

        /// <summary>
        /// Modal box owned by this form; details goes between the header and the period. A null
        /// details concatenates as an empty string, so the text still reads correctly, just without
        /// the list of settings.
        /// </summary>
        public void ИнформироватьОНеобходимостиПереоткрытьФормы(string details = null)
        {
            XtraMessageBox.Show(this,
                    "Были изменены следующие настройки программы: \r\n" + details + ".\r\n\r\n" +
                    "Для того, чтобы все изменения вступили в силу придется переоткрыть некоторые формы и документы.",
                "Изменение используемых функций");
        }

        /// <summary>
        /// Raised with a new EventArgs; the initial empty delegate makes this Invoke work without
        /// subscribers.
        /// </summary>
        private void информацияОбОрганизацииButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            OpenРедактироватьИнформациюОЗаказчикеClicked.Invoke(this, new EventArgs());
        }


        /// <summary>
        /// Same pattern for the customers dictionary; this button's visibility is managed by
        /// ApplyModuleSettings and SetActionWithAdminRightsVisibility.
        /// </summary>
        private void заказчикиButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            OpenЗаказчикDictionaryClicked.Invoke(this, new EventArgs());
        }
    }
}
