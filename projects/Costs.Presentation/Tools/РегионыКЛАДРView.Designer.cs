namespace Costs.Tools
{
    partial class РегионыКЛАДРView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.Utils.ToolTipController toolTipController;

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
            this.components = new System.ComponentModel.Container();
            this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.searchPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailedInfoPanel)).BeginInit();
            this.SuspendLayout();
            // 
            // searchPanel
            // 
            this.searchPanel.Size = new System.Drawing.Size(759, 30);
            // 
            // detailedInfoPanel
            // 
            this.detailedInfoPanel.Location = new System.Drawing.Point(491, 32);
            this.detailedInfoPanel.Size = new System.Drawing.Size(270, 492);
            // 
            // toolTipController
            // 
            this.toolTipController.Rounded = true;
            this.toolTipController.ToolTipStyle = DevExpress.Utils.ToolTipStyle.Office2007;
            this.toolTipController.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
            // 
            // ЕдиницаИзмеренияView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(968, 600);
            this.MinimumSize = new System.Drawing.Size(806, 506);
            this.Name = "ЕдиницаИзмеренияView";
            ((System.ComponentModel.ISupportInitialize)(this.searchPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailedInfoPanel)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
