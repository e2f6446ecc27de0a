using System;
using System.IO;

namespace Costs.BackupManager.Core
{
	/// <summary>
	/// Временный файл: создается пустым в каталоге временных файлов и удаляется при Dispose.
	/// Приводится к строке пути, чтобы его можно было передавать туда, где ждут имя файла.
	/// </summary>
	public sealed class TempFile : IDisposable
	{
		public string FilePath { get; }

		public TempFile()
		{
			FilePath = Path.GetTempFileName();
		}

		public static implicit operator string(TempFile tempFile)
		{
			return tempFile?.FilePath;
		}

		public override string ToString()
		{
			return FilePath;
		}

		public void Dispose()
		{
			try
			{
				if (File.Exists(FilePath))
				{
					File.Delete(FilePath);
				}
			}
			catch (IOException)
			{
				// файл занят: останется в каталоге временных файлов
			}
			catch (UnauthorizedAccessException)
			{
			}
		}
	}
}
