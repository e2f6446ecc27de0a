/*
 * Restores the database folders from a gzip-compressed backup archive chosen by the user. Run asks
 * for confirmation when the data or files subfolder already holds content, then shows a file
 * dialog, stores the chosen path and calls the base Run. The background work stops the services,
 * validates the whole archive in a dry pass, wipes and recreates both subfolders, and then unpacks
 * every entry with an MD5 check. The archive holds an ASCII header, an Int32 entry count and an
 * Int64 total size, followed for each entry by a length-prefixed name, an Int64 size, the bytes
 * and their hash.
 */
using System;
using System.IO.Compression;
using System.Text;
using ApplicationsConstants;
using System.Windows;
using Microsoft.Win32;
using System.Threading;
using System.IO;

namespace Costs.SyncUtility.Models
{
	public class RestoreOperation : OperationModel
	{
		/// <summary>
		/// Path picked in the dialog; set in Run before base.Run, then read twice, once by
		/// CheckArchive and once by LoadAll.
		/// </summary>
		private string _archiveFileName;
		private readonly string _dataDirectoryName;

		public RestoreOperation()
		{
			_dataDirectoryName = CostsPaths.ЭкономЭкспертДоговорыProgramData;
			Name = "Восстановление БД из резервной копии";
			Progress = 0.0;

			SetCurrentOperation("Подготовка восстановления");
		}

		/// <summary>
		/// True only when the data or files subfolder exists and holds at least one file with a
		/// non-zero total size; a missing root or empty subfolders mean nothing would be lost, so
		/// Run skips the question.
		/// </summary>
		private bool CheckWillOverwriteExistingData()
		{
			if(!Directory.Exists(_dataDirectoryName))
				return false;

			var dataDirectory = Path.Combine(_dataDirectoryName, SyncUtilityConstants.CostsDataSubFolder);
			if(Directory.Exists(dataDirectory))
			{
				var folderInfo = new FolderInfo(dataDirectory);
				if (folderInfo.TotalFileCount > 0 && folderInfo.TotalSize > 0)
					return true;
			}

			var filesDirectory = Path.Combine(_dataDirectoryName, SyncUtilityConstants.CostsFilesSubFolder);
			if (Directory.Exists(filesDirectory))
			{
				var folderInfo = new FolderInfo(filesDirectory);
				if (folderInfo.TotalFileCount > 0 && folderInfo.TotalSize > 0)
					return true;
			}

			return false;
		}

