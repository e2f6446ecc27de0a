/*
 * Picks a random path in the temp directory with an .exe extension when constructed, and deletes
 * any file at that path on Dispose. No file is created here, so the holder writes to FilePath
 * itself.
 */
using System;
using System.IO;
using Mirivex.Clr;

namespace Costs.UpdateUtilititiesLib
{
	public class DisposableTemporaryFile : IDisposable
	{
		public DisposableTemporaryFile(ILog logger)
		{
			this.logger = logger;
			FilePath = CreateTmpExeFile();
		}

		public void Dispose()
		{
			DeleteFile(FilePath);
		}

		public string FilePath { get; private set; }

		private string CreateTmpExeFile()
		{
			try
			{
				return Path.ChangeExtension(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()), "exe");
			}
			catch (Exception ex)
			{
				throw new Exception("Ошибка при создании временного файла", ex);
			}
		}

		/// <summary>
		/// Delete failures are logged, and an error from the logger is swallowed as well, so
		/// Dispose never throws. An empty path or an absent file does nothing.
		/// </summary>
		private void DeleteFile(string path)
		{
			try
			{
				if (string.IsNullOrEmpty(path))
					return;
				if (File.Exists(path))
					File.Delete(path);
			}
			catch (Exception ex)
			{
				try
				{
					logger.Error("Ошибка при удалении файла '{0}'. {1}.", path, ex.Message);
				}
				catch
				{ }
			}
		}

		private readonly ILog logger;
	}
}
