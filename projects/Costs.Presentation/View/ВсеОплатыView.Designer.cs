using Mirivex.Controls;
using Costs.Presentation.Controls;

namespace Costs.Presentation.View
{
	partial class ВсеОплатыView
	{
		#region Component Designer generated code /// <summary>
		/// Обязательная переменная конструктора.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> Освободить все используемые ресурсы.
		/// </summary>
		/// <param name="disposing"> истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();

			base.Dispose(disposing);
		}

		/// <summary>
		/// Требуемый метод для поддержки конструктора — не изменяйте содержимое этого метода в редакторе кода.
		/// </summary>
		private void InitializeComponent()
		{
			global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(ВсеОплатыView));
			this.годЗаказчикFilterView1 = new ГодЗаказчикFilterControl();
			this.panelControl1 = new global::DevExpress.XtraEditors.PanelControl();
			this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
			this.lStatistics = new global::DevExpress.XtraEditors.LabelControl();
			this.lОплатилиВчера = new global::DevExpress.XtraEditors.LabelControl();
			this.lОплатилиНеделюНазад = new global::DevExpress.XtraEditors.LabelControl();
			this.lGradient = new global::DevExpress.XtraEditors.LabelControl();
			this.labelControl1 = new global::DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			this.SuspendLayout();
			// 
			// mirivexGroupList1
			// 
			this.mirivexGroupList1.Anchor = ((global::System.Windows.Forms.AnchorStyles)((((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom) 
            | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right)));
			this.mirivexGroupList1.Dock = global::System.Windows.Forms.DockStyle.None;
			this.mirivexGroupList1.Location = new global::System.Drawing.Point(0, 64);
			this.mirivexGroupList1.Margin = new global::System.Windows.Forms.Padding(0);
			this.mirivexGroupList1.Size = new global::System.Drawing.Size(745, 353);
			// 
			// годЗаказчикFilterView1
			// 
			this.годЗаказчикFilterView1.Dock = global::System.Windows.Forms.DockStyle.Top;
			this.годЗаказчикFilterView1.Location = new global::System.Drawing.Point(0, 31);
			this.годЗаказчикFilterView1.Margin = new global::System.Windows.Forms.Padding(4, 4, 4, 4);
			this.годЗаказчикFilterView1.MaximumSize = new System.Drawing.Size(99999, 30);
			this.годЗаказчикFilterView1.MinimumSize = new System.Drawing.Size(0, 30);
			this.годЗаказчикFilterView1.Name = "годЗаказчикFilterView1";
			this.годЗаказчикFilterView1.Size = new global::System.Drawing.Size(745, 30);
			this.годЗаказчикFilterView1.TabIndex = 0;
			// 
			// panelControl1
			// 
			this.panelControl1.Appearance.BackColor = global::System.Drawing.Color.White;
			this.panelControl1.Appearance.Options.UseBackColor = true;
			this.panelControl1.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl1.Controls.Add(this.labelControl4);
			this.panelControl1.Controls.Add(this.lStatistics);
			this.panelControl1.Controls.Add(this.lОплатилиВчера);
			this.panelControl1.Controls.Add(this.lОплатилиНеделюНазад);
			this.panelControl1.Controls.Add(this.lGradient);
			this.panelControl1.Controls.Add(this.labelControl1);
			this.panelControl1.Dock = global::System.Windows.Forms.DockStyle.Bottom;
			this.panelControl1.Location = new global::System.Drawing.Point(0, 420);
			this.panelControl1.Name = "panelControl1";
			this.panelControl1.Size = new global::System.Drawing.Size(745, 174);
			this.panelControl1.TabIndex = 2;
			// 
			// labelControl4
			// 
			this.labelControl4.AllowHtmlString = true;
			this.labelControl4.Appearance.ImageAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
			this.labelControl4.Appearance.Options.UseImageAlign = true;
			this.labelControl4.Appearance.Options.UseTextOptions = true;
			this.labelControl4.Appearance.TextOptions.Trimming = global::DevExpress.Utils.Trimming.EllipsisWord;
			this.labelControl4.Appearance.TextOptions.WordWrap = global::DevExpress.Utils.WordWrap.NoWrap;
			this.labelControl4.ImageAlignToText = global::DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
			this.labelControl4.IndentBetweenImageAndText = 7;
			this.labelControl4.Location = new global::System.Drawing.Point(10, 6);
			this.labelControl4.Name = "labelControl4";
			this.labelControl4.Size = new System.Drawing.Size(141, 13);
			this.labelControl4.TabIndex = 6;
			this.labelControl4.Text = "Подсветка строк означает:";
			// 
			// lStatistics
			// 
			this.lStatistics.AllowHtmlString = true;
			this.lStatistics.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right));
			this.lStatistics.Appearance.Image = ((global::System.Drawing.Image)(resources.GetObject("lStatistics.Appearance.Image")));
			this.lStatistics.Appearance.ImageAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
			this.lStatistics.Appearance.Options.UseImage = true;
			this.lStatistics.Appearance.Options.UseImageAlign = true;
			this.lStatistics.Appearance.Options.UseTextOptions = true;
			this.lStatistics.Appearance.TextOptions.Trimming = global::DevExpress.Utils.Trimming.EllipsisWord;
			this.lStatistics.Appearance.TextOptions.WordWrap = global::DevExpress.Utils.WordWrap.NoWrap;
			this.lStatistics.AutoSizeMode = global::DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.lStatistics.ImageAlignToText = global::DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
			this.lStatistics.IndentBetweenImageAndText = 7;
			this.lStatistics.Location = new global::System.Drawing.Point(10, 134);
			this.lStatistics.Name = "lStatistics";
			this.lStatistics.Size = new global::System.Drawing.Size(725, 37);
			this.lStatistics.TabIndex = 5;
			this.lStatistics.Text = "За последние <b>5 рабочих дней</b> было совершено <b>7 оплат</b>\r\nЗа последние <b>" +
    "7 рабочих дней</b> было совершено <b>17 оплат</b>";
			// 
			// lОплатилиВчера
			// 
			this.lОплатилиВчера.Appearance.Font = new global::System.Drawing.Font("Tahoma", 8.25F, global::System.Drawing.FontStyle.Bold);
			this.lОплатилиВчера.Appearance.Options.UseFont = true;
			this.lОплатилиВчера.ImageAlignToText = global::DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
			this.lОплатилиВчера.Location = new global::System.Drawing.Point(157, 6);
			this.lОплатилиВчера.Name = "lОплатилиВчера";
			this.lОплатилиВчера.Size = new global::System.Drawing.Size(106, 13);
			this.lОплатилиВчера.TabIndex = 2;
			this.lОплатилиВчера.Text = "оплатили сегодня";
			// 
			// lОплатилиНеделюНазад
			// 
			this.lОплатилиНеделюНазад.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right)));
			this.lОплатилиНеделюНазад.Appearance.Font = new global::System.Drawing.Font("Tahoma", 8.25F, global::System.Drawing.FontStyle.Bold);
			this.lОплатилиНеделюНазад.Appearance.ImageAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
			this.lОплатилиНеделюНазад.Appearance.Options.UseFont = true;
			this.lОплатилиНеделюНазад.Appearance.Options.UseImageAlign = true;
			this.lОплатилиНеделюНазад.ImageAlignToText = global::DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
			this.lОплатилиНеделюНазад.Location = new global::System.Drawing.Point(589, 6);
			this.lОплатилиНеделюНазад.Name = "lОплатилиНеделюНазад";
			this.lОплатилиНеделюНазад.Size = new global::System.Drawing.Size(144, 13);
			this.lОплатилиНеделюНазад.TabIndex = 4;
			this.lОплатилиНеделюНазад.Text = "оплатили неделю назад";
			// 
			// lGradient
			// 
			this.lGradient.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right)));
			this.lGradient.Appearance.BackColor = global::System.Drawing.Color.FromArgb(255, 255, 192);
			this.lGradient.Appearance.BackColor2 = global::System.Drawing.Color.FromArgb(255, 128, 128);
			this.lGradient.Appearance.Options.UseBackColor = true;
			this.lGradient.AutoSizeMode = global::DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.lGradient.ImageAlignToText = global::DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
			this.lGradient.Location = new global::System.Drawing.Point(269, 6);
			this.lGradient.Name = "lGradient";
			this.lGradient.Size = new global::System.Drawing.Size(317, 13);
			this.lGradient.TabIndex = 3;
			// 
			// labelControl1
			// 
			this.labelControl1.AllowHtmlString = true;
			this.labelControl1.Anchor = ((global::System.Windows.Forms.AnchorStyles)((((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom) 
            | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right)));
			this.labelControl1.Appearance.Image = ((global::System.Drawing.Image)(resources.GetObject("labelControl1.Appearance.Image")));
			this.labelControl1.Appearance.ImageAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
			this.labelControl1.Appearance.Options.UseImage = true;
			this.labelControl1.Appearance.Options.UseImageAlign = true;
			this.labelControl1.Appearance.Options.UseTextOptions = true;
			this.labelControl1.Appearance.TextOptions.WordWrap = global::DevExpress.Utils.WordWrap.NoWrap;
			this.labelControl1.AutoSizeMode = global::DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControl1.ImageAlignToText = global::DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
			this.labelControl1.IndentBetweenImageAndText = 11;
			this.labelControl1.Location = new global::System.Drawing.Point(8, 25);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new global::System.Drawing.Size(725, 103);
			this.labelControl1.TabIndex = 0;
			this.labelControl1.Text = resources.GetString("labelControl1.Text");
			// 
			// ВсеОплатыView
			// 
			this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new global::System.Drawing.Size(745, 594);
			this.Controls.Add(this.panelControl1);
			this.Controls.Add(this.годЗаказчикFilterView1);
			this.Margin = new global::System.Windows.Forms.Padding(3, 4, 3, 4);
			this.Name = "ВсеОплатыView";
			this.Text = "Аналитика по датам фактической оплаты";
			this.Controls.SetChildIndex(this.годЗаказчикFilterView1, 0);
			this.Controls.SetChildIndex(this.mirivexGroupList1, 0);
			this.Controls.SetChildIndex(this.panelControl1, 0);
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			this.panelControl1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

        }
		#endregion

        private ГодЗаказчикFilterControl годЗаказчикFilterView1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl lОплатилиНеделюНазад;
        private DevExpress.XtraEditors.LabelControl lGradient;
        private DevExpress.XtraEditors.LabelControl lОплатилиВчера;
        private DevExpress.XtraEditors.LabelControl lStatistics;
        private DevExpress.XtraEditors.LabelControl labelControl4;
    }
}
