/*
 * Drives the dialog where the user turns program features on or off and saves them. Run loads
 * ModuleSettings from the key-value storage, fills the form through the UI mapper and shows it. OK
 * copies the form back into the same ModuleSettings instance, then checks the access-control and
 * multiple-customers switches with the user. It saves to storage, sends a statistics event and, if
 * access control changed, restarts the application. Closing the form by other means asks before
 * discarding edits, unless the close follows OK or editing is off.
 */
namespace Costs.Presentation.Forms.ВыборИспользуемыхФункций
{
    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;
    using Costs.ClientApi.ServerInteraction.Services;
    using Costs.Controls;
    using Costs.Domain;
    using Costs.Domain.Interfaces;
    using Costs.Domain.Security;
    using Costs.Infrastructure.Настройки;
    using Costs.Licensing;
    using Costs.NetUtils;
    using Costs.Statistic;
    using Costs.Настройки;
    using global::Costs.ClientApi.Core.ServerInteraction.Interfaces;
    using global::Costs.KeyValueLib;
    using Mirivex.Helpers;
    using Mirivex.Domain.Standard_1_2;
    using Mirivex.Presentation;
    using Mirivex.Presentation.Mapping;
    using Mirivex.UICommon;

    public class ВыборИспользуемыхФункцийPresenter : BasePresenter
    {
        /// <summary>
        /// The single settings instance this presenter works on. Run and OK change it in place
        /// through Update instead of replacing it, and the change check compares the form against
        /// it.
        /// </summary>
        private ModuleSettings moduleSettings;

        private readonly IKeyValueStorage keyValueStorage;
        private readonly ISecurityUserService securityUserService;
        private readonly IНастройкиBackupStorageService настройкиBackupStorageService;

        private readonly IUtilityService utilityService;
        private readonly Func<IDictionaryPresenter<SecurityUser>> userDictionaryPresenterFactory;
        private readonly IЗаказчикService заказчикиService;

        #region Ссылка на зависимости

        private readonly ВыборИспользуемыхФункцийView view;

        private readonly ВыборИспользуемыхФункцийUIMapper uiMapper;

        private readonly IMessageView messageView;
        #endregion Ссылка на зависимости

        #region Состояние презентора

        /// <summary>
        /// Set just before CloseView on the OK path so the FormClosing handler lets the close
        /// through without asking about unsaved changes. Run clears it.
        /// </summary>
        private bool closingAfterSave;

        /// <summary>
        /// When false, OK closes without saving and closing never asks for confirmation.
        /// </summary>
        private bool allowEdit;
        #endregion Состояние презентора

        #region Конструктор

        public ВыборИспользуемыхФункцийPresenter(
            PresenterId id,
            ВыборИспользуемыхФункцийView view,
            ModuleSettings moduleSettings,
            IKeyValueStorage keyValueStorage,
            ISecurityUserService securityUserService,
            IНастройкиBackupStorageService настройкиBackupStorageService,
            IUtilityService utilityService,
            Func<IDictionaryPresenter<SecurityUser>> userDictionaryPresenterFactory,
            IЗаказчикService заказчикиService,
            ВыборИспользуемыхФункцийUIMapper uiMapper,
            IMessageView messageView)
            : base(id, view)
        {
            this.view = view;
            this.moduleSettings = moduleSettings;
            this.keyValueStorage = keyValueStorage;
            this.securityUserService = securityUserService;
            this.настройкиBackupStorageService = настройкиBackupStorageService;
            this.utilityService = utilityService;
            this.userDictionaryPresenterFactory = userDictionaryPresenterFactory;
            this.заказчикиService = заказчикиService;
            this.uiMapper = uiMapper;
            this.messageView = messageView;

            view.OkClicked += view_OkClicked;
            view.CancelClicked += view_CancelClicked;

            // Cancel, the window's close button and CloseView all raise FormClosing, so this
            // handler is the one place that decides whether the form may close.
            view.FormClosing += (s, e) => e.Cancel = ClosingProhibited();
            view.ИспользуемыйЗакон.ValueChanged += (_, __) => EnableАвтозагрузки();
            view.Автозагрузка44.ValueChanged += (_, __) => EnableАвтозагрузки();
            view.Автозагрузка223.ValueChanged += (_, __) => EnableАвтозагрузки();
            // Shown is included so the autoload groups match the loaded law value as soon as the
            // form appears, before any value changes.
            view.Shown += (_, __) => EnableАвтозагрузки();
        }
        #endregion Конструктор

        #region Логика

        /// <summary>
        /// Enables each autoload group only for its law, for example Закон.ФЗ_44 gives (true,
        /// false) and Закон.Оба gives (true, true).
        /// </summary>
        private void EnableАвтозагрузки()
        {
            var законValue = view.ИспользуемыйЗакон.Value;
            var enable44 = законValue == Закон.ФЗ_44 || законValue == Закон.Оба;
            var enable223 = законValue == Закон.ФЗ_223 || законValue == Закон.Оба;
            view.EnableАвтозагрузка(enable44, enable223);
        }

