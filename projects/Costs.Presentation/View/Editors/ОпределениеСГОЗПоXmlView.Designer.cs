using System.ComponentModel;

namespace Costs.Presentation.View.Editors
{
    partial class ОпределениеСГОЗПоXmlView
    {
        /// <summary> 
        /// Требуется переменная конструктора.
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary> 
        /// Обязательный метод для поддержки конструктора - не изменяйте 
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.nudГод = new System.Windows.Forms.NumericUpDown();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.nudГод)).BeginInit();
            this.SuspendLayout();
            // 
            // nudГод
            // 
            this.nudГод.Location = new System.Drawing.Point(120, 13);
            this.nudГод.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.nudГод.Name = "nudГод";
            this.nudГод.Size = new System.Drawing.Size(78, 21);
            this.nudГод.TabIndex = 6;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(13, 15);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(101, 13);
            this.labelControl1.TabIndex = 7;
            this.labelControl1.Text = "Найти СГОЗ в году:";
            // 
            // ОпределениеСГОЗПоXmlView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(210, 86);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.nudГод);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(226, 124);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(226, 124);
            this.Name = "ОпределениеСГОЗПоXmlView";
            this.Text = "Найти СГОЗ в ЕИС";
            this.Controls.SetChildIndex(this.nudГод, 0);
            this.Controls.SetChildIndex(this.labelControl1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.nudГод)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.NumericUpDown nudГод;
        private DevExpress.XtraEditors.LabelControl labelControl1;
    }
}
