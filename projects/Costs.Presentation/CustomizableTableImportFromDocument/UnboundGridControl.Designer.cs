namespace Costs.Presentation.CustomizableTableImportFromDocument
{
    partial class UnboundGridControl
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
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UnboundGridControl";
            this.Size = new System.Drawing.Size(443, 312);
            this.Load += new System.EventHandler(this.SimpleUnboundGridView_Load);
            this.ResumeLayout(false);
        }
    }
}
