namespace Costs.Presentation.Controls
{
    partial class CefBrowserControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ProgressBar pageLoadingBar;
        private System.Windows.Forms.Label label1;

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
            this.pageLoadingBar = new System.Windows.Forms.ProgressBar();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // pageLoadingBar
            // 
            this.pageLoadingBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.pageLoadingBar.Location = new System.Drawing.Point(0, 0);
            this.pageLoadingBar.Maximum = 1;
            this.pageLoadingBar.Name = "pageLoadingBar";
            this.pageLoadingBar.Size = new System.Drawing.Size(150, 10);
            this.pageLoadingBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.pageLoadingBar.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label1.Location = new System.Drawing.Point(4, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(19, 25);
            this.label1.TabIndex = 1;
            this.label1.Text = "-";
            // 
            // CefBrowserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pageLoadingBar);
            this.Name = "CefBrowserControl";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
