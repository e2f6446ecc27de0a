/*
 * Contract for the update dialog plus two enums. The form holds the chosen UpdateAction and change
 * log text. It shows download progress, confirmation prompts and folder selection, and raises
 * events for the link, saving the installer and closing.
 */
using System;
using System.Windows.Forms;

namespace Costs.Presentation.Forms.Обновление
{
    public interface IUpdateInformationForm
    {
        /// <summary>
        /// Both readable and writable, so the current action can be checked after it has been set.
        /// </summary>
        UpdateAction Action { set; get; }
        string ChangeLog { set; get; }

        event EventHandler LinkClicked;
        event EventHandler SaveInstallerClick;
        event EventHandler Closed;
        /// <summary>
        /// Takes the version and a help text to show alongside it.
        /// </summary>
        void SetViewForActionInvokable(Version version, string textПомощьПриОбновлении);
        /// <summary>
        /// Receives a plain int; this contract does not limit its range.
        /// </summary>
        void SetDownloadingPercent(int val);
        void Close();
        /// <summary>
        /// Modal display whose DialogResult goes back to the caller.
        /// </summary>
        DialogResult ShowDialog();
        DialogResult ShowMessageOkCancel(string text);
        /// <summary>
        /// Receives the file name to save and returns a folder as a string.
        /// </summary>
        string SelectFolderForSave(string fileName);
        void SetEAPWarningVisible(bool visible);
    }

    /// <summary>
    /// The update decision that can be stored in Action.
    /// </summary>
    public enum UpdateAction
    {
        NoAction,
        LicenseNotAllowUpdate,
        NeedUpdateServerFirst,
        Download
    }

    /// <summary>
    /// Each value has a Description attribute holding its Russian display text, so the outcome can
    /// be shown by name.
    /// </summary>
    public enum UpdateDownloadingStatus
    {
        [Mirivex.Clr.Standard.Description("Успешно")]Successful,
        [Mirivex.Clr.Standard.Description("Отменена")]Canceled,
        [Mirivex.Clr.Standard.Description("Ошибка")]Error
    }
}
