/*
 * Drives the update-information dialog. The constructor picks the update item to offer, fills the
 * form with its changelog and action, and wires the form and performer events. A link click starts
 * an asynchronous download through UpdatePerformer, and progress events update the shown
 * percentage. On completion, an error re-prepares the form and shows a message. A success either
 * runs the installer automatically and exits, or saves it to a chosen folder and exits. Closing
 * the form cancels the installer download, and Run shows the dialog modally.
 */
using System.Security;
using System.Windows.Forms;
using Costs.ClientApi.Core.ServerInteraction.Interfaces;
using Costs.Controls;
using Costs.Domain;
using Costs.Infrastructure.Настройки;
using Costs.KeyValueLib;
using Costs.Tools;
using Costs.UpdateUtilititiesLib;

namespace Costs.Presentation.Forms.Обновление {
	public class UpdateInformationPresenter {
		public UpdateInformationPresenter(IUpdateInformationForm updateInformationForm, UpdatePerformer updatePerformer, 
			UpdateInfo updateInfo, НастройкиDAO настройки, IMessageView messageView, IKeyValueStorage keyValueStorage, 
			ModuleSettings moduleSettings, IUtilityService utilityService) {
			this.messageView = messageView;
			_keyValueStorage = keyValueStorage;
			this.updateInformationForm = updateInformationForm;
			_updateInfo = updateInfo;
			this.настройки = настройки;
			this.updatePerformer = updatePerformer;
			_moduleSettings = moduleSettings;
			this.utilityService = utilityService;
			// PrepareForm throws when no suitable version exists, so construction fails in that
			// case and no dialog can be shown.
			PrepareForm();
		}

		private void UpdateInformationFormOnClosed(object sender, System.EventArgs eventArgs) {
			// UpdatePerformer.CancelLoading only stops the installer download; it does nothing
			// during the earlier checksum stage.
			updatePerformer.CancelLoading();
		}

		private void PrepareForm() {
			// Without license info the expiration date falls back to DateTime.MinValue, and that
			// value is passed to every version search below.
			var license = utilityService.GetLicenseInfo()?.License;
			var expirationDate = license?.UpdateExpirationDate ?? System.DateTime.MinValue;

			bool isEAPForced;
			// With early access on, one search that includes early-access items is enough, and no
			// warning is needed.
			if (_moduleSettings.EAP) {
				_toUpdate = UpdateUtilities.GetNewOrCurrentUpdate(true, "26.9.2", expirationDate, _updateInfo.Items);
				isEAPForced = false;
			} else {
				// сначала без инсайдерских
				_toUpdate = UpdateUtilities.GetNewOrCurrentUpdate(_moduleSettings.EAP, "26.9.2", expirationDate, _updateInfo.Items);
				
				// если ничего не нашлось - пробуем найти среди инсайдерских
				if (_toUpdate == null) {
					_toUpdate = UpdateUtilities.GetNewOrCurrentUpdate(true, "26.9.2", expirationDate, _updateInfo.Items);
					// Set when the item was found only once early-access items were included; it
					// decides whether the form shows the early-access warning.
					isEAPForced = true;
				}
				else {
					isEAPForced = false;
				}
			}
			// Reached only when no search, with or without early-access items, found an item.
			if (_toUpdate == null)
				throw new System.Exception("Версия не найдена");

			updateInformationForm.ChangeLog = UpdateUtilities.GetChangelog(_updateInfo.Items, "26.9.2", _toUpdate.VersionString);
			updateInformationForm.SetEAPWarningVisible(isEAPForced);

			// The version is null when this instance is not the server; the form then shows the
			// "update the server first" action.
			var version = CalculateUpdateAction();
			updateInformationForm.SetViewForActionInvokable(version, ApplicationsConstants.ServerConnectonSetting.Server);

			// PrepareForm runs again after a failed download or a cancelled folder choice, so
			// handlers are removed before being added. Without this, each handler would fire once
			// per call; removing a handler that was never added is a no-op.
			updatePerformer.GetUpdateCompleted -= GetUpdateComplete;
			updatePerformer.DownloadProgressChanged -= DownloadProgressChanged;
			updateInformationForm.LinkClicked -= UpdateInformationFormOnLinkClicked;
			updateInformationForm.Closed -= UpdateInformationFormOnClosed;
			updatePerformer.GetUpdateCompleted += GetUpdateComplete;
			updatePerformer.DownloadProgressChanged += DownloadProgressChanged;
			updateInformationForm.LinkClicked += UpdateInformationFormOnLinkClicked;
			updateInformationForm.Closed += UpdateInformationFormOnClosed;
		}

