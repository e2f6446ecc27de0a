/*
 * A read-only path field with a browse button. It lets the user pick a file and exposes the choice
 * as FilePath. The button opens an open or save dialog depending on Purpose, applying Filter and
 * Title when set. A confirmed choice goes back through the FilePath setter. That setter checks,
 * displays and announces a path; in Load mode it keeps only existing files. Purpose should be set
 * before FilePath, since the check reads the current Purpose.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Mirivex.Controls
{
    /// <summary>
    /// Сводное описание для FilePathTextBox.
    /// </summary>
	public class FilePathTextBox : System.Windows.Forms.UserControl
	{
        /// <summary>
        /// Цель использования диалога выбора файла
        /// </summary>
        public enum FilePurpose
        {
            /// <summary>
            /// Открытие файла
            /// </summary>
            Load,
            /// <summary>
            /// Выбор имени файла для сохранения
            /// </summary>
            Save
        }

        /// <summary>
        /// Backing store for FilePath; null until a path is accepted.
        /// </summary>
        private string _FilePath;
		/// <summary> 
		/// Требуется переменная конструктора.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

        public FilePathTextBox()
        {
            // Этот вызов необходим для конструктора.
            InitializeComponent();
            // Must follow InitializeComponent, which creates buttonBrowse.
            this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
        }

        /// <summary>
        /// Событие генерируется при установке свойства FilePath
        /// </summary>
        public event EventHandler PathChangedEvent;

        /// <summary>
        /// Путь к выбранному файлу
        /// </summary>
        public string FilePath
        {
            get { return _FilePath; }
            set
            {
                // In Load mode a missing file, or null, is ignored and the old value kept. The
                // refresh and event below still run in that case.
                if (Purpose == FilePurpose.Save || File.Exists(value))
                {
                    _FilePath = value;
                }

                // Redraws from the stored value, so a rejected path never appears in the box.
                Display();

                // Raised on every set, including a repeat of the same value or a rejected one.
                if (PathChangedEvent != null)
                    PathChangedEvent(this, new EventArgs());
            }
        }

        private void Display()
        {
            textBoxPath.Text = FilePath;
        }

        /// <summary>
        /// Цель использования диалога выбора файла
        /// </summary>
        public FilePurpose Purpose { get; set; }

        /// <summary>
        /// Вызов диалога выбора файла и занесение его полного имени в поле
        /// </summary>
        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            if (Purpose == FilePurpose.Load)
            {
                // CheckFileExists makes the dialog itself refuse names of missing files.
                var openFileDialog = new OpenFileDialog { CheckFileExists = true };
                // Preselects the current file only if it still exists. File.Exists returns false
                // for null, so a fresh control opens with no name.
                if (File.Exists(FilePath))
                {
                    openFileDialog.FileName = FilePath;
                }
                if (!string.IsNullOrEmpty(Filter))
                {
                    openFileDialog.Filter = Filter;
                }
                if (!string.IsNullOrEmpty(Title))
                {
                    openFileDialog.Title = Title;
                }
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // Skips the setter entirely for a vanished file, so no PathChangedEvent is
                    // raised then.
                    if (File.Exists(openFileDialog.FileName))
                        FilePath = openFileDialog.FileName;
                }
            }
            else
            {
                // OverwritePrompt asks for confirmation when the chosen file already exists.
                var saveFileDialog = new SaveFileDialog { OverwritePrompt = true };
                // The current path, possibly null, seeds the suggested name.
                saveFileDialog.FileName = FilePath;
                // Unlike the Load branch, only null skips this step. An empty string is still
                // assigned, and AddExtension is turned on.
                if (Filter != null)
                {
                    saveFileDialog.AddExtension = true;
                    saveFileDialog.Filter = Filter;
                }
                if (!string.IsNullOrEmpty(Title))
                {
                    saveFileDialog.Title = Title;
                }
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // Any name is accepted here, because the setter checks existence only outside
                    // Save mode.
                    FilePath = saveFileDialog.FileName;
                }
            }
        }


        /// <summary>
        /// Фильтр для файла (например, "CSV files|*.csv|Text files (*.txt)|*.txt|All files (*.*)|*.*" или "CSV files|*.csv|Text files (*.txt)|*.txt")
        /// </summary>
        public string Filter { get; set; }

        /// <summary>
        /// Заголовок диалога
        /// </summary>
        public string Title { get; set; }


        /// <summary>
        /// Made read-only in InitializeComponent, so the path changes only via the browse button or
        /// the FilePath property.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textBoxPath;
        private DevExpress.XtraEditors.SimpleButton buttonBrowse;


        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on explicit disposal. A finalizer call goes
            // straight to the base class.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

		#region Код, автоматически созданный конструктором компонентов

		/// <summary> 
		/// Обязательный метод для поддержки конструктора - не изменяйте 
		/// содержимое данного метода при помощи редактора кода.
		/// </summary>
		private void InitializeComponent()
		{
            this.textBoxPath = new DevExpress.XtraEditors.TextEdit();
            this.buttonBrowse = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxPath.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // textBoxPath
            // 
            this.textBoxPath.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxPath.Location = new System.Drawing.Point(0, 0);
            this.textBoxPath.Name = "textBoxPath";
            this.textBoxPath.Properties.ReadOnly = true;
            this.textBoxPath.Size = new System.Drawing.Size(86, 20);
            this.textBoxPath.TabIndex = 0;
            // 
            // buttonBrowse
            // 
            this.buttonBrowse.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.buttonBrowse.Appearance.Options.UseFont = true;
            this.buttonBrowse.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonBrowse.Location = new System.Drawing.Point(86, 0);
            this.buttonBrowse.Name = "buttonBrowse";
            this.buttonBrowse.Size = new System.Drawing.Size(24, 20);
            this.buttonBrowse.TabIndex = 1;
            this.buttonBrowse.Text = "…";
            // 
            // FilePathTextBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.textBoxPath);
            this.Controls.Add(this.buttonBrowse);
            this.Name = "FilePathTextBox";
            this.Size = new System.Drawing.Size(110, 20);
            ((System.ComponentModel.ISupportInitialize)(this.textBoxPath.Properties)).EndInit();
            this.ResumeLayout(false);
        }
		#endregion
	}
}
