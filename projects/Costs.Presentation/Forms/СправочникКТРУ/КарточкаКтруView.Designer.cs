namespace Costs.Presentation.Forms.СправочникКТРУ
{
	partial class КарточкаКтруView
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
			this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
			this.excelBtn = new DevExpress.XtraEditors.SimpleButton();
			this.нкмиMemoEdit = new DevExpress.XtraEditors.MemoEdit();
			this.описаниеTextEdit = new DevExpress.XtraEditors.MemoEdit();
			this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
			this.постановленияGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this.характеристикиGridView = new Mirivex.Controls.DXGrid.DXGridView();
			this.единицаИзмеренияTextEdit = new Costs.Controls.TextEditAsLabel();
			this.укрупненнаяTextEdit = new Costs.Controls.TextEditAsLabel();
			this.окпд2TextEdit = new Costs.Controls.TextEditAsLabel();
			this.обязательнаTextEdit = new Costs.Controls.TextEditAsLabel();
			this.наименованиеTextEdit = new Costs.Controls.TextEditAsLabel();
			this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemКтруGrid = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.описаниеLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemХарактеристикНет = new DevExpress.XtraLayout.EmptySpaceItem();
			this.layoutControlItemНКМИ = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
			this.справочноОкпдMemoEdit = new DevExpress.XtraEditors.MemoEdit();
			this.layoutControlItemСправочноОкпд = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
			this.layoutControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.нкмиMemoEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.описаниеTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.постановленияGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.единицаИзмеренияTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.укрупненнаяTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.окпд2TextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.обязательнаTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.наименованиеTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemКтруGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.описаниеLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemХарактеристикНет)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemНКМИ)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.справочноОкпдMemoEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemСправочноОкпд)).BeginInit();
			this.SuspendLayout();
			// 
			// layoutControl1
			// 
			this.layoutControl1.Controls.Add(this.справочноОкпдMemoEdit);
			this.layoutControl1.Controls.Add(this.excelBtn);
			this.layoutControl1.Controls.Add(this.нкмиMemoEdit);
			this.layoutControl1.Controls.Add(this.описаниеTextEdit);
			this.layoutControl1.Controls.Add(this.layoutControl2);
			this.layoutControl1.Controls.Add(this.характеристикиGridView);
			this.layoutControl1.Controls.Add(this.единицаИзмеренияTextEdit);
			this.layoutControl1.Controls.Add(this.укрупненнаяTextEdit);
			this.layoutControl1.Controls.Add(this.окпд2TextEdit);
			this.layoutControl1.Controls.Add(this.обязательнаTextEdit);
			this.layoutControl1.Controls.Add(this.наименованиеTextEdit);
			this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl1.Location = new System.Drawing.Point(0, 0);
			this.layoutControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.layoutControl1.Name = "layoutControl1";
			this.layoutControl1.OptionsView.UseDefaultDragAndDropRendering = false;
			this.layoutControl1.Root = this.layoutControlGroup1;
			this.layoutControl1.Size = new System.Drawing.Size(624, 439);
			this.layoutControl1.TabIndex = 0;
			this.layoutControl1.Text = "layoutControl1";
			// 
			// excelBtn
			// 
			this.excelBtn.ImageOptions.Image = global::Costs.Presentation.Properties.Resources.excel;
			this.excelBtn.Location = new System.Drawing.Point(493, 12);
			this.excelBtn.Name = "excelBtn";
			this.excelBtn.Size = new System.Drawing.Size(119, 28);
			this.excelBtn.StyleController = this.layoutControl1;
			this.excelBtn.TabIndex = 14;
			this.excelBtn.Text = "Выгрузить в Excel";
			// 
			// нкмиMemoEdit
			// 
			this.нкмиMemoEdit.EditValue = "";
			this.нкмиMemoEdit.Location = new System.Drawing.Point(182, 196);
			this.нкмиMemoEdit.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.нкмиMemoEdit.Name = "нкмиMemoEdit";
			this.нкмиMemoEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.нкмиMemoEdit.Properties.Appearance.Options.UseBackColor = true;
			this.нкмиMemoEdit.Properties.Appearance.Options.UseTextOptions = true;
			this.нкмиMemoEdit.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			this.нкмиMemoEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.нкмиMemoEdit.Properties.ReadOnly = true;
			this.нкмиMemoEdit.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.нкмиMemoEdit.Size = new System.Drawing.Size(255, 33);
			this.нкмиMemoEdit.StyleController = this.layoutControl1;
			this.нкмиMemoEdit.TabIndex = 13;
			// 
			// описаниеTextEdit
			// 
			this.описаниеTextEdit.EditValue = "";
			this.описаниеTextEdit.Location = new System.Drawing.Point(182, 44);
			this.описаниеTextEdit.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.описаниеTextEdit.Name = "описаниеTextEdit";
			this.описаниеTextEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.описаниеTextEdit.Properties.Appearance.Options.UseBackColor = true;
			this.описаниеTextEdit.Properties.Appearance.Options.UseTextOptions = true;
			this.описаниеTextEdit.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			this.описаниеTextEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.описаниеTextEdit.Properties.ReadOnly = true;
			this.описаниеTextEdit.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.описаниеTextEdit.Size = new System.Drawing.Size(430, 42);
			this.описаниеTextEdit.StyleController = this.layoutControl1;
			this.описаниеTextEdit.TabIndex = 1;
			// 
			// layoutControl2
			// 
			this.layoutControl2.Location = new System.Drawing.Point(441, 90);
			this.layoutControl2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.layoutControl2.Name = "layoutControl2";
			this.layoutControl2.OptionsView.UseDefaultDragAndDropRendering = false;
			this.layoutControl2.Root = this.постановленияGroup;
			this.layoutControl2.Size = new System.Drawing.Size(171, 181);
			this.layoutControl2.TabIndex = 12;
			this.layoutControl2.Text = "layoutControl2";
			// 
			// постановленияGroup
			// 
			this.постановленияGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.постановленияGroup.GroupBordersVisible = false;
			this.постановленияGroup.Name = "постановленияGroup";
			this.постановленияGroup.OptionsItemText.TextToControlDistance = 4;
			this.постановленияGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.постановленияGroup.Size = new System.Drawing.Size(171, 159);
			this.постановленияGroup.TextVisible = false;
			// 
			// характеристикиGridView
			// 
			this.характеристикиGridView.DrawFocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
			this.характеристикиGridView.ExportToExcelEnabled = true;
			this.характеристикиGridView.FocusedRowSourceIndex = null;
			this.характеристикиGridView.Location = new System.Drawing.Point(12, 275);
			this.характеристикиGridView.Multiselect = false;
			this.характеристикиGridView.Name = "характеристикиGridView";
			this.характеристикиGridView.RowPopupMenu = null;
			this.характеристикиGridView.ShowCheckBoxSelectorInColumnHeader = DevExpress.Utils.DefaultBoolean.Default;
			this.характеристикиGridView.ShowIndicator = true;
			this.характеристикиGridView.Size = new System.Drawing.Size(600, 81);
			this.характеристикиGridView.TabIndex = 11;
			this.характеристикиGridView.TopBarVisible = true;
			this.характеристикиGridView.УсловноеФорматированиеVisible = true;
			// 
			// единицаИзмеренияTextEdit
			// 
			this.единицаИзмеренияTextEdit.Location = new System.Drawing.Point(182, 170);
			this.единицаИзмеренияTextEdit.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.единицаИзмеренияTextEdit.Name = "единицаИзмеренияTextEdit";
			this.единицаИзмеренияTextEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.единицаИзмеренияTextEdit.Properties.Appearance.Options.UseBackColor = true;
			this.единицаИзмеренияTextEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.единицаИзмеренияTextEdit.Properties.ReadOnly = true;
			this.единицаИзмеренияTextEdit.Size = new System.Drawing.Size(255, 18);
			this.единицаИзмеренияTextEdit.StyleController = this.layoutControl1;
			this.единицаИзмеренияTextEdit.TabIndex = 5;
			// 
			// укрупненнаяTextEdit
			// 
			this.укрупненнаяTextEdit.Location = new System.Drawing.Point(182, 144);
			this.укрупненнаяTextEdit.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.укрупненнаяTextEdit.Name = "укрупненнаяTextEdit";
			this.укрупненнаяTextEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.укрупненнаяTextEdit.Properties.Appearance.Options.UseBackColor = true;
			this.укрупненнаяTextEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.укрупненнаяTextEdit.Properties.ReadOnly = true;
			this.укрупненнаяTextEdit.Size = new System.Drawing.Size(255, 18);
			this.укрупненнаяTextEdit.StyleController = this.layoutControl1;
			this.укрупненнаяTextEdit.TabIndex = 4;
			// 
			// окпд2TextEdit
			// 
			this.окпд2TextEdit.EditValue = "";
			this.окпд2TextEdit.Location = new System.Drawing.Point(182, 118);
			this.окпд2TextEdit.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.окпд2TextEdit.Name = "окпд2TextEdit";
			this.окпд2TextEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.окпд2TextEdit.Properties.Appearance.Options.UseBackColor = true;
			this.окпд2TextEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.окпд2TextEdit.Properties.ReadOnly = true;
			this.окпд2TextEdit.Size = new System.Drawing.Size(255, 18);
			this.окпд2TextEdit.StyleController = this.layoutControl1;
			this.окпд2TextEdit.TabIndex = 3;
			// 
			// обязательнаTextEdit
			// 
			this.обязательнаTextEdit.EditValue = "";
			this.обязательнаTextEdit.Location = new System.Drawing.Point(182, 92);
			this.обязательнаTextEdit.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.обязательнаTextEdit.Name = "обязательнаTextEdit";
			this.обязательнаTextEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.обязательнаTextEdit.Properties.Appearance.Options.UseBackColor = true;
			this.обязательнаTextEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.обязательнаTextEdit.Properties.ReadOnly = true;
			this.обязательнаTextEdit.Size = new System.Drawing.Size(255, 18);
			this.обязательнаTextEdit.StyleController = this.layoutControl1;
			this.обязательнаTextEdit.TabIndex = 2;
			// 
			// наименованиеTextEdit
			// 
			this.наименованиеTextEdit.Location = new System.Drawing.Point(12, 12);
			this.наименованиеTextEdit.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.наименованиеTextEdit.Name = "наименованиеTextEdit";
			this.наименованиеTextEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.наименованиеTextEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.наименованиеTextEdit.Properties.Appearance.Options.UseBackColor = true;
			this.наименованиеTextEdit.Properties.Appearance.Options.UseFont = true;
			this.наименованиеTextEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.наименованиеTextEdit.Properties.ReadOnly = true;
			this.наименованиеTextEdit.Size = new System.Drawing.Size(477, 22);
			this.наименованиеTextEdit.StyleController = this.layoutControl1;
			this.наименованиеTextEdit.TabIndex = 0;
			// 
			// layoutControlGroup1
			// 
			this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutControlGroup1.GroupBordersVisible = false;
			this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem3,
			this.layoutControlItem5,
			this.layoutControlItem6,
			this.layoutControlItemКтруGrid,
			this.layoutControlItem8,
			this.layoutControlItem2,
			this.layoutControlItem1,
			this.описаниеLayoutControlItem,
			this.layoutControlItemХарактеристикНет,
			this.layoutControlItemНКМИ,
			this.layoutControlItem4,
			this.layoutControlItemСправочноОкпд});
			this.layoutControlGroup1.Name = "layoutControlGroup1";
			this.layoutControlGroup1.OptionsItemText.TextToControlDistance = 4;
			this.layoutControlGroup1.Size = new System.Drawing.Size(624, 439);
			this.layoutControlGroup1.TextVisible = false;
			// 
			// layoutControlItem3
			// 
			this.layoutControlItem3.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.layoutControlItem3.AppearanceItemCaption.Options.UseFont = true;
			this.layoutControlItem3.Control = this.окпд2TextEdit;
			this.layoutControlItem3.Location = new System.Drawing.Point(0, 104);
			this.layoutControlItem3.MaxSize = new System.Drawing.Size(429, 26);
			this.layoutControlItem3.MinSize = new System.Drawing.Size(429, 26);
			this.layoutControlItem3.Name = "layoutControlItem3";
			this.layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 4, 4);
			this.layoutControlItem3.Size = new System.Drawing.Size(429, 26);
			this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem3.Text = "ОКПД2:";
			this.layoutControlItem3.TextSize = new System.Drawing.Size(166, 13);
			// 
			// layoutControlItem5
			// 
			this.layoutControlItem5.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.layoutControlItem5.AppearanceItemCaption.Options.UseFont = true;
			this.layoutControlItem5.Control = this.укрупненнаяTextEdit;
			this.layoutControlItem5.Location = new System.Drawing.Point(0, 130);
			this.layoutControlItem5.MaxSize = new System.Drawing.Size(429, 26);
			this.layoutControlItem5.MinSize = new System.Drawing.Size(429, 26);
			this.layoutControlItem5.Name = "layoutControlItem5";
			this.layoutControlItem5.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 4, 4);
			this.layoutControlItem5.Size = new System.Drawing.Size(429, 26);
			this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem5.Text = "Укрупненная:";
			this.layoutControlItem5.TextSize = new System.Drawing.Size(166, 13);
			// 
			// layoutControlItem6
			// 
			this.layoutControlItem6.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.layoutControlItem6.AppearanceItemCaption.Options.UseFont = true;
			this.layoutControlItem6.Control = this.единицаИзмеренияTextEdit;
			this.layoutControlItem6.Location = new System.Drawing.Point(0, 156);
			this.layoutControlItem6.MaxSize = new System.Drawing.Size(429, 26);
			this.layoutControlItem6.MinSize = new System.Drawing.Size(429, 26);
			this.layoutControlItem6.Name = "layoutControlItem6";
			this.layoutControlItem6.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 4, 4);
			this.layoutControlItem6.Size = new System.Drawing.Size(429, 26);
			this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem6.Text = "Единица измерения:";
			this.layoutControlItem6.TextSize = new System.Drawing.Size(166, 13);
			// 
			// layoutControlItemКтруGrid
			// 
			this.layoutControlItemКтруGrid.Control = this.характеристикиGridView;
			this.layoutControlItemКтруGrid.Location = new System.Drawing.Point(0, 263);
			this.layoutControlItemКтруGrid.Name = "layoutControlItemКтруGrid";
			this.layoutControlItemКтруGrid.Size = new System.Drawing.Size(604, 85);
			this.layoutControlItemКтруGrid.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemКтруGrid.TextVisible = false;
			// 
			// layoutControlItem8
			// 
			this.layoutControlItem8.Control = this.layoutControl2;
			this.layoutControlItem8.Location = new System.Drawing.Point(429, 78);
			this.layoutControlItem8.Name = "layoutControlItem8";
			this.layoutControlItem8.Size = new System.Drawing.Size(175, 185);
			this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem8.TextVisible = false;
			// 
			// layoutControlItem2
			// 
			this.layoutControlItem2.Control = this.наименованиеTextEdit;
			this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem2.MaxSize = new System.Drawing.Size(0, 32);
			this.layoutControlItem2.MinSize = new System.Drawing.Size(56, 32);
			this.layoutControlItem2.Name = "layoutControlItem2";
			this.layoutControlItem2.Size = new System.Drawing.Size(481, 32);
			this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem2.TextVisible = false;
			// 
			// layoutControlItem1
			// 
			this.layoutControlItem1.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.layoutControlItem1.AppearanceItemCaption.Options.UseFont = true;
			this.layoutControlItem1.Control = this.обязательнаTextEdit;
			this.layoutControlItem1.Location = new System.Drawing.Point(0, 78);
			this.layoutControlItem1.MaxSize = new System.Drawing.Size(429, 26);
			this.layoutControlItem1.MinSize = new System.Drawing.Size(429, 26);
			this.layoutControlItem1.Name = "layoutControlItem1";
			this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 4, 4);
			this.layoutControlItem1.Size = new System.Drawing.Size(429, 26);
			this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem1.Text = "Обязательна к применению:";
			this.layoutControlItem1.TextSize = new System.Drawing.Size(166, 13);
			// 
			// описаниеLayoutControlItem
			// 
			this.описаниеLayoutControlItem.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.описаниеLayoutControlItem.AppearanceItemCaption.Options.UseFont = true;
			this.описаниеLayoutControlItem.AppearanceItemCaption.Options.UseTextOptions = true;
			this.описаниеLayoutControlItem.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			this.описаниеLayoutControlItem.Control = this.описаниеTextEdit;
			this.описаниеLayoutControlItem.Location = new System.Drawing.Point(0, 32);
			this.описаниеLayoutControlItem.MaxSize = new System.Drawing.Size(0, 46);
			this.описаниеLayoutControlItem.MinSize = new System.Drawing.Size(190, 46);
			this.описаниеLayoutControlItem.Name = "описаниеLayoutControlItem";
			this.описаниеLayoutControlItem.OptionsPrint.AppearanceItemCaption.Options.UseTextOptions = true;
			this.описаниеLayoutControlItem.OptionsPrint.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			this.описаниеLayoutControlItem.Size = new System.Drawing.Size(604, 46);
			this.описаниеLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.описаниеLayoutControlItem.Text = "Описание:";
			this.описаниеLayoutControlItem.TextSize = new System.Drawing.Size(166, 13);
			// 
			// layoutControlItemХарактеристикНет
			// 
			this.layoutControlItemХарактеристикНет.AllowHotTrack = false;
			this.layoutControlItemХарактеристикНет.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.layoutControlItemХарактеристикНет.AppearanceItemCaption.Options.UseFont = true;
			this.layoutControlItemХарактеристикНет.AppearanceItemCaption.Options.UseTextOptions = true;
			this.layoutControlItemХарактеристикНет.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.layoutControlItemХарактеристикНет.Location = new System.Drawing.Point(0, 348);
			this.layoutControlItemХарактеристикНет.Name = "layoutControlItemХарактеристикНет";
			this.layoutControlItemХарактеристикНет.Size = new System.Drawing.Size(604, 71);
			this.layoutControlItemХарактеристикНет.Text = "Характеристик нет";
			this.layoutControlItemХарактеристикНет.TextSize = new System.Drawing.Size(166, 0);
			this.layoutControlItemХарактеристикНет.TextVisible = true;
			this.layoutControlItemХарактеристикНет.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			// 
			// layoutControlItemНКМИ
			// 
			this.layoutControlItemНКМИ.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.layoutControlItemНКМИ.AppearanceItemCaption.Options.UseFont = true;
			this.layoutControlItemНКМИ.AppearanceItemCaption.Options.UseTextOptions = true;
			this.layoutControlItemНКМИ.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			this.layoutControlItemНКМИ.Control = this.нкмиMemoEdit;
			this.layoutControlItemНКМИ.Location = new System.Drawing.Point(0, 182);
			this.layoutControlItemНКМИ.MaxSize = new System.Drawing.Size(0, 41);
			this.layoutControlItemНКМИ.MinSize = new System.Drawing.Size(164, 41);
			this.layoutControlItemНКМИ.Name = "layoutControlItemНКМИ";
			this.layoutControlItemНКМИ.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 4, 4);
			this.layoutControlItemНКМИ.Size = new System.Drawing.Size(429, 41);
			this.layoutControlItemНКМИ.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItemНКМИ.Text = "НКМИ:";
			this.layoutControlItemНКМИ.TextSize = new System.Drawing.Size(166, 13);
			// 
			// layoutControlItem4
			// 
			this.layoutControlItem4.Control = this.excelBtn;
			this.layoutControlItem4.Location = new System.Drawing.Point(481, 0);
			this.layoutControlItem4.MaxSize = new System.Drawing.Size(123, 32);
			this.layoutControlItem4.MinSize = new System.Drawing.Size(123, 32);
			this.layoutControlItem4.Name = "layoutControlItem4";
			this.layoutControlItem4.Size = new System.Drawing.Size(123, 32);
			this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem4.TextVisible = false;
			// 
			// справочноОкпдMemoEdit
			// 
			this.справочноОкпдMemoEdit.EditValue = "";
			this.справочноОкпдMemoEdit.Location = new System.Drawing.Point(182, 237);
			this.справочноОкпдMemoEdit.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.справочноОкпдMemoEdit.Name = "справочноОкпдMemoEdit";
			this.справочноОкпдMemoEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.справочноОкпдMemoEdit.Properties.Appearance.Options.UseBackColor = true;
			this.справочноОкпдMemoEdit.Properties.Appearance.Options.UseTextOptions = true;
			this.справочноОкпдMemoEdit.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			this.справочноОкпдMemoEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.справочноОкпдMemoEdit.Properties.ReadOnly = true;
			this.справочноОкпдMemoEdit.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.справочноОкпдMemoEdit.Size = new System.Drawing.Size(255, 32);
			this.справочноОкпдMemoEdit.StyleController = this.layoutControl1;
			this.справочноОкпдMemoEdit.TabIndex = 15;
			// 
			// layoutControlItemСправочноОкпд
			// 
			this.layoutControlItemСправочноОкпд.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.layoutControlItemСправочноОкпд.AppearanceItemCaption.Options.UseFont = true;
			this.layoutControlItemСправочноОкпд.AppearanceItemCaption.Options.UseTextOptions = true;
			this.layoutControlItemСправочноОкпд.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			this.layoutControlItemСправочноОкпд.Control = this.справочноОкпдMemoEdit;
			this.layoutControlItemСправочноОкпд.Location = new System.Drawing.Point(0, 223);
			this.layoutControlItemСправочноОкпд.MaxSize = new System.Drawing.Size(0, 40);
			this.layoutControlItemСправочноОкпд.MinSize = new System.Drawing.Size(184, 40);
			this.layoutControlItemСправочноОкпд.Name = "layoutControlItemСправочноОкпд";
			this.layoutControlItemСправочноОкпд.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 4, 4);
			this.layoutControlItemСправочноОкпд.Size = new System.Drawing.Size(429, 40);
			this.layoutControlItemСправочноОкпд.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItemСправочноОкпд.Text = "Справочно ОКПД2:";
			this.layoutControlItemСправочноОкпд.TextSize = new System.Drawing.Size(166, 13);
			// 
			// КарточкаКтруView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.layoutControl1);
			this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.Name = "КарточкаКтруView";
			this.Size = new System.Drawing.Size(624, 439);
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
			this.layoutControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.нкмиMemoEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.описаниеTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.постановленияGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.единицаИзмеренияTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.укрупненнаяTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.окпд2TextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.обязательнаTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.наименованиеTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemКтруGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.описаниеLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemХарактеристикНет)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemНКМИ)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.справочноОкпдMemoEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemСправочноОкпд)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private DevExpress.XtraLayout.LayoutControl layoutControl1;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
		private Costs.Controls.TextEditAsLabel наименованиеTextEdit;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
		private Costs.Controls.TextEditAsLabel обязательнаTextEdit;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
		private Costs.Controls.TextEditAsLabel единицаИзмеренияTextEdit;
		private Costs.Controls.TextEditAsLabel укрупненнаяTextEdit;
		private Costs.Controls.TextEditAsLabel окпд2TextEdit;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
		private Mirivex.Controls.DXGrid.DXGridView характеристикиGridView;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemКтруGrid;
		private DevExpress.XtraLayout.LayoutControl layoutControl2;
		private DevExpress.XtraLayout.LayoutControlGroup постановленияGroup;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
		private DevExpress.XtraEditors.MemoEdit описаниеTextEdit;
		private DevExpress.XtraLayout.LayoutControlItem описаниеLayoutControlItem;
		private DevExpress.XtraLayout.EmptySpaceItem layoutControlItemХарактеристикНет;
		private DevExpress.XtraEditors.MemoEdit нкмиMemoEdit;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemНКМИ;
		private DevExpress.XtraEditors.SimpleButton excelBtn;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
		private DevExpress.XtraEditors.MemoEdit справочноОкпдMemoEdit;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemСправочноОкпд;
	}
}
