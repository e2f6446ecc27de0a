/*
 * Main window of a backup manager. It lists backup files from a configured folder and its Auto and
 * Auto\Weekly subfolders, creates new backups, and restores the database from a chosen backup.
 * Backup and restore each run on their own BackgroundWorker, and the pending flags they set drive
 * AdjustButtons, which disables actions and shows progress; FormClosing checks the same flags. A
 * restore may stop a Windows service, restores the database, extracts attached documents when the
 * backup holds them, runs the database update and restarts the service. Worker-thread code reaches
 * controls only through Invoke.
 */
using Costs.BackupManager.Core;
using Costs.BackupManager.Properties;
using Mirivex.Clr;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using static ApplicationsConstants.CostsApp;
using static ApplicationsConstants.CostsPaths;

namespace Costs.BackupManager.Ui
{
	public partial class MainForm : Form
	{
		private readonly ILog log;
		/// <summary>
		/// Creates backup files and reports the current database version shown in the status bar.
		/// </summary>
		Backuper backuper;
		/// <summary>
		/// Source of the backup folder path; LoadConfig is called again on each refresh, so a
		/// folder changed in the settings dialog is picked up.
		/// </summary>
		ConfigManager cfgm;

		/// <summary>
		/// Every backup file found in the three folders, unfiltered; FillGrid shows the subset
		/// matching the mode filter. Stays null until the first RefreshFilesList.
		/// </summary>
		private List<BackupFileViewModel> filesViewList;

		/// <summary>
		/// True from BackupStarted until the backup worker completes; blocks a user close and
		/// disables actions.
		/// </summary>
		bool backupPending = false;
		/// <summary>
		/// True from RestoreStarted until RestoreCompleted; while set, every close request is
		/// cancelled.
		/// </summary>
		bool restorePending = false;
		/// <summary>
		/// Set by the restore worker when document extraction starts; AdjustButtons reads it to
		/// choose a block-style rather than marquee progress bar.
		/// </summary>
		bool restoringDocs = false;

		/// <summary>
		/// Restores a database dump; built from the same tool settings and connection string as
		/// backuper.
		/// </summary>
		BackupDbRestorer dbRestorer;

		/// <summary>
		/// Read once at construction; DontStopService decides whether a restore stops and restarts
		/// the service and whether elevation is needed.
		/// </summary>
		BackupManagerSettings appConfig;

		/// <summary>
		/// Source of the running backup's token; null when no backup runs, so CancelBackup then
		/// does nothing.
		/// </summary>
		private CancellationTokenSource backupCancelationSource = null;

		/// <summary>
		/// File name of the backup being restored, shown in the status bar by AdjustButtons.
		/// </summary>
		private string currentFileName = null;

		/// <summary>
		/// Default connection settings passed to the connectivity configuration before any database
		/// access.
		/// </summary>
		private const string defaultConnectionString = "Database=costs; Data Source=localhost; User Id=root; Password=<password>; Port = 3309; MinimumPoolSize = 1";

		/// <summary>
		/// Holds AskContinueWithoutServiceStop so the restore worker can run that prompt on the UI
		/// thread through Invoke.
		/// </summary>
		AskDelegate askDelegate;

		/// <summary>
		/// Order matters: controls exist only after InitializeComponent, the connectivity
		/// configuration must be initialised before its ConnectionString and MysqlToolsSettings are
		/// read, and grid columns must exist before any FillGrid. The static mainForm is set last
		/// for RestartAsAdmin.
		/// </summary>
		public MainForm(ILog log)
		{
			this.log = log;

			InitializeComponent();

			toolStripStatusLabelProgramVersion.Text = string.Format("Версия программы: {0}", "26.4.2");

			toolStripStatusLabelRequiredDb.Text = string.Format("Требуемая версия базы: {0}", 779);

			askDelegate = AskContinueWithoutServiceStop;

			DbConnectivity.CostsDbConnectivityConfiguration.Init(defaultConnectionString, log);

			appConfig = BackupManagerSettingsReader.ReadAppConfig();
			
			var cs = DbConnectivity.CostsDbConnectivityConfiguration.ConnectionString;
			// The config is passed as a factory, so the backuper reads the current configuration
			// each time it calls it rather than one taken here.
			backuper = new Backuper(new Func<Core.Config>(() => ServiceCreator.singleton.GetConfigManager().LoadConfig()), 
				appConfig, DbConnectivity.CostsDbConnectivityConfiguration.MysqlToolsSettings, Backuper.Mode.AppMenual, cs, log);
			dbRestorer = new BackupDbRestorer(DbConnectivity.CostsDbConnectivityConfiguration.MysqlToolsSettings, cs);

			backgroundWorkerBackup.DoWork += backgroundWorkerBackup_DoWork;
			backgroundWorkerBackup.RunWorkerCompleted += backgroundWorkerBackup_RunWorkerCompleted;
			backgroundWorkerBackup.WorkerSupportsCancellation = true;
			backgroundWorkerRestore.DoWork += backgroundWorkerRestore_DoWork;
			backgroundWorkerRestore.RunWorkerCompleted += backgroundWorkerRestore_RunWorkerCompleted;

			this.Shown += MainForm_Shown;
			this.FormClosing += MainForm_FormClosing;

			cfgm = ServiceCreator.singleton.GetConfigManager();

			SetupList();

			toolStripComboBoxFilterByРежим.ToolTipText = "Фильтрация резервных копий по режиму создания";
            // DropDownList stops free typing, so SelectedItem is always one of the РежимItem
            // entries and the cast in the filter property holds.
            toolStripComboBoxFilterByРежим.DropDownStyle = ComboBoxStyle.DropDownList;
            // Titles must equal the category strings RefreshFilesList passes to FetchFolder, since
            // FillGrid compares them directly; the first one shows all rows.
            toolStripComboBoxFilterByРежим.Items.Add(new РежимItem() { title = "Все" });
			toolStripComboBoxFilterByРежим.Items.Add(new РежимItem() { title = "Ручной" });
			toolStripComboBoxFilterByРежим.Items.Add(new РежимItem() { title = "Ежедневно" });
			toolStripComboBoxFilterByРежим.Items.Add(new РежимItem() { title = "Еженедельно" });
			toolStripComboBoxFilterByРежим.SelectedIndex = 0;
			// Subscribed after SelectedIndex is set, so the initial selection does not call
			// FillGrid before filesViewList exists.
			toolStripComboBoxFilterByРежим.SelectedIndexChanged += toolStripComboBoxFilterByРежим_SelectedIndexChanged;

			AdjustButtons();

			mainForm = this;
		}

