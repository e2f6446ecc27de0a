namespace Costs.Presentation.Forms.Закупки.Контракты.Исполнение
{
    partial class ОплатаНеустойкиEditView
    {
        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            оплатаНеустойкиControl1 = new Закупки.Контракты.Исполнение.ОплатаНеустойкиControl();
            SuspendLayout();
            // 
            // оплатаНеустойкиControl1
            // 
            оплатаНеустойкиControl1.AutoScroll = true;
            оплатаНеустойкиControl1.Location = new System.Drawing.Point(12, 12);
            оплатаНеустойкиControl1.Name = "оплатаНеустойкиControl1";
            оплатаНеустойкиControl1.Size = new System.Drawing.Size(492, 142);
            оплатаНеустойкиControl1.TabIndex = 4;
            // 
            // ОплатаНеустойкиEditView
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(515, 207);
            Controls.Add(оплатаНеустойкиControl1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new System.Drawing.Size(528, 225);
            Name = "ОплатаНеустойкиEditView";
            Text = "";
            Controls.SetChildIndex(оплатаНеустойкиControl1, 0);
            ResumeLayout(false);
        }

        #endregion

        private Закупки.Контракты.Исполнение.ОплатаНеустойкиControl оплатаНеустойкиControl1;
    }
}
