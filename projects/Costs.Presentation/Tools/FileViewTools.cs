using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Costs.Tools
{
    /// <summary>
    /// Showing file contents in the program the system associates with their extension (through a temporary file),
    /// and saving them where the user picks. The contents are asked for only when they are needed.
    /// </summary>
    public static class FileViewTools
    {
        /// <summary>
        /// False when there is nothing to show or the file could not be opened; with showErrors the reason is shown
        /// to the user. A read-only temporary file keeps the user from taking edits in it for changes to the stored file.
        /// </summary>
        public static bool TryViewFile(Func<byte[]> getData, string extension, bool showErrors, bool readOnly)
        {
            try
            {
                var data = getData();
                if (data == null)
                {
                    if (showErrors)
                    {
                        XtraMessageBox.Show("Файл не найден", "Просмотр файла");
                    }
                    return false;
                }

                var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + extension);
                File.WriteAllBytes(path, data);
                if (readOnly)
                {
                    File.SetAttributes(path, FileAttributes.ReadOnly);
                }
                Process.Start(new ProcessStartInfo(path) { UseShellExecute = true });
                return true;
            }
            catch (Exception e)
            {
                if (showErrors)
                {
                    XtraMessageBox.Show("Не удалось открыть файл: " + e.Message, "Просмотр файла");
                }
                return false;
            }
        }

        /// <summary>
        /// Nothing is written when the dialog is cancelled or there are no contents.
        /// </summary>
        public static void SaveToFile(Func<byte[]> getData, SaveFileDialog saveFileDialog, string suggestedFileName)
        {
            saveFileDialog.FileName = suggestedFileName;
            if (saveFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            var data = getData();
            if (data == null)
            {
                return;
            }

            File.WriteAllBytes(saveFileDialog.FileName, data);
        }
    }
}