        /// <summary>
        /// Chooses the form action: a non-server instance gets NeedUpdateServerFirst and null, a
        /// server gets Download and the item's version, and an item without a Version throws.
        /// </summary>
        private System.Version CalculateUpdateAction() {
			if (!ApplicationsConstants.ServerConnectonSetting.IAmServer) {
				updateInformationForm.Action = UpdateAction.NeedUpdateServerFirst;
				return null;
			}
			
			var version = _toUpdate.Version;
			if (version == null) {
				throw new System.Exception("Версия не найдена.");
			}
			updateInformationForm.Action = UpdateAction.Download;
			return version;
        }

        private void UpdateInformationFormOnLinkClicked(object sender, System.EventArgs eventArgs) {
			// Clicks do nothing unless the action is Download, so a non-server instance never
			// starts a download here.
			if (updateInformationForm.Action == UpdateAction.Download) {
				// The offered item is early-access but the setting is off: declining the question
				// aborts the download, and accepting saves EAP = true to the key-value storage
				// first.
				if (!_moduleSettings.EAP && _toUpdate.EAP) {
					if (!messageView.Question("Включить ранний доступ к новым версиям?", "Включение автообновления на ранние версии"))
						return;
					_moduleSettings.EAP = true;
                    _moduleSettings.SaveTo(_keyValueStorage);
				}
				DownloadUpdate(_toUpdate.Link);
			}
		}

		private void DownloadUpdate(string link)
		{
			try
			{
				updatePerformer.SetChangeLog(updateInformationForm.ChangeLog);
				// Returns before any file is fetched, so the catch only covers errors raised while
				// starting; later failures arrive as an Error status in GetUpdateComplete.
				updatePerformer.GetUpdateAsync(link);
			}
			catch (System.Exception exception)
			{
				ExceptionDialog.ShowError(
					$"Загрузка обновлений",
					$"Не удалось загрузить обновление\r\n({link})",
					$"{exception}");
			}
		}

		private void DownloadProgressChanged(System.ComponentModel.ProgressChangedEventArgs e) {
			updateInformationForm.SetDownloadingPercent(e.ProgressPercentage);
		}
		/// <summary>
		/// UpdatePerformer deletes the downloaded file right after this handler returns, so every
		/// use of args.UpdateFilePath must finish inside this method.
		/// </summary>
		private void GetUpdateComplete(UpdateDownloadingArgs args) {
			if (args.Status == UpdateDownloadingStatus.Error) {
				// The form is reset first so the user can retry from the same dialog after the
				// message.
				PrepareForm();
				// UpdatePerformer reports a checksum mismatch as SecurityException, so that case
				// gets the corrupted-download message instead of the generic one.
				if (args.Error is SecurityException) {
					ExceptionDialog.ShowError(
						$"Загрузка обновления",
						$"Файл был поврежден или скачан не полностью. Если данная ошибка будет повторяться в будущем, пожалуйста обратитесь в службу поддержки",
						$"{args.Error}");
					return;
				}
				// An Error status without an exception shows no dialog; the form has already been
				// reset.
				if (args.Error != null) {
					ExceptionDialog.ShowError(
						$"Загрузка обновления",
						$"Не удалось загрузить обновление",
						$"{args.Error}");
				}
				return;
			}

			// A Canceled status matches neither branch and is ignored.
			if (args.Status == UpdateDownloadingStatus.Successful) {
				// Copies the download to a fresh temp executable and starts it; true means only
				// that the process started, after which the application exits so the installer can
				// replace it.
				if (updatePerformer.TryAutoPerformSavedUpdate(args.UpdateFilePath)) {
					Presentation.Extensions.ApplicationExtensions.ExitOrTerminate();
					return;
				}

				var fileName = $"EconomExpertSetup-{_toUpdate.Version}.exe";
				var fileVersionPath = updateInformationForm.SelectFolderForSave(fileName);
				// An empty path means the folder choice was cancelled; the form is reset so the
				// user can try again.
				if (!string.IsNullOrEmpty(fileVersionPath)) {

					Mirivex.Controls.ProgressForm.Wait(() => { updatePerformer.ExtractUpdateToFile(fileVersionPath, args.UpdateFilePath); });

					messageView.Info($"Для установки новой версии программы запустите инсталлятор: {fileVersionPath}");
					Presentation.Extensions.ApplicationExtensions.ExitOrTerminate();
				} else {
					PrepareForm();
				}
			}
		}

		public void Run() {
			updateInformationForm.ShowDialog();
		}
		
		private readonly IUpdateInformationForm updateInformationForm;

		private readonly UpdateInfo _updateInfo;
		private readonly IUtilityService utilityService;
		private readonly НастройкиDAO настройки;
		/// <summary>
		/// Reassigned on every PrepareForm call; the link handler and completion handler read
		/// whatever item was chosen last.
		/// </summary>
		private UpdateItem _toUpdate;
		private readonly IMessageView messageView;
		private readonly IKeyValueStorage _keyValueStorage;
		private UpdatePerformer updatePerformer;
		private readonly IModuleSettings _moduleSettings;
	}
}
