using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Costs.Domain;
using Costs.Domain.Характеристики;
using Costs.Presentation.Properties;
using Mirivex.UICommon;
using DataSource = Mirivex.UICommon.LambdaDataSource<System.Collections.Generic.ICollection<Costs.Domain.Характеристики.ХарактеристикаОбъектаЗакупки>>;

namespace Costs.Presentation.Forms.Закупки.Извещения.СпецификацияЗакупки.Характеристики
{
    public partial class ХарактеристикиТруControl
    {
        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить используемые ресурсы.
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
            this.labelControlLeft = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonInfo = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonEdit = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // labelControlLeft
            // 
            this.labelControlLeft.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlLeft.Dock = DockStyle.Left;
            this.labelControlLeft.Location = new Point(0, 0);
            this.labelControlLeft.Name = "labelControlLeft";
            this.labelControlLeft.Size = new Size(200, 13);
            this.labelControlLeft.TabIndex = 0;
            this.labelControlLeft.Text = "Всего характеристик: 5    Заполнено: 4";
            // 
            // simpleButtonInfo
            // 
            this.simpleButtonInfo.ImageOptions.Image = Resources.info_16x16;
            this.simpleButtonInfo.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.simpleButtonInfo.AutoSize = true;
            this.simpleButtonInfo.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.simpleButtonInfo.Dock = DockStyle.Left;
            this.simpleButtonInfo.Location = new Point(200, 0);
            this.simpleButtonInfo.Margin = new Padding(0);
            this.simpleButtonInfo.Name = "simpleButtonInfo";
            this.simpleButtonInfo.Padding = new Padding(5, 0, 0, 0);
            this.simpleButtonInfo.Size = new Size(25, 96);
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            toolTipItem2.Text = "ГРПГНШ ОЛоолрло\r\nГРПГНШ ОЛоолрло\r\nГРПГНШ ОЛоолрло";
            superToolTip2.Items.Add(toolTipItem2);
            this.simpleButtonInfo.SuperTip = superToolTip2;
            this.simpleButtonInfo.TabIndex = 2;
            // 
            // simpleButtonEdit
            // 
            this.simpleButtonEdit.AutoSize = true;
            this.simpleButtonEdit.Dock = DockStyle.Right;
            this.simpleButtonEdit.ImageOptions.Image = Resources.edit_16x161;
            this.simpleButtonEdit.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.simpleButtonEdit.Location = new Point(432, 0);
            this.simpleButtonEdit.Margin = new Padding(0);
            this.simpleButtonEdit.Name = "simpleButtonEdit";
            this.simpleButtonEdit.Padding = new Padding(3, 2, 2, 2);
            this.simpleButtonEdit.Size = new Size(29, 96);
            this.simpleButtonEdit.TabIndex = 1;
            this.simpleButtonEdit.ToolTip = "Изменить...";
            // 
            // ХарактеристикиТруControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.simpleButtonInfo);
            this.Controls.Add(this.simpleButtonEdit);
            this.Controls.Add(this.labelControlLeft);
            this.Name = "ХарактеристикиТруControl";
            this.Size = new Size(461, 96);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private DevExpress.XtraEditors.LabelControl labelControlLeft;
        private DevExpress.XtraEditors.SimpleButton simpleButtonEdit;
        private DevExpress.XtraEditors.SimpleButton simpleButtonInfo;
    }
}
