namespace Costs.Presentation.Rebranding.View
{
	partial class LicenseRequestForm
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LicenseRequestForm));
			this.titleTopLabel = new DevExpress.XtraEditors.LabelControl();
			this.titleBottomLabel = new DevExpress.XtraEditors.LabelControl();
			this.currentLicenseTextBox = new DevExpress.XtraEditors.MemoEdit();
			this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
			this.keyTextBox = new DevExpress.XtraEditors.MemoEdit();
			this.okButton = new DevExpress.XtraEditors.SimpleButton();
			this.exitButton = new DevExpress.XtraEditors.SimpleButton();
			this.siteAddressLink = new DevExpress.XtraEditors.HyperLinkEdit();
			this.emailAddressLink = new DevExpress.XtraEditors.HyperLinkEdit();
			((System.ComponentModel.ISupportInitialize)(this.currentLicenseTextBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.keyTextBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.siteAddressLink.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emailAddressLink.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// titleTopLabel
			// 
			this.titleTopLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.titleTopLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			this.titleTopLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			this.titleTopLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.titleTopLabel.Location = new System.Drawing.Point(15, 124);
			this.titleTopLabel.Name = "titleTopLabel";
			this.titleTopLabel.Size = new System.Drawing.Size(628, 29);
			this.titleTopLabel.TabIndex = 12;
			this.titleTopLabel.Text = "titleTopLabel";
			// 
			// titleBottomLabel
			// 
			this.titleBottomLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.titleBottomLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			this.titleBottomLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			this.titleBottomLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.titleBottomLabel.Location = new System.Drawing.Point(15, 203);
			this.titleBottomLabel.Name = "titleBottomLabel";
			this.titleBottomLabel.Size = new System.Drawing.Size(628, 40);
			this.titleBottomLabel.TabIndex = 17;
			this.titleBottomLabel.Text = "titleBottomLabel";
			// 
			// currentLicenseTextBox
			// 
			this.currentLicenseTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.currentLicenseTextBox.Location = new System.Drawing.Point(12, 25);
			this.currentLicenseTextBox.Name = "currentLicenseTextBox";
			this.currentLicenseTextBox.Properties.ReadOnly = true;
			this.currentLicenseTextBox.Size = new System.Drawing.Size(631, 96);
			this.currentLicenseTextBox.TabIndex = 19;
			// 
			// labelControl7
			// 
			this.labelControl7.Location = new System.Drawing.Point(15, 8);
			this.labelControl7.Name = "labelControl7";
			this.labelControl7.Size = new System.Drawing.Size(99, 13);
			this.labelControl7.TabIndex = 20;
			this.labelControl7.Text = "Текущая лицензия:";
			// 
			// labelControl8
			// 
			this.labelControl8.Location = new System.Drawing.Point(15, 246);
			this.labelControl8.Name = "labelControl8";
			this.labelControl8.Size = new System.Drawing.Size(32, 13);
			this.labelControl8.TabIndex = 21;
			this.labelControl8.Text = "Ключ:";
			// 
			// keyTextBox
			// 
			this.keyTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.keyTextBox.Location = new System.Drawing.Point(12, 265);
			this.keyTextBox.Name = "keyTextBox";
			this.keyTextBox.Size = new System.Drawing.Size(550, 212);
			this.keyTextBox.TabIndex = 22;
			this.keyTextBox.TextChanged += new System.EventHandler(this.keyTextBox_TextChanged);
			// 
			// okButton
			// 
			this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.okButton.Location = new System.Drawing.Point(568, 265);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 31);
			this.okButton.TabIndex = 23;
			this.okButton.Text = "Применить\r\nключ";
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// exitButton
			// 
			this.exitButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.exitButton.Location = new System.Drawing.Point(568, 454);
			this.exitButton.Name = "exitButton";
			this.exitButton.Size = new System.Drawing.Size(75, 23);
			this.exitButton.TabIndex = 24;
			this.exitButton.Text = "Выйти";
			this.exitButton.Click += new System.EventHandler(this.exitButton_Click);
			// 
			// siteAddressLink
			// 
			this.siteAddressLink.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.siteAddressLink.EditValue = "site";
			this.siteAddressLink.Location = new System.Drawing.Point(15, 156);
			this.siteAddressLink.Name = "siteAddressLink";
			this.siteAddressLink.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.siteAddressLink.Properties.Appearance.Options.UseBackColor = true;
			this.siteAddressLink.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.siteAddressLink.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.siteAddressLink.Properties.ReadOnly = true;
			this.siteAddressLink.Size = new System.Drawing.Size(628, 18);
			this.siteAddressLink.TabIndex = 26;
			// 
			// emailAddressLink
			// 
			this.emailAddressLink.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.emailAddressLink.EditValue = "email";
			this.emailAddressLink.Location = new System.Drawing.Point(15, 177);
			this.emailAddressLink.Name = "emailAddressLink";
			this.emailAddressLink.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.emailAddressLink.Properties.Appearance.Options.UseBackColor = true;
			this.emailAddressLink.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.emailAddressLink.Properties.ReadOnly = true;
			this.emailAddressLink.Size = new System.Drawing.Size(628, 18);
			this.emailAddressLink.TabIndex = 27;
			// 
			// LicenseRequestForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(655, 489);
			this.Controls.Add(this.emailAddressLink);
			this.Controls.Add(this.siteAddressLink);
			this.Controls.Add(this.exitButton);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.keyTextBox);
			this.Controls.Add(this.labelControl8);
			this.Controls.Add(this.labelControl7);
			this.Controls.Add(this.currentLicenseTextBox);
			this.Controls.Add(this.titleBottomLabel);
			this.Controls.Add(this.titleTopLabel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "LicenseRequestForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Лицензия";
			((System.ComponentModel.ISupportInitialize)(this.currentLicenseTextBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.keyTextBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.siteAddressLink.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emailAddressLink.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private DevExpress.XtraEditors.LabelControl titleTopLabel;
		private DevExpress.XtraEditors.LabelControl titleBottomLabel;
		private DevExpress.XtraEditors.MemoEdit currentLicenseTextBox;
		private DevExpress.XtraEditors.LabelControl labelControl7;
		private DevExpress.XtraEditors.LabelControl labelControl8;
		private DevExpress.XtraEditors.MemoEdit keyTextBox;
		private DevExpress.XtraEditors.SimpleButton okButton;
		private DevExpress.XtraEditors.SimpleButton exitButton;
		private DevExpress.XtraEditors.HyperLinkEdit siteAddressLink;
		private DevExpress.XtraEditors.HyperLinkEdit emailAddressLink;
	}
}
