namespace Costs.Presentation.Forms.Закупки.Контракты.Исполнение
{
    partial class НеустойкаControl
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
            this.ppcReturn = new Costs.Presentation.Forms.Закупки.Контракты.Исполнение.ВозвратИзлишнеУплаченнойНеустойкиControl();
            this.cbУказатьВозврат = new System.Windows.Forms.CheckBox();
            this.ppcAccrual = new Costs.Presentation.Forms.Закупки.Контракты.Исполнение.НачислениеНеустойкиControl();
            this.оплатаНеустойкиListControl1 = new Costs.Presentation.Forms.Закупки.Контракты.Исполнение.ОплатаНеустойкиListControl();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPageФайлы = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.файлListBarControl = new Costs.Presentation.FormsCommonControls.ФайлControls.ФайлListBarControl();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            this.xtraTabPage2.SuspendLayout();
            this.xtraTabPage3.SuspendLayout();
            this.xtraTabPageФайлы.SuspendLayout();
            this.SuspendLayout();
            // 
            // ppcReturn
            // 
            this.ppcReturn.AutoScroll = true;
            this.ppcReturn.BackColor = System.Drawing.Color.Transparent;
            this.ppcReturn.Enabled = false;
            this.ppcReturn.Location = new System.Drawing.Point(3, 23);
            this.ppcReturn.Margin = new System.Windows.Forms.Padding(0);
            this.ppcReturn.Name = "ppcReturn";
            this.ppcReturn.Size = new System.Drawing.Size(573, 434);
            this.ppcReturn.TabIndex = 1;
            // 
            // cbУказатьВозврат
            // 
            this.cbУказатьВозврат.AutoSize = true;
            this.cbУказатьВозврат.Location = new System.Drawing.Point(3, 3);
            this.cbУказатьВозврат.Name = "cbУказатьВозврат";
            this.cbУказатьВозврат.Size = new System.Drawing.Size(112, 17);
            this.cbУказатьВозврат.TabIndex = 2;
            this.cbУказатьВозврат.Text = "Указать возврат";
            this.cbУказатьВозврат.UseVisualStyleBackColor = true;
            // 
            // ppcAccrual
            // 
            this.ppcAccrual.AutoScroll = true;
            this.ppcAccrual.BackColor = System.Drawing.Color.Transparent;
            this.ppcAccrual.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ppcAccrual.Location = new System.Drawing.Point(0, 0);
            this.ppcAccrual.MinimumSize = new System.Drawing.Size(582, 383);
            this.ppcAccrual.Name = "ppcAccrual";
            this.ppcAccrual.Size = new System.Drawing.Size(582, 472);
            this.ppcAccrual.TabIndex = 1;
            // 
            // оплатаНеустойкиListControl1
            // 
            this.оплатаНеустойкиListControl1.AddActionSupported = true;
            this.оплатаНеустойкиListControl1.AddCopyActionSupported = true;
            this.оплатаНеустойкиListControl1.DeleteActionSupported = true;
            this.оплатаНеустойкиListControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.оплатаНеустойкиListControl1.Location = new System.Drawing.Point(0, 0);
            this.оплатаНеустойкиListControl1.MinimumSize = new System.Drawing.Size(303, 65);
            this.оплатаНеустойкиListControl1.Name = "оплатаНеустойкиListControl1";
            this.оплатаНеустойкиListControl1.OpenActionSupported = true;
            this.оплатаНеустойкиListControl1.Size = new System.Drawing.Size(576, 472);
            this.оплатаНеустойкиListControl1.TabIndex = 0;
            this.оплатаНеустойкиListControl1.УсловноеФорматированиеVisible = true;
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.Size = new System.Drawing.Size(582, 500);
            this.xtraTabControl1.TabIndex = 1;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2,
            this.xtraTabPage3,
            this.xtraTabPageФайлы});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.ppcAccrual);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(576, 472);
            this.xtraTabPage1.Text = "Начисленные штрафы и пени";
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.оплатаНеустойкиListControl1);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(576, 472);
            this.xtraTabPage2.Text = "Оплата неустойки";
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Controls.Add(this.ppcReturn);
            this.xtraTabPage3.Controls.Add(this.cbУказатьВозврат);
            this.xtraTabPage3.Name = "xtraTabPage3";
            this.xtraTabPage3.Size = new System.Drawing.Size(576, 472);
            this.xtraTabPage3.Text = "Возврат излишне уплаченной неустойки";
            // 
            // xtraTabPageФайлы
            // 
            this.xtraTabPageФайлы.Controls.Add(this.labelControl1);
            this.xtraTabPageФайлы.Controls.Add(this.файлListBarControl);
            this.xtraTabPageФайлы.Name = "xtraTabPageФайлы";
            this.xtraTabPageФайлы.Size = new System.Drawing.Size(576, 472);
            this.xtraTabPageФайлы.Text = "Файлы";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(3, 17);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(118, 13);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "Прикрепленные файлы";
            // 
            // файлListBarControl
            // 
            this.файлListBarControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.файлListBarControl.CheckFileSize = false;
            this.файлListBarControl.FileTypes = null;
            this.файлListBarControl.Location = new System.Drawing.Point(3, 36);
            this.файлListBarControl.Name = "файлListBarControl";
            this.файлListBarControl.Size = new System.Drawing.Size(570, 433);
            this.файлListBarControl.TabIndex = 0;
            this.файлListBarControl.ТипColumnCaption = null;
            this.файлListBarControl.ТипVisible = false;
            // 
            // НеустойкаControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraTabControl1);
            this.MinimumSize = new System.Drawing.Size(582, 383);
            this.Name = "НеустойкаControl";
            this.Size = new System.Drawing.Size(582, 500);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.xtraTabPage2.ResumeLayout(false);
            this.xtraTabPage3.ResumeLayout(false);
            this.xtraTabPage3.PerformLayout();
            this.xtraTabPageФайлы.ResumeLayout(false);
            this.xtraTabPageФайлы.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private ВозвратИзлишнеУплаченнойНеустойкиControl ppcReturn;
        private System.Windows.Forms.CheckBox cbУказатьВозврат;
        private НачислениеНеустойкиControl ppcAccrual;
        private ОплатаНеустойкиListControl оплатаНеустойкиListControl1;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageФайлы;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private Costs.Presentation.FormsCommonControls.ФайлControls.ФайлListBarControl файлListBarControl;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    }
}
