using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace Costs.Tools
{
	/// <summary>
	/// Saves file contents where the user picks in the given save dialog, or opens them in the program the system
	/// associates with their extension (through a temporary file).
	/// </summary>
	public class FilePresenter
	{
		private readonly SaveFileDialog saveFileDialog;

		public FilePresenter(SaveFileDialog saveFileDialog)
		{
			this.saveFileDialog = saveFileDialog;
		}

		/// <summary>
		/// Asks for the place and copies the stream there; nothing happens when the dialog is cancelled.
		/// </summary>
		public void СохранитьПотокКак(Stream stream)
		{
			if (saveFileDialog.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			using (var file = new FileStream(saveFileDialog.FileName, FileMode.Create, FileAccess.Write))
			{
				stream.CopyTo(file);
			}
		}

		/// <summary>
		/// Asks for the place first and only then gets the data (it may be a download); null data writes nothing.
		/// </summary>
		public void СохранитьКак(Func<byte[]> getData, string defaultFileName = null)
		{
			if (defaultFileName != null)
			{
				saveFileDialog.FileName = defaultFileName;
			}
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

		/// <summary>
		/// Writes the data to a temporary file with the given extension (".xml" when none is given) and opens it.
		/// </summary>
		public void Открыть(byte[] data, string extension = null)
		{
			if (data == null)
			{
				return;
			}
			if (string.IsNullOrEmpty(extension))
			{
				extension = ".xml";
			}
			if (!extension.StartsWith("."))
			{
				extension = "." + extension;
			}
			var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + extension);
			File.WriteAllBytes(path, data);
			Process.Start(path);
		}
	}
}
