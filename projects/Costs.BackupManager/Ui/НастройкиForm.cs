/*
 * Lets the user pick the backup folder and stores it through the shared ConfigManager. The
 * constructor builds every control in code and pre-fills the text box from the saved config.
 * Browse only fills the text box. OK checks that the path is rooted, creates the folder if it is
 * missing, saves the config and logs the change. The form closes with DialogResult.OK only after
 * all of that succeeds, and Cancel closes it through CancelButton.
 */
namespace Costs.BackupManager.Ui
{
	using System;
	using System.Drawing;
	using System.IO;
	using System.Windows.Forms;
	using Costs.BackupManager.Core;
	using Mirivex.Clr;

	/// <summary>
	/// Настройки утилиты: расположение папки резервных копий (сохраняется в backup-manager.cfg).
	/// </summary>
	public class НастройкиForm : Form
	{
		private readonly ILog log;
		private readonly ConfigManager configManager;
		private readonly TextBox textBoxFolder;

		public НастройкиForm(ILog log)
		{
			this.log = log;
			configManager = ServiceCreator.singleton.GetConfigManager();

			Text = "Расположение резервных копий";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			ClientSize = new Size(520, 110);

			var labelFolder = new Label
			{
				Text = "Папка для резервных копий:",
				Location = new Point(12, 12),
				AutoSize = true,
			};

			// When LoadConfig returns null, the ?. leaves the box empty rather than throwing.
			textBoxFolder = new TextBox
			{
				Location = new Point(12, 34),
				Width = 410,
				Text = configManager.LoadConfig()?.backupFolder,
			};

			var buttonBrowse = new Button
			{
				Text = "Обзор...",
				Location = new Point(430, 32),
				Width = 78,
			};
			buttonBrowse.Click += buttonBrowse_Click;

			var buttonOk = new Button
			{
				Text = "OK",
				Location = new Point(352, 74),
				Width = 75,
			};
			// The OK button has no DialogResult, so the form stays open until buttonOk_Click
			// validates the path and sets the result itself.
			buttonOk.Click += buttonOk_Click;

			var buttonCancel = new Button
			{
				Text = "Отмена",
				DialogResult = DialogResult.Cancel,
				Location = new Point(433, 74),
				Width = 75,
			};

			Controls.AddRange(new Control[] { labelFolder, textBoxFolder, buttonBrowse, buttonOk, buttonCancel });
			// Enter runs buttonOk_Click through AcceptButton, so typed paths go through the same
			// validation.
			AcceptButton = buttonOk;
			CancelButton = buttonCancel;
		}

		private void buttonBrowse_Click(object sender, EventArgs e)
		{
			using (var dialog = new FolderBrowserDialog())
			{
				dialog.Description = "Выберите папку для резервных копий";
				dialog.ShowNewFolderButton = true;
				// Only an existing folder is offered as the starting point; otherwise the dialog
				// opens at its default location.
				if (Directory.Exists(textBoxFolder.Text))
				{
					dialog.SelectedPath = textBoxFolder.Text;
				}
				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					textBoxFolder.Text = dialog.SelectedPath;
				}
			}
		}

		private void buttonOk_Click(object sender, EventArgs e)
		{
			var folder = textBoxFolder.Text.Trim();
			// Relative text such as "backup" is rejected, while "C:\Backups" passes.
			if (string.IsNullOrEmpty(folder) || !Path.IsPathRooted(folder))
			{
				MessageBox.Show(this, "Укажите полный путь к папке", "Неверный путь", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			try
			{
				if (!Directory.Exists(folder))
				{
					// The folder is created before saving, so a failure here skips SaveConfig and
					// keeps the previous setting.
					Directory.CreateDirectory(folder);
				}
				configManager.SaveConfig(new Config { backupFolder = folder });
				log.Info("Папка резервных копий изменена на {0}", folder);
			}
			catch (Exception ex)
			{
				log.Error("Не удалось сохранить папку резервных копий {0}: {1}", folder, ex);
				MessageBox.Show(this, "Не удалось сохранить настройки: " + ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			// This is reached only after the save succeeded.
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
