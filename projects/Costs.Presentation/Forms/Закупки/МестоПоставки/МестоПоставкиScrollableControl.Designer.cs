namespace Costs.Presentation.Forms.Закупки.МестоПоставки
{
    partial class МестоПоставкиScrollableControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.xtraScrollableControl = new DevExpress.XtraEditors.XtraScrollableControl();
            this.defaultМестоПоставкиControl = new МестоПоставкиControl();
            this.xtraScrollableControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // xtraScrollableControl
            // 
            this.xtraScrollableControl.Controls.Add(this.defaultМестоПоставкиControl);
            this.xtraScrollableControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollableControl.Location = new System.Drawing.Point(0, 0);
            this.xtraScrollableControl.Name = "xtraScrollableControl";
            this.xtraScrollableControl.Size = new System.Drawing.Size(650, 200);
            this.xtraScrollableControl.TabIndex = 0;
            // 
            // defaultМестоПоставкиControl
            // 
            this.defaultМестоПоставкиControl.Location = new System.Drawing.Point(3, 3);
            this.defaultМестоПоставкиControl.MaximumSize = new System.Drawing.Size(0, 130);
            this.defaultМестоПоставкиControl.MinimumSize = new System.Drawing.Size(600, 130);
            this.defaultМестоПоставкиControl.Name = "defaultМестоПоставкиControl";
            this.defaultМестоПоставкиControl.Size = new System.Drawing.Size(644, 130);
            this.defaultМестоПоставкиControl.TabIndex = 0;
            // 
            // МестоПоставкиScrollableControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraScrollableControl);
            this.MinimumSize = new System.Drawing.Size(650, 200);
            this.Name = "МестоПоставкиScrollableControl";
            this.Size = new System.Drawing.Size(650, 200);
            this.xtraScrollableControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl;
        private МестоПоставкиControl defaultМестоПоставкиControl;
    }
}
