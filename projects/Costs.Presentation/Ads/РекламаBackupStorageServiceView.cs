/*
 * Modal dialog that asks the user whether purchase backups may be stored on the servers. Each
 * button carries a DialogResult, Yes or No, so pressing it closes the form with that value. The
 * explicit interface ShowDialog hands the result back to the caller.
 */
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Costs.Domain;
using Mirivex.Controls;
using DevExpress.Utils;

namespace Costs.Presentation.Ads
{
    public class РекламаBackupStorageServiceView : BaseView , IРекламаBackupStorageServiceView
    {
        public РекламаBackupStorageServiceView()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null here and the guard
            // skips disposing it.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(РекламаBackupStorageServiceView));
            this.разрешитьButton = new System.Windows.Forms.Button();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControlСпасибо = new DevExpress.XtraEditors.LabelControl();
            this.запретитьButton = new System.Windows.Forms.Button();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            // 
            // разрешитьButton
            // 
            this.разрешитьButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.разрешитьButton.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.разрешитьButton.Location = new System.Drawing.Point(309, 243);
            this.разрешитьButton.Name = "разрешитьButton";
            this.разрешитьButton.Size = new System.Drawing.Size(150, 31);
            this.разрешитьButton.TabIndex = 14;
            this.разрешитьButton.Text = "Разрешить";
            this.разрешитьButton.UseVisualStyleBackColor = true;
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 11F);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl1.Appearance.TextOptions.VAlignment = VertAlignment.Bottom;
            this.labelControl1.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl1.Location = new System.Drawing.Point(12, 26);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(603, 79);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Друзья!\r\n\r\nТеперь мы можем сохранять резервную копию Ваших закупок на наших серверах" +
    ".\r\nВ случае сбоя мы поможем Вам восстановить данные."; 
            // 
            // labelControlСпасибо
            // 
            this.labelControlСпасибо.Anchor = ((System.Windows.Forms.AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.labelControlСпасибо.Appearance.Options.UseTextOptions = true;
            this.labelControlСпасибо.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControlСпасибо.Appearance.TextOptions.VAlignment = VertAlignment.Bottom;
            this.labelControlСпасибо.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            this.labelControlСпасибо.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlСпасибо.Location = new System.Drawing.Point(12, 111);
            this.labelControlСпасибо.Name = "labelControlСпасибо";
            this.labelControlСпасибо.Size = new System.Drawing.Size(603, 55);
            this.labelControlСпасибо.TabIndex = 12;
            this.labelControlСпасибо.Text = resources.GetString("labelControlСпасибо.Text");
            // 
            // запретитьButton
            // 
            this.запретитьButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.запретитьButton.DialogResult = System.Windows.Forms.DialogResult.No;
            this.запретитьButton.Location = new System.Drawing.Point(465, 243);
            this.запретитьButton.Name = "запретитьButton";
            this.запретитьButton.Size = new System.Drawing.Size(150, 31);
            this.запретитьButton.TabIndex = 15;
            this.запретитьButton.Text = "Запретить";
            this.запретитьButton.UseVisualStyleBackColor = true;
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = ((System.Windows.Forms.AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 11F);
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Appearance.Options.UseTextOptions = true;
            this.labelControl2.Appearance.TextOptions.VAlignment = VertAlignment.Bottom;
            this.labelControl2.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl2.Location = new System.Drawing.Point(12, 172);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(603, 51);
            this.labelControl2.TabIndex = 16;
            this.labelControl2.Text = "Сохранять резервную копию на наших серверах?";
            // 
            // РекламаBackupStorageServiceView
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(627, 286);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.запретитьButton);
            this.Controls.Add(this.labelControlСпасибо);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.разрешитьButton);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.AcceptButton = this.разрешитьButton;
            this.Name = "РекламаBackupStorageServiceView";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Сохранение резервной копии";
            this.Title = "Сохранение резервной копии";
            this.ResumeLayout(false);
        }


        /// <summary>
        /// Callers that hold only the interface get Yes or No here, and pressing Enter selects Yes
        /// through AcceptButton.
        /// </summary>
        DialogResult IРекламаBackupStorageServiceView.ShowDialog()
        {
            return this.ShowDialog();
        }

        private System.ComponentModel.IContainer components;
        private  System.Windows.Forms.Button разрешитьButton;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControlСпасибо;
        private Button запретитьButton;
        private DevExpress.XtraEditors.LabelControl labelControl2;
    }
}
