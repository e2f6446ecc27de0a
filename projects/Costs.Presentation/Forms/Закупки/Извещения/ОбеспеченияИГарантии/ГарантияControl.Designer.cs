namespace Costs.Presentation.Forms.Закупки.Извещения.ОбеспеченияИГарантии
{
    partial class ГарантияControl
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
            this.panelControlBackground = new DevExpress.XtraEditors.PanelControl();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.memoEditСрокГарантии = new DevExpress.XtraEditors.MemoEdit();
            this.memoEditТребованияКГарантииПроизводителя = new DevExpress.XtraEditors.MemoEdit();
            this.memoEditТребованияКГарантийномуОбслуживанию = new DevExpress.XtraEditors.MemoEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemТребованияКГарантийномуОбслуживанию = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemТребованияКГарантииПроизводителя = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemСрокГарантии = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlBackground)).BeginInit();
            this.panelControlBackground.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditТребованияКГарантийномуОбслуживанию.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemТребованияКГарантийномуОбслуживанию)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditТребованияКГарантииПроизводителя.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemТребованияКГарантииПроизводителя)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditСрокГарантии.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemСрокГарантии)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControlBackground
            // 
            this.panelControlBackground.Controls.Add(this.layoutControl1);
            this.panelControlBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControlBackground.Location = new System.Drawing.Point(0, 0);
            this.panelControlBackground.Name = "panelControlBackground";
            this.panelControlBackground.Size = new System.Drawing.Size(450, 312);
            this.panelControlBackground.TabIndex = 0;
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.memoEditСрокГарантии);
            this.layoutControl1.Controls.Add(this.memoEditТребованияКГарантииПроизводителя);
            this.layoutControl1.Controls.Add(this.memoEditТребованияКГарантийномуОбслуживанию);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(2, 2);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsView.UseDefaultDragAndDropRendering = false;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(446, 308);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemТребованияКГарантийномуОбслуживанию,
            this.layoutControlItemТребованияКГарантииПроизводителя,
            this.layoutControlItemСрокГарантии});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(7, 7, 7, 7);
            this.layoutControlGroup1.Size = new System.Drawing.Size(446, 308);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // memoEditСрокГарантии
            // 
            this.memoEditСрокГарантии.Location = new System.Drawing.Point(9, 219);
            this.memoEditСрокГарантии.MaximumSize = new System.Drawing.Size(0, 67);
            this.memoEditСрокГарантии.MinimumSize = new System.Drawing.Size(0, 67);
            this.memoEditСрокГарантии.Name = "memoEditСрокГарантии";
            this.memoEditСрокГарантии.Size = new System.Drawing.Size(428, 67);
            this.memoEditСрокГарантии.StyleController = this.layoutControl1;
            this.memoEditСрокГарантии.TabIndex = 6;
            // 
            // memoEditТребованияКГарантииПроизводителя
            // 
            this.memoEditТребованияКГарантииПроизводителя.Location = new System.Drawing.Point(9, 122);
            this.memoEditТребованияКГарантииПроизводителя.MaximumSize = new System.Drawing.Size(0, 67);
            this.memoEditТребованияКГарантииПроизводителя.MinimumSize = new System.Drawing.Size(0, 67);
            this.memoEditТребованияКГарантииПроизводителя.Name = "memoEditТребованияКГарантииПроизводителя";
            this.memoEditТребованияКГарантииПроизводителя.Size = new System.Drawing.Size(428, 67);
            this.memoEditТребованияКГарантииПроизводителя.StyleController = this.layoutControl1;
            this.memoEditТребованияКГарантииПроизводителя.TabIndex = 5;
            // 
            // memoEditТребованияКГарантийномуОбслуживанию
            // 
            this.memoEditТребованияКГарантийномуОбслуживанию.Location = new System.Drawing.Point(9, 25);
            this.memoEditТребованияКГарантийномуОбслуживанию.MaximumSize = new System.Drawing.Size(0, 67);
            this.memoEditТребованияКГарантийномуОбслуживанию.MinimumSize = new System.Drawing.Size(0, 67);
            this.memoEditТребованияКГарантийномуОбслуживанию.Name = "memoEditТребованияКГарантийномуОбслуживанию";
            this.memoEditТребованияКГарантийномуОбслуживанию.Size = new System.Drawing.Size(428, 67);
            this.memoEditТребованияКГарантийномуОбслуживанию.StyleController = this.layoutControl1;
            this.memoEditТребованияКГарантийномуОбслуживанию.TabIndex = 4;
            // 
            // layoutControlItemТребованияКГарантийномуОбслуживанию
            // 
            this.layoutControlItemТребованияКГарантийномуОбслуживанию.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlItemТребованияКГарантийномуОбслуживанию.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItemТребованияКГарантийномуОбслуживанию.Control = this.memoEditТребованияКГарантийномуОбслуживанию;
            this.layoutControlItemТребованияКГарантийномуОбслуживанию.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemТребованияКГарантийномуОбслуживанию.Name = "layoutControlItemТребованияКГарантийномуОбслуживанию";
            this.layoutControlItemТребованияКГарантийномуОбслуживанию.Size = new System.Drawing.Size(432, 87);
            this.layoutControlItemТребованияКГарантийномуОбслуживанию.Text = "Информация о требованиях к гарантийному обслуживанию товаров";
            this.layoutControlItemТребованияКГарантийномуОбслуживанию.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemТребованияКГарантийномуОбслуживанию.TextSize = new System.Drawing.Size(402, 13);
            // 
            // layoutControlItemТребованияКГарантииПроизводителя
            // 
            this.layoutControlItemТребованияКГарантииПроизводителя.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlItemТребованияКГарантииПроизводителя.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItemТребованияКГарантииПроизводителя.Control = this.memoEditТребованияКГарантииПроизводителя;
            this.layoutControlItemТребованияКГарантииПроизводителя.Location = new System.Drawing.Point(0, 87);
            this.layoutControlItemТребованияКГарантииПроизводителя.Name = "layoutControlItemТребованияКГарантииПроизводителя";
            this.layoutControlItemТребованияКГарантииПроизводителя.Size = new System.Drawing.Size(432, 97);
            this.layoutControlItemТребованияКГарантииПроизводителя.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 10, 0);
            this.layoutControlItemТребованияКГарантииПроизводителя.Text = "Требования к гарантии производителя товара";
            this.layoutControlItemТребованияКГарантииПроизводителя.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemТребованияКГарантииПроизводителя.TextSize = new System.Drawing.Size(402, 13);
            // 
            // layoutControlItemСрокГарантии
            // 
            this.layoutControlItemСрокГарантии.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlItemСрокГарантии.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItemСрокГарантии.Control = this.memoEditСрокГарантии;
            this.layoutControlItemСрокГарантии.Location = new System.Drawing.Point(0, 184);
            this.layoutControlItemСрокГарантии.Name = "layoutControlItemСрокГарантии";
            this.layoutControlItemСрокГарантии.Size = new System.Drawing.Size(432, 110);
            this.layoutControlItemСрокГарантии.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 10, 0);
            this.layoutControlItemСрокГарантии.Text = "Срок, на который предоставляется гарантия";
            this.layoutControlItemСрокГарантии.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemСрокГарантии.TextSize = new System.Drawing.Size(402, 13);
            // 
            // ГарантияControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControlBackground);
            this.MaximumSize = new System.Drawing.Size(0, 312);
            this.MinimumSize = new System.Drawing.Size(450, 312);
            this.Name = "ГарантияControl";
            this.Size = new System.Drawing.Size(450, 312);
            ((System.ComponentModel.ISupportInitialize)(this.panelControlBackground)).EndInit();
            this.panelControlBackground.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditТребованияКГарантийномуОбслуживанию.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemТребованияКГарантийномуОбслуживанию)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditТребованияКГарантииПроизводителя.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemТребованияКГарантииПроизводителя)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditСрокГарантии.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemСрокГарантии)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControlBackground;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.MemoEdit memoEditСрокГарантии;
        private DevExpress.XtraEditors.MemoEdit memoEditТребованияКГарантииПроизводителя;
        private DevExpress.XtraEditors.MemoEdit memoEditТребованияКГарантийномуОбслуживанию;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemТребованияКГарантийномуОбслуживанию;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemТребованияКГарантииПроизводителя;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemСрокГарантии;
    }
}
