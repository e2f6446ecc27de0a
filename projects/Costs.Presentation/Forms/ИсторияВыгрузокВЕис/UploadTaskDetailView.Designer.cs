namespace Costs.Presentation.Forms.ИсторияВыгрузокВЕис
{
	partial class UploadTaskDetailView
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
			this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
			this.validationResultList = new Costs.Presentation.FormsCommonControls.ОшибкиИПредупреждения.ValidationFailsView();
			this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.textBoxПоследняяОшибка = new System.Windows.Forms.TextBox();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
			this.textBoxRequestDocumentId = new System.Windows.Forms.TextBox();
			this.textBoxModified = new System.Windows.Forms.TextBox();
			this.textBoxСтатусОтправки = new System.Windows.Forms.TextBox();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.simpleButtonНайти = new DevExpress.XtraEditors.SimpleButton();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.radioButtonResponse = new System.Windows.Forms.RadioButton();
			this.radioButtonRequest = new System.Windows.Forms.RadioButton();
			this.buttonOpenXml = new DevExpress.XtraEditors.SimpleButton();
			this.buttonSaveXmlAs = new DevExpress.XtraEditors.SimpleButton();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
			this.xtraTabControl1.SuspendLayout();
			this.xtraTabPage3.SuspendLayout();
			this.xtraTabPage2.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// xtraTabControl1
			// 
			this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.xtraTabControl1.Location = new System.Drawing.Point(0, 0);
			this.xtraTabControl1.Name = "xtraTabControl1";
			this.xtraTabControl1.SelectedTabPage = this.xtraTabPage3;
			this.xtraTabControl1.Size = new System.Drawing.Size(749, 222);
			this.xtraTabControl1.TabIndex = 0;
			this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
			this.xtraTabPage3,
			this.xtraTabPage2});
			// 
			// xtraTabPage3
			// 
			this.xtraTabPage3.Controls.Add(this.validationResultList);
			this.xtraTabPage3.Name = "xtraTabPage3";
			this.xtraTabPage3.Size = new System.Drawing.Size(743, 194);
			this.xtraTabPage3.Text = "Ошибки и предупреждения";
			// 
			// validationResultList
			// 
			this.validationResultList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.validationResultList.Location = new System.Drawing.Point(0, 0);
			this.validationResultList.Name = "validationResultList";
			this.validationResultList.Size = new System.Drawing.Size(743, 194);
			this.validationResultList.TabIndex = 2;
			this.validationResultList.Title = "Ошибки и предупреждения";
			// 
			// xtraTabPage2
			// 
			this.xtraTabPage2.AutoScroll = true;
			this.xtraTabPage2.Controls.Add(this.groupBox2);
			this.xtraTabPage2.Controls.Add(this.simpleButtonНайти);
			this.xtraTabPage2.Controls.Add(this.groupBox1);
			this.xtraTabPage2.Name = "xtraTabPage2";
			this.xtraTabPage2.Size = new System.Drawing.Size(743, 194);
			this.xtraTabPage2.Text = "Техническая информация";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.labelControl1);
			this.groupBox2.Controls.Add(this.textBoxПоследняяОшибка);
			this.groupBox2.Controls.Add(this.labelControl2);
			this.groupBox2.Controls.Add(this.labelControl4);
			this.groupBox2.Controls.Add(this.textBoxRequestDocumentId);
			this.groupBox2.Controls.Add(this.textBoxModified);
			this.groupBox2.Controls.Add(this.textBoxСтатусОтправки);
			this.groupBox2.Controls.Add(this.labelControl3);
			this.groupBox2.Location = new System.Drawing.Point(288, 11);
			this.groupBox2.Margin = new System.Windows.Forms.Padding(11);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(325, 129);
			this.groupBox2.TabIndex = 13;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Выгрузка документов";
			// 
			// labelControl1
			// 
			this.labelControl1.Location = new System.Drawing.Point(79, 25);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(72, 13);
			this.labelControl1.TabIndex = 4;
			this.labelControl1.Text = "Id документа:";
			// 
			// textBoxПоследняяОшибка
			// 
			this.textBoxПоследняяОшибка.Location = new System.Drawing.Point(157, 94);
			this.textBoxПоследняяОшибка.Name = "textBoxПоследняяОшибка";
			this.textBoxПоследняяОшибка.ReadOnly = true;
			this.textBoxПоследняяОшибка.Size = new System.Drawing.Size(150, 20);
			this.textBoxПоследняяОшибка.TabIndex = 12;
			// 
			// labelControl2
			// 
			this.labelControl2.Location = new System.Drawing.Point(9, 48);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new System.Drawing.Size(142, 13);
			this.labelControl2.TabIndex = 5;
			this.labelControl2.Text = "Время последней отправки:";
			// 
			// labelControl4
			// 
			this.labelControl4.Location = new System.Drawing.Point(51, 97);
			this.labelControl4.Name = "labelControl4";
			this.labelControl4.Size = new System.Drawing.Size(100, 13);
			this.labelControl4.TabIndex = 11;
			this.labelControl4.Text = "Последняя ошибка:";
			// 
			// textBoxRequestDocumentId
			// 
			this.textBoxRequestDocumentId.Location = new System.Drawing.Point(157, 22);
			this.textBoxRequestDocumentId.Name = "textBoxRequestDocumentId";
			this.textBoxRequestDocumentId.ReadOnly = true;
			this.textBoxRequestDocumentId.Size = new System.Drawing.Size(150, 20);
			this.textBoxRequestDocumentId.TabIndex = 6;
			// 
			// textBoxModified
			// 
			this.textBoxModified.Location = new System.Drawing.Point(157, 45);
			this.textBoxModified.Name = "textBoxModified";
			this.textBoxModified.ReadOnly = true;
			this.textBoxModified.Size = new System.Drawing.Size(150, 20);
			this.textBoxModified.TabIndex = 7;
			// 
			// textBoxСтатусОтправки
			// 
			this.textBoxСтатусОтправки.Location = new System.Drawing.Point(157, 68);
			this.textBoxСтатусОтправки.Name = "textBoxСтатусОтправки";
			this.textBoxСтатусОтправки.ReadOnly = true;
			this.textBoxСтатусОтправки.Size = new System.Drawing.Size(150, 20);
			this.textBoxСтатусОтправки.TabIndex = 9;
			// 
			// labelControl3
			// 
			this.labelControl3.Location = new System.Drawing.Point(60, 71);
			this.labelControl3.Name = "labelControl3";
			this.labelControl3.Size = new System.Drawing.Size(91, 13);
			this.labelControl3.TabIndex = 8;
			this.labelControl3.Text = "Статус отправки:";
			// 
			// simpleButtonНайти
			// 
			this.simpleButtonНайти.Location = new System.Drawing.Point(626, 18);
			this.simpleButtonНайти.Name = "simpleButtonНайти";
			this.simpleButtonНайти.Size = new System.Drawing.Size(50, 23);
			this.simpleButtonНайти.TabIndex = 10;
			this.simpleButtonНайти.Text = "Найти";
			this.simpleButtonНайти.ToolTip = "Попробовать найти и открыть объект по идентификатору документа";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.radioButtonResponse);
			this.groupBox1.Controls.Add(this.radioButtonRequest);
			this.groupBox1.Controls.Add(this.buttonOpenXml);
			this.groupBox1.Controls.Add(this.buttonSaveXmlAs);
			this.groupBox1.Location = new System.Drawing.Point(11, 11);
			this.groupBox1.Margin = new System.Windows.Forms.Padding(11);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(270, 129);
			this.groupBox1.TabIndex = 2;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Выгрузка документов";
			// 
			// radioButtonResponse
			// 
			this.radioButtonResponse.AutoSize = true;
			this.radioButtonResponse.Location = new System.Drawing.Point(7, 43);
			this.radioButtonResponse.Name = "radioButtonResponse";
			this.radioButtonResponse.Size = new System.Drawing.Size(100, 17);
			this.radioButtonResponse.TabIndex = 3;
			this.radioButtonResponse.Text = "Ответ сервера";
			this.radioButtonResponse.UseVisualStyleBackColor = true;
			// 
			// radioButtonRequest
			// 
			this.radioButtonRequest.AutoSize = true;
			this.radioButtonRequest.Checked = true;
			this.radioButtonRequest.Location = new System.Drawing.Point(7, 20);
			this.radioButtonRequest.Name = "radioButtonRequest";
			this.radioButtonRequest.Size = new System.Drawing.Size(151, 17);
			this.radioButtonRequest.TabIndex = 2;
			this.radioButtonRequest.TabStop = true;
			this.radioButtonRequest.Text = "Отправленный документ";
			this.radioButtonRequest.UseVisualStyleBackColor = true;
			// 
			// buttonOpenXml
			// 
			this.buttonOpenXml.Location = new System.Drawing.Point(7, 97);
			this.buttonOpenXml.Name = "buttonOpenXml";
			this.buttonOpenXml.Size = new System.Drawing.Size(125, 23);
			this.buttonOpenXml.TabIndex = 0;
			this.buttonOpenXml.Text = "Открыть XML";
			// 
			// buttonSaveXmlAs
			// 
			this.buttonSaveXmlAs.Location = new System.Drawing.Point(138, 97);
			this.buttonSaveXmlAs.Name = "buttonSaveXmlAs";
			this.buttonSaveXmlAs.Size = new System.Drawing.Size(125, 23);
			this.buttonSaveXmlAs.TabIndex = 1;
			this.buttonSaveXmlAs.Text = "Сохранить XML как…";
			// 
			// saveFileDialog
			// 
			this.saveFileDialog.DefaultExt = "xml";
			this.saveFileDialog.Filter = "xml-file|*.xml";
			// 
			// UploadTaskDetailView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.xtraTabControl1);
			this.Name = "UploadTaskDetailView";
			this.Size = new System.Drawing.Size(749, 222);
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
			this.xtraTabControl1.ResumeLayout(false);
			this.xtraTabPage3.ResumeLayout(false);
			this.xtraTabPage2.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

		private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
		private DevExpress.XtraEditors.SimpleButton buttonSaveXmlAs;
		private DevExpress.XtraEditors.SimpleButton buttonOpenXml;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
		private Costs.Presentation.FormsCommonControls.ОшибкиИПредупреждения.ValidationFailsView validationResultList;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton radioButtonResponse;
		private System.Windows.Forms.RadioButton radioButtonRequest;
		private System.Windows.Forms.TextBox textBoxModified;
		private System.Windows.Forms.TextBox textBoxRequestDocumentId;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private System.Windows.Forms.TextBox textBoxСтатусОтправки;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.SimpleButton simpleButtonНайти;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.TextBox textBoxПоследняяОшибка;
		private DevExpress.XtraEditors.LabelControl labelControl4;
	}
}
