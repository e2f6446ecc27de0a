namespace Costs.BackupManager.Ui
{
	partial class MainForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.backupsGridView = new System.Windows.Forms.DataGridView();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.восстановитьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.открытьПапкуToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.label1 = new System.Windows.Forms.Label();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolStripDropDownButtonСоздать = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonRestore = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonВосстановитьИзФайла = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSplitButtonПапка = new System.Windows.Forms.ToolStripSplitButton();
			this.изменитьРасположениеToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
			this.toolStripComboBoxFilterByРежим = new System.Windows.Forms.ToolStripComboBox();
			this.toolStripSeparatorProgress = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonRefresh = new System.Windows.Forms.ToolStripButton();
			this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
			this.toolStripButtonStop = new System.Windows.Forms.ToolStripButton();
			this.backgroundWorkerBackup = new System.ComponentModel.BackgroundWorker();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabelProgramVersion = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabelRequiredDb = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabelActualDb = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabelFileName = new System.Windows.Forms.ToolStripStatusLabel();
			this.backgroundWorkerRestore = new System.ComponentModel.BackgroundWorker();
			this.toolStripButtonАрхивировать = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			((System.ComponentModel.ISupportInitialize)(this.backupsGridView)).BeginInit();
			this.contextMenuStrip1.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// backupsGridView
			// 
			this.backupsGridView.AllowUserToAddRows = false;
			this.backupsGridView.AllowUserToDeleteRows = false;
			this.backupsGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.backupsGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.backupsGridView.ContextMenuStrip = this.contextMenuStrip1;
			this.backupsGridView.Location = new System.Drawing.Point(12, 59);
			this.backupsGridView.Name = "backupsGridView";
			this.backupsGridView.ReadOnly = true;
			this.backupsGridView.Size = new System.Drawing.Size(1037, 338);
			this.backupsGridView.TabIndex = 2;
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.восстановитьToolStripMenuItem,
            this.открытьПапкуToolStripMenuItem});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(166, 48);
			// 
			// восстановитьToolStripMenuItem
			// 
			this.восстановитьToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("восстановитьToolStripMenuItem.Image")));
			this.восстановитьToolStripMenuItem.Name = "восстановитьToolStripMenuItem";
			this.восстановитьToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
			this.восстановитьToolStripMenuItem.Text = "Восстановить";
			this.восстановитьToolStripMenuItem.Click += new System.EventHandler(this.восстановитьToolStripMenuItem_Click);
			// 
			// открытьПапкуToolStripMenuItem
			// 
			this.открытьПапкуToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("открытьПапкуToolStripMenuItem.Image")));
			this.открытьПапкуToolStripMenuItem.Name = "открытьПапкуToolStripMenuItem";
			this.открытьПапкуToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
			this.открытьПапкуToolStripMenuItem.Text = "Перейти в папку";
			this.открытьПапкуToolStripMenuItem.Click += new System.EventHandler(this.открытьПапкуToolStripMenuItem_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 43);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(100, 13);
			this.label1.TabIndex = 5;
			this.label1.Text = "Резервные копии:";
			// 
			// toolStrip1
			// 
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripDropDownButtonСоздать,
            this.toolStripButtonRestore,
            this.toolStripSeparator3,
            this.toolStripButtonАрхивировать,
            this.toolStripButtonВосстановитьИзФайла,
            this.toolStripSeparator1,
            this.toolStripSplitButtonПапка,
            this.toolStripSeparator2,
            this.toolStripLabel1,
            this.toolStripComboBoxFilterByРежим,
            this.toolStripSeparatorProgress,
            this.toolStripButtonRefresh,
            this.toolStripProgressBar1,
            this.toolStripButtonStop});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(1061, 25);
			this.toolStrip1.TabIndex = 6;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// toolStripDropDownButtonСоздать
			// 
			this.toolStripDropDownButtonСоздать.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButtonСоздать.Image")));
			this.toolStripDropDownButtonСоздать.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripDropDownButtonСоздать.Name = "toolStripDropDownButtonСоздать";
			this.toolStripDropDownButtonСоздать.Size = new System.Drawing.Size(70, 22);
			this.toolStripDropDownButtonСоздать.Text = "Создать";
			this.toolStripDropDownButtonСоздать.Click += new System.EventHandler(this.toolStripDropDownButtonСоздать_Click);
			// 
			// toolStripButtonRestore
			// 
			this.toolStripButtonRestore.Image = global::Costs.BackupManager.Properties.Resources.UpArrow;
			this.toolStripButtonRestore.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonRestore.Name = "toolStripButtonRestore";
			this.toolStripButtonRestore.Size = new System.Drawing.Size(102, 22);
			this.toolStripButtonRestore.Text = "Восстановить";
			this.toolStripButtonRestore.Click += new System.EventHandler(this.восстановитьToolStripMenuItem_Click);
			// 
			// toolStripButtonВосстановитьИзФайла
			// 
			this.toolStripButtonВосстановитьИзФайла.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButtonВосстановитьИзФайла.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonВосстановитьИзФайла.Image")));
			this.toolStripButtonВосстановитьИзФайла.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonВосстановитьИзФайла.Name = "toolStripButtonВосстановитьИзФайла";
			this.toolStripButtonВосстановитьИзФайла.Size = new System.Drawing.Size(166, 22);
			this.toolStripButtonВосстановитьИзФайла.Text = "Восстановить БД из файла...";
			this.toolStripButtonВосстановитьИзФайла.ToolTipText = "Восстановить базу данных из файла";
			this.toolStripButtonВосстановитьИзФайла.Click += new System.EventHandler(this.toolStripButtonВосстановитьИзФайла_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripSplitButtonПапка
			// 
			this.toolStripSplitButtonПапка.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.изменитьРасположениеToolStripMenuItem});
			this.toolStripSplitButtonПапка.Image = ((System.Drawing.Image)(resources.GetObject("toolStripSplitButtonПапка.Image")));
			this.toolStripSplitButtonПапка.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripSplitButtonПапка.Name = "toolStripSplitButtonПапка";
			this.toolStripSplitButtonПапка.Size = new System.Drawing.Size(73, 22);
			this.toolStripSplitButtonПапка.Text = "Папка";
			this.toolStripSplitButtonПапка.ToolTipText = "Показать папку содержащую файлы\r\nрезервных копий";
			this.toolStripSplitButtonПапка.ButtonClick += new System.EventHandler(this.toolStripSplitButtonПапка_ButtonClick);
			// 
			// изменитьРасположениеToolStripMenuItem
			// 
			this.изменитьРасположениеToolStripMenuItem.Name = "изменитьРасположениеToolStripMenuItem";
			this.изменитьРасположениеToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
			this.изменитьРасположениеToolStripMenuItem.Text = "Изменить расположение...";
			this.изменитьРасположениеToolStripMenuItem.Click += new System.EventHandler(this.изменитьРасположениеToolStripMenuItem_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripLabel1
			// 
			this.toolStripLabel1.Name = "toolStripLabel1";
			this.toolStripLabel1.Size = new System.Drawing.Size(145, 22);
			this.toolStripLabel1.Text = "Фильтровать по режиму:";
			// 
			// toolStripComboBoxFilterByРежим
			// 
			this.toolStripComboBoxFilterByРежим.Name = "toolStripComboBoxFilterByРежим";
			this.toolStripComboBoxFilterByРежим.Size = new System.Drawing.Size(100, 25);
			// 
			// toolStripSeparatorProgress
			// 
			this.toolStripSeparatorProgress.Name = "toolStripSeparatorProgress";
			this.toolStripSeparatorProgress.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripButtonRefresh
			// 
			this.toolStripButtonRefresh.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripButtonRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonRefresh.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonRefresh.Image")));
			this.toolStripButtonRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonRefresh.Name = "toolStripButtonRefresh";
			this.toolStripButtonRefresh.Size = new System.Drawing.Size(23, 20);
			this.toolStripButtonRefresh.Text = "Обновить";
			this.toolStripButtonRefresh.ToolTipText = "Обновить список резервных копий";
			this.toolStripButtonRefresh.Click += new System.EventHandler(this.toolStripButton1_Click);
			// 
			// toolStripProgressBar1
			// 
			this.toolStripProgressBar1.Name = "toolStripProgressBar1";
			this.toolStripProgressBar1.Size = new System.Drawing.Size(100, 22);
			// 
			// toolStripButtonStop
			// 
			this.toolStripButtonStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonStop.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonStop.Image")));
			this.toolStripButtonStop.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonStop.Name = "toolStripButtonStop";
			this.toolStripButtonStop.Size = new System.Drawing.Size(23, 20);
			this.toolStripButtonStop.Text = "Остановить";
			this.toolStripButtonStop.Click += new System.EventHandler(this.toolStripButtonStop_Click);
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelProgramVersion,
            this.toolStripStatusLabelRequiredDb,
            this.toolStripStatusLabelActualDb,
            this.toolStripStatusLabelFileName});
			this.statusStrip1.Location = new System.Drawing.Point(0, 412);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(1061, 22);
			this.statusStrip1.TabIndex = 8;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// toolStripStatusLabelProgramVersion
			// 
			this.toolStripStatusLabelProgramVersion.Margin = new System.Windows.Forms.Padding(0, 3, 5, 2);
			this.toolStripStatusLabelProgramVersion.Name = "toolStripStatusLabelProgramVersion";
			this.toolStripStatusLabelProgramVersion.Size = new System.Drawing.Size(118, 17);
			this.toolStripStatusLabelProgramVersion.Text = "Версия программы:";
			// 
			// toolStripStatusLabelRequiredDb
			// 
			this.toolStripStatusLabelRequiredDb.Margin = new System.Windows.Forms.Padding(0, 3, 5, 2);
			this.toolStripStatusLabelRequiredDb.Name = "toolStripStatusLabelRequiredDb";
			this.toolStripStatusLabelRequiredDb.Size = new System.Drawing.Size(140, 17);
			this.toolStripStatusLabelRequiredDb.Text = "Требуемая версия базы:";
			// 
			// toolStripStatusLabelActualDb
			// 
			this.toolStripStatusLabelActualDb.Margin = new System.Windows.Forms.Padding(0, 3, 5, 2);
			this.toolStripStatusLabelActualDb.Name = "toolStripStatusLabelActualDb";
			this.toolStripStatusLabelActualDb.Size = new System.Drawing.Size(144, 17);
			this.toolStripStatusLabelActualDb.Text = "Актуальная версия базы:";
			// 
			// toolStripStatusLabelFileName
			// 
			this.toolStripStatusLabelFileName.Margin = new System.Windows.Forms.Padding(0, 3, 5, 2);
			this.toolStripStatusLabelFileName.Name = "toolStripStatusLabelFileName";
			this.toolStripStatusLabelFileName.Size = new System.Drawing.Size(12, 17);
			this.toolStripStatusLabelFileName.Text = "-";
			// 
			// toolStripButtonАрхивировать
			// 
			this.toolStripButtonАрхивировать.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButtonАрхивировать.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonАрхивировать.Image")));
			this.toolStripButtonАрхивировать.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonАрхивировать.Name = "toolStripButtonАрхивировать";
			this.toolStripButtonАрхивировать.Size = new System.Drawing.Size(157, 22);
			this.toolStripButtonАрхивировать.Text = "Архивировать БД в файл...";
			this.toolStripButtonАрхивировать.ToolTipText = "Подготовить файл для переноса базы данных";
			this.toolStripButtonАрхивировать.Click += new System.EventHandler(this.toolStripButtonАрхивировать_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1061, 434);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.backupsGridView);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MinimumSize = new System.Drawing.Size(1077, 164);
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Резервные копии";
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyUp);
			((System.ComponentModel.ISupportInitialize)(this.backupsGridView)).EndInit();
			this.contextMenuStrip1.ResumeLayout(false);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		class РежимItem
		{
			public string title { get; set; }
			public override string ToString()
			{
				return title;
			}
		}

		#endregion

		private System.Windows.Forms.DataGridView backupsGridView;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton toolStripDropDownButtonСоздать;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton toolStripButtonRefresh;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparatorProgress;
		private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
		private System.Windows.Forms.ToolStripButton toolStripButtonStop;
		private System.Windows.Forms.ToolStripSplitButton toolStripSplitButtonПапка;
		private System.Windows.Forms.ToolStripMenuItem изменитьРасположениеToolStripMenuItem;
		private System.ComponentModel.BackgroundWorker backgroundWorkerBackup;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem восстановитьToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem открытьПапкуToolStripMenuItem;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelProgramVersion;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelRequiredDb;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelActualDb;
		private System.Windows.Forms.ToolStripComboBox toolStripComboBoxFilterByРежим;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripLabel toolStripLabel1;
		private System.ComponentModel.BackgroundWorker backgroundWorkerRestore;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelFileName;
		private System.Windows.Forms.ToolStripButton toolStripButtonRestore;
		private System.Windows.Forms.ToolStripButton toolStripButtonВосстановитьИзФайла;
		private System.Windows.Forms.ToolStripButton toolStripButtonАрхивировать;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
	}
}
