/*
 * A modal form that lists three limit-distribution options in a drop-down and exposes the chosen
 * one through a property. A caller sets that property and the label's visibility, calls ShowView
 * and listens to OkClicked. The form only raises that event when OK is clicked, so closing it
 * afterwards is up to the subscriber through CloseView.
 */
using System;
using System.Windows.Forms;
using Costs.Domain.Лимиты;
using Mirivex.Clr;
using Mirivex.Controls;
using Costs.Presentation.Presenters;

namespace Costs.Presentation.View
{
	/// <summary>
	/// Dialog for choosing how spending limits are distributed.
	/// </summary>
	public class НастройкаРаспределенияЛимитовView : BaseView, IНастройкаРаспределенияЛимитовView
	{
		private System.ComponentModel.IContainer components;
		protected System.Windows.Forms.Button окButton;
		private System.Windows.Forms.Panel buttonPanel;
		private System.Windows.Forms.ComboBox comboРаспределениеЛимитов;
		private DevExpress.Utils.DefaultToolTipController defaultToolTipController;
		private System.Windows.Forms.Label labelLimitSell;

		public НастройкаРаспределенияЛимитовView()
		{
			InitializeComponent();

			// The three options appear in the list in this order. None is preselected, so the
			// property must be set before its getter is read.
			comboРаспределениеЛимитов.Items.Add(new EnumWrapper<СпособРаспределенияЛимитов>(СпособРаспределенияЛимитов.ВЦелом));
			comboРаспределениеЛимитов.Items.Add(new EnumWrapper<СпособРаспределенияЛимитов>(СпособРаспределенияЛимитов.ПоСтатьямРасходов));
			comboРаспределениеЛимитов.Items.Add(new EnumWrapper<СпособРаспределенияЛимитов>(СпособРаспределенияЛимитов.ВЦелом_ПоСтатьямРасходов));
		}

		public СпособРаспределенияЛимитов СпособРаспределенияЛимитов
		{
			// Throws if nothing is selected, because the null cast has no Value.
			get { return ((EnumWrapper<СпособРаспределенияЛимитов>)comboРаспределениеЛимитов.SelectedItem).Value; }
			// A new wrapper is assigned, so the selection matches only if EnumWrapper compares by
			// the wrapped value.
			set { comboРаспределениеЛимитов.SelectedItem = new EnumWrapper<СпособРаспределенияЛимитов>(value); }
		}

		public void ShowView()
		{
			// Modal. It blocks until CloseView or the user closes the dialog.
			ShowDialog();
		}

		public void CloseView()
		{
			Close();
		}

		/// <summary>
		/// OK does not close the dialog itself. The OkClicked subscriber decides whether to call
		/// CloseView.
		/// </summary>
		private void ОкButtonClick(object sender, EventArgs e)
		{
			// The null check lets OK do nothing, rather than throw, when no handler is attached.
			if (OkClicked != null)
				OkClicked(this, new EventArgs());
		}

		public event EventHandler OkClicked;

		public bool ShowРекламаЛимитов
		{
			set { labelLimitSell.Visible = value; }
		}

