/*
 * Declares what the main window offers its presenter. Commands go from the window to the presenter
 * as events, and most of them are plain EventHandler events. The presenter sends state back
 * through setters and methods, including module and client settings, licence expiry, visibility
 * switches, the title, images and errors. The window also exposes its DevExpress document manager
 * and ribbon, a tray NotifyIcon, a notifications view and a bar manager, so a presenter can work
 * with those parts directly.
 */
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraBars.Ribbon;
using Costs.Presentation.View.Уведомления;
using Mirivex.Presentation;
using Mirivex.UICommon;
using System;
using System.Windows.Forms;
using Costs.Controls;
using Costs.Domain;
using Mirivex.Domain;
using Costs.Domain.ServerInteraction;
using System.Drawing;
using Costs.Infrastructure.Настройки;

namespace Costs.Presentation.Presenters
{
    /// <summary>
    /// Main window contract; every menu command is an event, so adding a command means a new event
    /// here and a handler in the presenter.
    /// </summary>
    public interface IMainView : IView
    {
        /// <summary>
        /// These events carry only a sender and empty args. A handler learns only which command
        /// fired, and any context it needs must come from the presenter's own state.
        /// </summary>
        event EventHandler UpdateClientClick;
        event EventHandler ДоляРоссийскихТоваров44Click;
        event EventHandler ViewLoaded;
        /// <summary>
        /// Periodic timer tick from the main window.
        /// </summary>
        event EventHandler TickTock;
        event EventHandler RunTestClick;
        event EventHandler OpenНастройкиClicked;
        event EventHandler OpenНастройкиСетиClicked;
        event EventHandler GotoVKGroupClicked;
        event EventHandler RequestProlongationClicked;
        event EventHandler OpenЗадатьВопросВЧатеClicked;
        event EventHandler OpenЛицензияClicked;        
        event EventHandler OpenСтатьиИПамяткиClicked;        
        event EventHandler OpenВебинарыClicked;        
        event EventHandler OpenВопросыЭкспертуClicked;        
        event EventHandler OpenШаблоныДокументовClicked;
        event EventHandler OpenCheckUpdateClicked;
        event EventHandler UploadLogRequested;
        event EventHandler OpenСправочноПравоваяСистемаClicked;
        event EventHandler OpenNewsClicked;
        event EventHandler OpenОбратнаяСвязьClicked;

        event EventHandler OpenЗаказчикDictionaryClicked;
        event EventHandler OpenОтветственныеЛицаDictionaryClicked;
        event EventHandler OpenОрганизаторТорговDictionaryClicked;
        event EventHandler ПлатежныеРеквизитыЗаказчиковClicked;
        event EventHandler OpenПоставщикиDictionaryClicked;
        event EventHandler OpenCтатьиDictionaryClicked;
        event EventHandler OpenСпособЗакупкиDictionaryClicked;
        event EventHandler OpenИсточникиФинансированияDictionaryClicked;
        event EventHandler OpenКатегорияРасходовDictionaryClicked;
        event EventHandler OpenПодразделенияDictionaryClicked;
        event EventHandler OpenОКДПClicked;
        event EventHandler OpenОКПДClicked;
        event EventHandler OpenОКПД2_КПЕС2008Clicked;
        event EventHandler OpenПоискПоОКВЭДClicked;
        event EventHandler OpenКБКDictionaryClicked;
        event EventHandler OpenОКВЭДClicked;
        event EventHandler OpenОКВЭД2Clicked;
        event EventHandler OpenПользователиDictionaryClicked;
        event EventHandler OpenЛимитРасходовDictionaryClicked;
        event EventHandler OpenАналитикаПоПоставкеClicked;
        event EventHandler OpenАналитикаПоОплатамClicked;
        event EventHandler OpenАналитикаПоПоставкамИОплатамClicked;
        event EventHandler OpenАналитикаПоЛимитам2Clicked;
        event EventHandler OpenОПрограммеClicked;
        event EventHandler OpenПодсказкиClicked;
        event EventHandler OpenВыборИспользуемыхФункцийMenuClicked;
        event EventHandler OpenРеестрЗакупокReportClicked;
        event EventHandler OpenПланЗакупок223ReportClicked;
        event EventHandler OpenОтчетСМПReportClicked;
        event EventHandler OpenОтчетСМП223ReportClicked;
        event EventHandler CreateОтчетАктСверкиИсполненияClicked;
        event EventHandler OpenКонтроль44Clicked;
        event EventHandler OpenРасчетСроковКонкурентныхПроцедурClicked;
        event EventHandler OpenTenderPlan20DictionaryClicked;        
        event EventHandler OpenCurrentTenderPlanClicked;        
        event EventHandler OpenPurchasePlan223DictionaryClicked;
        event EventHandler OpenNextTenderPlanClicked;        
        event EventHandler Open1ЗакупкиReportClicked;
        event EventHandler КвартальныйОтчетClicked;
        event EventHandler OpenИнформацияОПрограммеClicked;
        event EventHandler OpenРасчетНМЦКВебАнализРынкаClicked;
        event EventHandler OpenРасчетНМЦКГсмClicked;
        event EventHandler OpenРасчетНМЦКМедИзделияВебClicked;
        event EventHandler OpenРасчетНМЦКОхранаВебClicked;
        event EventHandler OpenПланированиеЗакупокClicked;
        event EventHandler OpenИИЭкспертПоЗаконуClicked;
        event EventHandler OpenРасчетНМЦКЛпВебClicked;
        event EventHandler OpenРасчетНМЦКПвхClicked;
        event EventHandler CreateПЗиПГнаНовыйГодClicked;
        event EventHandler ПоискТЗвЕИСClicked;
        event EventHandler ПроверкаКонтрагентаClicked;
        event EventHandler OpenСуммаПрописьюИндсClicked;
        event EventHandler ПоискПоставщиковвЕИСClicked;
        event EventHandler OpenПоискКТРУClicked;
        event EventHandler OpenЕжемесячныйОтчет223ФЗClicked;
        /// <summary>
        /// Raised while the window is closing; FormClosingEventArgs lets a handler cancel the
        /// close.
        /// </summary>
        event EventHandler<FormClosingEventArgs> Form_Closing;
        /// <summary>
        /// This is an Action&lt;string&gt;, not an EventHandler. Subscribers receive only the
        /// string, with no sender, so a handler method must take exactly one string parameter.
        /// </summary>
        event Action<string> ToolTipHyperLinkClicked;
        /// <summary>
        /// The clicked item's PredefinedЗакупкаDtoFilter arrives wrapped in ObjectEventArgs, so one
        /// event serves every predefined view and the handler tells them apart by the filter.
        /// </summary>
        event EventHandler<ObjectEventArgs<PredefinedЗакупкаDtoFilter>> OpenPredefinedViewClicked;
        event EventHandler OpenПоискЛекарственныхПрепаратовClicked;
        event EventHandler OpenПодключенияClicked;
        event EventHandler OpenРедактироватьИнформациюОЗаказчикеClicked;
        event EventHandler OpenAeroadminClicked;
        event EventHandler OpenRudesktopClicked;
        event EventHandler OpenAssistantClicked;
        event EventHandler OpenBrowserClicked;
        event EventHandler ИсторияИзмененийClicked;

