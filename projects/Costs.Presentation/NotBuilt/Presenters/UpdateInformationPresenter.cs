/*
 * Drives a modal dialog that shows update details and downloads the update. The constructor wires
 * the performer's progress and completion events and the form's link and close events, loads the
 * changelog and the pending update, then sets the form state through PrepareForm. Run then shows
 * the dialog. A link click starts a download only in the Download state, and progress feeds the
 * form. On completion the presenter resets the form after an error, installs the update
 * automatically, or saves the installer and exits. Closing the form asks the performer to cancel
 * loading. The form contract and its action states are also declared here.
 */
using System;
using System.ComponentModel;
using System.Security;
using System.Windows.Forms;
using Costs.ClientApi.Core.ServerInteraction.Interfaces;
using Costs.Controls;
using Costs.Presentation.Extensions;
using Costs.Presentation.Статистика;
using Costs.Presentation.Update;
using Costs.Tools;
using Costs.UpdateUtilititiesLib;
using Mirivex.Clr;
using Mirivex.Controls;

namespace Costs.Presentation.Presenters
{
    public class UpdateInformationPresenter
    {
        private readonly IUpdateInformationForm updateInformationForm;
        private readonly UpdateInfo updateInfo;
        private readonly IUtilityService utilityService;
        private readonly НастройкиDAO настройки;
        /// <summary>
        /// Pending update item, set in the constructor and again when Download is offered. Its Link
        /// starts the download and its Version goes into the saved installer file name.
        /// </summary>
        private UpdateItem toUpdate;
        private readonly IMessageView messageView;
        /// <summary>
        /// Performs the download, the extraction and the automatic install. Its events are
        /// subscribed once, in the constructor.
        /// </summary>
        private UpdatePerformer updatePerformer;

        public UpdateInformationPresenter(
            IUpdateInformationForm updateInformationForm,
            UpdatePerformer updatePerformer,
            UpdateInfo updateInfo,
            НастройкиDAO настройки,
            IMessageView messageView)
        {
            this.messageView = messageView;
            this.updateInformationForm = updateInformationForm;
            this.updateInfo = updateInfo;
            this.настройки = настройки;
            this.updatePerformer = updatePerformer;

            updatePerformer.GetUpdateCompleted += GetUpdateComplete;
            updatePerformer.DownloadProgressChanged += DownloadProgressChanged;
            this.updateInformationForm.LinkClicked += UpdateInformationFormOnLinkClicked;
            this.updateInformationForm.Closed += UpdateInformationFormOnClosed;

            // Without update info, toUpdate stays unset and the changelog is not filled before
            // PrepareForm runs.
            if (updateInfo != null)
            {
                updateInformationForm.ChangeLog = updateInfo.GetChangelog();
                toUpdate = updateInfo.GetNewUpdate();
            }

            PrepareForm();
        }

        private void UpdateInformationFormOnClosed(object sender, EventArgs eventArgs)
        {
            // Closing the dialog asks the performer to cancel loading, whatever the current state.
            updatePerformer.CancelLoading();
        }

        private void PrepareForm()
        {
            // The version is null for the blocked states. It is passed to the form together with
            // the server connection setting.
            var readyToUpdateVersion = CalculateUpdateAction();
            updateInformationForm.SetViewForActionInvokable(readyToUpdateVersion, ApplicationsConstants.ServerConnectonSetting.Server);
        }

        /// <summary>
        /// The checks run in order. A machine that is not the server must wait for the server
        /// update. Next, a missing version means the license does not allow updating. Only when
        /// both checks pass is Download offered with that version.
        /// </summary>
        private Version CalculateUpdateAction()
        {
            if (!ApplicationsConstants.ServerConnectonSetting.IAmServer)
            {
                updateInformationForm.Action = UpdateAction.NeedUpdateServerFirst;
                return null;
            }

            var version = toUpdate.With(x => x.Version);

            if (version == null)
            {
                updateInformationForm.Action = UpdateAction.LicenseNotAllowUpdate;
                return null;
            }

            // Re-reads the changelog and the pending update from updateInfo right before Download
            // is offered, so the form and toUpdate match what the link will fetch.
            updateInformationForm.ChangeLog = updateInfo.GetChangelog();
            toUpdate = updateInfo.GetNewUpdate();

            updateInformationForm.Action = UpdateAction.Download;
            return version;
        }

