namespace Costs.Tools.CustomizableImportFromExcel
{
    partial class NumberFormatControl
    {
        /// <summary> 
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Код, автоматически созданный конструктором компонентов

        /// <summary> 
        /// Обязательный метод для поддержки конструктора - не изменяйте 
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NumberFormatControl));
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.hintButton1 = new Mirivex.Controls.HintButton();
            this.comboBoxGroupSeparator = new System.Windows.Forms.ComboBox();
            this.comboBoxDecimalSeparator = new System.Windows.Forms.ComboBox();
            this.checkEditУточнитьФорматЧисла = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemУточнитьФорматЧисла = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemDecimalSeparator = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemGroupSeparator = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditУточнитьФорматЧисла.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemУточнитьФорматЧисла)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDecimalSeparator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemGroupSeparator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl2
            // 
            this.layoutControl2.Controls.Add(this.hintButton1);
            this.layoutControl2.Controls.Add(this.comboBoxGroupSeparator);
            this.layoutControl2.Controls.Add(this.comboBoxDecimalSeparator);
            this.layoutControl2.Controls.Add(this.checkEditУточнитьФорматЧисла);
            this.layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl2.Location = new System.Drawing.Point(0, 0);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.Root = this.layoutControlGroup2;
            this.layoutControl2.Size = new System.Drawing.Size(364, 78);
            this.layoutControl2.TabIndex = 1;
            this.layoutControl2.Text = "layoutControl2";
            // 
            // hintButton1
            // 
            this.hintButton1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("hintButton1.BackgroundImage")));
            this.hintButton1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.hintButton1.Location = new System.Drawing.Point(340, 2);
            this.hintButton1.MaximumSize = new System.Drawing.Size(22, 22);
            this.hintButton1.MinimumSize = new System.Drawing.Size(22, 22);
            this.hintButton1.Name = "hintButton1";
            this.hintButton1.Size = new System.Drawing.Size(22, 22);
            superToolTip2.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            toolTipTitleItem2.Text = "Формат чисел";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = resources.GetString("toolTipItem1.Text");
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            this.hintButton1.SuperTip = superToolTip2;
            this.hintButton1.TabIndex = 10;
            // 
            // comboBoxGroupSeparator
            // 
            this.comboBoxGroupSeparator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGroupSeparator.FormattingEnabled = true;
            this.comboBoxGroupSeparator.Location = new System.Drawing.Point(223, 28);
            this.comboBoxGroupSeparator.MaximumSize = new System.Drawing.Size(75, 0);
            this.comboBoxGroupSeparator.MinimumSize = new System.Drawing.Size(75, 0);
            this.comboBoxGroupSeparator.Name = "comboBoxGroupSeparator";
            this.comboBoxGroupSeparator.Size = new System.Drawing.Size(75, 21);
            this.comboBoxGroupSeparator.TabIndex = 9;
            // 
            // comboBoxDecimalSeparator
            // 
            this.comboBoxDecimalSeparator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDecimalSeparator.FormattingEnabled = true;
            this.comboBoxDecimalSeparator.Location = new System.Drawing.Point(223, 53);
            this.comboBoxDecimalSeparator.MaximumSize = new System.Drawing.Size(75, 0);
            this.comboBoxDecimalSeparator.MinimumSize = new System.Drawing.Size(75, 0);
            this.comboBoxDecimalSeparator.Name = "comboBoxDecimalSeparator";
            this.comboBoxDecimalSeparator.Size = new System.Drawing.Size(75, 21);
            this.comboBoxDecimalSeparator.TabIndex = 8;
            // 
            // checkEditУточнитьФорматЧисла
            // 
            this.checkEditУточнитьФорматЧисла.Location = new System.Drawing.Point(2, 2);
            this.checkEditУточнитьФорматЧисла.Name = "checkEditУточнитьФорматЧисла";
            this.checkEditУточнитьФорматЧисла.Properties.Caption = "Уточнить формат числа:";
            this.checkEditУточнитьФорматЧисла.Size = new System.Drawing.Size(334, 19);
            this.checkEditУточнитьФорматЧисла.StyleController = this.layoutControl2;
            this.checkEditУточнитьФорматЧисла.TabIndex = 5;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "layoutControlGroup2";
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemУточнитьФорматЧисла,
            this.layoutControlItemDecimalSeparator,
            this.layoutControlItemGroupSeparator,
            this.layoutControlItem1});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup2.Size = new System.Drawing.Size(364, 78);
            this.layoutControlGroup2.Text = "layoutControlGroup2";
            this.layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlItemУточнитьФорматЧисла
            // 
            this.layoutControlItemУточнитьФорматЧисла.Control = this.checkEditУточнитьФорматЧисла;
            this.layoutControlItemУточнитьФорматЧисла.CustomizationFormText = "layoutControlItemУточнитьФорматЧисла";
            this.layoutControlItemУточнитьФорматЧисла.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemУточнитьФорматЧисла.Name = "layoutControlItemУточнитьФорматЧисла";
            this.layoutControlItemУточнитьФорматЧисла.Size = new System.Drawing.Size(338, 26);
            this.layoutControlItemУточнитьФорматЧисла.Text = "layoutControlItemУточнитьФорматЧисла";
            this.layoutControlItemУточнитьФорматЧисла.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemУточнитьФорматЧисла.TextToControlDistance = 0;
            this.layoutControlItemУточнитьФорматЧисла.TextVisible = false;
            // 
            // layoutControlItemDecimalSeparator
            // 
            this.layoutControlItemDecimalSeparator.Control = this.comboBoxDecimalSeparator;
            this.layoutControlItemDecimalSeparator.CustomizationFormText = "Разделитель целой и дробной части:";
            this.layoutControlItemDecimalSeparator.Location = new System.Drawing.Point(0, 51);
            this.layoutControlItemDecimalSeparator.Name = "layoutControlItemDecimalSeparator";
            this.layoutControlItemDecimalSeparator.Padding = new DevExpress.XtraLayout.Utils.Padding(30, 2, 2, 2);
            this.layoutControlItemDecimalSeparator.Size = new System.Drawing.Size(364, 27);
            this.layoutControlItemDecimalSeparator.Text = "Разделитель целой и дробной части:";
            this.layoutControlItemDecimalSeparator.TextSize = new System.Drawing.Size(190, 13);
            // 
            // layoutControlItemGroupSeparator
            // 
            this.layoutControlItemGroupSeparator.Control = this.comboBoxGroupSeparator;
            this.layoutControlItemGroupSeparator.CustomizationFormText = "Разделитель групп разрядов:";
            this.layoutControlItemGroupSeparator.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItemGroupSeparator.Name = "layoutControlItemGroupSeparator";
            this.layoutControlItemGroupSeparator.Padding = new DevExpress.XtraLayout.Utils.Padding(30, 2, 2, 2);
            this.layoutControlItemGroupSeparator.Size = new System.Drawing.Size(364, 25);
            this.layoutControlItemGroupSeparator.Text = "Разделитель групп разрядов:";
            this.layoutControlItemGroupSeparator.TextSize = new System.Drawing.Size(190, 13);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.hintButton1;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(338, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(26, 26);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.comboBoxDecimalSeparator;
            this.layoutControlItem2.CustomizationFormText = "Разделитель целой и дробной части:";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 23);
            this.layoutControlItem2.Name = "layoutControlItem1";
            this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(30, 2, 2, 2);
            this.layoutControlItem2.Size = new System.Drawing.Size(684, 25);
            this.layoutControlItem2.Text = "Разделитель целой и дробной части:";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(190, 13);
            this.layoutControlItem2.TextToControlDistance = 5;
            // 
            // NumberFormatControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl2);
            this.Name = "NumberFormatControl";
            this.Size = new System.Drawing.Size(364, 78);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditУточнитьФорматЧисла.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemУточнитьФорматЧисла)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDecimalSeparator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemGroupSeparator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraEditors.CheckEdit checkEditУточнитьФорматЧисла;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemУточнитьФорматЧисла;
        private System.Windows.Forms.ComboBox comboBoxDecimalSeparator;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDecimalSeparator;
        private System.Windows.Forms.ComboBox comboBoxGroupSeparator;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemGroupSeparator;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private Mirivex.Controls.HintButton hintButton1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;


    }
}
