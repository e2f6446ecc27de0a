/*
 * Connects the main form's ribbon and application menu (backstage) to the presenters and gives
 * them the calls they use to drive the window. Clicks do no work here: each handler raises one
 * view event with the form as sender, and handlers for buttons in the application menu close that
 * menu first. Presenters call the other way to show or activate the form, run code on the UI
 * thread, set icons and the background, show the licence-expiry caption, and show or hide the
 * errors panel. The constructor in MainForm.cs attaches most of these handlers, starts the timer
 * that drives TickTock, and raises ViewLoaded when the form is first shown. Fields shared with
 * that constructor include _shown, which gates the window-size statistics, and moduleSettings,
 * which stays null until ApplyModuleSettings stores it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Costs.ClientApi;
using Costs.Domain.ServerInteraction;
using Costs.Infrastructure.Настройки;
using Costs.Presentation.Presenters;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using Mirivex.UICommon;

namespace Costs.Presentation
{
    /// <summary>
    /// The main form's view contract: the members of <see cref="IMainView"/> and <see cref="IView"/> the form's other
    /// parts use but do not hold, and the ribbon/backstage click handlers the designer parts attach, each raising the
    /// view event its button stands for.
    /// </summary>
    public partial class MainForm
    {
        /// <summary>
        /// Has no empty default delegate, so MainForm_Shown checks it for null before raising it.
        /// If nothing has subscribed by the first Shown, that handler stays attached and tries
        /// again on the next Shown.
        /// </summary>
        public event EventHandler ViewLoaded;
        /// <summary>
        /// Raised with ?. from the Timer's Tick, on the UI thread, every 100 ms once the form has
        /// been shown.
        /// </summary>
        public event EventHandler TickTock;
        /// <summary>
        /// Raised by barButtonItemUpdateClient, whose handler is attached in the constructor;
        /// SetUpdateClientVisible controls whether that button can be seen.
        /// </summary>
        public event EventHandler UpdateClientClick = delegate { };
        /// <summary>
        /// Raised from barButtonItemДоляРос through a lambda in the constructor.
        /// </summary>
        public event EventHandler ДоляРоссийскихТоваров44Click = delegate { };
        /// <summary>
        /// Raised from the help control's buttonИсторияИзменений. Unlike most help-page buttons,
        /// that lambda does not close the application menu first.
        /// </summary>
        public event EventHandler ИсторияИзмененийClicked = delegate { };
        /// <summary>
        /// Raised by АналитикаПоПоставкамИОплатам_ItemClick, which the constructor attaches to
        /// barButtonItemПоставкиИОплаты.
        /// </summary>
        public event EventHandler OpenАналитикаПоПоставкамИОплатамClicked = delegate { };
        /// <summary>
        /// Receives the link text of a hyperlink clicked inside any tooltip of the default
        /// ToolTipController. It has no default delegate, so OnToolTipHyperlinkClicked checks it
        /// for null.
        /// </summary>
        public event Action<string> ToolTipHyperLinkClicked;

        /// <summary>
        /// Stored once in the constructor from its argument.
        /// </summary>
        private readonly ServiceFactory _serviceFactory;
        /// <summary>
        /// Starts false and becomes true in the second Shown handler. Until then StatWindowSize
        /// reports nothing, so SizeChanged events raised during construction and layout are
        /// ignored.
        /// </summary>
        private bool _shown;
        /// <summary>
        /// Null until ApplyModuleSettings stores it. SetActionWithAdminRightsVisibility tests it
        /// for null and, while it is null, only hides the users button.
        /// </summary>
        private IModuleSettings moduleSettings;

        /// <summary>
        /// Forwards TickTock every 100 ms once the form is shown.
        /// </summary>
        private System.Windows.Forms.Timer Timer { get; }

        /// <summary>
        /// The customer mode of the licence; the customers button's visibility depends on it.
        /// </summary>
        public LimitCustomersModeEnum LimitCustomersMode { get; set; }

        /// <summary>
        /// Reads and writes the form's caption (Text). Title does the same, so setting either one
        /// changes what the other returns.
        /// </summary>
        public string ApplicationTitle
        {
            get { return this.Text; }
            set { this.Text = value; }
        }

        public string Title
        {
            get { return this.Text; }
            set { this.Text = value; }
        }

        /// <summary>
        /// Set to false by ShowInTab and to true by ShowModal, just before the form is displayed.
        /// The form's own code does not clear it again after a modal close.
        /// </summary>
        public bool IsModal { get; set; }

        /// <summary>
        /// The main form is never a tab of another form: it is shown as the application's window.
        /// </summary>
        public void ShowInTab()
        {
            IsModal = false;
            Show();
        }

        /// <summary>
        /// ShowDialog blocks until the form closes and returns its DialogResult. IsModal is set
        /// beforehand, so code that runs while the dialog is open already sees true.
        /// </summary>
        public DialogResult ShowModal(bool notDispose = false)
        {
            IsModal = true;
            return ShowDialog();
        }

        /// <summary>
        /// Runs the application's message loop on this form; returns when the form closes.
        /// </summary>
        public void ShowMainForm()
        {
            // Application.Run blocks until this form closes. Showing the form raises Shown, which
            // starts the timer and raises ViewLoaded.
            Application.Run(this);
        }

        public void ActivateForm()
        {
            // A minimized window is restored as maximized, not to its earlier normal size; a
            // window in any other state keeps its state.
            if (WindowState == FormWindowState.Minimized)
            {
                WindowState = FormWindowState.Maximized;
            }
            Activate();
        }

        /// <summary>
        /// On the UI thread the delegate runs at once. From another thread it is queued and this
        /// method returns before the delegate has run.
        /// </summary>
        public void RunOnUIThread(MethodInvoker methodInvoker)
        {
            if (InvokeRequired)
            {
                // BeginInvoke does not wait. Exceptions thrown by the delegate surface on the UI
                // thread, not in the caller.
                BeginInvoke(methodInvoker);
            }
            else
            {
                // Runs synchronously on the calling thread, so exceptions propagate to the caller.
                // InvokeRequired is also false while the form has no window handle, so calls made
                // before the handle exists take this branch too.
                methodInvoker();
            }
        }

        public void SetBackgroundImage(Image image)
        {
            this.BackgroundImage = image;
        }

        public void SetApplicationIcon(Icon icon)
        {
            // The tray icon is updated along with the window icon. The constructor copies the
            // window icon to NotifyIcon only once, so later icon changes must come through here to
            // reach the tray.
            this.Icon = icon;
            this.NotifyIcon.Icon = icon;
        }

        /// <summary>
        /// Shows how many days are left until the given expiry date in the ribbon header.
        /// </summary>
        public void SetLicenseIsAboutToExpireState(DateTime expirationDate, TimeSpan timeToExpiration)
        {
            // Ceiling rounds a partial day up and Max turns anything below zero into 0. For
            // example, 2.1 days shows 3, 0.4 days shows 1, and an already negative span shows 0.
            // The count comes only from timeToExpiration, so the caller must keep it consistent
            // with expirationDate.
            var days = Math.Max(0, (int)Math.Ceiling(timeToExpiration.TotalDays));
            // The ":d" format writes expirationDate as a short date in the current culture.
            this.licenceExpiringBarStaticItem.Caption =
                $"Лицензия истекает {expirationDate:d} (осталось дней: {days})";
            // HideLicenseExpirationInfo sets this item back to Never, so the two calls toggle the
            // same ribbon item.
            this.licenceExpiringBarStaticItem.Visibility = BarItemVisibility.Always;
        }

        public void HideLicenseExpirationInfo()
        {
            this.licenceExpiringBarStaticItem.Visibility = BarItemVisibility.Never;
        }

        public void ShowErrors(ErrorsEventArgs args)
        {
            // The errors are loaded into the view before the panel is shown, so it never opens
            // with stale content.
            this.validationFailsView1.SetErrors(args);
            // A null or empty title falls back to the default caption; any other title replaces
            // it.
            this.errorsDockPanel.Text = string.IsNullOrEmpty(args.Title) ? "Ошибки и предупреждения" : args.Title;
            this.errorsDockPanel.Show();
        }

        public void HideErrors()
        {
            // Loading ErrorsEventArgs.Empty before hiding means the panel opens empty if it is
            // shown again some other way, such as by docking, instead of showing the previous
            // errors.
            this.validationFailsView1.SetErrors(ErrorsEventArgs.Empty);
            this.errorsDockPanel.Hide();
        }

        /// <summary>
        /// Closes the application menu (backstage) so that whatever its button opens is not covered by it.
        /// </summary>
        private void CloseAppMenu()
        {
            // Called by every application-menu handler below before it raises its event. The
            // ribbon handlers above do not call it.
            this.ribbonControl1.HideApplicationButtonContentControl();
        }

        /// <summary>
        /// Lists the skins in the backstage's "Оформление" gallery.
        /// </summary>
        private void InitSkinGallery()
        {
            // Only the gallery item's visibility changes here. The constructor calls this once.
            this.skinRibbonGalleryBarItem1.Visibility = BarItemVisibility.Always;
        }

        /// <summary>
        /// The ribbon page that holds a given group of commands.
        /// </summary>
        internal RibbonPage GetRibbonPage(MainFormRibbonPages page)
        {
            // Several enum values share a page. Инструменты goes to the procurement page,
            // Аналитика and Отчеты to ribbonPageКонтракты, and Помощь to ribbonPageПрочее.
            // HideAllRibbonGroupCaptionButton therefore visits those pages more than once, which
            // is harmless because it only clears a flag.
            switch (page)
            {
                case MainFormRibbonPages.РаботаСЗакупками:
                case MainFormRibbonPages.Инструменты:
                    return this.ribbonPageРаботаСЗакупками;
                case MainFormRibbonPages.Аналитика:
                case MainFormRibbonPages.Отчеты:
                    return this.ribbonPageКонтракты;
                case MainFormRibbonPages.КлассификаторыИСправочники:
                case MainFormRibbonPages.Помощь:
                    return this.ribbonPageПрочее;
                case MainFormRibbonPages.Настройки:
                    return this.ribbonPage5;
                default:
                    // The constructor runs HideAllRibbonGroupCaptionButton over every enum value.
                    // Any value missing from this switch therefore throws there, and the form
                    // cannot be built.
                    throw new ArgumentOutOfRangeException(nameof(page), page, null);
            }
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The same FormClosingEventArgs is passed on, so a Form_Closing subscriber that sets
            // e.Cancel keeps the form open.
            this.Form_Closing(this, e);
        }

        /// <summary>
        /// Attached in the constructor to simpleButtonCloseРМ. It closes only the application menu,
        /// not the form.
        /// </summary>
        private void simpleButtonClose_Click(object sender, EventArgs e)
        {
            this.CloseAppMenu();
        }

        /// <summary>
        /// Every ribbon item has its own handler, so the ribbon's common click has nothing left to do.
        /// </summary>
        private void ribbonControl1_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        /// <summary>
        /// Each ribbon handler from here raises exactly one view event, with the form as sender.
        /// The ribbon item stays visible, so the application menu is not closed.
        /// </summary>
        private void BarButtonItemРасчетПеней_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.РасчетПенейClicked.InvokeHandler(this);
        }

        private void CheckUpdateButtonItemClick(object sender, ItemClickEventArgs e)
        {
            // The backstage handler checkUpdate_Click_1 raises this same event after closing the
            // menu.
            this.OpenCheckUpdateClicked.InvokeHandler(this);
        }

        private void OnUploadLogButtonClick(object sender, ItemClickEventArgs e)
        {
            this.UploadLogRequested.InvokeHandler(this);
        }

        /// <summary>
        /// _1ЗакупкиButton is one of the buttons ApplyModuleSettings shows only under laws 223 or
        /// 94.
        /// </summary>
        private void _1ЗакупкиButtonClick(object sender, ItemClickEventArgs e)
        {
            this.Open1ЗакупкиReportClicked.InvokeHandler(this);
        }

        private void barButtonItem3_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenРасчетНМЦКПвхClicked.InvokeHandler(this);
        }

        private void barButtonItemАктСверкиИсполнения_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.CreateОтчетАктСверкиИсполненияClicked.InvokeHandler(this);
        }

        private void barButtonItemЕжемесячныйОтчет223ФЗ_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenЕжемесячныйОтчет223ФЗClicked.InvokeHandler(this);
        }

        /// <summary>
        /// The header button and задатьВопросВЧатеButton raise the same event, and so does the help
        /// page's chat button, so one subscriber serves all three.
        /// </summary>
        private void barButtonItemЗадатьВопросВЧатеInHeader_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenЗадатьВопросВЧатеClicked.InvokeHandler(this);
        }

        private void barButtonItemИИЭкспертПоЗакону_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenИИЭкспертПоЗаконуClicked.InvokeHandler(this);
        }

        private void barButtonItemНМЦКОхрана_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenРасчетНМЦКОхранаВебClicked.InvokeHandler(this);
        }

        private void barButtonItemНастройкиСети_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenНастройкиСетиClicked.InvokeHandler(this);
        }

        private void barButtonItemПГнаНовыйГод_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.CreateПЗиПГнаНовыйГодClicked.InvokeHandler(this);
        }

        private void barButtonItemПланированиеЗакупки_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenПланированиеЗакупокClicked.InvokeHandler(this);
        }

        private void barButtonItemПодключения_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenПодключенияClicked.InvokeHandler(this);
        }

        private void barButtonItemПоискКТРУ_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenПоискКТРУClicked.InvokeHandler(this);
        }

        private void barButtonItemПоискЛекарственныхПрепаратов_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenПоискЛекарственныхПрепаратовClicked.InvokeHandler(this);
        }

        /// <summary>
        /// This button raises OpenПоискПоОКВЭДClicked, while оквэд2barButtonItem and
        /// оквэдButtonItem each raise their own separate event.
        /// </summary>
        private void barButtonItemПоискОКВЭД2ПоОКВЭД_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenПоискПоОКВЭДClicked.InvokeHandler(this);
        }

        private void barButtonItemПоискОКПД2ПоОКПД_ItemClick(object sender, ItemClickEventArgs e)
        {
            // ОКПДButtonItemClick raises this same event, so both buttons reach the same handler.
            this.OpenОКПДClicked.InvokeHandler(this);
        }

        private void barButtonItemПоискПоставщиковвЕИС_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.ПоискПоставщиковвЕИСClicked.InvokeHandler(this);
        }

        private void barButtonItemПоискТЗвЕИС_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.ПоискТЗвЕИСClicked.InvokeHandler(this);
        }

        private void barButtonItemРасчетНМЦКВеб_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenРасчетНМЦКВебАнализРынкаClicked.InvokeHandler(this);
        }

        private void barButtonItemРасчетНМЦКГсм_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenРасчетНМЦКГсмClicked.InvokeHandler(this);
        }

        private void barButtonItemРасчетНМЦКДляЛекарств_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenРасчетНМЦКЛпВебClicked.InvokeHandler(this);
        }

        private void barButtonItemРасчетНМЦКМедИзделия_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenРасчетНМЦКМедИзделияВебClicked.InvokeHandler(this);
        }

        private void barButtonItemСпроситьЭксперта_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenСпроситьЭкспертаClicked.InvokeHandler(this);
        }

        private void barButtonПроверкаКонтрагента_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.ПроверкаКонтрагентаClicked.InvokeHandler(this);
        }

        private void barButtonСуммаПрописьюИндс_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenСуммаПрописьюИндсClicked.InvokeHandler(this);
        }

        private void barVK_Click(object sender, ItemClickEventArgs e)
        {
            this.GotoVKGroupClicked.InvokeHandler(this);
        }

        private void newsButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenNewsClicked.InvokeHandler(this);
        }

        private void requestProlongationBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.RequestProlongationClicked.InvokeHandler(this);
        }

        private void simpleButtonBrowser_Click(object sender, ItemClickEventArgs e)
        {
            this.OpenBrowserClicked.InvokeHandler(this);
        }

        /// <summary>
        /// This handler and tenderplan20Button_ItemClick raise the same event.
        /// tenderplanButton_ItemClick raises a different one.
        /// </summary>
        private void tenderPlanNewButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenTenderPlan20DictionaryClicked.InvokeHandler(this);
        }

        private void tenderplan20Button_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenTenderPlan20DictionaryClicked.InvokeHandler(this);
        }

        private void tenderplanButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenTenderPlanDictionaryClicked.InvokeHandler(this);
        }

        /// <summary>
        /// Attached in the constructor, not by the designer, to barButtonItemПоставкиИОплаты.
        /// </summary>
        private void АналитикаПоПоставкамИОплатам_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenАналитикаПоПоставкамИОплатамClicked.InvokeHandler(this);
        }

        private void КвартальныйОтчетClick(object sender, ItemClickEventArgs e)
        {
            this.КвартальныйОтчетClicked.InvokeHandler(this);
        }

        private void ОКПД2_КПЕС2008ButtonItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenОКПД2_КПЕС2008Clicked.InvokeHandler(this);
        }

        private void ОКПДButtonItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenОКПДClicked.InvokeHandler(this);
        }

        private void ПланыЗакупок223Button_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenPurchasePlan223DictionaryClicked.InvokeHandler(this);
        }

        /// <summary>
        /// фз44ButtonItem is in btns44, so ApplyModuleSettings hides it under law 223.
        /// </summary>
        private void ФЗ44ButtonItemItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenКонтроль44Clicked.InvokeHandler(this);
        }

        /// <summary>
        /// аналитикаПоЛимитам2ButtonItem is in btns44 and is hidden under law 223.
        /// </summary>
        private void аналитикаПоЛимитам2ButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenАналитикаПоЛимитам2Clicked.InvokeHandler(this);
        }

        private void аналитикаПоОплатамButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenАналитикаПоОплатамClicked.InvokeHandler(this);
        }

        private void аналитикаПоПоставке_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenАналитикаПоПоставкеClicked.InvokeHandler(this);
        }

        private void выборИспользуемыхФункцийButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenВыборИспользуемыхФункцийMenuClicked.InvokeHandler(this);
        }

        private void задатьВопросВЧатеButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenЗадатьВопросВЧатеClicked.InvokeHandler(this);
        }

        private void источникиФинансированияButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenИсточникиФинансированияDictionaryClicked.InvokeHandler(this);
        }

        private void категорииРасходовButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenКатегорияРасходовDictionaryClicked.InvokeHandler(this);
        }

        private void кбкBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenКБКDictionaryClicked.InvokeHandler(this);
        }

        private void лимитыButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenЛимитРасходовDictionaryClicked.InvokeHandler(this);
        }

        /// <summary>
        /// лицензия_Click raises the same event from the application menu after closing it.
        /// </summary>
        private void лицензияButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenЛицензияClicked.InvokeHandler(this);
        }

        private void оквэд2barButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenОКВЭД2Clicked.InvokeHandler(this);
        }

        private void оквэдButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenОКВЭДClicked.InvokeHandler(this);
        }

        private void окдпButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenОКДПClicked.InvokeHandler(this);
        }

        private void организаторы_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenОрганизаторТорговDictionaryClicked.InvokeHandler(this);
        }

        private void ответственныеЛицаButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenОтветственныеЛицаDictionaryClicked.InvokeHandler(this);
        }

        /// <summary>
        /// Visible only under laws 223 or 94, as part of btnsOnly223.
        /// </summary>
        private void отчетСМП223BarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenОтчетСМП223ReportClicked.InvokeHandler(this);
        }

        private void отчетСМПBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenОтчетСМПReportClicked.InvokeHandler(this);
        }

        /// <summary>
        /// Visible only under laws 223 or 94, as part of btnsOnly223.
        /// </summary>
        private void печатнаяФормаПз223ButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenПланЗакупок223ReportClicked.InvokeHandler(this);
        }

        private void подразделенияButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenПодразделенияDictionaryClicked.InvokeHandler(this);
        }

        private void подсказкиButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenПодсказкиClicked.InvokeHandler(this);
        }

        /// <summary>
        /// The button's visibility is set by SetActionWithAdminRightsVisibility. The help page's
        /// simpleButtonПользователи raises the same event.
        /// </summary>
        private void пользователиButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenПользователиDictionaryClicked.InvokeHandler(this);
        }

        private void поставщикиButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenПоставщикиDictionaryClicked.InvokeHandler(this);
        }

        private void расчетСроковКонкурсныхПроцедур_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenРасчетСроковКонкурентныхПроцедурClicked.InvokeHandler(this);
        }

        private void реестрЗакупокButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenРеестрЗакупокReportClicked.InvokeHandler(this);
        }

        private void способыЗакупкиButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenСпособЗакупкиDictionaryClicked.InvokeHandler(this);
        }

        private void справкаButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenHelpClicked.InvokeHandler(this);
        }

        private void справочноПравоваяСистемаButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenСправочноПравоваяСистемаClicked.InvokeHandler(this);
        }

        private void статьиButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenCтатьиDictionaryClicked.InvokeHandler(this);
        }

        /// <summary>
        /// These handlers pass a filter value in the event-argument position, which compiles only
        /// because that value converts to ObjectEventArgs. The event is called directly with no
        /// null check, which is possible because it starts with an empty delegate.
        /// </summary>
        private void barButtonItemЗаключеныКонтракты_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenPredefinedViewClicked(this, PredefinedЗакупкаDtoFilter.ЗаключеныКонтракты);
        }

        private void barButtonItemЗапланированыКПроведению_ItemClick(object sender, ItemClickEventArgs e)
        {
            // barButtonItemЗапланированыКПроведению is in btns44, so this view cannot be reached
            // from the ribbon under law 223.
            this.OpenPredefinedViewClicked(this, PredefinedЗакупкаDtoFilter.ЗапланированыКПроведению);
        }

        private void barButtonItemНаИсполнении_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenPredefinedViewClicked(this, PredefinedЗакупкаDtoFilter.НаИсполнении);
        }

        private void barButtonItemПроведены_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenPredefinedViewClicked(this, PredefinedЗакупкаDtoFilter.Проведены);
        }

        private void barButtonItemПрямыеДоговоры_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenPredefinedViewClicked(this, PredefinedЗакупкаDtoFilter.ПрямыеДоговоры);
        }

        /// <summary>
        /// Opens the unfiltered view. The constructor removes this item's drop-down and sets the
        /// default button style, so the whole item triggers this handler.
        /// </summary>
        private void извещенияИКонтрактыButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.OpenPredefinedViewClicked(this, PredefinedЗакупкаDtoFilter.Все);
        }

        /// <summary>
        /// Application-menu handlers from here first close the menu and then raise the same event
        /// as their ribbon counterparts, so whatever opens is not covered by the menu.
        /// </summary>
        private void checkUpdate_Click_1(object sender, EventArgs e)
        {
            this.CloseAppMenu();
            this.OpenCheckUpdateClicked.InvokeHandler(this);
        }

        private void лицензия_Click(object sender, EventArgs e)
        {
            this.CloseAppMenu();
            this.OpenЛицензияClicked.InvokeHandler(this);
        }

        private void подключения_Click(object sender, EventArgs e)
        {
            this.CloseAppMenu();
            this.OpenПодключенияClicked.InvokeHandler(this);
        }

        /// <summary>
        /// This and the other remote-help and help-page handlers below are attached in the
        /// constructor to buttons of помощьControl.
        /// </summary>
        private void simpleButtonAeroadmin_Click(object sender, EventArgs e)
        {
            this.CloseAppMenu();
            this.OpenAeroadminClicked.InvokeHandler(this);
        }

        private void simpleButtonAssistant_Click(object sender, EventArgs e)
        {
            this.CloseAppMenu();
            this.OpenAssistantClicked.InvokeHandler(this);
        }

        private void simpleButtonRudesktop_Click(object sender, EventArgs e)
        {
            this.CloseAppMenu();
            this.OpenRudesktopClicked.InvokeHandler(this);
        }

        private void simpleButtonВебинары_Click(object sender, EventArgs e)
        {
            this.CloseAppMenu();
            this.OpenВебинарыClicked.InvokeHandler(this);
        }

        /// <summary>
        /// Raises the same event as barVK_Click on the ribbon.
        /// </summary>
        private void simpleButtonВконтакте_Click(object sender, EventArgs e)
        {
            this.CloseAppMenu();
            this.GotoVKGroupClicked.InvokeHandler(this);
        }

        private void simpleButtonВопросыЭксперту_Click(object sender, EventArgs e)
        {
            this.CloseAppMenu();
            this.OpenВопросыЭкспертуClicked.InvokeHandler(this);
        }

        private void simpleButtonВыборФункций_Click(object sender, EventArgs e)
        {
            this.CloseAppMenu();
            this.OpenВыборИспользуемыхФункцийMenuClicked.InvokeHandler(this);
        }

        private void simpleButtonИнструкция_Click(object sender, EventArgs e)
        {
            this.CloseAppMenu();
            this.OpenHelpClicked.InvokeHandler(this);
        }

        /// <summary>
        /// Raises the same event as справочноПравоваяСистемаButton on the ribbon.
        /// </summary>
        private void simpleButtonКонтурНорматив_Click(object sender, EventArgs e)
        {
            this.CloseAppMenu();
            this.OpenСправочноПравоваяСистемаClicked.InvokeHandler(this);
        }

        private void simpleButtonНастройкаСети_Click(object sender, EventArgs e)
        {
            this.CloseAppMenu();
            this.OpenНастройкиСетиClicked.InvokeHandler(this);
        }

        private void simpleButtonНовости_Click(object sender, EventArgs e)
        {
            this.CloseAppMenu();
            this.OpenNewsClicked.InvokeHandler(this);
        }

        private void simpleButtonОбратнаяСвязь_Click(object sender, EventArgs e)
        {
            this.CloseAppMenu();
            this.OpenОбратнаяСвязьClicked.InvokeHandler(this);
        }

        private void simpleButtonПользователи_Click(object sender, EventArgs e)
        {
            this.CloseAppMenu();
            this.OpenПользователиDictionaryClicked.InvokeHandler(this);
        }

        private void simpleButtonСтатьиИПамятки_Click(object sender, EventArgs e)
        {
            this.CloseAppMenu();
            this.OpenСтатьиИПамяткиClicked.InvokeHandler(this);
        }

        private void simpleButtonЧат_Click(object sender, EventArgs e)
        {
            this.CloseAppMenu();
            this.OpenЗадатьВопросВЧатеClicked.InvokeHandler(this);
        }

        /// <summary>
        /// Attached in the constructor to помощьControl.simpleButtonШаблоныДокументов.
        /// </summary>
        private void simpleButtonШаблоныДокументов_Click(object sender, EventArgs e)
        {
            this.CloseAppMenu();
            this.OpenШаблоныДокументовClicked.InvokeHandler(this);
        }
    }
}
