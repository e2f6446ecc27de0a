namespace Costs.Presentation.FormsCommonControls.ReportsUi
{
    partial class WaitForm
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
            this.StateLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // StateLabel
            // 
            this.StateLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.StateLabel.Location = new System.Drawing.Point(0, 0);
            this.StateLabel.Name = "StateLabel";
            this.StateLabel.Size = new System.Drawing.Size(304, 54);
            this.StateLabel.TabIndex = 0;
            this.StateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // WaitForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(304, 54);
            this.ControlBox = false;
            this.Controls.Add(this.StateLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "WaitForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Генерация отчета";
            this.TopMost = true;
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label StateLabel;
    }
}
