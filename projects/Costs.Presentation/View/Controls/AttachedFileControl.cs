/*
 * Keeps one AttachedFileInfo (name, hash, size) and shows its name. Picking a file reads it from
 * disk, posts the bytes to FileService for a hash and stores the new info; saving fetches the
 * bytes by that hash and writes them to a chosen path. Outside code reads and writes the value
 * through DataSource, which routes to _fileInfo and SetFileInfo.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Costs.ClientApi.ExternalServices.Interfaces;
using Costs.Domain;
using DevExpress.XtraEditors;
using Mirivex.UICommon;

namespace Costs.Presentation.View.Controls
{
    /// <summary>
    /// One attached file: the name of the chosen file, a button that uploads a file from disk through
    /// <see cref="FileService"/> and a button that saves the stored file back to disk.
    /// </summary>
    public class AttachedFileControl : XtraUserControl
    {
        private readonly TextEdit textEditИмяФайла = new TextEdit { Dock = DockStyle.Fill };
        private readonly SimpleButton simpleButtonВыбрать = new SimpleButton { Text = "Выбрать...", Dock = DockStyle.Right, Width = 90 };
        private readonly SimpleButton simpleButtonСохранить = new SimpleButton { Text = "Сохранить...", Dock = DockStyle.Right, Width = 90 };
        private readonly LambdaDataSource<AttachedFileInfo> _dataSource;
        private AttachedFileInfo _fileInfo;

        public AttachedFileControl()
        {
            textEditИмяФайла.Properties.ReadOnly = true;
            Controls.Add(textEditИмяФайла);
            // Docking runs from the last-added control back, so the save button ends up rightmost,
            // the choose button to its left, and the name box fills the rest.
            Controls.Add(simpleButtonВыбрать);
            Controls.Add(simpleButtonСохранить);
            Height = 24;

            _dataSource = new LambdaDataSource<AttachedFileInfo>(() => _fileInfo, SetFileInfo);
            simpleButtonВыбрать.Click += (s, e) => ChooseFile();
            simpleButtonСохранить.Click += (s, e) => SaveFile();
            UpdateButtons();
        }

        /// <summary>Stores uploaded files and returns stored ones; set by the factory that builds the editor.</summary>
        public IFileService FileService { get; set; }

        public IDataSource<AttachedFileInfo> DataSource => _dataSource;

        /// <summary>
        /// Assigning the value here raises no change notification; only ChooseFile fires one, after
        /// the user picks a file.
        /// </summary>
        private void SetFileInfo(AttachedFileInfo fileInfo)
        {
            _fileInfo = fileInfo;
            textEditИмяФайла.Text = fileInfo?.Name ?? "";
            UpdateButtons();
        }

        private void UpdateButtons()
        {
            // Saving needs a stored copy, so the button is enabled only when there is info with a
            // non-empty hash; a null value shows an empty name and disables it.
            simpleButtonСохранить.Enabled = _fileInfo != null && !string.IsNullOrEmpty(_fileInfo.Hash);
        }

        private void ChooseFile()
        {
            using (var dialog = new OpenFileDialog())
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                // The whole file is read into memory, and its byte count becomes the stored size.
                var data = File.ReadAllBytes(dialog.FileName);
                var hash = FileService.PostFileAndGetHash(data);
                SetFileInfo(new AttachedFileInfo(Path.GetFileName(dialog.FileName), hash, data.LongLength));
                _dataSource.FireValueChanged();
            }
        }

        private void SaveFile()
        {
            using (var dialog = new SaveFileDialog { FileName = _fileInfo.Name })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
#pragma warning disable 618
                File.WriteAllBytes(dialog.FileName, FileService.GetFileByHash(_fileInfo.Hash));
#pragma warning restore 618
            }
        }
    }
}
