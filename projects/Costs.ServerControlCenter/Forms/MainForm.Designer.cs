namespace Costs.ServerControlCenter.Forms
{
	partial class MainForm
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

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.buttonCostsServiceRestart = new System.Windows.Forms.Button();
			this.buttonStartMysql = new System.Windows.Forms.Button();
			this.textBoxCostsServiceStatus = new System.Windows.Forms.TextBox();
			this.textBoxMysqlServiceStatus = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.textBoxВерсияСервера = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.textBoxСтатусСервера = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.textBoxВерсияБазыДанных = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.textBoxRequiredDBVersion = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.textBoxInternet = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.textBoxProxy = new System.Windows.Forms.TextBox();
			this.buttonEditProxy = new System.Windows.Forms.Button();
			this.labelIsAdmin = new System.Windows.Forms.Label();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.textBoxDirectDbVersion = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.buttonSupport = new System.Windows.Forms.Button();
			this.label10 = new System.Windows.Forms.Label();
			this.buttonActiveConnections = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(22, 41);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(151, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Служба \"Mirivex CostsService\"";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(22, 77);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(121, 13);
			this.label2.TabIndex = 1;
			this.label2.Text = "Служба \"MySQLMirivex\"";
			// 
			// buttonCostsServiceRestart
			// 
			this.buttonCostsServiceRestart.Location = new System.Drawing.Point(334, 34);
			this.buttonCostsServiceRestart.Name = "buttonCostsServiceRestart";
			this.buttonCostsServiceRestart.Size = new System.Drawing.Size(105, 27);
			this.buttonCostsServiceRestart.TabIndex = 1;
			this.buttonCostsServiceRestart.Text = "Перезапустить";
			this.buttonCostsServiceRestart.UseVisualStyleBackColor = true;
			// 
			// buttonStartMysql
			// 
			this.buttonStartMysql.Location = new System.Drawing.Point(334, 69);
			this.buttonStartMysql.Name = "buttonStartMysql";
			this.buttonStartMysql.Size = new System.Drawing.Size(105, 28);
			this.buttonStartMysql.TabIndex = 3;
			this.buttonStartMysql.Text = "Запустить";
			this.buttonStartMysql.UseVisualStyleBackColor = true;
			// 
			// textBoxCostsServiceStatus
			// 
			this.textBoxCostsServiceStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxCostsServiceStatus.Location = new System.Drawing.Point(179, 38);
			this.textBoxCostsServiceStatus.Name = "textBoxCostsServiceStatus";
			this.textBoxCostsServiceStatus.ReadOnly = true;
			this.textBoxCostsServiceStatus.Size = new System.Drawing.Size(149, 20);
			this.textBoxCostsServiceStatus.TabIndex = 0;
			this.textBoxCostsServiceStatus.WordWrap = false;
			// 
			// textBoxMysqlServiceStatus
			// 
			this.textBoxMysqlServiceStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxMysqlServiceStatus.Location = new System.Drawing.Point(179, 75);
			this.textBoxMysqlServiceStatus.Name = "textBoxMysqlServiceStatus";
			this.textBoxMysqlServiceStatus.ReadOnly = true;
			this.textBoxMysqlServiceStatus.Size = new System.Drawing.Size(149, 20);
			this.textBoxMysqlServiceStatus.TabIndex = 2;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(22, 163);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(89, 13);
			this.label3.TabIndex = 1;
			this.label3.Text = "Версия сервера";
			// 
			// textBoxВерсияСервера
			// 
			this.textBoxВерсияСервера.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxВерсияСервера.Location = new System.Drawing.Point(198, 161);
			this.textBoxВерсияСервера.Name = "textBoxВерсияСервера";
			this.textBoxВерсияСервера.ReadOnly = true;
			this.textBoxВерсияСервера.Size = new System.Drawing.Size(174, 20);
			this.textBoxВерсияСервера.TabIndex = 5;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(22, 137);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(86, 13);
			this.label4.TabIndex = 1;
			this.label4.Text = "Статус сервера";
			// 
			// textBoxСтатусСервера
			// 
			this.textBoxСтатусСервера.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxСтатусСервера.Location = new System.Drawing.Point(198, 135);
			this.textBoxСтатусСервера.Name = "textBoxСтатусСервера";
			this.textBoxСтатусСервера.ReadOnly = true;
			this.textBoxСтатусСервера.Size = new System.Drawing.Size(174, 20);
			this.textBoxСтатусСервера.TabIndex = 4;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(22, 295);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(117, 13);
			this.label5.TabIndex = 1;
			this.label5.Text = "Найдена база версии";
			// 
			// textBoxВерсияБазыДанных
			// 
			this.textBoxВерсияБазыДанных.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxВерсияБазыДанных.Location = new System.Drawing.Point(198, 187);
			this.textBoxВерсияБазыДанных.Name = "textBoxВерсияБазыДанных";
			this.textBoxВерсияБазыДанных.ReadOnly = true;
			this.textBoxВерсияБазыДанных.Size = new System.Drawing.Size(66, 20);
			this.textBoxВерсияБазыДанных.TabIndex = 6;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(22, 263);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(171, 13);
			this.label6.TabIndex = 1;
			this.label6.Text = "Требуемая версия базы данных";
			// 
			// textBoxRequiredDBVersion
			// 
			this.textBoxRequiredDBVersion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxRequiredDBVersion.Location = new System.Drawing.Point(198, 261);
			this.textBoxRequiredDBVersion.Name = "textBoxRequiredDBVersion";
			this.textBoxRequiredDBVersion.ReadOnly = true;
			this.textBoxRequiredDBVersion.Size = new System.Drawing.Size(66, 20);
			this.textBoxRequiredDBVersion.TabIndex = 7;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(20, 350);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(181, 13);
			this.label8.TabIndex = 1;
			this.label8.Text = "Соединение с сервисами персиса";
			// 
			// textBoxInternet
			// 
			this.textBoxInternet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxInternet.Location = new System.Drawing.Point(223, 348);
			this.textBoxInternet.Name = "textBoxInternet";
			this.textBoxInternet.ReadOnly = true;
			this.textBoxInternet.Size = new System.Drawing.Size(149, 20);
			this.textBoxInternet.TabIndex = 9;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(20, 387);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(90, 13);
			this.label9.TabIndex = 1;
			this.label9.Text = "Прокси сервера";
			// 
			// textBoxProxy
			// 
			this.textBoxProxy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxProxy.Location = new System.Drawing.Point(130, 385);
			this.textBoxProxy.Name = "textBoxProxy";
			this.textBoxProxy.ReadOnly = true;
			this.textBoxProxy.Size = new System.Drawing.Size(242, 20);
			this.textBoxProxy.TabIndex = 10;
			// 
			// buttonEditProxy
			// 
			this.buttonEditProxy.Location = new System.Drawing.Point(378, 385);
			this.buttonEditProxy.Name = "buttonEditProxy";
			this.buttonEditProxy.Size = new System.Drawing.Size(91, 22);
			this.buttonEditProxy.TabIndex = 11;
			this.buttonEditProxy.Text = "Изменить";
			this.buttonEditProxy.UseVisualStyleBackColor = true;
			// 
			// labelIsAdmin
			// 
			this.labelIsAdmin.AutoSize = true;
			this.labelIsAdmin.ForeColor = System.Drawing.Color.RoyalBlue;
			this.labelIsAdmin.Location = new System.Drawing.Point(16, 9);
			this.labelIsAdmin.Name = "labelIsAdmin";
			this.labelIsAdmin.Size = new System.Drawing.Size(201, 13);
			this.labelIsAdmin.TabIndex = 5;
			this.labelIsAdmin.Text = "Запущено с правами администратора";
			// 
			// textBoxDirectDbVersion
			// 
			this.textBoxDirectDbVersion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxDirectDbVersion.Location = new System.Drawing.Point(198, 293);
			this.textBoxDirectDbVersion.Name = "textBoxDirectDbVersion";
			this.textBoxDirectDbVersion.ReadOnly = true;
			this.textBoxDirectDbVersion.Size = new System.Drawing.Size(66, 20);
			this.textBoxDirectDbVersion.TabIndex = 8;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(22, 189);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(170, 13);
			this.label7.TabIndex = 1;
			this.label7.Text = "Сервер использует базу версии";
			// 
			// buttonSupport
			// 
			this.buttonSupport.Location = new System.Drawing.Point(454, 34);
			this.buttonSupport.Name = "buttonSupport";
			this.buttonSupport.Size = new System.Drawing.Size(71, 61);
			this.buttonSupport.TabIndex = 12;
			this.buttonSupport.Text = "ТП";
			this.buttonSupport.UseVisualStyleBackColor = true;
			this.buttonSupport.Visible = false;
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(20, 424);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(125, 13);
			this.label10.TabIndex = 13;
			this.label10.Text = "Активные соединения";
			// 
			// buttonActiveConnections
			// 
			this.buttonActiveConnections.Location = new System.Drawing.Point(378, 419);
			this.buttonActiveConnections.Name = "buttonActiveConnections";
			this.buttonActiveConnections.Size = new System.Drawing.Size(91, 22);
			this.buttonActiveConnections.TabIndex = 14;
			this.buttonActiveConnections.Text = "Открыть";
			this.buttonActiveConnections.UseVisualStyleBackColor = true;
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(537, 461);
			this.Controls.Add(this.buttonActiveConnections);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.buttonSupport);
			this.Controls.Add(this.labelIsAdmin);
			this.Controls.Add(this.textBoxProxy);
			this.Controls.Add(this.textBoxInternet);
			this.Controls.Add(this.textBoxRequiredDBVersion);
			this.Controls.Add(this.textBoxDirectDbVersion);
			this.Controls.Add(this.textBoxВерсияБазыДанных);
			this.Controls.Add(this.textBoxСтатусСервера);
			this.Controls.Add(this.textBoxВерсияСервера);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.textBoxMysqlServiceStatus);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.textBoxCostsServiceStatus);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.buttonEditProxy);
			this.Controls.Add(this.buttonStartMysql);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.buttonCostsServiceRestart);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Эконом-Эксперт - Управление сервером";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button buttonStartMysql;
		private System.Windows.Forms.Button buttonCostsServiceRestart;
		private System.Windows.Forms.TextBox textBoxMysqlServiceStatus;
		private System.Windows.Forms.TextBox textBoxCostsServiceStatus;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox textBoxВерсияСервера;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox textBoxСтатусСервера;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox textBoxВерсияБазыДанных;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox textBoxRequiredDBVersion;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox textBoxInternet;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox textBoxProxy;
		private System.Windows.Forms.Button buttonEditProxy;
		private System.Windows.Forms.Label labelIsAdmin;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.TextBox textBoxDirectDbVersion;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Button buttonSupport;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Button buttonActiveConnections;
	}
}