        private void UpdateInformationFormOnLinkClicked(object sender, EventArgs eventArgs)
        {
            // Clicks in any other state are ignored, so a blocked state cannot start a download.
            if (updateInformationForm.Action == UpdateAction.Download)
            {
                DownloadUpdate(toUpdate.Link);
            }
        }

        private void DownloadUpdate(String link)
        {
            try
            {
                // The changelog is handed to the performer before the download starts. The catch
                // covers only errors raised while starting; download failures arrive later through
                // GetUpdateComplete.
                updatePerformer.SetChangeLog(updateInformationForm.ChangeLog);
                updatePerformer.GetUpdateAsyncAndSendStat(link);
            }
            catch (Exception e)
            {
                ExceptionDialog.ShowError("Загрузка обновлений", string.Format("Не удалось загрузить обновление\r\n({0})", link), e.ToString());
            }
        }

        void DownloadProgressChanged(ProgressChangedEventArgs e)
        {
            updateInformationForm.SetDownloadingPercent(e.ProgressPercentage);
        }

        /// <summary>
        /// A Canceled status matches neither branch and leaves the form unchanged.
        /// </summary>
        void GetUpdateComplete(UpdateDownloadingArgs args)
        {
            if (args.Status == UpdateDownloadingStatus.Error)
            {
                //пробуем возвращать кнопку в исходное состояние, чтобы можно было попробовать еще раз загрузить.
                PrepareForm();
                
                // A SecurityException is reported as a damaged or incomplete file. Any other
                // non-null error gets a generic message, and a null error shows nothing.
                if (args.Error is SecurityException)
                {
                    ExceptionDialog.ShowError("Загрузка обновления", "Файл был поврежден или скачан не полностью. Если данная ошибка будет повторяться в будущем, пожалуйста обратитесь в службу поддержки", args.Error.ToString());
                }
                else if (args.Error != null)
                {
                    ExceptionDialog.ShowError("Загрузка обновления", "Не удалось загрузить обновление", args.Error.ToString());
                }
            }
            else if (args.Status == UpdateDownloadingStatus.Successful)
            {
                // If the performer installs the saved update itself, the application exits at once
                // and no installer is saved.
                if (updatePerformer.TryAutoPerformSavedUpdate(args.UpdateFilePath))
                {
                    ApplicationExtensions.ExitOrTerminate();
                    return;
                }

                //Получаем версию файла, чтобы имя файла указать
                string targetFileName =
                    string.Format("EconomExpertSetup-{0}.exe", toUpdate.With(x => x.Version));

                //Вызываем диалог выбора директории для последующей установки
                string fileVersionPath = updateInformationForm.SelectFolderForSave(targetFileName);

                //Если директория есть, то выполняем копирование и установку
                if (!string.IsNullOrEmpty(fileVersionPath))
                {
                    // Extraction runs under a wait form. The user is then told the installer path,
                    // and the application exits.
                    ProgressForm.Wait(() => updatePerformer.ExtractUpdateToFile(fileVersionPath, args.UpdateFilePath));
                    messageView.Info(string.Format("Для установки новой версии программы запустите инсталлятор: {0}", fileVersionPath));
                    ApplicationExtensions.ExitOrTerminate();
                }
                else
                {
                    // Cancelling the folder choice resets the form so the download can be started
                    // again.
                    PrepareForm();
                }
            }
        }


        public void Run()
        {
            // Blocks until the dialog is closed. All further work happens in the event handlers.
            updateInformationForm.ShowDialog();
        }
    }

    /// <summary>
    /// The view side of the presenter: action state, changelog text, link and close events,
    /// download progress display and folder choice.
    /// </summary>
    public interface IUpdateInformationForm
    {
        UpdateAction Action { get; set; }
        String ChangeLog { get; set; }

        event EventHandler LinkClicked;
        event EventHandler SaveInstallerClick;
        event EventHandler Closed;

        void SetViewForActionInvokable(Version version, string textПомощьПриОбновлении);
        void SetDownloadingPercent(int val);
        void Close();
        DialogResult ShowDialog();
        DialogResult ShowMessageOkCancel(string text);
        string SelectFolderForSave(string fileName);
    }

    /// <summary>
    /// Dialog states chosen by CalculateUpdateAction. Only Download lets a link click start a
    /// download.
    /// </summary>
    public enum UpdateAction
    {
        NoAction,
        LicenseNotAllowUpdate,
        NeedUpdateServerFirst,
        Download
    }
}
