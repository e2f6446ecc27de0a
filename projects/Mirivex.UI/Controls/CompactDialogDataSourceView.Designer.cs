namespace Mirivex.Controls
{
    partial class CompactDialogDataSourceView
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
            this.simpleButtonEdit = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonExtraButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // simpleButtonEdit
            // 
            this.simpleButtonEdit.Dock = System.Windows.Forms.DockStyle.Right;
            this.simpleButtonEdit.Location = new System.Drawing.Point(175, 0);
            this.simpleButtonEdit.Margin = new System.Windows.Forms.Padding(3, 3, 0, 0);
            this.simpleButtonEdit.Name = "simpleButtonEdit";
            this.simpleButtonEdit.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonEdit.TabIndex = 0;
            this.simpleButtonEdit.Text = "Изменить…";
            // 
            // labelControl
            // 
            this.labelControl.Appearance.Options.UseTextOptions = true;
            this.labelControl.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.labelControl.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.labelControl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl.Location = new System.Drawing.Point(0, 0);
            this.labelControl.Margin = new System.Windows.Forms.Padding(3, 0, 0, 3);
            this.labelControl.Name = "labelControl";
            this.labelControl.Padding = new System.Windows.Forms.Padding(0, 0, 7, 0);
            this.labelControl.Size = new System.Drawing.Size(151, 23);
            this.labelControl.TabIndex = 1;
            // 
            // simpleButtonExtraButton1
            // 
            this.simpleButtonExtraButton1.AutoSize = true;
            this.simpleButtonExtraButton1.Dock = System.Windows.Forms.DockStyle.Right;
            this.simpleButtonExtraButton1.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButtonExtraButton1.Location = new System.Drawing.Point(151, 0);
            this.simpleButtonExtraButton1.Margin = new System.Windows.Forms.Padding(0, 3, 3, 0);
            this.simpleButtonExtraButton1.MinimumSize = new System.Drawing.Size(0, 23);
            this.simpleButtonExtraButton1.Name = "simpleButtonExtraButton1";
            this.simpleButtonExtraButton1.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.simpleButtonExtraButton1.Size = new System.Drawing.Size(24, 23);
            this.simpleButtonExtraButton1.TabIndex = 3;
            this.simpleButtonExtraButton1.Text = "…";
            this.simpleButtonExtraButton1.Visible = false;
            // 
            // CompactDialogDataSourceView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.labelControl);
            this.Controls.Add(this.simpleButtonExtraButton1);
            this.Controls.Add(this.simpleButtonEdit);
            this.MaximumSize = new System.Drawing.Size(0, 23);
            this.MinimumSize = new System.Drawing.Size(250, 23);
            this.Name = "CompactDialogDataSourceView";
            this.Size = new System.Drawing.Size(250, 23);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton simpleButtonEdit;
        private DevExpress.XtraEditors.LabelControl labelControl;
        private DevExpress.XtraEditors.SimpleButton simpleButtonExtraButton1;
    }
}
