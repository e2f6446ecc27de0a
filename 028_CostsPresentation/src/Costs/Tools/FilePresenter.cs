using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace Costs.Tools
{
    /// <summary>
    /// Сохранение данных в файл, выбранный пользователем в диалоге сохранения, и открытие данных
    /// во внешней программе через временный файл.
    /// </summary>
    public class FilePresenter
    {
        private readonly SaveFileDialog dialog;

        public FilePresenter(SaveFileDialog dialog)
        {
            this.dialog = dialog;
        }

        /// <summary>
        /// Данные запрашиваются только после того, как пользователь выбрал файл.
        /// </summary>
        public void СохранитьКак(Func<byte[]> getData, string defaultFileName)
        {
            dialog.FileName = defaultFileName;
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            File.WriteAllBytes(dialog.FileName, getData());
        }

        public void СохранитьПотокКак(Stream stream)
        {
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            using (var target = new FileStream(dialog.FileName, FileMode.Create, FileAccess.Write))
            {
                stream.CopyTo(target);
            }
        }

        /// <summary>
        /// Без расширения файл открывается как xml (документы пакетов отправки в ЕИС).
        /// </summary>
        public void Открыть(byte[] data, string extension = ".xml")
        {
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + extension);
            File.WriteAllBytes(path, data);
            Process.Start(new ProcessStartInfo(path) { UseShellExecute = true, ErrorDialog = true });
        }
    }
}
