namespace Mirivex.Controls
{
    partial class DialogDataSourceView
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
            this.simpleButtonEdit = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonExtraButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // simpleButtonEdit
            // 
            this.simpleButtonEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButtonEdit.Location = new System.Drawing.Point(175, 38);
            this.simpleButtonEdit.Margin = new System.Windows.Forms.Padding(3, 3, 0, 0);
            this.simpleButtonEdit.Name = "simpleButtonEdit";
            this.simpleButtonEdit.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonEdit.TabIndex = 1;
            this.simpleButtonEdit.Text = "Изменить…";
            // 
            // labelControl
            // 
            this.labelControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl.Appearance.Options.UseTextOptions = true;
            this.labelControl.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.labelControl.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.labelControl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl.Location = new System.Drawing.Point(3, 0);
            this.labelControl.Margin = new System.Windows.Forms.Padding(3, 0, 0, 3);
            this.labelControl.Name = "labelControl";
            this.labelControl.Size = new System.Drawing.Size(212, 32);
            this.labelControl.TabIndex = 1;
            // 
            // simpleButtonExtraButton1
            // 
            this.simpleButtonExtraButton1.AutoSize = true;
            this.simpleButtonExtraButton1.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButtonExtraButton1.Location = new System.Drawing.Point(0, 38);
            this.simpleButtonExtraButton1.Margin = new System.Windows.Forms.Padding(0, 3, 3, 0);
            this.simpleButtonExtraButton1.MinimumSize = new System.Drawing.Size(0, 23);
            this.simpleButtonExtraButton1.Name = "simpleButtonExtraButton1";
            this.simpleButtonExtraButton1.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.simpleButtonExtraButton1.Size = new System.Drawing.Size(24, 23);
            this.simpleButtonExtraButton1.TabIndex = 0;
            this.simpleButtonExtraButton1.Text = "…";
            this.simpleButtonExtraButton1.Visible = false;
            // 
            // DialogDataSourceView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.simpleButtonExtraButton1);
            this.Controls.Add(this.labelControl);
            this.Controls.Add(this.simpleButtonEdit);
            this.MinimumSize = new System.Drawing.Size(250, 61);
            this.Name = "DialogDataSourceView";
            this.Size = new System.Drawing.Size(250, 61);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.SimpleButton simpleButtonEdit;
        private DevExpress.XtraEditors.LabelControl labelControl;
        private DevExpress.XtraEditors.SimpleButton simpleButtonExtraButton1;
    }
}
