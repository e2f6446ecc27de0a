namespace Costs.Presentation.Forms.Закупки.ОтправкаВЕис
{
	partial class ОтправкаЗапросаЦенView
	{
		/// <summary> 
		/// Требуется переменная конструктора.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Освободить все используемые ресурсы.
		/// </summary>
		/// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Код, автоматически созданный конструктором компонентов

		/// <summary> 
		/// Обязательный метод для поддержки конструктора - не изменяйте 
		/// содержимое данного метода при помощи редактора кода.
		/// </summary>
		private void InitializeComponent()
		{
            this.ОкSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.отменаSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.filesListView = new System.Windows.Forms.ListView();
            this.описаниеColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.имяФайлаColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.типФайлаColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.simpleButtonDeselectAllFiles = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonSelectAllFiles = new DevExpress.XtraEditors.SimpleButton();
            this.addSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlModificationVersionNumber = new DevExpress.XtraEditors.LabelControl();
            this.textEditModificationVersionNumber = new DevExpress.XtraEditors.TextEdit();
            this.labelControlModificationReason = new DevExpress.XtraEditors.LabelControl();
            this.memoEditModificationReason = new DevExpress.XtraEditors.MemoEdit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditModificationVersionNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditModificationReason.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ОкSimpleButton
            // 
            this.ОкSimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ОкSimpleButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ОкSimpleButton.Location = new System.Drawing.Point(589, 434);
            this.ОкSimpleButton.Name = "ОкSimpleButton";
            this.ОкSimpleButton.Size = new System.Drawing.Size(129, 23);
            this.ОкSimpleButton.TabIndex = 8;
            this.ОкSimpleButton.Text = "Продолжить отправку";
            this.ОкSimpleButton.Click += new System.EventHandler(this.ОкSimpleButton_Click);
            // 
            // отменаSimpleButton
            // 
            this.отменаSimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.отменаSimpleButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.отменаSimpleButton.Location = new System.Drawing.Point(724, 434);
            this.отменаSimpleButton.Name = "отменаSimpleButton";
            this.отменаSimpleButton.Size = new System.Drawing.Size(74, 23);
            this.отменаSimpleButton.TabIndex = 7;
            this.отменаSimpleButton.Text = "Отменить";
            // 
            // filesListView
            // 
            this.filesListView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.filesListView.CheckBoxes = true;
            this.filesListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.описаниеColumnHeader,
            this.имяФайлаColumnHeader,
            this.типФайлаColumnHeader});
            this.filesListView.FullRowSelect = true;
            this.filesListView.GridLines = true;
            this.filesListView.HideSelection = false;
            this.filesListView.Location = new System.Drawing.Point(12, 46);
            this.filesListView.MultiSelect = false;
            this.filesListView.Name = "filesListView";
            this.filesListView.Size = new System.Drawing.Size(786, 382);
            this.filesListView.TabIndex = 9;
            this.filesListView.UseCompatibleStateImageBehavior = false;
            this.filesListView.View = System.Windows.Forms.View.Details;
            // 
            // описаниеColumnHeader
            // 
            this.описаниеColumnHeader.Text = "Описание";
            this.описаниеColumnHeader.Width = 100;
            // 
            // имяФайлаColumnHeader
            // 
            this.имяФайлаColumnHeader.Text = "Имя файла";
            this.имяФайлаColumnHeader.Width = 100;
            // 
            // типФайлаColumnHeader
            // 
            this.типФайлаColumnHeader.Text = "Тип файла";
            this.типФайлаColumnHeader.Width = 100;
            // 
            // simpleButtonDeselectAllFiles
            // 
            this.simpleButtonDeselectAllFiles.Location = new System.Drawing.Point(705, 12);
            this.simpleButtonDeselectAllFiles.Name = "simpleButtonDeselectAllFiles";
            this.simpleButtonDeselectAllFiles.Size = new System.Drawing.Size(93, 27);
            this.simpleButtonDeselectAllFiles.TabIndex = 12;
            this.simpleButtonDeselectAllFiles.Text = "Снять отметки";
            // 
            // simpleButtonSelectAllFiles
            // 
            this.simpleButtonSelectAllFiles.Location = new System.Drawing.Point(614, 12);
            this.simpleButtonSelectAllFiles.Name = "simpleButtonSelectAllFiles";
            this.simpleButtonSelectAllFiles.Size = new System.Drawing.Size(85, 28);
            this.simpleButtonSelectAllFiles.TabIndex = 11;
            this.simpleButtonSelectAllFiles.Text = "Отметить все";
            // 
            // addSimpleButton
            // 
            this.addSimpleButton.Location = new System.Drawing.Point(12, 12);
            this.addSimpleButton.Name = "addSimpleButton";
            this.addSimpleButton.Size = new System.Drawing.Size(85, 28);
            this.addSimpleButton.TabIndex = 10;
            this.addSimpleButton.Text = "Добавить";
            this.addSimpleButton.Click += new System.EventHandler(this.addSimpleButton_Click);
            // 
            // labelControlModificationVersionNumber
            // 
            this.labelControlModificationVersionNumber.Location = new System.Drawing.Point(12, 15);
            this.labelControlModificationVersionNumber.Name = "labelControlModificationVersionNumber";
            this.labelControlModificationVersionNumber.Size = new System.Drawing.Size(88, 13);
            this.labelControlModificationVersionNumber.TabIndex = 13;
            this.labelControlModificationVersionNumber.Text = "Номер изменения";
            this.labelControlModificationVersionNumber.Visible = false;
            // 
            // textEditModificationVersionNumber
            // 
            this.textEditModificationVersionNumber.Location = new System.Drawing.Point(132, 12);
            this.textEditModificationVersionNumber.Name = "textEditModificationVersionNumber";
            this.textEditModificationVersionNumber.Properties.Mask.EditMask = "\\d{1,3}";
            this.textEditModificationVersionNumber.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textEditModificationVersionNumber.Properties.Mask.ShowPlaceHolders = false;
            this.textEditModificationVersionNumber.Size = new System.Drawing.Size(115, 20);
            this.textEditModificationVersionNumber.TabIndex = 14;
            this.textEditModificationVersionNumber.Visible = false;
            // 
            // labelControlModificationReason
            // 
            this.labelControlModificationReason.Location = new System.Drawing.Point(12, 44);
            this.labelControlModificationReason.Name = "labelControlModificationReason";
            this.labelControlModificationReason.Size = new System.Drawing.Size(106, 13);
            this.labelControlModificationReason.TabIndex = 15;
            this.labelControlModificationReason.Text = "Описание изменения";
            this.labelControlModificationReason.Visible = false;
            // 
            // memoEditModificationReason
            // 
            this.memoEditModificationReason.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.memoEditModificationReason.Location = new System.Drawing.Point(12, 63);
            this.memoEditModificationReason.Name = "memoEditModificationReason";
            this.memoEditModificationReason.Size = new System.Drawing.Size(786, 73);
            this.memoEditModificationReason.TabIndex = 16;
            this.memoEditModificationReason.Visible = false;
            // 
            // ОтправкаЗапросаЦенView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(810, 469);
            this.Controls.Add(this.ОкSimpleButton);
            this.Controls.Add(this.отменаSimpleButton);
            this.Controls.Add(this.filesListView);
            this.Controls.Add(this.simpleButtonDeselectAllFiles);
            this.Controls.Add(this.simpleButtonSelectAllFiles);
            this.Controls.Add(this.addSimpleButton);
            this.Controls.Add(this.labelControlModificationVersionNumber);
            this.Controls.Add(this.textEditModificationVersionNumber);
            this.Controls.Add(this.labelControlModificationReason);
            this.Controls.Add(this.memoEditModificationReason);
            this.MaximumSize = new System.Drawing.Size(826, 600);
            this.MinimumSize = new System.Drawing.Size(826, 400);
            this.Name = "ОтправкаЗапросаЦенView";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Подготовка к отправке запроса цен";
            this.Title = "Подготовка к отправке запроса цен";
            ((System.ComponentModel.ISupportInitialize)(this.textEditModificationVersionNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditModificationReason.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion
		private System.Windows.Forms.ListView filesListView;
		private System.Windows.Forms.ColumnHeader описаниеColumnHeader;
		private System.Windows.Forms.ColumnHeader имяФайлаColumnHeader;
		private System.Windows.Forms.ColumnHeader типФайлаColumnHeader;
		private DevExpress.XtraEditors.SimpleButton simpleButtonDeselectAllFiles;
		private DevExpress.XtraEditors.SimpleButton simpleButtonSelectAllFiles;
		private DevExpress.XtraEditors.SimpleButton addSimpleButton;
        private DevExpress.XtraEditors.LabelControl labelControlModificationVersionNumber;
        private DevExpress.XtraEditors.TextEdit textEditModificationVersionNumber;
        private DevExpress.XtraEditors.LabelControl labelControlModificationReason;
        private DevExpress.XtraEditors.MemoEdit memoEditModificationReason;

		private DevExpress.XtraEditors.SimpleButton ОкSimpleButton;
		private DevExpress.XtraEditors.SimpleButton отменаSimpleButton;
	}
}