		/// <summary>
		/// Runs on the UI thread after the restore worker ends: shows the outcome, then clears the
		/// pending state and reloads the list.
		/// </summary>
		private void backgroundWorkerRestore_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if(e.Error != null)
			{
				log.Error("{0}", e.Error);
			}

			// An exception from DoWork leaves no Result, so it counts as a failed restore with a
			// zero count; otherwise the worker's tuple is unpacked. The second element counts
			// document files that could not be restored.
			var (dbRestored, restoredDocs) = e.Error != null ? (false, 0L) : ((bool, long))e.Result;

			if (dbRestored)
			{
				// A count of 3 gives the warning naming 3 files; 0 gives the plain success
				// message.
				if (restoredDocs == 0)
				{
					MessageBox.Show("База данных восстановлена", "База данных восстановлена", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				else
				{
					MessageBox.Show($"База данных восстановлена, но в ходе восстановления прикрепленных файлов произошли ошибки. Не удалось восстановить файлы: {restoredDocs} шт.",
						"База данных восстановлена", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
			else
			{
				MessageBox.Show("Не удалось выполнить восстановление базы из резервной копии. База данных может быть в нерабочем состоянии, данные могут быть потеряны." +
					" Рекомендуется восстановить базу из резервной копии.",
						"Не удалось выполнить операцию", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			RestoreCompleted();

			RefreshFilesList();
		}

		/// <summary>
		/// Title of the selected mode item, compared with each file's category in FillGrid.
		/// </summary>
		string filter => ((РежимItem)toolStripComboBoxFilterByРежим.SelectedItem).title;

		/// <summary>
		/// Runs on the worker thread. In order: stop the service unless DontStopService, restore
		/// the database, extract documents if the backup includes them, run the database update,
		/// restart the service. The (bool, long) Result is read by the completed handler.
		/// </summary>
		private void backgroundWorkerRestore_DoWork(object sender, DoWorkEventArgs e)
		{
			if (!appConfig.DontStopService)
			{
				// If the service cannot be stopped, or it is missing and the user declines, the
				// restore ends before touching the database and the service is not restarted.
				if (!StopAppService())
				{
					e.Result = (false, 0L);
					return;
				}
			}

			var filePath = (string)e.Argument;

			bool dbRestored;
			bool restoreError = false;
			long unrestoredDocs = 0;

			// Reset so the bar starts in marquee style until document extraction begins.
			restoringDocs = false;
			try
			{
				dbRestorer.Restore(filePath);
				dbRestored = true;
				log.Info("Восстановлена база из резервной копии {0}", filePath);
			}
			catch(Exception ex)
			{
				log.Error("{0}", ex);
				dbRestored = false;
				restoreError = true;
			}

			if (dbRestored) //База восстановлена, можно еще попробовать восстановить документы из бекапа
			{
				try
				{
					// Reads the backup header to learn whether documents were packed with it.
					var info = BackupReader.GetInfo(filePath);

					if (info.docsIncluded)
					{
						restoringDocs = true;
						// Switches the bar to block style so the percent callbacks below show
						// progress.
						ShowProgress(false, restoringDocs);

						var extractor = new BackupExtractor(log);
						// The callback gets (total, processed) pairs and forwards them to
						// ShowProgressPercent; docsErrors counts files that failed.
						var (extractSuccess, docsErrors) = extractor.ExtractEeDocuments(filePath, ЭкономЭкспертДоговорыProgramData, i =>
						{
							ShowProgressPercent(i.Item1, i.Item2);
						});

						unrestoredDocs = docsErrors;

						if (extractSuccess)
						{
							log.Info("Восстановлены документы.");
						}
					}
				}
				catch(Exception ex)
				{
					log.Error("Ошибка восстановления документов. {0}", ex);
					restoreError = true;
				}
			}

			// The update runs only when both steps succeeded; the bar returns to marquee since the
			// update reports no percentage.
			if (dbRestored && !restoreError) //Обновляем базу без вывода сообщений
			{
				ShowProgress(false, false);
				Updates.UpdateTools.UpdateDatabase(log);
			}

			// Reached on every path after the service was stopped, whether or not the restore
			// succeeded.
			if (!appConfig.DontStopService)
			{
				StartAppService();
			}

			// First element is true only when neither the database restore nor the documents step
			// threw.
			e.Result = (!restoreError, unrestoredDocs);
		}

		/// <summary>
		/// Set from outside before the form is shown; the text after its first '=' is taken as a
		/// file to restore.
		/// </summary>
		public string FileNameParam { get; internal set; }

		/// <summary>
		/// Set at the end of the constructor so the static RestartAsAdmin can close the window.
		/// </summary>
		static MainForm mainForm;

		private void toolStripComboBoxFilterByРежим_SelectedIndexChanged(object sender, EventArgs e)
		{
			FillGrid();
		}

		/// <summary>
		/// While a backup runs, a user close is refused; a close for another reason cancels the
		/// backup and waits up to about three seconds for the worker. During a restore every close
		/// is refused.
		/// </summary>
		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if(backupPending)
			{
				if (e.CloseReason == CloseReason.UserClosing)
				{
					MessageBox.Show("Выполняется создание резервной копии. Дождитесь завершения или отмените операцию.", "Выполняется создание резервной копии", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					e.Cancel = true;
				}
				else //program closing
				{
					CancelBackup();
					Thread.Sleep(1000);

					if (backgroundWorkerBackup.IsBusy)
						Thread.Sleep(2000);
				}
			}
			else if(restorePending)
			{
				e.Cancel = true;
				MessageBox.Show("Выполняется восстановление из резервной копии. Дождитесь завершения операцию.", "Выполняется восстановление из резервной копии", MessageBoxButtons.OK, MessageBoxIcon.Warning);

			}
		}

		/// <summary>
		/// Columns are added in the same order as CreateColumnValues returns values, since rows are
		/// filled by position; with no data source, DataPropertyName does not fill these rows.
		/// </summary>
		private void SetupList()
		{
			var column = new DataGridViewTextBoxColumn();
			column.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			column.HeaderText = "Файл";
			column.DataPropertyName = nameof(BackupFileViewModel.fileName);
			backupsGridView.Columns.Add(column);
			
			column = new DataGridViewTextBoxColumn();
			column.HeaderText = "Режим создания";
			column.MinimumWidth = 80;
			column.DataPropertyName = nameof(BackupFileViewModel.category);
			backupsGridView.Columns.Add(column);
			
			column = new DataGridViewTextBoxColumn();
			// Named so FillGrid can find this column by "createdAt" to sort on.
			column.Name = nameof(BackupFileViewModel.createdAt);
			column.HeaderText = "Время создания";
			column.MinimumWidth = 120;
			column.DataPropertyName = nameof(BackupFileViewModel.createdAt);
			backupsGridView.Columns.Add(column);
			
			column = new DataGridViewTextBoxColumn();
			column.HeaderText = "Комментарий";
			column.DataPropertyName = nameof(BackupFileViewModel.comment);
			column.Width = 100;
			backupsGridView.Columns.Add(column);
			
			column = new DataGridViewTextBoxColumn();
			column.HeaderText = "Версия базы";
			column.DataPropertyName = nameof(BackupFileViewModel.dbversion);
			column.Width = 100;
			backupsGridView.Columns.Add(column);
			
			column = new DataGridViewTextBoxColumn();
			column.HeaderText = "Версия программы";
			column.ToolTipText = "Версия программы создания резервной копии";
			column.DataPropertyName = nameof(BackupFileViewModel.programVersion);
			column.Width = 100;
			backupsGridView.Columns.Add(column);
			
			column = new DataGridViewTextBoxColumn();
			column.HeaderText = "Содержит документы";
			column.Width = 80;
			column.DataPropertyName = nameof(BackupFileViewModel.docsIncluded);
			backupsGridView.Columns.Add(column);
			
			column = new DataGridViewTextBoxColumn();
			column.HeaderText = "Размер (кб)";
			column.Width = 70;
			column.DataPropertyName = nameof(BackupFileViewModel.backupSize);
			// Whole number with group separators; the value is already in kilobytes.
			column.DefaultCellStyle.Format = "N0"; 
			column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight; 
			backupsGridView.Columns.Add(column);

			backupsGridView.RowHeadersVisible = false;
			backupsGridView.AllowUserToResizeRows = false;
			backupsGridView.AutoGenerateColumns = false;
			backupsGridView.MultiSelect = false;
			backupsGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
		}

		/// <summary>
		/// Runs when the window first appears. "--fileName=C:\b\x.eebackup" gives
		/// "C:\b\x.eebackup"; with no '=', IndexOf returns -1 and the whole string is kept. An
		/// existing file is restored at once through RestoreAsync, without the prompt in
		/// AskToRestore or the version check in RestoreBackup; an elevated relaunch from
		/// RestartAsAdmin continues this way.
		/// </summary>
		private void MainForm_Shown(object sender, EventArgs e)
		{
			string fileName = null;

			if(FileNameParam != null)
			{
				log.Debug("FileNameParam={0}", FileNameParam);
				int idx = FileNameParam.IndexOf('=');
				fileName = FileNameParam.Substring(idx + 1);
			}

			if(fileName != null && File.Exists(fileName))
			{
				log.Info("Будет восстанавливаться '{0}'", fileName);
			}

			RefreshFilesList();
			RefreshActualDbInfo();

			if (fileName != null && File.Exists(fileName))
			{
				RestoreAsync(fileName);
			}
		}

		/// <summary>
		/// Result of a finished backup, passed through DoWorkEventArgs.Result to the completed
		/// handler.
		/// </summary>
		class BackupCreateResult
		{
			public string FileName;
			public bool OpenAfterDone;
		}

		/// <summary>
		/// Argument for the backup worker; carries the token source together with the user's
		/// choices.
		/// </summary>
		public class BackupOperationInfo
		{
			public CancellationTokenSource cancelationSource;
			public bool docsIncluded;
			public bool openAfterDone;
			public string comment;
		}

		/// <summary>
		/// Runs on the worker thread; the token goes to backuper so the Stop button can reach the
		/// running backup.
		/// </summary>
		BackupCreateResult CreateBackup(bool docsIncluded, string comment, bool openAfterDone, CancellationToken token)
		{
			var fileName = backuper.CreateBackup(docsIncluded, comment, Utils.GetLicenseИнн(log), token);
			return new BackupCreateResult() { FileName = fileName, OpenAfterDone = openAfterDone };
		}

		/// <summary>
		/// Reloads the list from disk, creating the backup folder if missing. Errors are shown in a
		/// message box, not thrown, and the database version label is refreshed either way.
		/// </summary>
		void RefreshFilesList()
		{
			var backupFolder = cfgm.LoadConfig().backupFolder;

			try
			{
				if (!Directory.Exists(backupFolder))
					Directory.CreateDirectory(backupFolder);

				if (!Directory.Exists(backupFolder))
					throw new ApplicationException("Не найдена папка " + backupFolder);

				if (filesViewList == null)
					filesViewList = new List<BackupFileViewModel>();

				filesViewList.Clear();

				// EnumerateFiles in FetchFolder is not recursive, so the root, Auto and
				// Auto\Weekly each contribute only their own files and none is listed twice.
				FetchFolder(backupFolder, "Ручной");
				FetchFolder(Path.Combine(backupFolder, "Auto"), "Ежедневно");
				FetchFolder(Path.Combine(backupFolder, "Auto", "Weekly"), "Еженедельно");

				FillGrid();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Ошибка обновления списка архивных копий", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			RefreshActualDbInfo();
		}

		void RefreshActualDbInfo()
		{
			toolStripStatusLabelActualDb.Text = string.Format("Текущая версия базы: {0}", backuper.DbVersion.HasValue ? backuper.DbVersion.Value.ToString() : "(база недоступна)");
		}

		/// <summary>
		/// Rebuilds rows from filesViewList, keeping files whose category matches the filter, or
		/// all for "Все". Each row's Tag holds its view model for GetSelectedBackup and SelectRow.
		/// </summary>
		void FillGrid()
		{
			// This is -1 when no row is shown, and the range check below then skips it; an old
			// index of 12 is restored only if the new grid has at least 13 rows.
			int? newScroll = backupsGridView.FirstDisplayedScrollingRowIndex;

			backupsGridView.Rows.Clear();
			for (int n = 0; n < filesViewList.Count; n++)
			{
				var file = filesViewList[n];

				if (filter == null || filter == "Все" || filter == file.category)
				{
					var newRowIdx = backupsGridView.Rows.Add(CreateColumnValues(file));

					backupsGridView.Rows[newRowIdx].Tag = file;
				}
			}
			
			if (newScroll != null && newScroll.Value >= 0 && newScroll.Value < backupsGridView.Rows.Count)
				backupsGridView.FirstDisplayedScrollingRowIndex = newScroll.Value;

			// Newest first; the sort runs after the scroll position is restored.
			backupsGridView.Sort(backupsGridView.Columns["createdAt"], ListSortDirection.Descending);
		}
		
		/// <summary>
		/// Selects the first row whose view model matches and scrolls it into view; null if none
		/// match.
		/// </summary>
		BackupFileViewModel SelectRow(Predicate<BackupFileViewModel> predicate)
		{
			foreach(DataGridViewRow row in backupsGridView.Rows)
			{
				var vm = (BackupFileViewModel)row.Tag;
				if (predicate(vm))
				{
					row.Selected = true;
					backupsGridView.FirstDisplayedScrollingRowIndex = row.Index;
					return vm;
				}
			}

			return null;
		}

		/// <summary>
		/// Order must match the columns added in SetupList.
		/// </summary>
		object[] CreateColumnValues(BackupFileViewModel vm)
		{
			return new object[]{
				vm.fileName, vm.category, vm.createdAt, vm.comment, vm.dbversion, vm.programVersion, vm.docsIncluded, vm.backupSize
			};
		}

		/// <summary>
		/// Adds a view model for each .eebackup or .sql file, with a case-insensitive extension
		/// check, directly in the folder; a missing folder adds nothing. A file whose header cannot
		/// be read is logged and skipped, so one bad file does not empty the list.
		/// </summary>
		private void FetchFolder(string backupFolder, string category)
		{
			if(!Directory.Exists(backupFolder))
				return;
			
			foreach (var file in Directory.EnumerateFiles(backupFolder).Where(x => x.EndsWith(".eebackup", StringComparison.OrdinalIgnoreCase) || x.EndsWith(".sql", StringComparison.OrdinalIgnoreCase)))
			{
				try
				{
					filesViewList.Add(CreateFileViewModel(file, category));
				}
				catch (Exception ex)
				{
					log.Error("Ошибка чтения файла бекапа: {0}. {1}", file, ex);
				}
			}
		}

		private BackupFileViewModel CreateFileViewModel(string file, string category)
		{
			var vm = new BackupFileViewModel()
			{
				fileName = Path.GetFileName(file),
				filePath = file,
			};

			// Only .eebackup files carry a header; for .sql files only the creation time is known,
			// and the other columns keep their defaults.
			if (Path.GetExtension(file).ToLowerInvariant() == ".eebackup")
			{
				var info = BackupReader.GetInfo(file);
				vm.createdAt = info.createdAt;
				vm.docsIncluded = info.docsIncluded ? "Да" : "";
				vm.comment = info.comment;
				vm.dbversion = info.actualDBVersion;
				vm.programVersion = info.programVersion;
				// Integer division: a 5,000-byte file shows as 4 KB.
				vm.backupSize = new FileInfo(file).Length / 1024;
			}
			else
			{
				vm.createdAt = new FileInfo(file).CreationTime; //с меньшей точностью конечно
			}

			vm.category = category;

			return vm;
		}
		
		/// <summary>
		/// Given an existing file, Explorer opens with that file selected; otherwise it opens the
		/// file's folder, or the configured backup folder when no path is given.
		/// </summary>
		private void OpenBackupFolder(string filePath = null)
		{
			string folder;
			
			if(filePath == null)
			{
				folder = cfgm.LoadConfig().backupFolder;
			}
			else
			{
				folder = Path.GetDirectoryName(filePath);
			}

			var info = new ProcessStartInfo();
			info.FileName = "explorer";

			if(filePath != null && File.Exists(filePath))
			{
				info.Arguments = string.Format("/e, /select, \"{0}\"", filePath);
			}
			else
			{
				info.Arguments = string.Format("\"{0}\"", folder);
			}
			
			try
			{
				Process.Start(info);
			}
			catch (Exception ex)
			{
				log.Error("Не получилось открыть папку {0}.\n{1}", folder, ex);
				
				MessageBox.Show("Не получилось открыть папку", "Не получилось открыть папку");
			}
		}
		
		/// <summary>
		/// The list is reloaded only on OK, since the backup folder may have changed.
		/// </summary>
		private void OpenSettingsDialog()
		{
			var frm = new НастройкиForm(log);

			if (frm.ShowDialog() == DialogResult.OK)
			{
				RefreshFilesList();
			}
		}
		
		/// <summary>
		/// Starts a backup with the document flag and comment chosen in the dialog; any other
		/// result does nothing.
		/// </summary>
		private void toolStripDropDownButtonСоздать_Click(object sender, EventArgs e)
		{
			var frm = new НастройкиРезервнойКопииForm();
			frm.ShowDialog();
			if (frm.DialogResult == DialogResult.OK)
			{
				BackupAsync(frm.FilesIncluded, frm.Комментарий);
			}
		}

		/// <summary>
		/// The pending state is set before the worker starts, so controls are disabled first. The
		/// token source is kept for CancelBackup and also sent to the worker in the argument.
		/// </summary>
		void BackupAsync(bool docsIncluded, string comment, bool openAfterDone = false)
		{
			BackupStarted();

			backupCancelationSource = new CancellationTokenSource();

			backgroundWorkerBackup.RunWorkerAsync(new BackupOperationInfo()
			{
				docsIncluded = docsIncluded,
				cancelationSource = backupCancelationSource,
				openAfterDone = openAfterDone,
				comment = comment
			});
		}

		/// <summary>
		/// Used by the startup path in MainForm_Shown and by RestoreFile after its confirmation.
		/// </summary>
		void RestoreAsync(string path)
		{
			log.Info("Восстанавливается резервная копия из файла '{0}'", path);

			// Stored before RestoreStarted, whose AdjustButtons call shows it in the status bar.
			currentFileName = Path.GetFileName(path);

			RestoreStarted(false);

			backgroundWorkerRestore.RunWorkerAsync(path);
		}

		void BackupStarted()
		{
			backupPending = true;
			AdjustButtons();
		}

		void RestoreStarted(bool docs)
		{
			restorePending = true;
			restoringDocs = docs;
			AdjustButtons();
		}

		/// <summary>
		/// Turns the pending flags into UI state. While either operation runs, actions that start a
		/// backup or restore or change the folder are disabled, as is the grid, and progress is
		/// shown; otherwise all are re-enabled and the status text is cleared.
		/// </summary>
		void AdjustButtons()
		{
			if (backupPending || restorePending)
			{
				// Stop is enabled only for a backup; a restore has no cancellation.
				ShowProgress(backupPending, restorePending && restoringDocs);

				toolStripButtonRestore.Enabled = false;
				toolStripButtonВосстановитьИзФайла.Enabled = false;
				toolStripDropDownButtonСоздать.Enabled = false;
				изменитьРасположениеToolStripMenuItem.Enabled = false;
				восстановитьToolStripMenuItem.Enabled = false;
				toolStripButtonАрхивировать.Enabled = false;
				backupsGridView.Enabled = false;

				if (restorePending)
					toolStripStatusLabelFileName.Text = "Восстановление из " + currentFileName;
			}
			else
			{
				HideProgress();

				toolStripButtonRestore.Enabled = true;
				toolStripButtonВосстановитьИзФайла.Enabled = true;
				восстановитьToolStripMenuItem.Enabled = true;
				toolStripDropDownButtonСоздать.Enabled = true;
				toolStripButtonАрхивировать.Enabled = true;
				изменитьРасположениеToolStripMenuItem.Enabled = true;
				toolStripStatusLabelFileName.Text = "";
				backupsGridView.Enabled = true;
			}
		}

		/// <summary>
		/// Called from the UI thread and from the restore worker, so changes go through Invoke.
		/// docs picks block style for measured progress, else marquee; the 0..100 range matches
		/// ShowProgressPercent.
		/// </summary>
		void ShowProgress(bool canCancel, bool docs)
		{
			this.Invoke((Action)(() =>
			{
				  toolStripButtonStop.Visible = false;
				  toolStripButtonStop.Enabled = canCancel;
				  toolStripProgressBar1.Visible = true;
				  toolStripSeparatorProgress.Visible = true;
				  toolStripProgressBar1.Style = docs ? ProgressBarStyle.Blocks : ProgressBarStyle.Marquee;
				  toolStripProgressBar1.Minimum = 0;
				  toolStripProgressBar1.Maximum = 100;
			  }));
		}

		/// <summary>
		/// Called only on the UI thread via AdjustButtons, so no Invoke.
		/// </summary>
		void HideProgress()
		{
			toolStripButtonStop.Visible = false;
			toolStripProgressBar1.Visible = false;
			toolStripSeparatorProgress.Visible = false;
		}

		/// <summary>
		/// Runs on the extraction worker and updates through Invoke. Total 200 and processed 40
		/// give 20%; a total of 0 is treated as 1 to avoid division by zero. At 5% or less the bar
		/// stays in marquee style.
		/// </summary>
		void ShowProgressPercent(int total, int processed)
		{
			this.Invoke((Action)(() =>
			{
				var percent = processed * 100 / Math.Max(1, total);
				toolStripProgressBar1.Style = percent > 5 ? ProgressBarStyle.Blocks : ProgressBarStyle.Marquee; //Красиво немного ждать, не сразу заполняя процентами
				toolStripProgressBar1.Value = percent;
			}));
		}

		/// <summary>
		/// Runs on the UI thread. A failure other than cancellation sets
		/// BackupStatusStorage.IsBackupFailed and is shown. In every case the pending state and
		/// token source are cleared and the list reloads with the filter reset to all, so the new
		/// file is visible.
		/// </summary>
		private void backgroundWorkerBackup_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if(e.Error != null)
			{
				log.Error("{0}", e.Error);
			}

			if (e.Error != null && e.Error is OperationCanceledException)
			{
				MessageBox.Show("Операция отменена", "Операция отменена");
				log.Info("Операция отменена");
			}
			else if (e.Error != null)
			{
				BackupStatusStorage.IsBackupFailed = true;
				MessageBox.Show("Не удалось выполнить операцию.\r\n" + e.Error.Message, "Не удалось выполнить операцию");
			}

			if (e.Cancelled)
			{
				log.Info("Операция отменена");
			}
			
			BackupCompleted();

			backupCancelationSource = null;
			
			RefreshFilesList();
			toolStripComboBoxFilterByРежим.SelectedIndex = 0;

			// For a backup started with openAfterDone, as from the archive button, Explorer opens
			// with the new file selected.
			if (!e.Cancelled && e.Error == null)
			{
				var result = e.Result as BackupCreateResult;
				if (result != null)
				{
					if (result.OpenAfterDone)
					{
						OpenBackupFolder(result.FileName);
					}
				}
			}
		}

		void BackupCompleted()
		{
			backupPending = false;
			AdjustButtons();
		}

		void RestoreCompleted()
		{
			restorePending = false;
			AdjustButtons();
			RefreshActualDbInfo();
		}

		/// <summary>
		/// Cancellation is caught here, so a cancelled backup completes with neither Error nor
		/// Result and the completed handler only reloads the list.
		/// </summary>
		private void backgroundWorkerBackup_DoWork(object sender, DoWorkEventArgs e)
		{
			var docsIncluded = ((BackupOperationInfo)e.Argument).docsIncluded;
			var openAfterDone = ((BackupOperationInfo)e.Argument).openAfterDone;
			var comment = ((BackupOperationInfo)e.Argument).comment;

			var cancellationToken = ((BackupOperationInfo)e.Argument).cancelationSource.Token;

			try
			{
				e.Result = CreateBackup(docsIncluded, comment, openAfterDone, cancellationToken);
			}
			catch(OperationCanceledException)
			{
				//do nothing
			}
		}

		private void toolStripButton1_Click(object sender, EventArgs e)
		{
			RefreshFilesList();
		}

		/// <summary>
		/// True only when the user confirms and no elevation is needed. If the service must be
		/// stopped and the process is not elevated, an elevated copy is started with the file path
		/// and false is returned, leaving the restore to that copy.
		/// </summary>
		private bool AskToRestore(string filePath)
		{
			if (MessageBox.Show("Текущая база данных будет потеряна и заменена на восстановленную. Перед восстановлением рекомендуется сделать резервную копию текущей базы." +
				" Удалить текущую базу и восстановить базу из выбранной резервной копии?",
				"Восстановить базу из резервной копии",
				MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
			{
				return false;
			}

			if (!appConfig.DontStopService && !WinUtils.IsAdministrator())
			{
				RestartAsAdmin(log, filePath);
				return false;
			}

			return true;
		}

		/// <summary>
		/// Passes "--fileName=" plus the quoted path when one is given, then closes this window
		/// through the static mainForm. A failed relaunch is logged and returns false; an exception
		/// also shows a message box.
		/// </summary>
		internal static bool RestartAsAdmin(ILog log, string filePath = null)
		{
			try
			{
				if (filePath != null)
				{
					log.Info("Требуется перезапуск с правами администратора для восстановления файла {0}", filePath);
					if (!WinUtils.RestartAsAdmin($"--fileName=\"{filePath}\"", log))
					{
						log.Error("Перезапуск с правами администратора не выполнен");
						return false;
					}
				}
				else
				{
					log.Info("Требуется перезапуск с правами администратора", filePath);
					if (!WinUtils.RestartAsAdmin(null, log))
					{
						log.Error("Перезапуск с правами администратора не выполнен");
						return false;
					}
				}

				mainForm.Close();
				return true;
			}
			catch (Exception ex)
			{
				log.Error("Не удалось получить административный доступ {0}", ex);
				MessageBox.Show("Не удалось получить административный доступ", "Не удалось получить административный доступ");
				return false;
			}
		}

		/// <summary>
		/// MultiSelect is off, so at most one row is selected; its Tag holds the view model set by
		/// FillGrid.
		/// </summary>
		BackupFileViewModel GetSelectedBackup()
		{
			if (backupsGridView.SelectedRows.Count == 0)
				return null;

			return (BackupFileViewModel)backupsGridView.SelectedRows.Cast<DataGridViewRow>().First().Tag;
		}

		private void RestoreBackup()
		{
			var vm = GetSelectedBackup();
			if (vm == null)
			{
				MessageBox.Show("Выберите резервную копию", "Резервная копия не выбрана");
				return;
			}

			// A backup from a database newer than the required version shown in the status bar is
			// refused. Files picked through RestoreFromFile skip this check.
			if(vm.dbversion > 779)
			{
				MessageBox.Show("Версия базы в выбранном бэкапе выше требуемой версии. Обновите программу или выберите другой бэкап", "Версия базы в выбранном бэкапе выше требуемой версии");
				return;
			}

			RestoreFile(vm.filePath);
		}

		/// <summary>
		/// The dialog offers two entries, .eebackup and .sql, and is disposed on every path.
		/// </summary>
		private void RestoreFromFile()
		{
			using (var frm = new OpenFileDialog())
			{
				frm.CheckFileExists = true;
				frm.RestoreDirectory = true;
				frm.ShowReadOnly = true;
				frm.Filter = "Резервная копия Эконом-эксперт|*.eebackup|*.sql|*.sql";
				if (frm.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}

				var filePath = frm.FileName;
				
				RestoreFile(filePath);
			}
		}

		private void RestoreFile(string filePath)
		{
			if (AskToRestore(filePath))
			{
				log.Info("Восстанавливается резервная копия из файла '{0}'", filePath);
				RestoreAsync(filePath);
			}
		}

		/// <summary>
		/// Runs on the restore worker; true when the service was stopped. If no such service
		/// exists, the user is asked on the UI thread whether to continue; Invoke waits for the
		/// prompt, so askResult is set before it is read.
		/// </summary>
		bool StopAppService()
		{
			if (ServiceControl.WinServiceUtils.ServiceExists("Mirivex CostsService"))
			{
				try
				{
					ServiceControl.WinServiceUtils.StopService("Mirivex CostsService");
					log.Info("Сервис остановлен");
					return true;
				}
				catch (Exception ex)
				{
					log.Error("Не удалось остановить сервис\n{0}", ex);
					MessageBox.Show("Не удалось остановить сервис", "Не удалось остановить сервис");
					return false;
				}
			}
			else
			{
				log.Error("Сервис не найден");
				Invoke(askDelegate);
				return askResult == DialogResult.Yes;
			}
		}

		delegate void AskDelegate();

		/// <summary>
		/// Runs on the UI thread; the answer is left in askResult for StopAppService.
		/// </summary>
		void AskContinueWithoutServiceStop()
		{
			askResult = MessageBox.Show(this, 
				"Не найден сервис Mirivex CostsService. Остановите этот сервис самостоятельно и запустите его после восстановления резервной копии.\n\nПродолжить восстановление резервной копии?",
				"Не найден сервер приложений Эконом-Эксперт", MessageBoxButtons.YesNo);
		}
			
		DialogResult askResult;

		/// <summary>
		/// Does nothing when the service is absent; a failed start is logged and shown but does not
		/// change the restore result.
		/// </summary>
		void StartAppService()
		{
			if (ServiceControl.WinServiceUtils.ServiceExists("Mirivex CostsService"))
			{
				try
				{
					ServiceControl.WinServiceUtils.StartService("Mirivex CostsService");
					log.Info("Сервис запущен");
				}
				catch (Exception ex)
				{
					log.Error("{0}", ex);
					MessageBox.Show("Не удалось запустить сервис приложений Эконом-Эксперт (Mirivex CostsService)."+
						" Запустите сервис самостоятельно или перезагрузите компьютер на котором он установлен.", 
						"Сервис не запустился!", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		private void toolStripButtonStop_Click(object sender, EventArgs e)
		{
			CancelBackup();
		}

		/// <summary>
		/// Guarded so a second Stop click, or a call with no backup running, does nothing.
		/// </summary>
		void CancelBackup()
		{
			if (backupCancelationSource != null && !backupCancelationSource.IsCancellationRequested)
			{
				backupCancelationSource.Cancel();
			}
		}

		/// <summary>
		/// Opens the folder of the selected backup, or the configured folder when none is selected.
		/// </summary>
		private void toolStripSplitButtonПапка_ButtonClick(object sender, EventArgs e)
		{
			var vm = GetSelectedBackup();
			OpenBackupFolder(vm?.filePath);
		}

		private void изменитьРасположениеToolStripMenuItem_Click(object sender, EventArgs e)
		{
			OpenSettingsDialog();
		}

		private void восстановитьToolStripMenuItem_Click(object sender, EventArgs e)
		{
			RestoreBackup();
		}

		private void открытьПапкуToolStripMenuItem_Click(object sender, EventArgs e)
		{
			var vm = GetSelectedBackup();
			if (vm == null)
			{
				OpenBackupFolder(null);
				return;
			}


			OpenBackupFolder(vm.filePath);
		}

		/// <summary>
		/// KeyPreview is on for the form, so Ctrl+O reaches here whichever control has focus.
		/// </summary>
		private void MainForm_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.O && e.Control)
			{
				RestoreFromFile();
			}
		}

		private void toolStripButtonВосстановитьИзФайла_Click(object sender, EventArgs e)
		{
			RestoreFromFile();
		}

		/// <summary>
		/// Backs up with documents and an empty comment, skipping the options dialog; the folder
		/// opens with the new file selected when done.
		/// </summary>
		private void toolStripButtonАрхивировать_Click(object sender, EventArgs e)
		{
			BackupAsync(true, "", true);
		}
	}
}
