/*
 * Downloads an update installer in two chained asynchronous stages and checks its integrity. It
 * first fetches a companion ".sha1" file and keeps its first space-separated token in the shared
 * sha1 field. Only then does it fetch the installer, hash it with UpdateHashUtil and compare the
 * uppercase hex result with that token. Each outcome (canceled, error, checksum mismatch, success)
 * is raised once through GetUpdateCompleted, and the downloaded file is deleted right after the
 * event is raised. After a success the caller either copies the file to a cleared temp folder and
 * starts it silently, or copies it to a chosen path.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Security;
using System.Text;
using Costs.Infrastructure;
using Costs.Infrastructure.Настройки;
using Costs.Tools;
using Costs.UpdateUtilititiesLib;
using Mirivex.Clr;
using Mirivex.Controls;
using Mirivex.Helpers;
using Path = System.IO.Path;

namespace Costs.Presentation.Forms.Обновление
{
	public class UpdatePerformer
	{
		public UpdatePerformer(ILog logger)
		{
			// A null logger becomes a DummyLogger, so logging calls never need null checks; every
			// message gets the "[UpdatePerformer] " prefix.
			this.logger = new LogSelectorProxy(logger ?? new DummyLogger(), "[UpdatePerformer] ");
		}

		public event Action<UpdateDownloadingArgs> GetUpdateCompleted;
		public event Action<ProgressChangedEventArgs> DownloadProgressChanged;

		#region Обновление

		private string CreateHashLink(string link)
		{
			// Replaces every ".exe" in the link, for example "files/Setup-2.exe" becomes
			// "files/Setup-2.exe.sha1".
			return link.Replace(".exe", ".exe.sha1");
		}

		public void SetChangeLog(string changeLog) {
			this.changeLog = changeLog;
		}

		public void GetUpdateAsync(string link) {
			// A new loader is created for each call; the completion lambda reads the field, so a
			// second call before this one finishes makes it see the newer loader.
			sha1FileLoader = new AviraWebFileLoaderAdapter(new NLogLogger());
			sha1FileLoader.LoadingComplete += args => {
				string sha1FilePath = sha1FileLoader.GetLoadedFilePath();
				// Cancellation is checked before the error, so a canceled download reports
				// Canceled even when an error is attached.
				if (args.Cancelled || sha1FileLoader.LoadingCanceled) {
					GetUpdateCompleted?.Invoke(new UpdateDownloadingArgs(UpdateDownloadingStatus.Canceled, args.Error));
					logger.Error("Скачивание sha1 обновления отменено.");
					DeleteFile(sha1FilePath);
					return;
				} 
				if (args.Error != null) {
					GetUpdateCompleted?.Invoke(new UpdateDownloadingArgs(UpdateDownloadingStatus.Error, args.Error));
					logger.Error("Произошла ошибка при скачивании sha1 обновления.");
					DeleteFile(sha1FilePath);
					return;
				}
				logger.Info("Sha1 обновления успешно скачан.");
				var sha1File = System.IO.File.ReadAllText(sha1FilePath);
				// For content "ABCD setup.exe" the token is "ABCD". It is later compared exactly
				// with an uppercase hex string, so any case difference or trailing character, such
				// as a line break when no space follows, makes the check fail.
				sha1 = sha1File.Split(' ').FirstOrDefault();
				
				if (string.IsNullOrEmpty(sha1)) {
					GetUpdateCompleted?.Invoke(new UpdateDownloadingArgs(UpdateDownloadingStatus.Error, new Exception("Файл с sha1 испорчен")));
					logger.Error("Файл с sha1 испорчен");
					DeleteFile(sha1FilePath);
					return;
				}
				
				DeleteFile(sha1FilePath);

				// The installer loader starts only after the expected hash is stored, so
				// UpdateLoadingComplete always has a value to compare against.
				exeFileLoader = new AviraWebFileLoaderAdapter(new NLogLogger());
				exeFileLoader.LoadingComplete += UpdateLoadingComplete;
				// Inside the class this names the event's current delegate, so only handlers
				// already subscribed to DownloadProgressChanged at this point receive installer
				// progress.
				exeFileLoader.DownloadProgressChanged += DownloadProgressChanged;
				exeFileLoader.StartLoading(link);
			};
			// Starts stage one and returns at once; everything else happens in the completion
			// callbacks.
			sha1FileLoader.StartLoading(CreateHashLink(link));
		}

		public void CancelLoading() {
			logger.Info("Загрузка обновления была отменена.");
			if (exeFileLoader != null)
				exeFileLoader.CancelLoading();
		}

		public bool TryAutoPerformSavedUpdate(string updateFilePath) {
			logger.Info("Попытка установки скачанного обновления.");
			// CreateTmpExeFile empties the temp folder, so installers left by earlier attempts are
			// removed each time.
			var targetFilePath = CreateTmpExeFile();
			CopyUpdateToFile(targetFilePath, updateFilePath);
			
			try {
				// ErrorDialog = false makes a failed start surface as an exception, which is
				// turned into false. Copy or temp-file errors above are rethrown instead of
				// returning false.
				Process.Start(new ProcessStartInfo(targetFilePath) {
					Arguments = "/Silent /run",
					ErrorDialog = false
				});
				return true;
			} catch (Exception ex) {
				logger.Error("Ошибка создания процесса - {0}.", ex.Message);
				return false;
			}
		}
		
		public void ExtractUpdateToFile(string filePath, string updateFilePath) {
			if (!System.IO.File.Exists(filePath)) {
				System.IO.File.Create(filePath).Close();
			}
			CopyUpdateToFile(filePath, updateFilePath);
		}
		
		private void CopyUpdateToFile(string targetFilePath, string updateFilePath) {
			try {
				using (var stream = System.IO.File.OpenRead(updateFilePath)) {
					// The whole file is buffered in memory, and the length is cast to int for
					// Read.
					var bytes = new byte[stream.Length];
					stream.Read(bytes, 0, (int) stream.Length);
					System.IO.File.WriteAllBytes(targetFilePath, bytes);
				}
			} catch (Exception ex) {
				logger.Error("Ошибка при копировании файла обновления - {0}. {1}.", targetFilePath, ex.Message);
				// The error is logged and then rethrown, so the caller still sees the failure.
				throw;
			}
		}

		private string CreateTmpExeFile() {
			try {
				var tmpDir = ApplicationsConstants.CostsPaths
					.TmpExeDir(System.Windows.Forms.Application.ProductName);
				var dir = System.IO.Directory.CreateDirectory(tmpDir);
				FileSystemUtils.ClearDirectory(dir);
				// A random name with the extension swapped to ".exe" lets Process.Start run the
				// file as an executable.
				var path = Path.Combine(tmpDir, Path.ChangeExtension(Path.GetRandomFileName(), ".exe"));
				// Writing an empty file creates the target file before the update bytes are copied
				// into it.
				System.IO.File.WriteAllText(path, "");
				return path;
			} catch (Exception ex) {
				logger.Error("Ошибка при создании временного файла. {0}.", ex.Message);
				throw;
			}
		}
		
		/// <summary>
		/// Writes each byte as two uppercase hex digits, for example {0x0A, 0xFF} gives "0AFF".
		/// </summary>
		private static string BytesToHexString(byte[] arr) {
			var sb = new StringBuilder();

			foreach (byte b in arr)
			{
				sb.AppendFormat("{0:X2}", b);
			}
			return sb.ToString();
		}
		private void UpdateLoadingComplete(AsyncCompletedEventArgs args) {
			var updateFilePath = exeFileLoader.GetLoadedFilePath();
			// Same ordering as the checksum stage: cancellation wins over an error, and the
			// partial file is deleted.
			if (args.Cancelled || exeFileLoader.LoadingCanceled) {
				logger.Error("Загрузка обновления отменена");
				GetUpdateCompleted?.Invoke(new UpdateDownloadingArgs(UpdateDownloadingStatus.Canceled, args.Error, updateFilePath));
				DeleteFile(updateFilePath);
				return;
			}
			if (args.Error != null) {
				logger.Error("Загрузка обновления завершилась ошибкой");
				GetUpdateCompleted?.Invoke(new UpdateDownloadingArgs(UpdateDownloadingStatus.Error, args.Error, updateFilePath));
				DeleteFile(updateFilePath);
				return;
			}
			
			string sha1Hash = BytesToHexString(UpdateHashUtil.ComputeHash(updateFilePath));
			if (sha1Hash != sha1) {
				logger.Error("Некорректная контрольная сумма скачанного файла. Возможно файл был поврежден при загрузке или подменен.");
				// A mismatch is reported as SecurityException, so the presenter can tell a corrupt
				// download from other errors.
				GetUpdateCompleted?.Invoke(new UpdateDownloadingArgs(UpdateDownloadingStatus.Error, new SecurityException("Некорректная контрольная сумма загруженного файла."), updateFilePath));
				DeleteFile(updateFilePath);
				return;
			}
	
			logger.Info("Обновление успешно загружено");
			GetUpdateCompleted?.Invoke(new UpdateDownloadingArgs(UpdateDownloadingStatus.Successful, args.Error, updateFilePath));
			// The file is deleted only after all subscribers return, so a subscriber that copies
			// or starts the installer must do it synchronously.
			DeleteFile(updateFilePath);
		}

		/// <summary>
		/// Null, empty or missing paths are a no-op; a failed delete is logged and rethrown, which
		/// leaves the completion handler that called it.
		/// </summary>
		private void DeleteFile(string path) {
			try {
				if (!string.IsNullOrEmpty(path) && System.IO.File.Exists(path))
					System.IO.File.Delete(path);
			} catch (Exception ex) {
				logger.Error("Ошибка при удалении файла '{0}'. {1}.", path, ex.Message);
				throw;
			}
		}
		
		#endregion
		
		private IWebFileLoader exeFileLoader;
		private IWebFileLoader sha1FileLoader;
		/// <summary>
		/// Written by the checksum stage and read by UpdateLoadingComplete; it is the only state
		/// carried between the two downloads.
		/// </summary>
		private string sha1;
		private string changeLog;
		private readonly ILog logger;
	}
}
