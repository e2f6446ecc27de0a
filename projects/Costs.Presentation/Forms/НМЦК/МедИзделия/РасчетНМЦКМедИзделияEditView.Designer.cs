namespace Costs.Presentation.Forms.НМЦК.МедИзделия
{
	partial class РасчетНМЦКМедИзделияEditView
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private СтрокаРасчетаНМЦКМедИзделияListControl gridView;
		private DevExpress.XtraEditors.MemoEdit характеристикиMemoEdit;
		private DevExpress.XtraEditors.SimpleButton сформироватьПозициюButton;
		private DevExpress.XtraLayout.LayoutControlItem названиеLayoutControlItem;
		private Mirivex.Controls.DateTimeControl датаРасчетаDateTime;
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(РасчетНМЦКМедИзделияEditView));
            this.createReportButton = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.lblПредупреждениеПоПп620 = new DevExpress.XtraEditors.LabelControl();
            this.radioButtonPriceAggTypeПоСредневзвешенной = new System.Windows.Forms.RadioButton();
            this.radioButtonAggTypeПоМинимальной = new System.Windows.Forms.RadioButton();
            this.radioButtonPriceAggTypeПоСредней = new System.Windows.Forms.RadioButton();
            this.характеристикиMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.наименованиеMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.gridView = new Costs.Presentation.Forms.НМЦК.МедИзделия.СтрокаРасчетаНМЦКМедИзделияListControl();
            this.датаРасчетаDateTime = new Mirivex.Controls.DateTimeControl();
            this.сформироватьПозициюButton = new DevExpress.XtraEditors.SimpleButton();
            this.createЗакупкаButton = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.названиеLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.позицияLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.извещениеlayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlПредупреждениеПоПп620 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.характеристикиMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.наименованиеMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.названиеLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.позицияLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.извещениеlayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlПредупреждениеПоПп620)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonPanel
            // 
            this.buttonPanel.Location = new System.Drawing.Point(0, 516);
            this.buttonPanel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonPanel.Size = new System.Drawing.Size(1087, 45);
            // 
            // createReportButton
            // 
            this.createReportButton.Appearance.Options.UseTextOptions = true;
            this.createReportButton.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.createReportButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("createReportButton.ImageOptions.Image")));
            this.createReportButton.Location = new System.Drawing.Point(12, 469);
            this.createReportButton.Name = "createReportButton";
            this.createReportButton.Size = new System.Drawing.Size(190, 38);
            this.createReportButton.StyleController = this.layoutControl1;
            this.createReportButton.TabIndex = 3;
            this.createReportButton.Text = "Отчет обоснование НМЦК";
            this.createReportButton.Click += new System.EventHandler(this.createReportButton_Click);
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.layoutControl1.Controls.Add(this.lblПредупреждениеПоПп620);
            this.layoutControl1.Controls.Add(this.radioButtonPriceAggTypeПоСредневзвешенной);
            this.layoutControl1.Controls.Add(this.radioButtonAggTypeПоМинимальной);
            this.layoutControl1.Controls.Add(this.radioButtonPriceAggTypeПоСредней);
            this.layoutControl1.Controls.Add(this.характеристикиMemoEdit);
            this.layoutControl1.Controls.Add(this.наименованиеMemoEdit);
            this.layoutControl1.Controls.Add(this.gridView);
            this.layoutControl1.Controls.Add(this.createReportButton);
            this.layoutControl1.Controls.Add(this.датаРасчетаDateTime);
            this.layoutControl1.Controls.Add(this.сформироватьПозициюButton);
            this.layoutControl1.Controls.Add(this.createЗакупкаButton);
            this.layoutControl1.Location = new System.Drawing.Point(1, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1114, 242, 650, 400);
            this.layoutControl1.Root = this.layoutControlGroup2;
            this.layoutControl1.Size = new System.Drawing.Size(1088, 519);
            this.layoutControl1.TabIndex = 148;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // lblПредупреждениеПоПп620
            // 
            this.lblПредупреждениеПоПп620.AllowHtmlString = true;
            this.lblПредупреждениеПоПп620.Appearance.ForeColor = System.Drawing.Color.Maroon;
            this.lblПредупреждениеПоПп620.Appearance.Options.UseForeColor = true;
            this.lblПредупреждениеПоПп620.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblПредупреждениеПоПп620.Location = new System.Drawing.Point(12, 153);
            this.lblПредупреждениеПоПп620.Name = "lblПредупреждениеПоПп620";
            this.lblПредупреждениеПоПп620.Size = new System.Drawing.Size(699, 13);
            this.lblПредупреждениеПоПп620.StyleController = this.layoutControl1;
            this.lblПредупреждениеПоПп620.TabIndex = 1004;
            this.lblПредупреждениеПоПп620.Text = "Закупка может попасть под ПП 620. <href>Проверьте</href>" +
    " условия и исключения применения ПП 620. Разделите закупку в случае необходимос" +
    "ти.";
            // 
            // radioButtonPriceAggTypeПоСредневзвешенной
            // 
            this.radioButtonPriceAggTypeПоСредневзвешенной.Location = new System.Drawing.Point(194, 116);
            this.radioButtonPriceAggTypeПоСредневзвешенной.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.radioButtonPriceAggTypeПоСредневзвешенной.Name = "radioButtonPriceAggTypeПоСредневзвешенной";
            this.radioButtonPriceAggTypeПоСредневзвешенной.Size = new System.Drawing.Size(212, 33);
            this.radioButtonPriceAggTypeПоСредневзвешенной.TabIndex = 1003;
            this.radioButtonPriceAggTypeПоСредневзвешенной.TabStop = true;
            this.radioButtonPriceAggTypeПоСредневзвешенной.Text = "по средневзвешенной";
            this.radioButtonPriceAggTypeПоСредневзвешенной.UseVisualStyleBackColor = true;
            // 
            // radioButtonAggTypeПоМинимальной
            // 
            this.radioButtonAggTypeПоМинимальной.Location = new System.Drawing.Point(541, 116);
            this.radioButtonAggTypeПоМинимальной.Name = "radioButtonAggTypeПоМинимальной";
            this.radioButtonAggTypeПоМинимальной.Size = new System.Drawing.Size(179, 33);
            this.radioButtonAggTypeПоМинимальной.TabIndex = 1000;
            this.radioButtonAggTypeПоМинимальной.TabStop = true;
            this.radioButtonAggTypeПоМинимальной.Text = "по минимальной";
            this.radioButtonAggTypeПоМинимальной.UseVisualStyleBackColor = true;
            // 
            // radioButtonPriceAggTypeПоСредней
            // 
            this.radioButtonPriceAggTypeПоСредней.Location = new System.Drawing.Point(410, 116);
            this.radioButtonPriceAggTypeПоСредней.MinimumSize = new System.Drawing.Size(85, 0);
            this.radioButtonPriceAggTypeПоСредней.Name = "radioButtonPriceAggTypeПоСредней";
            this.radioButtonPriceAggTypeПоСредней.Size = new System.Drawing.Size(127, 33);
            this.radioButtonPriceAggTypeПоСредней.TabIndex = 1000;
            this.radioButtonPriceAggTypeПоСредней.TabStop = true;
            this.radioButtonPriceAggTypeПоСредней.Text = "по средней";
            this.radioButtonPriceAggTypeПоСредней.UseVisualStyleBackColor = true;
            // 
            // характеристикиMemoEdit
            // 
            this.характеристикиMemoEdit.Location = new System.Drawing.Point(194, 76);
            this.характеристикиMemoEdit.Name = "характеристикиMemoEdit";
            this.характеристикиMemoEdit.Size = new System.Drawing.Size(882, 36);
            this.характеристикиMemoEdit.StyleController = this.layoutControl1;
            this.характеристикиMemoEdit.TabIndex = 5;
            // 
            // наименованиеMemoEdit
            // 
            this.наименованиеMemoEdit.Location = new System.Drawing.Point(194, 36);
            this.наименованиеMemoEdit.Name = "наименованиеMemoEdit";
            this.наименованиеMemoEdit.Size = new System.Drawing.Size(882, 36);
            this.наименованиеMemoEdit.StyleController = this.layoutControl1;
            this.наименованиеMemoEdit.TabIndex = 4;
            // 
            // gridView
            // 
            this.gridView.Location = new System.Drawing.Point(12, 170);
            this.gridView.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gridView.Name = "gridView";
            this.gridView.RowAutoHeight = true;
            this.gridView.ShowGroupPanel = false;
            this.gridView.Size = new System.Drawing.Size(1064, 295);
            this.gridView.TabIndex = 6;
            // 
            // датаРасчетаDateTime
            // 
            this.датаРасчетаDateTime.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.датаРасчетаDateTime.Location = new System.Drawing.Point(194, 12);
            this.датаРасчетаDateTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.датаРасчетаDateTime.MinimumSize = new System.Drawing.Size(80, 20);
            this.датаРасчетаDateTime.MinValue = new System.DateTime(0L);
            this.датаРасчетаDateTime.Name = "датаРасчетаDateTime";
            this.датаРасчетаDateTime.Size = new System.Drawing.Size(882, 20);
            this.датаРасчетаDateTime.TabIndex = 1001;
            this.датаРасчетаDateTime.Value = null;
            // 
            // сформироватьПозициюButton
            // 
            this.сформироватьПозициюButton.Appearance.Options.UseTextOptions = true;
            this.сформироватьПозициюButton.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.сформироватьПозициюButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("сформироватьПозициюButton.ImageOptions.Image")));
            this.сформироватьПозициюButton.Location = new System.Drawing.Point(206, 469);
            this.сформироватьПозициюButton.Name = "сформироватьПозициюButton";
            this.сформироватьПозициюButton.Size = new System.Drawing.Size(190, 38);
            this.сформироватьПозициюButton.StyleController = this.layoutControl1;
            this.сформироватьПозициюButton.TabIndex = 1000;
            this.сформироватьПозициюButton.Text = "Сформировать позицию плана-графика";
            this.сформироватьПозициюButton.Click += new System.EventHandler(this.сформироватьПозициюButton_Click);
            // 
            // createЗакупкаButton
            // 
            this.createЗакупкаButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("createЗакупкаButton.ImageOptions.Image")));
            this.createЗакупкаButton.Location = new System.Drawing.Point(400, 469);
            this.createЗакупкаButton.Name = "createЗакупкаButton";
            this.createЗакупкаButton.Size = new System.Drawing.Size(156, 38);
            this.createЗакупкаButton.StyleController = this.layoutControl1;
            this.createЗакупкаButton.TabIndex = 1002;
            this.createЗакупкаButton.Text = "Создать закупку";
            this.createЗакупкаButton.Click += new System.EventHandler(this.createЗакупкаButton_Click);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.названиеLayoutControlItem,
            this.layoutControlItem4,
            this.layoutControlItem1,
            this.layoutControlItem6,
            this.позицияLayoutControlItem,
            this.извещениеlayoutControlItem,
            this.layoutControlItem2,
            this.layoutControlItem7,
            this.emptySpaceItem2,
            this.layoutControlItem8,
            this.layoutControlItem3,
            this.emptySpaceItem1,
            this.layoutControlПредупреждениеПоПп620});
            this.layoutControlGroup2.Name = "Root";
            this.layoutControlGroup2.Size = new System.Drawing.Size(1088, 519);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // названиеLayoutControlItem
            // 
            this.названиеLayoutControlItem.Control = this.наименованиеMemoEdit;
            this.названиеLayoutControlItem.Location = new System.Drawing.Point(0, 24);
            this.названиеLayoutControlItem.MaxSize = new System.Drawing.Size(0, 40);
            this.названиеLayoutControlItem.MinSize = new System.Drawing.Size(200, 40);
            this.названиеLayoutControlItem.Name = "названиеLayoutControlItem";
            this.названиеLayoutControlItem.Size = new System.Drawing.Size(1068, 40);
            this.названиеLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.названиеLayoutControlItem.Text = "Название";
            this.названиеLayoutControlItem.TextLocation = DevExpress.Utils.Locations.Left;
            this.названиеLayoutControlItem.TextSize = new System.Drawing.Size(179, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.gridView;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 158);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(1068, 299);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.createReportButton;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 457);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(194, 42);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(194, 42);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(194, 42);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.датаРасчетаDateTime;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(163, 24);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(1068, 24);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.Text = "Дата расчета";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(179, 13);
            // 
            // позицияLayoutControlItem
            // 
            this.позицияLayoutControlItem.Control = this.сформироватьПозициюButton;
            this.позицияLayoutControlItem.Location = new System.Drawing.Point(194, 457);
            this.позицияLayoutControlItem.MaxSize = new System.Drawing.Size(194, 42);
            this.позицияLayoutControlItem.MinSize = new System.Drawing.Size(194, 42);
            this.позицияLayoutControlItem.Name = "позицияLayoutControlItem";
            this.позицияLayoutControlItem.Size = new System.Drawing.Size(194, 42);
            this.позицияLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.позицияLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.позицияLayoutControlItem.TextVisible = false;
            // 
            // извещениеlayoutControlItem
            // 
            this.извещениеlayoutControlItem.Control = this.createЗакупкаButton;
            this.извещениеlayoutControlItem.Location = new System.Drawing.Point(388, 457);
            this.извещениеlayoutControlItem.MaxSize = new System.Drawing.Size(160, 42);
            this.извещениеlayoutControlItem.MinSize = new System.Drawing.Size(160, 42);
            this.извещениеlayoutControlItem.Name = "извещениеlayoutControlItem";
            this.извещениеlayoutControlItem.Size = new System.Drawing.Size(160, 42);
            this.извещениеlayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.извещениеlayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.извещениеlayoutControlItem.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.характеристикиMemoEdit;
            this.layoutControlItem2.CustomizationFormText = "Характеристики объектов закупки";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 64);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(1068, 40);
            this.layoutControlItem2.Text = "Характеристики объектов закупки";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(179, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.radioButtonAggTypeПоМинимальной;
            this.layoutControlItem7.Location = new System.Drawing.Point(529, 104);
            this.layoutControlItem7.MaxSize = new System.Drawing.Size(183, 37);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(183, 37);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(183, 37);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.Text = "Расчет по минимальной цене";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(548, 457);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(520, 42);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.radioButtonPriceAggTypeПоСредневзвешенной;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 104);
            this.layoutControlItem8.MaxSize = new System.Drawing.Size(398, 37);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(398, 37);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(398, 37);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.Text = "Способ расчета цены";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(179, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.radioButtonPriceAggTypeПоСредней;
            this.layoutControlItem3.Location = new System.Drawing.Point(398, 104);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(131, 37);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(131, 37);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(131, 37);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(712, 104);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(356, 37);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlПредупреждениеПоПп620
            // 
            this.layoutControlПредупреждениеПоПп620.Control = this.lblПредупреждениеПоПп620;
            this.layoutControlПредупреждениеПоПп620.Location = new System.Drawing.Point(0, 141);
            this.layoutControlПредупреждениеПоПп620.Name = "layoutControlПредупреждениеПоПп620";
            this.layoutControlПредупреждениеПоПп620.Size = new System.Drawing.Size(1068, 17);
            this.layoutControlПредупреждениеПоПп620.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlПредупреждениеПоПп620.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.radioButtonPriceAggTypeПоСредней;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 29);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(741, 25);
            this.layoutControlItem5.Text = "Расчет по средней цене";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(179, 13);
            // 
            // РасчетНМЦКМедИзделияEditView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1087, 561);
            this.Controls.Add(this.layoutControl1);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "РасчетНМЦКМедИзделияEditView";
            this.OKVisible = true;
            this.Text = "Расчет НМЦК мед. изделия";
            this.Title = "Расчет НМЦК мед. изделия";
            this.Controls.SetChildIndex(this.layoutControl1, 0);
            this.Controls.SetChildIndex(this.buttonPanel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.характеристикиMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.наименованиеMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.названиеLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.позицияLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.извещениеlayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlПредупреждениеПоПп620)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion

		private DevExpress.XtraEditors.MemoEdit наименованиеMemoEdit;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
		private DevExpress.XtraLayout.LayoutControlItem позицияLayoutControlItem;
		private DevExpress.XtraEditors.SimpleButton createЗакупкаButton;		
		private DevExpress.XtraLayout.LayoutControlItem извещениеlayoutControlItem;
		private DevExpress.XtraEditors.SimpleButton createReportButton;     
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
		private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private System.Windows.Forms.RadioButton radioButtonAggTypeПоМинимальной;
        private System.Windows.Forms.RadioButton radioButtonPriceAggTypeПоСредней;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
		private System.Windows.Forms.RadioButton radioButtonPriceAggTypeПоСредневзвешенной;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.LabelControl lblПредупреждениеПоПп620;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlПредупреждениеПоПп620;
    }
}