        /// <summary>
        /// Blocks the close only when editing is allowed, the form differs from the settings and
        /// the user declines the discard question.
        /// </summary>
        private Boolean ClosingProhibited()
        {
            if (closingAfterSave)
            {
                return false;
            }

            return allowEdit && ЕстьИзмененияВМодульныхНастройках() && !ПодтвердитьНесохранениеИзменений();
        }

        private void view_CancelClicked(object sender, EventArgs e)
        {
            view.CloseView();
        }

        private void view_OkClicked(object sender, System.EventArgs e)
        {
            var exitApplication = false;

            // In read-only mode nothing is saved, and the flag is set first so the close is not
            // blocked.
            if (!allowEdit)
            {
                closingAfterSave = true;
                view.CloseView();
                return;
            }

            if (ЕстьИзмененияВФормеИспользуемыхФункций())
            {
                // The clone keeps the values from before the update. The checks below compare
                // against them, and they are put back if the restart cannot go ahead.
                var moduleSettingsForCheck = moduleSettings.Clone();
                moduleSettings.Update(uiMapper.CreateObjectFromDataSource<ModuleSettings>());
                // Receives the old access-control value. It may change moduleSettings again and
                // sets exitApplication only when the value really changes.
                CheckSequrityOption(moduleSettingsForCheck.СистемаОграниченияДоступа, ref exitApplication);

                // Если нельзя безопастно завершить работу с программой
                if (exitApplication && !SafeClosingForms())
                {
                    // Another window refused to close, so the form's values are dropped, nothing
                    // is saved and the dialog stays open.
                    moduleSettings.Update(moduleSettingsForCheck);
                    return;
                }

                CheckSeveralCustomersOption(moduleSettingsForCheck.Заказчики);

                // The cloud backup flag is stored through its own service, apart from
                // ModuleSettings.
                настройкиBackupStorageService.СохранятьРезервнуюКопиюВОблаке = view.СохранятьРезервнуюКопиюВОблаке;

                moduleSettings.SaveTo(keyValueStorage);

                // The statistics event is sent only after a save.
                Statistics.Event("SettingsReport", "Server", new ModuleSettingsStatReport(moduleSettings));
            }

            // Если после сохранения был установлен флаг о том, что необходимо рестрартануть приложение
            if (exitApplication)
            {
                // Exceptions from Restart are swallowed so the dialog still closes below.
                try
                {
                    Application.Restart();
                }
                catch
                {
                }
            }

            closingAfterSave = true;
            view.CloseView();
        }

        /// <summary>
        /// Closes every open form except this dialog and MainForm. It returns false as soon as a
        /// form is still not disposed after Close, which is taken to mean that form refused to
        /// close.
        /// </summary>
        private bool SafeClosingForms()
        {
            for (var i = 0; i < Application.OpenForms.Count; i++)
            {
                var form = Application.OpenForms[i];
                if (form != view && !(form is global::Costs.Presentation.MainForm))
                {
                    form.Close();
                    if (!form.IsDisposed)
                        return false;
                    // A form closed here leaves Application.OpenForms, so the next form moves into
                    // index i. Stepping back keeps it from being skipped.
                    i--;
                }
            }

            return true;
        }

        /// <summary>
        /// Acts only when the user changed the access-control switch, and may undo that change
        /// depending on the answers given.
        /// </summary>
        private void CheckSequrityOption(bool системаОграниченияДоступаOld, ref bool exitApplication)
        {
            if (moduleSettings.СистемаОграниченияДоступа != системаОграниченияДоступаOld)
            {
                if (moduleSettings.СистемаОграниченияДоступа)
                {
                    if (!securityUserService.GetAll().Any(x => x.IsAdministrator))
                    {
                        // Если был выбрана опция системы безопастости и нет пользователей с ролью "Администратор"
                        // напоминаем о необходимости завести администраторов и перезагруть приложение
                        // и если пользователь не отменил действие, то показываем форму добавление администраторов
                        if (!view.ПредупредитьПроАдминистраторовИПерезагрузку())
                        {
                            // при отмене отключаем систему безопастности
                            moduleSettings.СистемаОграниченияДоступа = false;
                        }
                        else
                        {
                            // Opens the user dictionary as a modal window, so the check below runs
                            // only after the user has finished adding users.
                            var userDictionary = userDictionaryPresenterFactory.Invoke();
                            RunAsModalDictionary(userDictionary);

                            if (!securityUserService.GetAll().Any(x => x.IsAdministrator))
                            {
                                // Если за время сеанса работы с системой безопастности не был добавлен Администратор отключаем опцию и показываем сообщение
                                view.ОтобразитьОшибкуВключенияСистемыБезопастности();
                                moduleSettings.СистемаОграниченияДоступа = false;
                            }
                        }
                    }
                    else if (!view.ПредупредитьПерезагрузкуИзЗаСистемыБезопастности())
                    {
                        moduleSettings.СистемаОграниченияДоступа = системаОграниченияДоступаOld;
                    }
                }
                else if (!view.ПредупредитьПерезагрузкуИзЗаСистемыБезопастности())
                {
                    moduleSettings.СистемаОграниченияДоступа = системаОграниченияДоступаOld;
                }

                // Example: the old value is false, the user turns it on, no administrator exists,
                // confirms and adds one. The value stays true, so exitApplication becomes true. If
                // any step was cancelled, the value is back to false and no restart happens.
                exitApplication = moduleSettings.СистемаОграниченияДоступа != системаОграниченияДоступаOld; // Заказчиков Вкл/Выкл делается глобально и не требует перезагрузки
            }
        }

