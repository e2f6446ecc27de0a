namespace Costs.Presentation.Forms.Справочники.ПлатежныеРеквизитыЗаказчиков
{
    partial class ПлатежныеРеквизитыЗаказчикаEditView
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditТипЛицевогоСчета;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemТипЛицевогоСчета;
        private DevExpress.XtraEditors.TextEdit textEditНомерЛицевогоСчета;
        private DevExpress.XtraEditors.TextEdit textEditНомерБанковскогоСчета;
        private DevExpress.XtraEditors.TextEdit textEditБикБанка;
        private DevExpress.XtraEditors.TextEdit textEditКоррСчетБанка;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemНомерЛицевогоСчета;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemНомерБанковскогоСчета;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemБикБанка;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemКоррСчетБанка;
        private DevExpress.XtraEditors.MemoEdit memoEditНаименованиеКонтрагента;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemНаименованиеКонтрагента;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditЗаказчик;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemЗаказчик;

        #region Код, автоматически созданный конструктором компонентов

        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое данного метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.comboBoxEditТипЛицевогоСчета = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEditНомерЛицевогоСчета = new DevExpress.XtraEditors.TextEdit();
            this.textEditНомерБанковскогоСчета = new DevExpress.XtraEditors.TextEdit();
            this.textEditБикБанка = new DevExpress.XtraEditors.TextEdit();
            this.textEditКоррСчетБанка = new DevExpress.XtraEditors.TextEdit();
            this.memoEditНаименованиеКонтрагента = new DevExpress.XtraEditors.MemoEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItemТипЛицевогоСчета = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemНомерЛицевогоСчета = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemНомерБанковскогоСчета = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemБикБанка = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemКоррСчетБанка = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemНаименованиеКонтрагента = new DevExpress.XtraLayout.LayoutControlItem();
            this.comboBoxEditЗаказчик = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlItemЗаказчик = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).BeginInit();
            this.buttonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditТипЛицевогоСчета.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditНомерЛицевогоСчета.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditНомерБанковскогоСчета.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditБикБанка.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditКоррСчетБанка.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditНаименованиеКонтрагента.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemТипЛицевогоСчета)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemНомерЛицевогоСчета)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemНомерБанковскогоСчета)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemБикБанка)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemКоррСчетБанка)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemНаименованиеКонтрагента)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditЗаказчик.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemЗаказчик)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonPanel
            // 
            this.buttonPanel.Location = new System.Drawing.Point(0, 243);
            this.buttonPanel.Size = new System.Drawing.Size(584, 45);
            this.buttonPanel.TabIndex = 1;
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.comboBoxEditЗаказчик);
            this.layoutControl1.Controls.Add(this.comboBoxEditТипЛицевогоСчета);
            this.layoutControl1.Controls.Add(this.textEditНомерЛицевогоСчета);
            this.layoutControl1.Controls.Add(this.textEditНомерБанковскогоСчета);
            this.layoutControl1.Controls.Add(this.textEditБикБанка);
            this.layoutControl1.Controls.Add(this.textEditКоррСчетБанка);
            this.layoutControl1.Controls.Add(this.memoEditНаименованиеКонтрагента);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(958, 366, 771, 508);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(584, 288);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // comboBoxEditТипЛицевогоСчета
            // 
            this.comboBoxEditТипЛицевогоСчета.Location = new System.Drawing.Point(215, 36);
            this.comboBoxEditТипЛицевогоСчета.Name = "comboBoxEditТипЛицевогоСчета";
            this.comboBoxEditТипЛицевогоСчета.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditТипЛицевогоСчета.Size = new System.Drawing.Size(357, 20);
            this.comboBoxEditТипЛицевогоСчета.StyleController = this.layoutControl1;
            this.comboBoxEditТипЛицевогоСчета.TabIndex = 4;
            // 
            // textEditНомерЛицевогоСчета
            // 
            this.textEditНомерЛицевогоСчета.Location = new System.Drawing.Point(215, 60);
            this.textEditНомерЛицевогоСчета.Name = "textEditНомерЛицевогоСчета";
            this.textEditНомерЛицевогоСчета.Size = new System.Drawing.Size(357, 20);
            this.textEditНомерЛицевогоСчета.StyleController = this.layoutControl1;
            this.textEditНомерЛицевогоСчета.TabIndex = 5;
            // 
            // textEditНомерБанковскогоСчета
            // 
            this.textEditНомерБанковскогоСчета.Location = new System.Drawing.Point(215, 84);
            this.textEditНомерБанковскогоСчета.Name = "textEditНомерБанковскогоСчета";
            this.textEditНомерБанковскогоСчета.Size = new System.Drawing.Size(357, 20);
            this.textEditНомерБанковскогоСчета.StyleController = this.layoutControl1;
            this.textEditНомерБанковскогоСчета.TabIndex = 6;
            // 
            // textEditБикБанка
            // 
            this.textEditБикБанка.Location = new System.Drawing.Point(215, 108);
            this.textEditБикБанка.Name = "textEditБикБанка";
            this.textEditБикБанка.Size = new System.Drawing.Size(357, 20);
            this.textEditБикБанка.StyleController = this.layoutControl1;
            this.textEditБикБанка.TabIndex = 7;
            // 
            // textEditКоррСчетБанка
            // 
            this.textEditКоррСчетБанка.Location = new System.Drawing.Point(215, 132);
            this.textEditКоррСчетБанка.Name = "textEditКоррСчетБанка";
            this.textEditКоррСчетБанка.Size = new System.Drawing.Size(357, 20);
            this.textEditКоррСчетБанка.StyleController = this.layoutControl1;
            this.textEditКоррСчетБанка.TabIndex = 8;
            // 
            // memoEditНаименованиеКонтрагента
            // 
            this.memoEditНаименованиеКонтрагента.Location = new System.Drawing.Point(215, 156);
            this.memoEditНаименованиеКонтрагента.MinimumSize = new System.Drawing.Size(0, 66);
            this.memoEditНаименованиеКонтрагента.Name = "memoEditНаименованиеКонтрагента";
            this.memoEditНаименованиеКонтрагента.Size = new System.Drawing.Size(357, 66);
            this.memoEditНаименованиеКонтрагента.StyleController = this.layoutControl1;
            this.memoEditНаименованиеКонтрагента.TabIndex = 17;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem5,
            this.layoutControlItemТипЛицевогоСчета,
            this.layoutControlItemНомерЛицевогоСчета,
            this.layoutControlItemНомерБанковскогоСчета,
            this.layoutControlItemБикБанка,
            this.layoutControlItemКоррСчетБанка,
            this.layoutControlItemНаименованиеКонтрагента,
            this.layoutControlItemЗаказчик});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(584, 288);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.AllowHotTrack = false;
            this.emptySpaceItem5.Location = new System.Drawing.Point(0, 214);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(564, 54);
            this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItemТипЛицевогоСчета
            // 
            this.layoutControlItemТипЛицевогоСчета.Control = this.comboBoxEditТипЛицевогоСчета;
            this.layoutControlItemТипЛицевогоСчета.CustomizationFormText = "Тип лицевого счета";
            this.layoutControlItemТипЛицевогоСчета.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItemТипЛицевогоСчета.Name = "layoutControlItemТипЛицевогоСчета";
            this.layoutControlItemТипЛицевогоСчета.Size = new System.Drawing.Size(564, 24);
            this.layoutControlItemТипЛицевогоСчета.Text = "Тип лицевого счета";
            this.layoutControlItemТипЛицевогоСчета.TextSize = new System.Drawing.Size(200, 13);
            // 
            // layoutControlItemНомерЛицевогоСчета
            // 
            this.layoutControlItemНомерЛицевогоСчета.Control = this.textEditНомерЛицевогоСчета;
            this.layoutControlItemНомерЛицевогоСчета.CustomizationFormText = "Номер лицевого счета";
            this.layoutControlItemНомерЛицевогоСчета.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItemНомерЛицевогоСчета.Name = "layoutControlItemНомерЛицевогоСчета";
            this.layoutControlItemНомерЛицевогоСчета.Size = new System.Drawing.Size(564, 24);
            this.layoutControlItemНомерЛицевогоСчета.Text = "Номер лицевого счета";
            this.layoutControlItemНомерЛицевогоСчета.TextSize = new System.Drawing.Size(200, 13);
            // 
            // layoutControlItemНомерБанковскогоСчета
            // 
            this.layoutControlItemНомерБанковскогоСчета.Control = this.textEditНомерБанковскогоСчета;
            this.layoutControlItemНомерБанковскогоСчета.CustomizationFormText = "Номер банковского (казнач.) счета";
            this.layoutControlItemНомерБанковскогоСчета.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItemНомерБанковскогоСчета.Name = "layoutControlItemНомерБанковскогоСчета";
            this.layoutControlItemНомерБанковскогоСчета.Size = new System.Drawing.Size(564, 24);
            this.layoutControlItemНомерБанковскогоСчета.Text = "Номер банковского (казнач.) счета";
            this.layoutControlItemНомерБанковскогоСчета.TextSize = new System.Drawing.Size(200, 13);
            // 
            // layoutControlItemБикБанка
            // 
            this.layoutControlItemБикБанка.Control = this.textEditБикБанка;
            this.layoutControlItemБикБанка.CustomizationFormText = "БИК банка, ТОФК";
            this.layoutControlItemБикБанка.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItemБикБанка.Name = "layoutControlItemБикБанка";
            this.layoutControlItemБикБанка.Size = new System.Drawing.Size(564, 24);
            this.layoutControlItemБикБанка.Text = "БИК банка, ТОФК";
            this.layoutControlItemБикБанка.TextSize = new System.Drawing.Size(200, 13);
            // 
            // layoutControlItemКоррСчетБанка
            // 
            this.layoutControlItemКоррСчетБанка.Control = this.textEditКоррСчетБанка;
            this.layoutControlItemКоррСчетБанка.CustomizationFormText = "Корр.счет банка (единый казнач.счет)";
            this.layoutControlItemКоррСчетБанка.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItemКоррСчетБанка.Name = "layoutControlItemКоррСчетБанка";
            this.layoutControlItemКоррСчетБанка.Size = new System.Drawing.Size(564, 24);
            this.layoutControlItemКоррСчетБанка.Text = "Корр.счет банка (единый казнач.счет)";
            this.layoutControlItemКоррСчетБанка.TextSize = new System.Drawing.Size(200, 13);
            // 
            // layoutControlItemНаименованиеКонтрагента
            // 
            this.layoutControlItemНаименованиеКонтрагента.Control = this.memoEditНаименованиеКонтрагента;
            this.layoutControlItemНаименованиеКонтрагента.CustomizationFormText = "Наименование контрагента";
            this.layoutControlItemНаименованиеКонтрагента.Location = new System.Drawing.Point(0, 144);
            this.layoutControlItemНаименованиеКонтрагента.Name = "layoutControlItemНаименованиеКонтрагента";
            this.layoutControlItemНаименованиеКонтрагента.Size = new System.Drawing.Size(564, 70);
            this.layoutControlItemНаименованиеКонтрагента.Text = "Наименование контрагента";
            this.layoutControlItemНаименованиеКонтрагента.TextSize = new System.Drawing.Size(200, 13);
            // 
            // comboBoxEditЗаказчик
            // 
            this.comboBoxEditЗаказчик.Location = new System.Drawing.Point(215, 12);
            this.comboBoxEditЗаказчик.Name = "comboBoxEditЗаказчик";
            this.comboBoxEditЗаказчик.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditЗаказчик.Size = new System.Drawing.Size(357, 20);
            this.comboBoxEditЗаказчик.StyleController = this.layoutControl1;
            this.comboBoxEditЗаказчик.TabIndex = 18;
            // 
            // layoutControlItemЗаказчик
            // 
            this.layoutControlItemЗаказчик.Control = this.comboBoxEditЗаказчик;
            this.layoutControlItemЗаказчик.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemЗаказчик.Name = "layoutControlItemЗаказчик";
            this.layoutControlItemЗаказчик.ShowInCustomizationForm = false;
            this.layoutControlItemЗаказчик.Size = new System.Drawing.Size(564, 24);
            this.layoutControlItemЗаказчик.Text = "Заказчик";
            this.layoutControlItemЗаказчик.TextSize = new System.Drawing.Size(200, 13);
            this.layoutControlItemЗаказчик.TrimClientAreaToControl = false;
            // 
            // ПлатежныеРеквизитыЗаказчикаEditView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(584, 288);
            this.Controls.Add(this.layoutControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(600, 327);
            this.Name = "ПлатежныеРеквизитыЗаказчикаEditView";
            this.Text = "Платежные реквизиты заказчика";
            this.Title = "Платежные реквизиты заказчика";
            this.Controls.SetChildIndex(this.layoutControl1, 0);
            this.Controls.SetChildIndex(this.buttonPanel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).EndInit();
            this.buttonPanel.ResumeLayout(false);
            this.buttonPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditТипЛицевогоСчета.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditНомерЛицевогоСчета.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditНомерБанковскогоСчета.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditБикБанка.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditКоррСчетБанка.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditНаименованиеКонтрагента.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemТипЛицевогоСчета)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemНомерЛицевогоСчета)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemНомерБанковскогоСчета)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemБикБанка)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemКоррСчетБанка)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemНаименованиеКонтрагента)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditЗаказчик.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemЗаказчик)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