		/// <summary>
		/// components holds the tooltip controller created in InitializeComponent, so disposing it
		/// releases that controller.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();

			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.Label label3;
			System.Windows.Forms.Label label2;
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(НастройкаРаспределенияЛимитовView));
			this.окButton = new System.Windows.Forms.Button();
			this.buttonPanel = new System.Windows.Forms.Panel();
			this.comboРаспределениеЛимитов = new System.Windows.Forms.ComboBox();
			this.defaultToolTipController = new DevExpress.Utils.DefaultToolTipController(this.components);
			this.labelLimitSell = new System.Windows.Forms.Label();
			label3 = new System.Windows.Forms.Label();
			label2 = new System.Windows.Forms.Label();
			this.buttonPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// label3
			// 
			this.defaultToolTipController.SetAllowHtmlText(label3, DevExpress.Utils.DefaultBoolean.Default);
			label3.AutoSize = true;
			label3.Location = new System.Drawing.Point(11, 54);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(170, 13);
			label3.TabIndex = 107;
			label3.Text = "Как вы распределяете лимиты?";
			// 
			// label2
			// 
			this.defaultToolTipController.SetAllowHtmlText(label2, DevExpress.Utils.DefaultBoolean.Default);
			label2.AutoSize = true;
			label2.Location = new System.Drawing.Point(12, 84);
			label2.MinimumSize = new System.Drawing.Size(226, 13);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(226, 13);
			label2.TabIndex = 107;
			label2.Text = "Позднее это можно изменить в настройках";
			// 
			// окButton
			// 
			this.defaultToolTipController.SetAllowHtmlText(this.окButton, DevExpress.Utils.DefaultBoolean.Default);
			this.окButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.окButton.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.окButton.Image = ((System.Drawing.Image)(resources.GetObject("окButton.Image")));
			this.окButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.окButton.Location = new System.Drawing.Point(333, 3);
			this.окButton.Name = "окButton";
			this.окButton.Size = new System.Drawing.Size(90, 31);
			this.окButton.TabIndex = 100;
			this.окButton.Text = "Сохранить";
			this.окButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.окButton.UseVisualStyleBackColor = true;
			this.окButton.Click += new System.EventHandler(this.ОкButtonClick);
			// 
			// buttonPanel
			// 
			this.defaultToolTipController.SetAllowHtmlText(this.buttonPanel, DevExpress.Utils.DefaultBoolean.Default);
			this.buttonPanel.Controls.Add(this.окButton);
			this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.buttonPanel.Location = new System.Drawing.Point(0, 114);
			this.buttonPanel.Name = "buttonPanel";
			this.buttonPanel.Size = new System.Drawing.Size(435, 46);
			this.buttonPanel.TabIndex = 102;
			// 
			// comboРаспределениеЛимитов
			// 
			this.defaultToolTipController.SetAllowHtmlText(this.comboРаспределениеЛимитов, DevExpress.Utils.DefaultBoolean.Default);
			this.comboРаспределениеЛимитов.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.comboРаспределениеЛимитов.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboРаспределениеЛимитов.FormattingEnabled = true;
			this.comboРаспределениеЛимитов.Location = new System.Drawing.Point(214, 51);
			this.comboРаспределениеЛимитов.Name = "comboРаспределениеЛимитов";
			this.comboРаспределениеЛимитов.Size = new System.Drawing.Size(209, 21);
			this.comboРаспределениеЛимитов.TabIndex = 5;
			// 
			// defaultToolTipController
			// 
			this.defaultToolTipController.DefaultController.AutoPopDelay = 30000;
			this.defaultToolTipController.DefaultController.Rounded = true;
			this.defaultToolTipController.DefaultController.ShowBeak = true;
			this.defaultToolTipController.DefaultController.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
			// 
			// labelLimitSell
			// 
			this.defaultToolTipController.SetAllowHtmlText(this.labelLimitSell, DevExpress.Utils.DefaultBoolean.Default);
			this.labelLimitSell.AutoSize = true;
			this.labelLimitSell.Location = new System.Drawing.Point(12, 9);
			this.labelLimitSell.Name = "labelLimitSell";
			this.labelLimitSell.Size = new System.Drawing.Size(420, 26);
			this.labelLimitSell.TabIndex = 108;
			this.labelLimitSell.Text = "Эконом-Эксперт помогает не превысить лимиты организации. Заносите лимиты \r\nсюда и контролируйте их в аналитике по лимитам на год в разрезе контрактов.";
			// 
			// НастройкаРаспределенияЛимитовView
			// 
			this.defaultToolTipController.SetAllowHtmlText(this, DevExpress.Utils.DefaultBoolean.Default);
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(435, 160);
			this.Controls.Add(this.labelLimitSell);
			this.Controls.Add(this.comboРаспределениеЛимитов);
			this.Controls.Add(label2);
			this.Controls.Add(label3);
			this.Controls.Add(this.buttonPanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "НастройкаРаспределенияЛимитовView";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Настройка распределения лимитов";
			this.buttonPanel.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
