namespace Costs.Presentation.Forms.СправочникКТРУ
{
	partial class КТРУView
	{
		/// <summary> 
		/// Требуется переменная конструктора.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private DevExpress.Utils.ToolTipController toolTipController;
		private System.Windows.Forms.Label notFoundLabel;
		private DevExpress.XtraWaitForm.ProgressPanel searchTextProgressPanel;
		private DevExpress.XtraEditors.HyperlinkLabelControl hyperlinkLabelControl1;
		private DevExpress.XtraTab.XtraTabControl xtraTabControl;
		private DevExpress.XtraTab.XtraTabPage xtraTabPageMain;
		private DevExpress.XtraEditors.HyperlinkLabelControl уточнитьХарактеристикиLink;
		private DevExpress.XtraEditors.SimpleButton clearFilterButton;
		private DevExpress.XtraEditors.CheckEdit checkТолькоУкрупненные;
		private System.Windows.Forms.Panel top100Panel;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.CheckEdit checkТочноеСовпадение;
		private Предупреждения.ПредупреждениеControl предупреждениеControl;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Код, автоматически созданный конструктором форм Windows

		/// <summary> 
		/// Требуемый метод для поддержки конструктора — не изменяйте 
		/// содержимое этого метода с помощью редактора кода.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(КТРУView));
			this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
			this.notFoundLabel = new System.Windows.Forms.Label();
			this.searchTextProgressPanel = new DevExpress.XtraWaitForm.ProgressPanel();
			this.hyperlinkLabelControl1 = new DevExpress.XtraEditors.HyperlinkLabelControl();
			this.xtraTabControl = new DevExpress.XtraTab.XtraTabControl();
			this.xtraTabPageMain = new DevExpress.XtraTab.XtraTabPage();
			this.уточнитьХарактеристикиLink = new DevExpress.XtraEditors.HyperlinkLabelControl();
			this.clearFilterButton = new DevExpress.XtraEditors.SimpleButton();
			this.checkТолькоУкрупненные = new DevExpress.XtraEditors.CheckEdit();
			this.top100Panel = new System.Windows.Forms.Panel();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.checkТочноеСовпадение = new DevExpress.XtraEditors.CheckEdit();
            this.предупреждениеControl = new Costs.Presentation.Forms.Предупреждения.ПредупреждениеControl();
			((System.ComponentModel.ISupportInitialize)(this.searchPanel)).BeginInit();
			this.searchPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.detailedInfoPanel)).BeginInit();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.statusPanel)).BeginInit();
			this.statusPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.searchTextBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).BeginInit();
			this.xtraTabControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkТолькоУкрупненные.Properties)).BeginInit();
			this.top100Panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkТочноеСовпадение.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// searchPanel
			// 
			this.searchPanel.Controls.Add(this.checkТочноеСовпадение);
			this.searchPanel.Controls.Add(this.checkТолькоУкрупненные);
			this.searchPanel.Controls.Add(this.clearFilterButton);
			this.searchPanel.Controls.Add(this.уточнитьХарактеристикиLink);
			this.searchPanel.Controls.Add(this.xtraTabControl);
			this.searchPanel.Controls.Add(this.searchTextProgressPanel);
			this.searchPanel.Controls.Add(this.notFoundLabel);
			this.searchPanel.Controls.Add(this.предупреждениеControl);
			this.searchPanel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.searchPanel.Size = new System.Drawing.Size(971, 48);
			this.searchPanel.Controls.SetChildIndex(this.notFoundLabel, 0);
			this.searchPanel.Controls.SetChildIndex(this.searchTextProgressPanel, 0);
			this.searchPanel.Controls.SetChildIndex(this.xtraTabControl, 0);
			this.searchPanel.Controls.SetChildIndex(this.уточнитьХарактеристикиLink, 0);
			this.searchPanel.Controls.SetChildIndex(this.searchTextBox, 0);
			this.searchPanel.Controls.SetChildIndex(this.findButton, 0);
			this.searchPanel.Controls.SetChildIndex(this.clearFilterButton, 0);
			this.searchPanel.Controls.SetChildIndex(this.checkТолькоУкрупненные, 0);
			this.searchPanel.Controls.SetChildIndex(this.checkТочноеСовпадение, 0);
			this.searchPanel.Controls.SetChildIndex(this.предупреждениеControl, 0);
			// 
			// detailedInfoPanel
			// 
			this.detailedInfoPanel.Location = new System.Drawing.Point(701, 48);
			this.detailedInfoPanel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.detailedInfoPanel.Size = new System.Drawing.Size(270, 453);
			// 
			// panel1
			// 
			this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.panel1.Size = new System.Drawing.Size(971, 501);
			// 
			// statusPanel
			// 
			this.statusPanel.Controls.Add(this.top100Panel);
			this.statusPanel.Controls.Add(this.hyperlinkLabelControl1);
			this.statusPanel.Location = new System.Drawing.Point(0, 501);
			this.statusPanel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.statusPanel.Size = new System.Drawing.Size(971, 59);
			this.statusPanel.Controls.SetChildIndex(this.textBoxКодКлассификатора, 0);
			this.statusPanel.Controls.SetChildIndex(this.top100Panel, 0);
			this.statusPanel.Controls.SetChildIndex(this.labelИмяКлассификатора, 0);
			this.statusPanel.Controls.SetChildIndex(this.textBoxТекстКлассификатора, 0);
			this.statusPanel.Controls.SetChildIndex(this.hyperlinkLabelControl1, 0);
			// 
			// textBoxТекстКлассификатора
			// 
			this.textBoxТекстКлассификатора.BackColor = System.Drawing.Color.White;
			this.textBoxТекстКлассификатора.Location = new System.Drawing.Point(323, 5);
			this.textBoxТекстКлассификатора.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.textBoxТекстКлассификатора.Size = new System.Drawing.Size(1007, 21);
			// 
			// textBoxКодКлассификатора
			// 
			this.textBoxКодКлассификатора.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.textBoxКодКлассификатора.MinimumSize = new System.Drawing.Size(217, 23);
			this.textBoxКодКлассификатора.Size = new System.Drawing.Size(217, 21);
			// 
			// findButton
			// 
			this.findButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("findButton.ImageOptions.Image")));
			this.findButton.Location = new System.Drawing.Point(461, 4);
			this.findButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			// 
			// searchTextBox
			// 
			this.searchTextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.searchTextBox.Size = new System.Drawing.Size(453, 20);
			// 
			// toolTipController
			// 
			this.toolTipController.Rounded = true;
			this.toolTipController.ToolTipStyle = DevExpress.Utils.ToolTipStyle.Windows7;
			this.toolTipController.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
			// 
			// notFoundLabel
			// 
			this.notFoundLabel.AutoSize = true;
			this.notFoundLabel.ForeColor = System.Drawing.Color.Maroon;
			this.notFoundLabel.Location = new System.Drawing.Point(531, 7);
			this.notFoundLabel.Name = "notFoundLabel";
			this.notFoundLabel.Size = new System.Drawing.Size(104, 13);
			this.notFoundLabel.TabIndex = 3;
			this.notFoundLabel.Text = "Ничего не найдено";
			// 
			// searchTextProgressPanel
			// 
			this.searchTextProgressPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.searchTextProgressPanel.Appearance.Options.UseBackColor = true;
			this.searchTextProgressPanel.BarAnimationElementThickness = 1;
			this.searchTextProgressPanel.ContentAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.searchTextProgressPanel.Location = new System.Drawing.Point(527, 5);
			this.searchTextProgressPanel.Name = "searchTextProgressPanel";
			this.searchTextProgressPanel.ShowCaption = false;
			this.searchTextProgressPanel.ShowDescription = false;
			this.searchTextProgressPanel.Size = new System.Drawing.Size(28, 19);
			this.searchTextProgressPanel.TabIndex = 4;
			// 
			// hyperlinkLabelControl1
			// 
			this.hyperlinkLabelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.hyperlinkLabelControl1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.hyperlinkLabelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.hyperlinkLabelControl1.Location = new System.Drawing.Point(684, 2);
			this.hyperlinkLabelControl1.Name = "hyperlinkLabelControl1";
			this.hyperlinkLabelControl1.Size = new System.Drawing.Size(285, 22);
			this.hyperlinkLabelControl1.Padding = new System.Windows.Forms.Padding(4, 0, 0, 8);
			this.hyperlinkLabelControl1.TabIndex = 5;
			this.hyperlinkLabelControl1.Text = "Правила ведения и использования КТРУ (ПП РФ № 145)";
			this.hyperlinkLabelControl1.Click += new System.EventHandler(this.hyperlinkLabelControl1_Click);
			// 
			// xtraTabControl
			// 
			this.xtraTabControl.ClosePageButtonShowMode = DevExpress.XtraTab.ClosePageButtonShowMode.InAllTabPageHeaders;
			this.xtraTabControl.Location = new System.Drawing.Point(701, 37);
			this.xtraTabControl.Name = "xtraTabControl";
			this.xtraTabControl.SelectedTabPage = this.xtraTabPageMain;
			this.xtraTabControl.Size = new System.Drawing.Size(300, 300);
			this.xtraTabControl.TabIndex = 0;
			this.xtraTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageMain});
			this.xtraTabControl.CloseButtonClick += new System.EventHandler(this.xtraTabControl1_CloseButtonClick);
			// 
			// xtraTabPageMain
			// 
			this.xtraTabPageMain.Name = "xtraTabPageMain";
			this.xtraTabPageMain.Size = new System.Drawing.Size(294, 272);
			this.xtraTabPageMain.Text = "xtraTabPage1";
			// 
			// уточнитьХарактеристикиLink
			// 
			this.уточнитьХарактеристикиLink.Cursor = System.Windows.Forms.Cursors.Hand;
			this.уточнитьХарактеристикиLink.Location = new System.Drawing.Point(561, 8);
			this.уточнитьХарактеристикиLink.Name = "уточнитьХарактеристикиLink";
			this.уточнитьХарактеристикиLink.Size = new System.Drawing.Size(81, 13);
			this.уточнитьХарактеристикиLink.TabIndex = 7;
			this.уточнитьХарактеристикиLink.Text = "Уточнить поиск";
			// 
			// clearFilterButton
			// 
			this.clearFilterButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.clearFilterButton.ImageOptions.Image = global::Costs.Presentation.Properties.Resources.funnel2_remove1;
			this.clearFilterButton.Location = new System.Drawing.Point(654, 6);
			this.clearFilterButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.clearFilterButton.Name = "clearFilterButton";
			this.clearFilterButton.Size = new System.Drawing.Size(22, 19);
			this.clearFilterButton.TabIndex = 9;
			this.clearFilterButton.Visible = false;
			// 
			// checkТолькоУкрупненные
			// 
			this.checkТолькоУкрупненные.Location = new System.Drawing.Point(3, 28);
			this.checkТолькоУкрупненные.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.checkТолькоУкрупненные.Name = "checkТолькоУкрупненные";
			this.checkТолькоУкрупненные.Properties.Caption = "Показывать только укрупненные";
			this.checkТолькоУкрупненные.Size = new System.Drawing.Size(286, 19);
			this.checkТолькоУкрупненные.TabIndex = 10;
			// 
			// top100Panel
			// 
			this.top100Panel.Controls.Add(this.labelControl1);
			this.top100Panel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.top100Panel.Location = new System.Drawing.Point(2, 31);
			this.top100Panel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.top100Panel.Name = "top100Panel";
			this.top100Panel.Size = new System.Drawing.Size(967, 26);
			this.top100Panel.TabIndex = 77;
			this.top100Panel.Visible = false;
			// 
			// labelControl1
			// 
			this.labelControl1.Location = new System.Drawing.Point(7, 6);
			this.labelControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(180, 13);
			this.labelControl1.TabIndex = 0;
			this.labelControl1.Text = "Показаны первые 100 результатов";
			// 
			// checkТочноеСовпадение
			// 
			this.checkТочноеСовпадение.Location = new System.Drawing.Point(334, 27);
			this.checkТочноеСовпадение.Name = "checkТочноеСовпадение";
			this.checkТочноеСовпадение.Properties.Caption = "Точное совпадение";
			this.checkТочноеСовпадение.Size = new System.Drawing.Size(262, 19);
			this.checkТочноеСовпадение.TabIndex = 11;
			// 
			// предупреждениеControl
			// 
			this.предупреждениеControl.Dock = System.Windows.Forms.DockStyle.Right;
			this.предупреждениеControl.Size = new System.Drawing.Size(400, 40);
			this.предупреждениеControl.MaximumSize = new System.Drawing.Size(400, 40);
			this.предупреждениеControl.MinimumSize = new System.Drawing.Size(400, 40);
			// 
			// КТРУView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1371, 600);
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.MinimumSize = new System.Drawing.Size(1206, 506);
			this.Name = "КТРУView";
			((System.ComponentModel.ISupportInitialize)(this.searchPanel)).EndInit();
			this.searchPanel.ResumeLayout(false);
			this.searchPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.detailedInfoPanel)).EndInit();
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.statusPanel)).EndInit();
			this.statusPanel.ResumeLayout(false);
			this.statusPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.searchTextBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).EndInit();
			this.xtraTabControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.checkТолькоУкрупненные.Properties)).EndInit();
			this.top100Panel.ResumeLayout(false);
			this.top100Panel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkТочноеСовпадение.Properties)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
