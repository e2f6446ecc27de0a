using System.Collections.Generic;
using DevExpress.XtraEditors;
using Mirivex.Controls;
using Mirivex.Controls.ControlWrappers;
using Mirivex.UICommon;

namespace Costs.Presentation.ОценкаЭЭ
{
	public class ОценкаЭЭForm : BaseView, IОценкаЭЭView
	{
		private readonly int originalHeightForm;
		private readonly int hideQuestionHeightForm;
		public IDataSource<int?> Оценка { get; private set; }
		public IDataSource<string> Предложение { get; private set; }

		public ОценкаЭЭForm(bool visibleQuestion = false)
		{
			InitializeComponent();
			// save original form height
			originalHeightForm = Height;
			hideQuestionHeightForm = Height - thanksLabelControl.Height - предложениеMemoEdit.Height;
			Оценка = new ОценкаЛояльности.ОценкаMappingDataSource<int>(new Dictionary<int?, SimpleButton>
			{
				{1, ratingButton_1},
				{2, ratingButton_2},
				{3, ratingButton_3},
				{4, ratingButton_4},
				{5, ratingButton_5}
			}, null);
			Предложение = new StringDataSourceEx(предложениеMemoEdit);
			if (!visibleQuestion)
			{
				HideQuestion();
			}
		}

		public void SetQuestionText(string текст)
		{
			thanksLabelControl.Text = текст;
		}

		public void HideQuestion()
		{
			thanksLabelControl.Visible = false;
			предложениеMemoEdit.Visible = false;
			sendButton.Visible = false;
			Height = hideQuestionHeightForm;
		}

		public void ShowQuestion()
		{
			Height = originalHeightForm;
			thanksLabelControl.Visible = true;
			предложениеMemoEdit.Visible = true;
			sendButton.Visible = true;
		}

