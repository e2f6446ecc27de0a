using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using Mirivex.Controls;

namespace Costs.Tools.CustomizableImportFromExcel
{
    partial class DateTimeFormatControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DateTimeFormatControl));
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.hintButton1 = new HintButton();
            this.comboBoxShortDatePattern = new System.Windows.Forms.ComboBox();
            this.checkEditУточнитьФормат = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemУточнитьФорматЧисла = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemGroupSeparator = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditУточнитьФормат.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemУточнитьФорматЧисла)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemGroupSeparator)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl2
            // 
            this.layoutControl2.Controls.Add(this.hintButton1);
            this.layoutControl2.Controls.Add(this.comboBoxShortDatePattern);
            this.layoutControl2.Controls.Add(this.checkEditУточнитьФормат);
            this.layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl2.Location = new System.Drawing.Point(0, 0);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.Root = this.layoutControlGroup2;
            this.layoutControl2.Size = new System.Drawing.Size(364, 54);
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
            superToolTip1.AllowHtmlText = DevExpress.Utils.DefaultBoolean.False;
            toolTipTitleItem1.Text = "Формат чисел";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "При разных языковых настройка ОС или отдельных приложений возможны путаницы с форм" +
    "атами дат.";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.hintButton1.SuperTip = superToolTip1;
            this.hintButton1.TabIndex = 10;
            // 
            // comboBoxShortDatePattern
            // 
            this.comboBoxShortDatePattern.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxShortDatePattern.FormattingEnabled = true;
            this.comboBoxShortDatePattern.Location = new System.Drawing.Point(105, 28);
            this.comboBoxShortDatePattern.MinimumSize = new System.Drawing.Size(150, 0);
            this.comboBoxShortDatePattern.Name = "comboBoxShortDatePattern";
            this.comboBoxShortDatePattern.Size = new System.Drawing.Size(229, 21);
            this.comboBoxShortDatePattern.TabIndex = 9;
            // 
            // checkEditУточнитьФормат
            // 
            this.checkEditУточнитьФормат.Location = new System.Drawing.Point(2, 2);
            this.checkEditУточнитьФормат.Name = "checkEditУточнитьФормат";
            this.checkEditУточнитьФормат.Properties.Caption = "Уточнить формат даты:";
            this.checkEditУточнитьФормат.Size = new System.Drawing.Size(334, 19);
            this.checkEditУточнитьФормат.StyleController = this.layoutControl2;
            this.checkEditУточнитьФормат.TabIndex = 5;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "layoutControlGroup2";
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemУточнитьФорматЧисла,
            this.layoutControlItem1,
            this.layoutControlItemGroupSeparator});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup2.Size = new System.Drawing.Size(364, 54);
            this.layoutControlGroup2.Text = "layoutControlGroup2";
            this.layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlItemУточнитьФорматЧисла
            // 
            this.layoutControlItemУточнитьФорматЧисла.Control = this.checkEditУточнитьФормат;
            this.layoutControlItemУточнитьФорматЧисла.CustomizationFormText = "layoutControlItemУточнитьФорматЧисла";
            this.layoutControlItemУточнитьФорматЧисла.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemУточнитьФорматЧисла.Name = "layoutControlItemУточнитьФорматЧисла";
            this.layoutControlItemУточнитьФорматЧисла.Size = new System.Drawing.Size(338, 26);
            this.layoutControlItemУточнитьФорматЧисла.Text = "layoutControlItemУточнитьФорматЧисла";
            this.layoutControlItemУточнитьФорматЧисла.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemУточнитьФорматЧисла.TextToControlDistance = 0;
            this.layoutControlItemУточнитьФорматЧисла.TextVisible = false;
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
            // layoutControlItemGroupSeparator
            // 
            this.layoutControlItemGroupSeparator.Control = this.comboBoxShortDatePattern;
            this.layoutControlItemGroupSeparator.CustomizationFormText = "Формат даты:";
            this.layoutControlItemGroupSeparator.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItemGroupSeparator.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItemGroupSeparator.MinSize = new System.Drawing.Size(263, 24);
            this.layoutControlItemGroupSeparator.Name = "layoutControlItemGroupSeparator";
            this.layoutControlItemGroupSeparator.Padding = new DevExpress.XtraLayout.Utils.Padding(30, 30, 2, 2);
            this.layoutControlItemGroupSeparator.Size = new System.Drawing.Size(364, 28);
            this.layoutControlItemGroupSeparator.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemGroupSeparator.Text = "Формат даты:";
            this.layoutControlItemGroupSeparator.TextSize = new System.Drawing.Size(72, 13);
            // 
            // DateTimeFormatControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl2);
            this.Name = "DateTimeFormatControl";
            this.Size = new System.Drawing.Size(364, 54);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditУточнитьФормат.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemУточнитьФорматЧисла)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemGroupSeparator)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraEditors.CheckEdit checkEditУточнитьФормат;
        private LayoutControlGroup layoutControlGroup2;
        private LayoutControlItem layoutControlItemУточнитьФорматЧисла;
        private System.Windows.Forms.ComboBox comboBoxShortDatePattern;
        private LayoutControlItem layoutControlItemGroupSeparator;
        private HintButton hintButton1;
        private LayoutControlItem layoutControlItem1;
    }
}
