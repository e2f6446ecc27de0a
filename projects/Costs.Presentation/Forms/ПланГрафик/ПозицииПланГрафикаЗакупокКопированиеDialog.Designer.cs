#region using directives

using System.Windows.Forms;

#endregion

namespace Costs.Presentation.Forms.ПланГрафик
{
    public partial class ПозицииПланГрафикаЗакупокКопированиеDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ПозицииПланГрафикаЗакупокКопированиеDialog));
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.годComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.bottomLayoutControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.годComboBoxEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // bottomLayoutControl
            // 
            this.bottomLayoutControl.Location = new System.Drawing.Point(0, 463);
            this.bottomLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(3018, 225, 650, 511);
            this.bottomLayoutControl.Size = new System.Drawing.Size(800, 24);
            // 
            // gridView
            // 
            this.gridView.Size = new System.Drawing.Size(800, 382);
            // 
            // labelCaption
            // 
            this.labelCaption.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelCaption.Appearance.Image")));
            this.labelCaption.Appearance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelCaption.Appearance.Options.UseImage = true;
            this.labelCaption.Appearance.Options.UseImageAlign = true;
            this.labelCaption.Appearance.Options.UseTextOptions = true;
            this.labelCaption.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelCaption.Size = new System.Drawing.Size(800, 43);
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.годComboBoxEdit);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 425);
            this.panelControl1.MaximumSize = new System.Drawing.Size(0, 38);
            this.panelControl1.MinimumSize = new System.Drawing.Size(0, 38);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(800, 38);
            this.panelControl1.TabIndex = 13;
            // 
            // годComboBoxEdit
            // 
            this.годComboBoxEdit.Location = new System.Drawing.Point(101, 9);
            this.годComboBoxEdit.MaximumSize = new System.Drawing.Size(174, 20);
            this.годComboBoxEdit.MinimumSize = new System.Drawing.Size(174, 20);
            this.годComboBoxEdit.Name = "годComboBoxEdit";
            this.годComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.годComboBoxEdit.Size = new System.Drawing.Size(174, 20);
            this.годComboBoxEdit.TabIndex = 0;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(13, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(82, 13);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "Скопировать на";
            // 
            // ПозицииПланГрафикаЗакупокКопированиеDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 540);
            this.Controls.Add(this.panelControl1);
            this.MinimumSize = new System.Drawing.Size(556, 407);
            this.Name = "ПозицииПланГрафикаЗакупокКопированиеDialog";
            this.ShowCaption = true;
            this.Text = "";
            this.ViewTitle = "ПозицииПланГрафикаЗакупокКопированиеDialog";
            this.Controls.SetChildIndex(this.labelCaption, 0);
            this.Controls.SetChildIndex(this.bottomLayoutControl, 0);
            this.Controls.SetChildIndex(this.panelControl1, 0);
            this.Controls.SetChildIndex(this.gridView, 0);
            ((System.ComponentModel.ISupportInitialize)(this.bottomLayoutControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.годComboBoxEdit.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.ComboBoxEdit годComboBoxEdit;
        private DevExpress.XtraEditors.LabelControl labelControl1;
    }
}
