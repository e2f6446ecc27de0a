using System.ComponentModel;
using System.Windows.Forms;

namespace Costs.Presentation.Forms.Закупки.Контракты.Исполнение
{
    partial class ДокументОНеустойкеControl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            errorProvider1 = new ErrorProvider();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            labelControl3 = new DevExpress.XtraEditors.LabelControl();
            teName = new DevExpress.XtraEditors.TextEdit();
            teNum = new DevExpress.XtraEditors.TextEdit();
            dtcDate = new Mirivex.Controls.DateTimeControl();

            ((System.ComponentModel.ISupportInitialize)(errorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(teName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(teNum.Properties)).BeginInit();
            SuspendLayout();
            // 
            // errorProvider1
            // 
            errorProvider1.ContainerControl = this;
            // 
            // labelControl1
            // 
            labelControl1.Location = new System.Drawing.Point(3, 7);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(48, 13);
            labelControl1.TabIndex = 0;
            labelControl1.Text = "Название";
            // 
            // labelControl2
            // 
            labelControl2.Location = new System.Drawing.Point(3, 33);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new System.Drawing.Size(31, 13);
            labelControl2.TabIndex = 1;
            labelControl2.Text = "Номер";
            // 
            // labelControl3
            // 
            labelControl3.Location = new System.Drawing.Point(3, 59);
            labelControl3.Name = "labelControl3";
            labelControl3.Size = new System.Drawing.Size(26, 13);
            labelControl3.TabIndex = 2;
            labelControl3.Text = "Дата";
            // 
            // teName
            // 
            teName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            teName.Location = new System.Drawing.Point(61, 4);
            teName.Name = "teName";
            teName.Size = new System.Drawing.Size(272, 20);
            teName.TabIndex = 3;
            // 
            // teNum
            // 
            teNum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            teNum.Location = new System.Drawing.Point(61, 30);
            teNum.Name = "teNum";
            teNum.Size = new System.Drawing.Size(272, 20);
            teNum.TabIndex = 4;
            // 
            // dtcDate
            // 
            dtcDate.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            dtcDate.Location = new System.Drawing.Point(61, 57);
            dtcDate.MinValue = new System.DateTime(0L);
            dtcDate.MinimumSize = new System.Drawing.Size(80, 20);
            dtcDate.Name = "dtcDate";
            dtcDate.Size = new System.Drawing.Size(185, 20);
            dtcDate.TabIndex = 5;
            dtcDate.Value = null;
            // 
            // ДокументОНеустойкеControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(dtcDate);
            Controls.Add(teNum);
            Controls.Add(teName);
            Controls.Add(labelControl3);
            Controls.Add(labelControl2);
            Controls.Add(labelControl1);
            MinimumSize = new System.Drawing.Size(0, 80);
            Name = "ДокументОНеустойкеControl";
            Size = new System.Drawing.Size(336, 80);

            ((System.ComponentModel.ISupportInitialize)(errorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(teName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(teNum.Properties)).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion
        private ErrorProvider errorProvider1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit teName;
        private DevExpress.XtraEditors.TextEdit teNum;
        private Mirivex.Controls.DateTimeControl dtcDate;
    }
}