        /// <summary>
        /// These members return DevExpress and WinForms control types directly, so any
        /// implementation of the view, including a test double, must supply real instances of those
        /// controls.
        /// </summary>
        DocumentManager DocumentManager { get; }
        RibbonControl Ribbon { get; }
        NotifyIcon NotifyIcon { get; }
        /// <summary>
        /// The notifications area is exposed as its own view interface rather than as a control.
        /// </summary>
        IУведомленияView УведомленияView { get; }
        void SetAboutInfo(AboutInfo info);
        IMainFormBarManager MainFormBarManager { get; }
        /// <summary>
        /// Both a getter and a setter are declared, so a presenter can read the current title back
        /// before changing it.
        /// </summary>
        String ApplicationTitle { set; get; }
        /// <summary>
        /// The limit-customers mode is applied together with the module settings.
        /// </summary>
        void ApplyModuleSettings(IModuleSettings settings, LimitCustomersModeEnum limitCustomersMode);
        /// <summary>
        /// This takes IClientSettings, which is a separate interface from the IModuleSettings
        /// passed to ApplyModuleSettings.
        /// </summary>
        void InitНастройкиРабочегоМеста(IClientSettings clientSettings);

        /// <summary>
        /// Prepares the command that copies plans and schedules into the given target year.
        /// </summary>
        void InitКопироватьПзПгНаНовыйГод(int toYear);

        void ИнформироватьОНеобходимостиПереоткрытьФормы(string message);
        void ShowMainForm();
        /// <summary>
        /// Shows the expiry warning with both the date and the remaining time.
        /// </summary>
        void SetLicenseIsAboutToExpireState(DateTime expirationDate, TimeSpan timeToExpiration);
        /// <summary>
        /// This hides what SetLicenseIsAboutToExpireState shows; the two calls are meant to be used
        /// as a pair.
        /// </summary>
        void HideLicenseExpirationInfo();
        /// <summary>
        /// Marshals the call to the UI thread; background code must use it before touching
        /// controls.
        /// </summary>
        void RunOnUIThread(MethodInvoker methodInvoker);
        /// <summary>
        /// Both setters take System.Drawing objects, so the caller creates the image or icon and
        /// passes it in.
        /// </summary>
        void SetBackgroundImage(Image image);
        void SetApplicationIcon(Icon icon);
        /// <summary>
        /// Shows or hides actions that need administrator rights.
        /// </summary>
        void SetActionWithAdminRightsVisibility(bool isAdmin);
        /// <summary>
        /// Each visibility switch takes a bool, so the same call both shows and hides its element.
        /// </summary>
        void SetDevBrowserButtonVisibility(bool show);
        void SetUpdateClientVisible(bool show);
        /// <summary>
        /// Close is part of the contract, so a presenter can end the window through the interface
        /// without casting to Form.
        /// </summary>
        void Close();
        /// <summary>
        /// These events are declared after the methods, but they are command events like those
        /// above; declaration order has no effect.
        /// </summary>
        event EventHandler OpenHelpClicked;
        event EventHandler РасчетПенейClicked;
        event EventHandler MirivexLinkClicked;
        event EventHandler OpenТГГруппаClicked;
        event EventHandler OpenТГОбменОпытомClicked;
        void HideErrors();
        /// <summary>
        /// ShowErrors receives its error data as ErrorsEventArgs, and HideErrors takes nothing and
        /// undoes it.
        /// </summary>
        void ShowErrors(ErrorsEventArgs args);
        void ActivateForm();
    }
}