        /// <summary>
        /// Asks only when the option goes from on to off while more than one customer exists.
        /// Refusing turns it back on before saving.
        /// </summary>
        private void CheckSeveralCustomersOption(bool ведениеНесколькихЗаказчиковOld)
        {
            if (ведениеНесколькихЗаказчиковOld && !moduleSettings.Заказчики && заказчикиService.GetAll().Count > 1)
            {
                if (!view.ПодтвердитьОтключенииОпцииВеденияНесколькихЗаказчиков())
                {
                    moduleSettings.Заказчики = true;
                }
            }
        }

        private void RunAsModalDictionary(IDictionaryPresenter<SecurityUser> userDictionary)
        {
            userDictionary.RunAsDictionary(modal: true);
        }

        /// <summary>
        /// The OK path also counts a change of the cloud backup flag. The close check looks only at
        /// module settings.
        /// </summary>
        private Boolean ЕстьИзмененияВФормеИспользуемыхФункций()
        {
            return ЕстьИзмененияВМодульныхНастройках() || настройкиBackupStorageService.СохранятьРезервнуюКопиюВОблаке != view.СохранятьРезервнуюКопиюВОблаке;
        }

        private Boolean ЕстьИзмененияВМодульныхНастройках()
        {
            // Builds a copy from storage and overwrites it with the form's values. Comparing JSON
            // hashes of this copy and moduleSettings tells whether any form value differs from the
            // current settings.
            var старыеНастройки = new ModuleSettings(keyValueStorage);
            uiMapper.FillObject(старыеНастройки);
            var hashНастроек1 = CostsJsonSerializer.GetMurmurHashString(старыеНастройки);
            var hashНастроек2 = CostsJsonSerializer.GetMurmurHashString(moduleSettings);
            return hashНастроек1 != hashНастроек2;
        }
        #endregion Логика

        #region Интерфейсы

        /// <summary>
        /// The view contract includes the backup storage service, so the view carries its own
        /// СохранятьРезервнуюКопиюВОблаке flag, separate from the stored one.
        /// </summary>
        public interface IView : Mirivex.UICommon.IView, ISynchronizeInvoke, IWin32Window, IDisposable, IНастройкиBackupStorageService
        {
            void SetOkButtonEnabled(bool enabled);

            void SetОблакоVisible(bool visible);

            event EventHandler OkClicked;

            event EventHandler CancelClicked;

            void CloseView();

            void ОтобразитьОшибкуВключенияСистемыБезопастности();

            bool ПредупредитьПроАдминистраторовИПерезагрузку();

            bool ПредупредитьПерезагрузкуИзЗаСистемыБезопастности();

            bool ПодтвердитьОтключенииОпцииВеденияНесколькихЗаказчиков();
        }
        #endregion Интерфейсы

        public void Run(bool anAllowEdit)
        {
            // Reloads from storage into the existing instance, so edits left from an earlier
            // unsaved opening are discarded.
            moduleSettings.Update(new ModuleSettings(keyValueStorage));

            closingAfterSave = false;

            // If OnOpening returns false, the form is not filled or shown, and allowEdit keeps its
            // previous value.
            if (!OnOpening())
                return;

            allowEdit = anAllowEdit;

            uiMapper.FillDataSource(moduleSettings);
            // The cloud backup option is visible only when the license info reports payment.
            view.SetОблакоVisible(utilityService.GetLicenseInfo().Оплачено());
            view.СохранятьРезервнуюКопиюВОблаке = настройкиBackupStorageService.СохранятьРезервнуюКопиюВОблаке;
            view.SetOkButtonEnabled(true);

            view.ShowInTab();
        }

        private bool ПодтвердитьНесохранениеИзменений()
        {
            return messageView.Question(
                text: "Вами были внесены изменения. Нажмите 'OK' чтобы выйти без сохранения изменений.",
                caption: "Отмена изменений",
                defaultOk: true);
        }
    }
}
