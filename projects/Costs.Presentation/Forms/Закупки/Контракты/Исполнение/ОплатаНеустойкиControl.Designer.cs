namespace Costs.Presentation.Forms.Закупки.Контракты.Исполнение
{
    partial class ОплатаНеустойкиControl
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
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this._документОНеустойкеControlMain = new Costs.Presentation.Forms.Закупки.Контракты.Исполнение.ДокументОНеустойкеControl();
            this.dtbAmount = new Mirivex.Controls.DecimalTextBox();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(9, 7);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(31, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Сумма";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(156, 7);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(22, 13);
            this.labelControl5.TabIndex = 2;
            this.labelControl5.Text = "руб.";
            // 
            // _документОНеустойкеControlMain
            // 
            this._документОНеустойкеControlMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._документОНеустойкеControlMain.Location = new System.Drawing.Point(9, 37);
            this._документОНеустойкеControlMain.MinimumSize = new System.Drawing.Size(0, 80);
            this._документОНеустойкеControlMain.Name = "_документОНеустойкеControlMain";
            this._документОНеустойкеControlMain.Size = new System.Drawing.Size(476, 80);
            this._документОНеустойкеControlMain.TabIndex = 0;
            // 
            // dtbAmount
            // 
            this.dtbAmount.GroupSeparatorSymbol = null;
            this.dtbAmount.Location = new System.Drawing.Point(50, 4);
            this.dtbAmount.Name = "dtbAmount";
            this.dtbAmount.Size = new System.Drawing.Size(100, 20);
            this.dtbAmount.TabIndex = 1;
            this.dtbAmount.TextBoxType = Mirivex.Controls.MirivexTextBox.MirivexTextBoxType.Decimal;
            this.dtbAmount.РазмерДробнойЧасти = 2;
            // 
            // ОплатаНеустойкиControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this._документОНеустойкеControlMain);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.dtbAmount);
            this.Name = "ОплатаНеустойкиControl";
            this.Size = new System.Drawing.Size(517, 148);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Mirivex.Controls.DecimalTextBox dtbAmount;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private ДокументОНеустойкеControl _документОНеустойкеControlMain;
        private DevExpress.XtraEditors.LabelControl labelControl5;
    }
}
