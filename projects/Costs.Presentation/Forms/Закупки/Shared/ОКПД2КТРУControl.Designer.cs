namespace Costs.Presentation.Forms.Закупки.Shared
{
    partial class ОКПД2КТРУControl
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
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.comboBoxEditСправочник = new DevExpress.XtraEditors.ComboBoxEdit();
            this.классификаторSelectSingleControl = new Mirivex.Controls.КлассификаторSelectSingleControl();
            this.labelControlMedIcon = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditСправочник.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(50, 20);
            // 
            // comboBoxEditСправочник
            // 
            this.comboBoxEditСправочник.Dock = System.Windows.Forms.DockStyle.Left;
            this.comboBoxEditСправочник.EditValue = "КТРУ";
            this.comboBoxEditСправочник.Location = new System.Drawing.Point(0, 0);
            this.comboBoxEditСправочник.Name = "comboBoxEditСправочник";
            this.comboBoxEditСправочник.Properties.AllowDropDownWhenReadOnly = DevExpress.Utils.DefaultBoolean.False;
            this.comboBoxEditСправочник.Properties.AllowMouseWheel = false;
            this.comboBoxEditСправочник.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.comboBoxEditСправочник.Properties.AutoComplete = false;
            this.comboBoxEditСправочник.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditСправочник.Properties.DropDownRows = 2;
            this.comboBoxEditСправочник.Properties.Items.AddRange(new object[] {
            "КТРУ",
            "ОКПД2"});
            this.comboBoxEditСправочник.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditСправочник.Size = new System.Drawing.Size(70, 20);
            this.comboBoxEditСправочник.TabIndex = 0;
            // 
            // классификаторSelectSingleControl
            // 
            this.классификаторSelectSingleControl.CodeTextBoxReadOnly = false;
            this.классификаторSelectSingleControl.CodeTextBoxSize = new System.Drawing.Size(150, 20);
            this.классификаторSelectSingleControl.CreateУникальныйКлассификаторPresenter = null;
            this.классификаторSelectSingleControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.классификаторSelectSingleControl.Location = new System.Drawing.Point(85, 0);
            this.классификаторSelectSingleControl.MinimumSize = new System.Drawing.Size(270, 21);
            this.классификаторSelectSingleControl.Name = "классификаторSelectSingleControl";
            this.классификаторSelectSingleControl.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.классификаторSelectSingleControl.Size = new System.Drawing.Size(661, 113);
            this.классификаторSelectSingleControl.TabIndex = 1;
            // 
            // labelControlMedIcon
            // 
            this.labelControlMedIcon.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelControlMedIcon.Location = new System.Drawing.Point(70, 0);
            this.labelControlMedIcon.Name = "labelControlMedIcon";
            this.labelControlMedIcon.Padding = new System.Windows.Forms.Padding(3, 2, 0, 0);
            this.labelControlMedIcon.Size = new System.Drawing.Size(15, 15);
            this.labelControlMedIcon.TabIndex = 2;
            this.labelControlMedIcon.Text = "💊";
            // 
            // ОКПД2КТРУControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.классификаторSelectSingleControl);
            this.Controls.Add(this.labelControlMedIcon);
            this.Controls.Add(this.comboBoxEditСправочник);
            this.Name = "ОКПД2КТРУControl";
            this.Size = new System.Drawing.Size(746, 113);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditСправочник.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditСправочник;
        private Mirivex.Controls.КлассификаторSelectSingleControl классификаторSelectSingleControl;
        private DevExpress.XtraEditors.LabelControl labelControlMedIcon;
    }
}
