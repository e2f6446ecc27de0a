namespace Costs.Presentation.Forms.Закупки.Извещения.ОбеспеченияИГарантии
{
	partial class БанкКазначСопровождениеКонтрактаControl
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.panelControlBackground = new DevExpress.XtraEditors.PanelControl();
			this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
			this.checkEditБанковскоеСопровождение = new DevExpress.XtraEditors.CheckEdit();
			this.checkEditКазначейскоеСопровождение = new DevExpress.XtraEditors.CheckEdit();
			this.comboBoxEditТипКазначейскогоСопровождения = new DevExpress.XtraEditors.ComboBoxEdit();
			this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItemБанковскоеСопровождение = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemТипКазначейскогоСопровождения = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemКазначейскоеСопровождение = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(this.panelControlBackground)).BeginInit();
			this.panelControlBackground.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
			this.layoutControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkEditБанковскоеСопровождение.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditКазначейскоеСопровождение.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditТипКазначейскогоСопровождения.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemБанковскоеСопровождение)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemТипКазначейскогоСопровождения)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemКазначейскоеСопровождение)).BeginInit();
			this.SuspendLayout();
			// 
			// panelControlBackground
			// 
			this.panelControlBackground.Controls.Add(this.layoutControl1);
			this.panelControlBackground.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelControlBackground.Location = new System.Drawing.Point(0, 0);
			this.panelControlBackground.Name = "panelControlBackground";
			this.panelControlBackground.Size = new System.Drawing.Size(450, 90);
			this.panelControlBackground.TabIndex = 0;
			// 
			// layoutControl1
			// 
			this.layoutControl1.Controls.Add(this.checkEditБанковскоеСопровождение);
			this.layoutControl1.Controls.Add(this.checkEditКазначейскоеСопровождение);
			this.layoutControl1.Controls.Add(this.comboBoxEditТипКазначейскогоСопровождения);
			this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl1.Location = new System.Drawing.Point(2, 2);
			this.layoutControl1.Name = "layoutControl1";
			this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(470, 102, 650, 400);
			this.layoutControl1.OptionsView.UseDefaultDragAndDropRendering = false;
			this.layoutControl1.Root = this.layoutControlGroup1;
			this.layoutControl1.Size = new System.Drawing.Size(446, 86);
			this.layoutControl1.TabIndex = 0;
			this.layoutControl1.Text = "layoutControl1";
			// 
			// checkEditБанковскоеСопровождение
			// 
			this.checkEditБанковскоеСопровождение.Location = new System.Drawing.Point(9, 9);
			this.checkEditБанковскоеСопровождение.Name = "checkEditБанковскоеСопровождение";
			this.checkEditБанковскоеСопровождение.Properties.Caption = "Банковское сопровождение";
			this.checkEditБанковскоеСопровождение.Size = new System.Drawing.Size(428, 19);
			this.checkEditБанковскоеСопровождение.StyleController = this.layoutControl1;
			this.checkEditБанковскоеСопровождение.TabIndex = 5;
			// 
			// checkEditКазначейскоеСопровождение
			// 
			this.checkEditКазначейскоеСопровождение.Location = new System.Drawing.Point(9, 32);
			this.checkEditКазначейскоеСопровождение.Name = "checkEditКазначейскоеСопровождение";
			this.checkEditКазначейскоеСопровождение.Properties.Caption = "Казначейское сопровождение";
			this.checkEditКазначейскоеСопровождение.Size = new System.Drawing.Size(428, 19);
			this.checkEditКазначейскоеСопровождение.StyleController = this.layoutControl1;
			this.checkEditКазначейскоеСопровождение.TabIndex = 6;
			// 
			// comboBoxEditТипКазначейскогоСопровождения
			// 
			this.comboBoxEditТипКазначейскогоСопровождения.Location = new System.Drawing.Point(191, 55);
			this.comboBoxEditТипКазначейскогоСопровождения.Name = "comboBoxEditТипКазначейскогоСопровождения";
			this.comboBoxEditТипКазначейскогоСопровождения.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEditТипКазначейскогоСопровождения.Size = new System.Drawing.Size(246, 20);
			this.comboBoxEditТипКазначейскогоСопровождения.StyleController = this.layoutControl1;
			this.comboBoxEditТипКазначейскогоСопровождения.TabIndex = 7;
			// 
			// layoutControlGroup1
			// 
			this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutControlGroup1.GroupBordersVisible = false;
			this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItemБанковскоеСопровождение,
			this.layoutControlItemТипКазначейскогоСопровождения,
			this.layoutControlItemКазначейскоеСопровождение});
			this.layoutControlGroup1.Name = "Root";
			this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(7, 7, 7, 7);
			this.layoutControlGroup1.Size = new System.Drawing.Size(446, 86);
			this.layoutControlGroup1.TextVisible = false;
			// 
			// layoutControlItemБанковскоеСопровождение
			// 
			this.layoutControlItemБанковскоеСопровождение.Control = this.checkEditБанковскоеСопровождение;
			this.layoutControlItemБанковскоеСопровождение.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItemБанковскоеСопровождение.Name = "layoutControlItemБанковскоеСопровождение";
			this.layoutControlItemБанковскоеСопровождение.Size = new System.Drawing.Size(432, 23);
			this.layoutControlItemБанковскоеСопровождение.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemБанковскоеСопровождение.TextVisible = false;
			// 
			// layoutControlItemТипКазначейскогоСопровождения
			// 
			this.layoutControlItemТипКазначейскогоСопровождения.Control = this.comboBoxEditТипКазначейскогоСопровождения;
			this.layoutControlItemТипКазначейскогоСопровождения.CustomizationFormText = "Тип казначейского сопровождения";
			this.layoutControlItemТипКазначейскогоСопровождения.Location = new System.Drawing.Point(0, 46);
			this.layoutControlItemТипКазначейскогоСопровождения.Name = "layoutControlItemТипКазначейскогоСопровождения";
			this.layoutControlItemТипКазначейскогоСопровождения.Size = new System.Drawing.Size(432, 26);
			this.layoutControlItemТипКазначейскогоСопровождения.Text = "Тип казначейского сопровождения";
			this.layoutControlItemТипКазначейскогоСопровождения.TextSize = new System.Drawing.Size(179, 13);
			// 
			// layoutControlItemКазначейскоеСопровождение
			// 
			this.layoutControlItemКазначейскоеСопровождение.Control = this.checkEditКазначейскоеСопровождение;
			this.layoutControlItemКазначейскоеСопровождение.Location = new System.Drawing.Point(0, 23);
			this.layoutControlItemКазначейскоеСопровождение.Name = "layoutControlItemКазначейскоеСопровождение";
			this.layoutControlItemКазначейскоеСопровождение.Size = new System.Drawing.Size(432, 23);
			this.layoutControlItemКазначейскоеСопровождение.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemКазначейскоеСопровождение.TextVisible = false;
			// 
			// БанкКазначСопровождениеКонтрактаControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panelControlBackground);
			this.MaximumSize = new System.Drawing.Size(0, 90);
			this.MinimumSize = new System.Drawing.Size(450, 90);
			this.Name = "БанкКазначСопровождениеКонтрактаControl";
			this.Size = new System.Drawing.Size(450, 90);
			((System.ComponentModel.ISupportInitialize)(this.panelControlBackground)).EndInit();
			this.panelControlBackground.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
			this.layoutControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.checkEditБанковскоеСопровождение.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditКазначейскоеСопровождение.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditТипКазначейскогоСопровождения.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemБанковскоеСопровождение)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemТипКазначейскогоСопровождения)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemКазначейскоеСопровождение)).EndInit();
			this.ResumeLayout(false);

		}

		private DevExpress.XtraEditors.PanelControl panelControlBackground;
		private DevExpress.XtraLayout.LayoutControl layoutControl1;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
		private DevExpress.XtraEditors.CheckEdit checkEditБанковскоеСопровождение;
		private DevExpress.XtraEditors.CheckEdit checkEditКазначейскоеСопровождение;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditТипКазначейскогоСопровождения;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemБанковскоеСопровождение;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemКазначейскоеСопровождение;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemТипКазначейскогоСопровождения;
	}
}
