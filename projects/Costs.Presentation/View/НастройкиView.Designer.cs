using System;
using System.Windows.Forms;
using Costs.Presentation.Presenters;
using System.Drawing;
using Costs.Настройки;
using Mirivex.Controls;

namespace Costs.Presentation.View
{
	partial class НастройкиView
	{
		private System.ComponentModel.IContainer components;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing ) {
			if ( disposing && components != null ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(НастройкиView));
			this.отменитьButton = new System.Windows.Forms.Button();
			this.окButton = new System.Windows.Forms.Button();
			this.buttonPanel = new System.Windows.Forms.Panel();
			this.defaultToolTipController = new DevExpress.Utils.DefaultToolTipController();
			this.InfoPanel = new System.Windows.Forms.Panel();
			this.label8 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.useProxy = new System.Windows.Forms.CheckBox();
			this.checkInternetBox = new System.Windows.Forms.CheckBox();
			this.proxyGroupBox = new System.Windows.Forms.GroupBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.addressBox = new MirivexTextBox();
			this.loginBox = new MirivexTextBox();
			this.passwordBox = new MirivexTextBox();
			this.portBox = new MirivexTextBox();
			this.needAuthorizationBox = new System.Windows.Forms.CheckBox();
			this.показыватьПодсказкиCheckBox = new System.Windows.Forms.CheckBox();
			this.buttonPanel.SuspendLayout();
			this.InfoPanel.SuspendLayout();
			this.panel1.SuspendLayout();
			this.proxyGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// отменитьButton
			// 
			this.defaultToolTipController.SetAllowHtmlText(this.отменитьButton, DevExpress.Utils.DefaultBoolean.True);
			this.отменитьButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.отменитьButton.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.отменитьButton.Image = ((System.Drawing.Image)(resources.GetObject("отменитьButton.Image")));
			this.отменитьButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.отменитьButton.Location = new System.Drawing.Point(365, 6);
			this.отменитьButton.Name = "отменитьButton";
			this.отменитьButton.Size = new System.Drawing.Size(91, 31);
			this.отменитьButton.TabIndex = 101;
			this.отменитьButton.Text = "Отменить";
			this.отменитьButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.отменитьButton.UseVisualStyleBackColor = true;
			this.отменитьButton.Click += new System.EventHandler(this.отменитьButton_Click);
			// 
			// окButton
			// 
			this.defaultToolTipController.SetAllowHtmlText(this.окButton, DevExpress.Utils.DefaultBoolean.True);
			this.окButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.окButton.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.окButton.Image = ((System.Drawing.Image)(resources.GetObject("окButton.Image")));
			this.окButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.окButton.Location = new System.Drawing.Point(269, 6);
			this.окButton.Name = "окButton";
			this.окButton.Size = new System.Drawing.Size(90, 31);
			this.окButton.TabIndex = 100;
			this.окButton.Text = "Сохранить";
			this.окButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.окButton.UseVisualStyleBackColor = true;
			this.окButton.Click += new System.EventHandler(this.ОкButtonClick);
			// 
			// buttonPanel
			// 
			this.defaultToolTipController.SetAllowHtmlText(this.buttonPanel, DevExpress.Utils.DefaultBoolean.True);
			this.buttonPanel.Controls.Add(this.окButton);
			this.buttonPanel.Controls.Add(this.отменитьButton);
			this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.buttonPanel.Location = new System.Drawing.Point(0, 343);
			this.buttonPanel.Name = "buttonPanel";
			this.buttonPanel.Size = new System.Drawing.Size(459, 46);
			this.buttonPanel.TabIndex = 102;
			// 
			// InfoPanel
			// 
			this.defaultToolTipController.SetAllowHtmlText(this.InfoPanel, DevExpress.Utils.DefaultBoolean.True);
			this.InfoPanel.Controls.Add(this.label8);
			this.InfoPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.InfoPanel.Location = new System.Drawing.Point(0, 0);
			this.InfoPanel.Name = "InfoPanel";
			this.InfoPanel.Size = new System.Drawing.Size(459, 70);
			this.InfoPanel.TabIndex = 5;
			// 
			// label8
			// 
			this.defaultToolTipController.SetAllowHtmlText(this.label8, DevExpress.Utils.DefaultBoolean.True);
			this.label8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label8.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label8.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label8.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label8.Location = new System.Drawing.Point(0, 0);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(459, 70);
			this.label8.TabIndex = 0;
			this.label8.Text = "Настройте параметры подключения к интернет.\r\nЭто позволит Вам вовремя узнавать о" +
    " новых версиях программы и поможет нам получать информацию об ошибках в программ" +
    "е.";
			// 
			// panel1
			// 
			this.defaultToolTipController.SetAllowHtmlText(this.panel1, DevExpress.Utils.DefaultBoolean.True);
			this.panel1.Controls.Add(this.checkInternetBox);
			this.panel1.Controls.Add(this.useProxy);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 70);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(459, 63);
			this.panel1.TabIndex = 4;
			// 
			// useProxy
			// 
			this.defaultToolTipController.SetAllowHtmlText(this.useProxy, DevExpress.Utils.DefaultBoolean.True);
			this.useProxy.AutoSize = true;
			this.useProxy.Location = new System.Drawing.Point(5, 40);
			this.useProxy.Name = "useProxy";
			this.useProxy.Size = new System.Drawing.Size(279, 17);
			this.useProxy.TabIndex = 0;
			this.useProxy.Text = "Для соединения с Интернет используется прокси";
			this.useProxy.UseVisualStyleBackColor = true;
			this.useProxy.CheckedChanged += new System.EventHandler(this.UseProxyCheckedChanged);
			// 
			// checkInternetBox
			// 
			this.defaultToolTipController.SetAllowHtmlText(this.checkInternetBox, DevExpress.Utils.DefaultBoolean.True);
			this.checkInternetBox.AutoSize = true;
			this.checkInternetBox.Location = new System.Drawing.Point(5, 6);
			this.checkInternetBox.Name = "checkInternetBox";
			this.checkInternetBox.Size = new System.Drawing.Size(310, 17);
			this.checkInternetBox.TabIndex = 0;
			this.checkInternetBox.Text = "Проверять доступ к Интернет при запуске приложения";
			this.checkInternetBox.UseVisualStyleBackColor = true;
			this.checkInternetBox.CheckedChanged += new System.EventHandler(this.UseProxyCheckedChanged);
			// 
			// proxyGroupBox
			// 
			this.defaultToolTipController.SetAllowHtmlText(this.proxyGroupBox, DevExpress.Utils.DefaultBoolean.True);
			this.proxyGroupBox.Controls.Add(this.needAuthorizationBox);
			this.proxyGroupBox.Controls.Add(this.portBox);
			this.proxyGroupBox.Controls.Add(this.показыватьПодсказкиCheckBox);
			this.proxyGroupBox.Controls.Add(this.passwordBox);
			this.proxyGroupBox.Controls.Add(this.loginBox);
			this.proxyGroupBox.Controls.Add(this.addressBox);
			this.proxyGroupBox.Controls.Add(this.label5);
			this.proxyGroupBox.Controls.Add(this.label7);
			this.proxyGroupBox.Controls.Add(this.label6);
			this.proxyGroupBox.Controls.Add(this.label4);
			this.proxyGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.proxyGroupBox.Enabled = false;
			this.proxyGroupBox.Location = new System.Drawing.Point(0, 133);
			this.proxyGroupBox.Name = "proxyGroupBox";
			this.proxyGroupBox.Size = new System.Drawing.Size(459, 210);
			this.proxyGroupBox.TabIndex = 2;
			this.proxyGroupBox.TabStop = false;
			this.proxyGroupBox.Text = "Настройки прокси";
			// 
			// label4
			// 
			this.defaultToolTipController.SetAllowHtmlText(this.label4, DevExpress.Utils.DefaultBoolean.True);
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(22, 26);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(42, 13);
			this.label4.TabIndex = 0;
			this.label4.Text = "Адрес:";
			// 
			// label6
			// 
			this.defaultToolTipController.SetAllowHtmlText(this.label6, DevExpress.Utils.DefaultBoolean.True);
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(22, 124);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(41, 13);
			this.label6.TabIndex = 0;
			this.label6.Text = "Логин:";
			// 
			// label7
			// 
			this.defaultToolTipController.SetAllowHtmlText(this.label7, DevExpress.Utils.DefaultBoolean.True);
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(22, 153);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(48, 13);
			this.label7.TabIndex = 0;
			this.label7.Text = "Пароль:";
			// 
			// label5
			// 
			this.defaultToolTipController.SetAllowHtmlText(this.label5, DevExpress.Utils.DefaultBoolean.True);
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(22, 59);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(36, 13);
			this.label5.TabIndex = 0;
			this.label5.Text = "Порт:";
			// 
			// addressBox
			// 
			this.defaultToolTipController.SetAllowHtmlText(this.addressBox, DevExpress.Utils.DefaultBoolean.True);
			this.addressBox.GroupSeparatorSymbol = null;
			this.addressBox.Location = new System.Drawing.Point(70, 26);
			this.addressBox.Name = "addressBox";
			this.addressBox.Size = new System.Drawing.Size(348, 21);
			this.addressBox.TabIndex = 1;
			this.addressBox.TextBoxType = Mirivex.Controls.MirivexTextBox.MirivexTextBoxType.Text;
			// 
			// loginBox
			// 
			this.defaultToolTipController.SetAllowHtmlText(this.loginBox, DevExpress.Utils.DefaultBoolean.True);
			this.loginBox.Enabled = false;
			this.loginBox.GroupSeparatorSymbol = null;
			this.loginBox.Location = new System.Drawing.Point(70, 121);
			this.loginBox.Name = "loginBox";
			this.loginBox.Size = new System.Drawing.Size(348, 21);
			this.loginBox.TabIndex = 4;
			this.loginBox.TextBoxType = Mirivex.Controls.MirivexTextBox.MirivexTextBoxType.Text;
			// 
			// passwordBox
			// 
			this.defaultToolTipController.SetAllowHtmlText(this.passwordBox, DevExpress.Utils.DefaultBoolean.True);
			this.passwordBox.Enabled = false;
			this.passwordBox.GroupSeparatorSymbol = null;
			this.passwordBox.Location = new System.Drawing.Point(70, 153);
			this.passwordBox.Name = "passwordBox";
			this.passwordBox.PasswordChar = '*';
			this.passwordBox.Size = new System.Drawing.Size(348, 21);
			this.passwordBox.TabIndex = 5;
			this.passwordBox.TextBoxType = Mirivex.Controls.MirivexTextBox.MirivexTextBoxType.Text;
			// 
			// portBox
			// 
			this.defaultToolTipController.SetAllowHtmlText(this.portBox, DevExpress.Utils.DefaultBoolean.True);
			this.portBox.GroupSeparatorSymbol = null;
			this.portBox.Location = new System.Drawing.Point(70, 52);
			this.portBox.Name = "portBox";
			this.portBox.Size = new System.Drawing.Size(137, 21);
			this.portBox.TabIndex = 2;
			this.portBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.portBox.TextBoxType = Mirivex.Controls.MirivexTextBox.MirivexTextBoxType.UnsignedInt;
			// 
			// needAuthorizationBox
			// 
			this.defaultToolTipController.SetAllowHtmlText(this.needAuthorizationBox, DevExpress.Utils.DefaultBoolean.True);
			this.needAuthorizationBox.AutoSize = true;
			this.needAuthorizationBox.Location = new System.Drawing.Point(25, 93);
			this.needAuthorizationBox.Name = "needAuthorizationBox";
			this.needAuthorizationBox.Size = new System.Drawing.Size(147, 17);
			this.needAuthorizationBox.TabIndex = 3;
			this.needAuthorizationBox.Text = "Требуется авторизация";
			this.needAuthorizationBox.UseVisualStyleBackColor = true;
			this.needAuthorizationBox.CheckedChanged += new System.EventHandler(this.NeedAuthorizationBoxCheckedChanged);
			// 
			// показыватьПодсказкиCheckBox
			// 
			this.defaultToolTipController.SetAllowHtmlText(this.показыватьПодсказкиCheckBox, DevExpress.Utils.DefaultBoolean.True);
			this.показыватьПодсказкиCheckBox.AutoSize = true;
			this.показыватьПодсказкиCheckBox.Location = new System.Drawing.Point(5, 187);
			this.показыватьПодсказкиCheckBox.Name = "показыватьПодсказкиCheckBox";
			this.показыватьПодсказкиCheckBox.Size = new System.Drawing.Size(266, 17);
			this.показыватьПодсказкиCheckBox.TabIndex = 104;
			this.показыватьПодсказкиCheckBox.Text = "Показывать подсказки при запуске программы";
			this.показыватьПодсказкиCheckBox.UseVisualStyleBackColor = true;
			this.показыватьПодсказкиCheckBox.Visible = false;
			// 
			// НастройкиView
			// 
			this.defaultToolTipController.SetAllowHtmlText(this, DevExpress.Utils.DefaultBoolean.True);
			this.Appearance.BackColor = System.Drawing.Color.White;
			this.Appearance.Options.UseBackColor = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(459, 389);
			this.Controls.Add(this.proxyGroupBox);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.buttonPanel);
			this.Controls.Add(this.InfoPanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(465, 313);
			this.Name = "НастройкиView";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Настройки";
			this.buttonPanel.ResumeLayout(false);
			this.InfoPanel.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.proxyGroupBox.ResumeLayout(false);
			this.proxyGroupBox.PerformLayout();
			this.ResumeLayout(false);

		}
		event EventHandler IНастройкиView.Load
		{
			add { Load += value; }
			remove { Load -= value; }
		}
		#endregion

		protected System.Windows.Forms.Button отменитьButton;

		protected System.Windows.Forms.Button окButton;

		private Panel buttonPanel;

		private DevExpress.Utils.DefaultToolTipController defaultToolTipController;

		private Panel InfoPanel;

		private Label label8;

		private System.Windows.Forms.GroupBox proxyGroupBox;

		private System.Windows.Forms.CheckBox needAuthorizationBox;

		private MirivexTextBox portBox;

		private MirivexTextBox passwordBox;

		private MirivexTextBox loginBox;

		private MirivexTextBox addressBox;

		private System.Windows.Forms.Label label5;

		private System.Windows.Forms.Label label7;

		private System.Windows.Forms.Label label6;

		private System.Windows.Forms.Label label4;

		private System.Windows.Forms.Panel panel1;

		private System.Windows.Forms.CheckBox checkInternetBox;

		private System.Windows.Forms.CheckBox useProxy;

		private System.Windows.Forms.CheckBox показыватьПодсказкиCheckBox;
	}
}
