namespace Mirivex.Controls
{
    partial class DictionaryPEGridView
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
            this.pGridView = new Mirivex.Controls.DXGrid.DXGridView();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuStrip)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.pGridView);
            this.panelControl1.Size = new System.Drawing.Size(622, 325);
            // 
            // pGridView
            // 
            this.pGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pGridView.FocusedRowSourceIndex = null;
            this.pGridView.Location = new System.Drawing.Point(0, 0);
            this.pGridView.Multiselect = false;
            this.pGridView.Name = "pGridView";
            this.pGridView.RowPopupMenu = null;
            this.pGridView.ShowBottomPanel = true;
            this.pGridView.Size = new System.Drawing.Size(622, 325);
            this.pGridView.TabIndex = 0;
            this.pGridView.TopBarVisible = true;
            // 
            // DictionaryPEGridView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(626, 404);
            this.Name = "DictionaryPEGridView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "DictionaryGroupListExcelView";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuStrip)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