		System.Windows.Forms.DialogResult IОценкаЭЭView.ShowDialog()
		{
			return base.ShowDialog();
		}

		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.thanksLabelControl = new DevExpress.XtraEditors.LabelControl();
			this.предложениеMemoEdit = new DevExpress.XtraEditors.MemoEdit();
			this.ratingButton_2 = new DevExpress.XtraEditors.SimpleButton();
			this.ratingButton_3 = new DevExpress.XtraEditors.SimpleButton();
			this.ratingButton_4 = new DevExpress.XtraEditors.SimpleButton();
			this.ratingButton_5 = new DevExpress.XtraEditors.SimpleButton();
			this.ratingButton_1 = new DevExpress.XtraEditors.SimpleButton();
			this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
			this.sendButton = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.предложениеMemoEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelControl1
			// 
			this.labelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.labelControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
			this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.labelControl1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
			this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControl1.Location = new System.Drawing.Point(12, 30);
			this.labelControl1.Margin = new System.Windows.Forms.Padding(3, 30, 3, 0);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(540, 40);
			this.labelControl1.TabIndex = 0;
			this.labelControl1.Text = "Пожалуйста, оцените Эконом-Эксперт";
			// 
			// labelControl2
			// 
			this.labelControl2.Location = new System.Drawing.Point(41, 109);
			this.labelControl2.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new System.Drawing.Size(100, 13);
			this.labelControl2.TabIndex = 2;
			this.labelControl2.Text = "Ужасная программа";
			// 
			// labelControl3
			// 
			this.labelControl3.Location = new System.Drawing.Point(415, 109);
			this.labelControl3.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
			this.labelControl3.Name = "labelControl3";
			this.labelControl3.Size = new System.Drawing.Size(106, 13);
			this.labelControl3.TabIndex = 3;
			this.labelControl3.Text = "Отличная программа";
			// 
			// thanksLabelControl
			// 
			this.thanksLabelControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.thanksLabelControl.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.thanksLabelControl.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			this.thanksLabelControl.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			this.thanksLabelControl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.thanksLabelControl.Location = new System.Drawing.Point(125, 161);
			this.thanksLabelControl.Margin = new System.Windows.Forms.Padding(150, 20, 150, 0);
			this.thanksLabelControl.Name = "thanksLabelControl";
			this.thanksLabelControl.ShowLineShadow = false;
			this.thanksLabelControl.Size = new System.Drawing.Size(280, 48);
			this.thanksLabelControl.TabIndex = 4;
			this.thanksLabelControl.Text = "Мы будем благодарны за любой комментарий, вопрос или предложение по доработке программы";
			// 
			// предложениеMemoEdit
			// 
			this.предложениеMemoEdit.Location = new System.Drawing.Point(39, 219);
			this.предложениеMemoEdit.Margin = new System.Windows.Forms.Padding(30, 10, 30, 0);
			this.предложениеMemoEdit.Name = "предложениеMemoEdit";
			this.предложениеMemoEdit.Size = new System.Drawing.Size(486, 78);
			this.предложениеMemoEdit.TabIndex = 5;
			// 
			// ratingButton_2
			// 
			this.ratingButton_2.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
			this.ratingButton_2.Location = new System.Drawing.Point(54, 5);
			this.ratingButton_2.Name = "ratingButton_2";
			this.ratingButton_2.Size = new System.Drawing.Size(45, 45);
			this.ratingButton_2.TabIndex = 1;
			this.ratingButton_2.Text = "2";
			// 
			// ratingButton_3
			// 
			this.ratingButton_3.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
			this.ratingButton_3.Location = new System.Drawing.Point(105, 5);
			this.ratingButton_3.Name = "ratingButton_3";
			this.ratingButton_3.Size = new System.Drawing.Size(45, 45);
			this.ratingButton_3.TabIndex = 2;
			this.ratingButton_3.Text = "3";
			// 
			// ratingButton_4
			// 
			this.ratingButton_4.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
			this.ratingButton_4.Location = new System.Drawing.Point(156, 5);
			this.ratingButton_4.Name = "ratingButton_4";
			this.ratingButton_4.Size = new System.Drawing.Size(45, 45);
			this.ratingButton_4.TabIndex = 3;
			this.ratingButton_4.Text = "4";
			// 
			// ratingButton_5
			// 
			this.ratingButton_5.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
			this.ratingButton_5.Location = new System.Drawing.Point(207, 5);
			this.ratingButton_5.Name = "ratingButton_5";
			this.ratingButton_5.Size = new System.Drawing.Size(45, 45);
			this.ratingButton_5.TabIndex = 4;
			this.ratingButton_5.Text = "5";
			// 
			// ratingButton_1
			// 
			this.ratingButton_1.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.ratingButton_1.Appearance.Options.UseBackColor = true;
			this.ratingButton_1.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
			this.ratingButton_1.Location = new System.Drawing.Point(3, 5);
			this.ratingButton_1.Name = "ratingButton_1";
			this.ratingButton_1.Size = new System.Drawing.Size(45, 45);
			this.ratingButton_1.TabIndex = 0;
			this.ratingButton_1.Text = "1";
			// 
			// panelControl1
			// 
			this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl1.Controls.Add(this.ratingButton_5);
			this.panelControl1.Controls.Add(this.ratingButton_2);
			this.panelControl1.Controls.Add(this.ratingButton_4);
			this.panelControl1.Controls.Add(this.ratingButton_1);
			this.panelControl1.Controls.Add(this.ratingButton_3);
			this.panelControl1.Location = new System.Drawing.Point(151, 90);
			this.panelControl1.Margin = new System.Windows.Forms.Padding(0, 20, 0, 0);
			this.panelControl1.Name = "panelControl1";
			this.panelControl1.Size = new System.Drawing.Size(254, 52);
			this.panelControl1.TabIndex = 6;
			// 
			// sendButton
			// 
			this.sendButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.sendButton.Location = new System.Drawing.Point(209, 317);
			this.sendButton.LookAndFeel.SkinMaskColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(152)))), ((int)(((byte)(163)))));
			this.sendButton.LookAndFeel.UseDefaultLookAndFeel = false;
			this.sendButton.Margin = new System.Windows.Forms.Padding(200, 20, 200, 30);
			this.sendButton.Name = "sendButton";
			this.sendButton.Size = new System.Drawing.Size(142, 48);
			this.sendButton.TabIndex = 7;
			this.sendButton.Text = "Отправить";
			// 
			// ОценкаЭЭForm
			// 
			this.AcceptButton = this.sendButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(564, 404);
			this.Controls.Add(this.sendButton);
			this.Controls.Add(this.panelControl1);
			this.Controls.Add(this.предложениеMemoEdit);
			this.Controls.Add(this.thanksLabelControl);
			this.Controls.Add(this.labelControl3);
			this.Controls.Add(this.labelControl2);
			this.Controls.Add(this.labelControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ОценкаЭЭForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Форма обратной связи";
			((System.ComponentModel.ISupportInitialize)(this.предложениеMemoEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.LabelControl thanksLabelControl;
		private DevExpress.XtraEditors.MemoEdit предложениеMemoEdit;
		private DevExpress.XtraEditors.SimpleButton ratingButton_5;
		private DevExpress.XtraEditors.SimpleButton ratingButton_4;
		private DevExpress.XtraEditors.SimpleButton ratingButton_3;
		private DevExpress.XtraEditors.SimpleButton ratingButton_2;
		private DevExpress.XtraEditors.SimpleButton ratingButton_1;
		private DevExpress.XtraEditors.PanelControl panelControl1;
		private DevExpress.XtraEditors.SimpleButton sendButton;
	}
}
