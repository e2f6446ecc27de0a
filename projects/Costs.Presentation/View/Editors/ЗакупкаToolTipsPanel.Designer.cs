using System.Drawing;
using System.Windows.Forms;


namespace Costs.Presentation.View.Editors
{
    public class ЗакупкаToolTipsPanel : UserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraEditors.LabelControl заголовокLabel;

        private DevExpress.XtraEditors.LabelControl контрактLabel;

        private DevExpress.XtraEditors.LabelControl проведениеLabel;

        private DevExpress.XtraEditors.LabelControl планированиеLabel;

        private DevExpress.XtraEditors.LabelControl примечаниеLabel;

        private DevExpress.XtraEditors.LabelControl запросЦенLabel;

        public ЗакупкаToolTipsPanel()
        {
            InitializeComponent();
        }


        /* Переключает видимость элементов на панели с информацией о закупках */
        public void SetLabelControlsVisible(bool visible)
        {
            заголовокLabel.Visible = visible;
            запросЦенLabel.Visible = visible;
            планированиеLabel.Visible = visible;
            проведениеLabel.Visible = visible;
            контрактLabel.Visible = visible;
            примечаниеLabel.Visible = visible;
        }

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ЗакупкаToolTipsPanel));
            this.заголовокLabel = new DevExpress.XtraEditors.LabelControl();
            this.контрактLabel = new DevExpress.XtraEditors.LabelControl();
            this.проведениеLabel = new DevExpress.XtraEditors.LabelControl();
            this.планированиеLabel = new DevExpress.XtraEditors.LabelControl();
            this.примечаниеLabel = new DevExpress.XtraEditors.LabelControl();
            this.запросЦенLabel = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            // 
            // заголовокLabel
            // 
            this.заголовокLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.заголовокLabel.Appearance.Options.UseFont = true;
            this.заголовокLabel.Appearance.Options.UseTextOptions = true;
            this.заголовокLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.заголовокLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.заголовокLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.заголовокLabel.Location = new System.Drawing.Point(18, 5);
            this.заголовокLabel.Name = "заголовокLabel";
            this.заголовокLabel.Size = new System.Drawing.Size(619, 51);
            this.заголовокLabel.TabIndex = 145;
            this.заголовокLabel.Text = "Пожалуйста, отметьте выше этап закупки для дальнейшего заполнения информации.";
            // 
            // контрактLabel
            // 
            this.контрактLabel.AllowHtmlString = true;
            this.контрактLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.контрактLabel.Appearance.Image = global::Costs.Presentation.Properties.Resources.content_32x32;
            this.контрактLabel.Appearance.Options.UseFont = true;
            this.контрактLabel.Appearance.Options.UseImage = true;
            this.контрактLabel.Appearance.Options.UseTextOptions = true;
            this.контрактLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.контрактLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.контрактLabel.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.контрактLabel.Location = new System.Drawing.Point(18, 324);
            this.контрактLabel.Name = "контрактLabel";
            this.контрактLabel.Size = new System.Drawing.Size(646, 73);
            this.контрактLabel.TabIndex = 144;
            this.контрактLabel.Text = resources.GetString("контрактLabel.Text");
            // 
            // проведениеLabel
            // 
            this.проведениеLabel.AllowHtmlString = true;
            this.проведениеLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.проведениеLabel.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("проведениеLabel.Appearance.Image")));
            this.проведениеLabel.Appearance.Options.UseFont = true;
            this.проведениеLabel.Appearance.Options.UseImage = true;
            this.проведениеLabel.Appearance.Options.UseTextOptions = true;
            this.проведениеLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.проведениеLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.проведениеLabel.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.проведениеLabel.Location = new System.Drawing.Point(18, 241);
            this.проведениеLabel.Name = "проведениеLabel";
            this.проведениеLabel.Size = new System.Drawing.Size(646, 65);
            this.проведениеLabel.TabIndex = 143;
            this.проведениеLabel.Text = "<b>  Этап \"Проводится\"</b>\r\n  Содержит информармацию о результате проведения конкурен" +
    "тной процедуры и поданных на\r\n  неё заявках.";
            // 
            // планированиеLabel
            // 
            this.планированиеLabel.AllowHtmlString = true;
            this.планированиеLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.планированиеLabel.Appearance.Image = global::Costs.Presentation.Properties.Resources.calendar_32x32;
            this.планированиеLabel.Appearance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.планированиеLabel.Appearance.Options.UseFont = true;
            this.планированиеLabel.Appearance.Options.UseImage = true;
            this.планированиеLabel.Appearance.Options.UseImageAlign = true;
            this.планированиеLabel.Appearance.Options.UseTextOptions = true;
            this.планированиеLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.планированиеLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.планированиеLabel.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.планированиеLabel.Location = new System.Drawing.Point(18, 163);
            this.планированиеLabel.Name = "планированиеLabel";
            this.планированиеLabel.Size = new System.Drawing.Size(646, 79);
            this.планированиеLabel.TabIndex = 142;
            this.планированиеLabel.Text = "  <b>Этап \"Планируется\"</b>\r\n  Содержит информацию об извещениях. Также здесь можн" +
    "о вести детализированное планирование\r\n  закупок по пп. 4, 5, 23, 26, 33, 42, 44" +
    " ч. 1 ст. 93.";
            // 
            // примечаниеLabel
            // 
            this.примечаниеLabel.AllowHtmlString = true;
            this.примечаниеLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.примечаниеLabel.Appearance.Options.UseFont = true;
            this.примечаниеLabel.Appearance.Options.UseTextOptions = true;
            this.примечаниеLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.примечаниеLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.примечаниеLabel.Location = new System.Drawing.Point(63, 415);
            this.примечаниеLabel.Name = "примечаниеLabel";
            this.примечаниеLabel.Size = new System.Drawing.Size(601, 88);
            this.примечаниеLabel.TabIndex = 146;
            this.примечаниеLabel.Text = resources.GetString("примечаниеLabel.Text");
            // 
            // запросЦенLabel
            // 
            this.запросЦенLabel.AllowHtmlString = true;
            this.запросЦенLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.запросЦенLabel.Appearance.Image = global::Costs.Presentation.Properties.Resources.calculatenow_32x321;
            this.запросЦенLabel.Appearance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.запросЦенLabel.Appearance.Options.UseFont = true;
            this.запросЦенLabel.Appearance.Options.UseImage = true;
            this.запросЦенLabel.Appearance.Options.UseImageAlign = true;
            this.запросЦенLabel.Appearance.Options.UseTextOptions = true;
            this.запросЦенLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.запросЦенLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.запросЦенLabel.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.запросЦенLabel.Location = new System.Drawing.Point(18, 78);
            this.запросЦенLabel.Name = "запросЦенLabel";
            this.запросЦенLabel.Size = new System.Drawing.Size(646, 79);
            this.запросЦенLabel.TabIndex = 147;
            this.запросЦенLabel.Text = "  <b>Этап \"Запрос цен\"</b>\r\n  Позволяет сформировать и отправить запрос цен в ЕИС д" +
    "ля закупок по 44-ФЗ. Содержит\r\n  информацию об объекте закупки, порядке и сроках под" +
    "ачи ценовой информации.";
            // 
            // ЗакупкаToolTipsPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.запросЦенLabel);
            this.Controls.Add(this.примечаниеLabel);
            this.Controls.Add(this.заголовокLabel);
            this.Controls.Add(this.контрактLabel);
            this.Controls.Add(this.проведениеLabel);
            this.Controls.Add(this.планированиеLabel);
            this.Name = "ЗакупкаToolTipsPanel";
            this.Size = new System.Drawing.Size(682, 511);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