		public override void Run(IViewModel owner)
		{
			// The question defaults to No; answering No aborts before any dialog or work, while
			// Yes, or no existing data, goes on to the file picker.
			if(CheckWillOverwriteExistingData() &&
				MessageBox.Show(View, "Текущая база данных будет потеряна! Её содержимое заменится содержимым резервной копии. \nХотите восстановить БД из резервной копии?", SyncUtilityConstants.AppTitle,
								MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.No)
				return;

			var fileDialog = new OpenFileDialog();
			fileDialog.AddExtension = true;
			fileDialog.CheckPathExists = true;
			fileDialog.CheckFileExists = true;
			fileDialog.Title = "Выберите файл резервной копии БД";
			fileDialog.DefaultExt = SyncUtilityConstants.BackupFileExtension;
			fileDialog.Filter = SyncUtilityConstants.FileDialogFilter;
			
			// Pre-fills the dialog from the last used backup; with no saved name this is
			// backup.eebak, which has no directory part, so the initial folder is left to the
			// dialog.
			string fileName = Utility.LastBackupFileName;
			string dirName = Path.GetDirectoryName(fileName);
			if(!string.IsNullOrEmpty(dirName))
				fileDialog.InitialDirectory = dirName;
			fileDialog.FileName = Path.GetFileNameWithoutExtension(fileName);
			fileDialog.ValidateNames = true;

			if(fileDialog.ShowDialog(owner.View) == true)
			{
				// The choice is saved to settings before the restore starts, so it is remembered
				// even if the restore fails.
				Utility.LastBackupFileName = _archiveFileName = fileDialog.FileName;

				base.Run(owner);
			}
		}

		protected override void DoBackgroundWork(CancellationToken cancellationToken)
		{
			// If the services cannot be stopped, no folder is touched and nothing is restarted
			// here.
			if(!StopServices())
				return;

			// The cancel command is switched off on the UI thread through the dispatcher before
			// the archive is read.
			Dispatcher.Invoke(() => CancelCommand.CanExecute = false);

			try
			{
				LoadAll(cancellationToken);
			}
			catch(Exception ex)
			{
				// On any failure the error is shown and both services are started again with
				// throwOnError false, so a failed restart cannot replace the reported error.
				ShowError(ex.Message);

				Utility.StartService("Mirivex CostsService", false);
				Utility.StartService("MySQLMirivex", false);
				return;
			}

			// The success message appears only when the services also start again.
			if(!StartServices())
				return;

			ShowMessage("Восстановление БД из резервной копии успешно завершено!");
		}

		/// <summary>
		/// With clearDirectory the folder is deleted recursively and recreated empty; otherwise an
		/// existing folder is kept as it is. Failures are rethrown as plain exceptions carrying the
		/// path and the original message.
		/// </summary>
		private void CreateDirectoryIfNotExists(string directory, bool clearDirectory = false)
		{
			var exists = Directory.Exists(directory);

			if(clearDirectory)
			{
				try
				{
					if(exists)
					{
						SetCurrentOperation("Удаление папки " + directory);
						Directory.Delete(directory, true);
						exists = false;
					}
				}
				catch(Exception ex)
				{
					throw new Exception("Ошибка! Не удалось удалить содержимое папки " + directory + ": " + ex.Message);
				}
			}
			
			if(!exists)
			{
				try
				{
					SetCurrentOperation("Создание папки " + directory);
					Directory.CreateDirectory(directory);
				}
				catch(Exception ex)
				{
					throw new Exception("Ошибка! Не удалось создать папку " + directory + ": " + ex.Message);
				}
			}
		}

		/// <summary>
		/// Reads the whole archive without touching the data folder and throws if it is not a
		/// complete, well-formed backup.
		/// </summary>
		private void CheckArchive(CancellationToken cancellationToken)
		{
			using (var archiveStream = new FileStream(_archiveFileName, FileMode.Open, FileAccess.Read, FileShare.Read))
			using (var gzipStream = new GZipStream(archiveStream, CompressionMode.Decompress, false))
			using (var reader = new BinaryReader(gzipStream))
			{
				if (SyncUtilityConstants.ArchiveHeader != Encoding.ASCII.GetString(reader.ReadBytes(SyncUtilityConstants.ArchiveHeader.Length)))
					throw new InvalidDataException();
				var numOfFiles = reader.ReadInt32();
				if (numOfFiles < 0 || reader.ReadInt64() < 0)
					throw new InvalidDataException();
				for (var i = 0; i < numOfFiles; i++)
				{
					if (cancellationToken.IsCancellationRequested)
						throw new OperationCanceledException("Восстановление резервной копии БД отменено пользователем!");
					var fileName = reader.ReadString();
					var fileSize = reader.ReadInt64();
					// Entry names are appended to the data directory path as they stand and must
					// still resolve inside it; sizes are capped at int.MaxValue because
					// TransferData takes an int count.
					if (!IsInsideDataDirectory(_dataDirectoryName + fileName) || fileSize < 0 || fileSize > int.MaxValue)
						throw new InvalidDataException();
					// The data is read and hashed into Stream.Null, so nothing is written; the MD5
					// stored after it in the archive must match byte for byte.
					var hash = StreamUtility.TransferData(reader.BaseStream, Stream.Null, (int)fileSize);
					var stored = reader.ReadBytes(hash.Length);
					if (stored.Length != hash.Length)
						throw new InvalidDataException();
					for (var j = 0; j < hash.Length; j++)
						if (hash[j] != stored[j])
							throw new InvalidDataException();
				}
			}
		}

		/// <summary>
		/// The archive is opened twice, first validated in full and then unpacked, so a damaged
		/// file is rejected before the data and files subfolders are wiped.
		/// </summary>
		private void LoadAll(CancellationToken cancellationToken)
		{
			try
			{
				CheckArchive(cancellationToken);
			}
			catch(OperationCanceledException)
			{
				// Cancellation passes through unchanged with its own message; every other
				// validation error becomes the generic wrong-format message.
				throw;
			}
			catch(Exception)
			{
				throw new Exception(cErrorCouldNotReadFile + _archiveFileName + ": файл имеет неверный формат");
			}

			// The root is only created if missing, while both subfolders are emptied, so other
			// content of the root survives the restore.
			CreateDirectoryIfNotExists(_dataDirectoryName);

			CreateDirectoryIfNotExists(Path.Combine(_dataDirectoryName, SyncUtilityConstants.CostsDataSubFolder), true);
			CreateDirectoryIfNotExists(Path.Combine(_dataDirectoryName, SyncUtilityConstants.CostsFilesSubFolder), true);

			FileStream archiveStream;
			try
			{
				archiveStream = new FileStream(_archiveFileName, FileMode.Open, FileAccess.Read, FileShare.Read);
			}
			catch (Exception ex)
			{
				throw new Exception("Ошибка! Не удалось открыть файл " + _archiveFileName + ": " + ex.Message);
			}
			
			try
			{
				using(var gzipStream = new GZipStream(archiveStream, CompressionMode.Decompress, false))
				using (var reader = new BinaryReader(gzipStream))
				{
					LoadFiles(reader, cancellationToken);
				}
			}
			catch(OperationCanceledException)
			{
				throw;
			}
			catch(Exception)
			{
				// Plain exceptions from unpacking, such as an early end of the archive in
				// TransferData or a folder that could not be created, turn into the generic
				// wrong-format message, while the OperationCanceledException messages from
				// LoadFiles and LoadFile reach the user unchanged.
				throw new Exception(cErrorCouldNotReadFile + _archiveFileName + ": файл имеет неверный формат");
			}
			finally
			{
				// Closed in finally because this stream was opened outside the using block.
				archiveStream.Close();
			}
		}

		private const string cErrorCouldNotReadFile = "Ошибка! Не удалось прочитать файл ";

		/// <summary>
		/// Resolves both paths to full form and compares them case-insensitively; the base gets
		/// exactly one trailing separator, so a sibling such as C:\Data2 does not match C:\Data.
		/// Example: base C:\Data and entry path C:\Data\..\x resolve to C:\x, which is rejected. An
		/// empty data directory name falls back to the current directory.
		/// </summary>
		private bool IsInsideDataDirectory(string path)
		{
			var basePath = Path.GetFullPath(string.IsNullOrEmpty(_dataDirectoryName) ? "." : _dataDirectoryName)
				.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
			return Path.GetFullPath(path).StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Errors here are raised as OperationCanceledException so their specific messages pass
		/// through LoadAll unchanged.
		/// </summary>
		private void LoadFiles(BinaryReader reader, CancellationToken cancellationToken)
		{
			// заголовок вместе со словом GZip
			var buffer = new byte[SyncUtilityConstants.ArchiveHeader.Length];

			reader.Read(buffer, 0, buffer.Length);
			if (SyncUtilityConstants.ArchiveHeader != Encoding.ASCII.GetString(buffer))
				throw new OperationCanceledException(cErrorCouldNotReadFile + _archiveFileName + ": файл имеет неверный заголовок");

			var numOfFiles = reader.ReadInt32();
			if (numOfFiles < 0)
				throw new OperationCanceledException(cErrorCouldNotReadFile + _archiveFileName + ": файл имеет неверный заголовок (кол-во файлов)");

			var totalBytes = reader.ReadInt64();
			if (totalBytes < 0)
				throw new OperationCanceledException(cErrorCouldNotReadFile + _archiveFileName + ": файл имеет неверный заголовок (размер файлов)");

			double bytesLoaded = 0.0;
			for (var i = 0; i < numOfFiles; i++)
			{
				// тут читаются либо данные, либо файлы
				var dataLoaded = LoadFile(reader, cancellationToken);
				bytesLoaded += dataLoaded;
				// Progress is the share of the declared total bytes already written, in double
				// arithmetic; with totalBytes 4000 and a first file of 1000 bytes it reports 25.
				SetProgress(100.0 * bytesLoaded / totalBytes);
			}
		}
		
		/// <summary>
		/// Unpacks one entry and returns its size for progress. Cancellation is checked once per
		/// entry, before its name is read, so a file already being copied is finished.
		/// </summary>
		private long LoadFile(BinaryReader reader, CancellationToken cancellationToken)
		{
			if (cancellationToken.IsCancellationRequested)
				throw new OperationCanceledException("Восстановление резервной копии БД отменено пользователем!");

			var fileName = reader.ReadString();
			// The name is appended without a separator, so an entry must start with one to pass
			// IsInsideDataDirectory: with data directory C:\D, \data\x gives C:\D\data\x, while
			// data\x gives C:\Ddata\x and is rejected.
			var fullPath = _dataDirectoryName + fileName;
			if (!IsInsideDataDirectory(fullPath))
				throw new OperationCanceledException(cErrorCouldNotReadFile + fileName + " из резервной копии (неправильное имя файла).");

			SetCurrentOperation("Восстановление " + fileName);

			var fileSize = reader.ReadInt64();
			if (fileSize < 0 || fileSize > int.MaxValue) // вполне достаточно 2GB файлов
				throw new OperationCanceledException(cErrorCouldNotReadFile + fileName + " из резервной копии (неправильный заголовок файла).");

			var directory = Path.GetDirectoryName(fullPath);
			
			// Creates any subfolder the entry needs; folders that exist are kept.
			CreateDirectoryIfNotExists(directory);

			FileStream fileStream;
			try
			{
				// FileMode.Create overwrites a file of the same name, so a later duplicate entry
				// replaces an earlier one.
				fileStream = new FileStream(fullPath, FileMode.Create, FileAccess.ReadWrite, FileShare.None);
			}
			catch (Exception ex)
			{
				throw new OperationCanceledException("Ошибка! Не удалось записать в файл " + fullPath + ": " + ex.Message);
			}

			// Set only on failure, so finally deletes the partly written file; a delete error is
			// ignored so the original exception still propagates.
			var fileCreated = false; // требуется удалить файл в случае исключения
			try
			{
				// Copies exactly fileSize bytes from the decompressed stream and returns their
				// MD5, which must equal the bytes stored right after the data.
				var hash = StreamUtility.TransferData(reader.BaseStream, fileStream, (int)fileSize);

				var buffer = reader.ReadBytes(hash.Length);
				if (buffer.Length != hash.Length)
					throw new OperationCanceledException(cErrorCouldNotReadFile + fileName + " из резервной копии: неожиданный конец архива.");

				for (var i = 0; i < hash.Length; i++)
					if (hash[i] != buffer[i])
						throw new OperationCanceledException(cErrorCouldNotReadFile + fileName + " из резервной копии: неверная контрольная сумма.");
			}
			catch
			{
				fileCreated = true;
				throw;
			}
			finally
			{
				fileStream.Close();
				if (fileCreated)
				{
					try { File.Delete(fullPath); }
					catch { }
				}
			}

			return fileSize;
		}
	}
}
