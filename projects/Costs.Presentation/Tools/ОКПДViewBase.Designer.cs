using DevExpress.XtraEditors;

namespace Costs.Tools
{
    public partial class ОКПДViewBase<T>
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.Utils.ToolTipController toolTipController;
        private System.Windows.Forms.RadioButton rbFindInOOS;
        private System.Windows.Forms.RadioButton rbFindInDictionary;
        private System.Windows.Forms.Label notFoundLabel;
        private DevExpress.XtraEditors.CheckEdit checkТочноеСовпадение;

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
            this.toolTipController = new DevExpress.Utils.ToolTipController();
            this.rbFindInOOS = new System.Windows.Forms.RadioButton();
            this.rbFindInDictionary = new System.Windows.Forms.RadioButton();
            this.notFoundLabel = new System.Windows.Forms.Label();
            this.checkТочноеСовпадение = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.searchPanel)).BeginInit();
            this.searchPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.detailedInfoPanel)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusPanel)).BeginInit();
            this.statusPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkТочноеСовпадение.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // searchPanel
            // 
            this.searchPanel.Controls.Add(this.checkТочноеСовпадение);
            this.searchPanel.Controls.Add(this.notFoundLabel);
            this.searchPanel.Controls.Add(this.rbFindInOOS);
            this.searchPanel.Controls.Add(this.rbFindInDictionary);
            this.searchPanel.Size = new System.Drawing.Size(969, 51);
            this.searchPanel.Controls.SetChildIndex(this.rbFindInDictionary, 0);
            this.searchPanel.Controls.SetChildIndex(this.rbFindInOOS, 0);
            this.searchPanel.Controls.SetChildIndex(this.notFoundLabel, 0);
            this.searchPanel.Controls.SetChildIndex(this.findButton, 0);
            this.searchPanel.Controls.SetChildIndex(this.searchTextBox, 0);
            this.searchPanel.Controls.SetChildIndex(this.checkТочноеСовпадение, 0);
            // 
            // detailedInfoPanel
            // 
            this.detailedInfoPanel.Location = new System.Drawing.Point(699, 51);
            this.detailedInfoPanel.Size = new System.Drawing.Size(270, 476);
            // 
            // panel1
            // 
            this.panel1.Size = new System.Drawing.Size(969, 527);
            // 
            // statusPanel
            // 
            this.statusPanel.Location = new System.Drawing.Point(0, 527);
            this.statusPanel.Size = new System.Drawing.Size(969, 33);
            // 
            // textBoxТекстКлассификатора
            // 
            this.textBoxТекстКлассификатора.Size = new System.Drawing.Size(2504, 21);
            // 
            // searchTextBox
            // 
            this.searchTextBox.Size = new System.Drawing.Size(286, 20);
            // 
            // toolTipController
            // 
            this.toolTipController.Rounded = true;
            this.toolTipController.ToolTipStyle = DevExpress.Utils.ToolTipStyle.Office2007;
            this.toolTipController.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
            // 
            // rbFindInOOS
            // 
            this.rbFindInOOS.AutoSize = true;
            this.rbFindInOOS.Location = new System.Drawing.Point(442, 6);
            this.rbFindInOOS.Name = "rbFindInOOS";
            this.rbFindInOOS.Size = new System.Drawing.Size(93, 17);
            this.rbFindInOOS.TabIndex = 5;
            this.rbFindInOOS.Text = "Искать в ЕИС";
            this.toolTipController.SetToolTip(this.rbFindInOOS, "Искать с учетом частоты упоминания в ЕИС");
            this.rbFindInOOS.UseVisualStyleBackColor = true;
            // 
            // rbFindInDictionary
            // 
            this.rbFindInDictionary.AutoSize = true;
            this.rbFindInDictionary.Checked = true;
            this.rbFindInDictionary.Location = new System.Drawing.Point(298, 6);
            this.rbFindInDictionary.Name = "rbFindInDictionary";
            this.rbFindInDictionary.Size = new System.Drawing.Size(138, 17);
            this.rbFindInDictionary.TabIndex = 4;
            this.rbFindInDictionary.TabStop = true;
            this.rbFindInDictionary.Text = "Искать в справочнике";
            this.toolTipController.SetToolTip(this.rbFindInDictionary, "Искать по названию в справочнике");
            this.rbFindInDictionary.UseVisualStyleBackColor = true;
            // 
            // notFoundLabel
            // 
            this.notFoundLabel.AutoSize = true;
            this.notFoundLabel.ForeColor = System.Drawing.Color.Maroon;
            this.notFoundLabel.Location = new System.Drawing.Point(534, 8);
            this.notFoundLabel.Name = "notFoundLabel";
            this.notFoundLabel.Size = new System.Drawing.Size(104, 13);
            this.notFoundLabel.TabIndex = 6;
            this.notFoundLabel.Text = "Ничего не найдено";
            this.notFoundLabel.Visible = false;
            // 
            // checkТочноеСовпадение
            // 
            this.checkТочноеСовпадение.Location = new System.Drawing.Point(3, 27);
            this.checkТочноеСовпадение.Name = "checkТочноеСовпадение";
            this.checkТочноеСовпадение.Properties.Caption = "Точное совпадение";
            this.checkТочноеСовпадение.Size = new System.Drawing.Size(286, 19);
            this.checkТочноеСовпадение.TabIndex = 8;
            // 
            // ОКПДViewBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(969, 600);
            this.MinimumSize = new System.Drawing.Size(806, 506);
            this.Name = "ОКПДViewBase";
            ((System.ComponentModel.ISupportInitialize)(this.searchPanel)).EndInit();
            this.searchPanel.ResumeLayout(false);
            this.searchPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.detailedInfoPanel)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusPanel)).EndInit();
            this.statusPanel.ResumeLayout(false);
            this.statusPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkТочноеСовпадение.Properties)).EndInit();
            this.ResumeLayout(false);

        }

      
        #endregion


    }
}
