namespace Costs.Presentation.View.ОтправкаНаООС
{
    partial class HtmlPanelControl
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
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.identPanel = new System.Windows.Forms.Panel();
            this.labelОписание = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.AutoSize = true;
            this.tableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel.Controls.Add(this.identPanel, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.labelОписание, 1, 0);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 1;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.Size = new System.Drawing.Size(587, 62);
            this.tableLayoutPanel.TabIndex = 3;
            // 
            // identPanel
            // 
            this.identPanel.Location = new System.Drawing.Point(1, 1);
            this.identPanel.Margin = new System.Windows.Forms.Padding(1);
            this.identPanel.Name = "identPanel";
            this.identPanel.Size = new System.Drawing.Size(7, 60);
            this.identPanel.TabIndex = 3;
            // 
            // labelОписание
            // 
            this.labelОписание.AllowHtmlString = true;
            this.labelОписание.Appearance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelОписание.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelОписание.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelОписание.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftTop;
            this.labelОписание.IndentBetweenImageAndText = 7;
            this.labelОписание.Location = new System.Drawing.Point(13, 3);
            this.labelОписание.Name = "labelОписание";
            this.labelОписание.Size = new System.Drawing.Size(571, 52);
            this.labelОписание.TabIndex = 5;
            this.labelОписание.Text = "Описание: ...\r\n\r\nДетали:\r\n * ...";
            // 
            // HtmlPanelControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "HtmlPanelControl";
            this.Size = new System.Drawing.Size(587, 62);
            this.tableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Panel identPanel;
        private DevExpress.XtraEditors.LabelControl labelОписание;
    }
}
