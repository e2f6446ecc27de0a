namespace Costs.Presentation.ИмпортОплат
{
	partial class ИмпортОплатИзExcelView
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ИмпортОплатИзExcelView));
			this.fileNameTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
			this.simpleButtonUniqueKeySettings = new DevExpress.XtraEditors.SimpleButton();
			this.labelControlExcelExample = new DevExpress.XtraEditors.LabelControl();
			this.buttonResetCache = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonOpen1CHelp = new DevExpress.XtraEditors.SimpleButton();
			this.загрузитьButton = new DevExpress.XtraEditors.SimpleButton();
			this.отменаButton = new DevExpress.XtraEditors.SimpleButton();
			this.chooseFileButton = new DevExpress.XtraEditors.SimpleButton();
			this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
			this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemShow1CHelp = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemUniqueKeySettings = new DevExpress.XtraLayout.LayoutControlItem();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.panelControl1CHelp = new DevExpress.XtraEditors.PanelControl();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.simpleButtonClose1cHelp = new DevExpress.XtraEditors.SimpleButton();
			this.labelControl1CHelp = new DevExpress.XtraEditors.LabelControl();
			this.splitterControlV1C = new DevExpress.XtraEditors.SplitterControl();
			this.импортОплатValidationResultControl = new Costs.Presentation.ИмпортОплат.ИмпортОплатValidationResultControl();
			this.bindableGridView = new Costs.Tools.CustomizableImportFromExcel.BindableGridView();
			this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemValidation = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(this.fileNameTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
			this.layoutControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemShow1CHelp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemUniqueKeySettings)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1CHelp)).BeginInit();
			this.panelControl1CHelp.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemValidation)).BeginInit();
			this.SuspendLayout();
			// 
			// fileNameTextEdit
			// 
			this.fileNameTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.fileNameTextEdit.Location = new System.Drawing.Point(365, 54);
			this.fileNameTextEdit.Name = "fileNameTextEdit";
			this.fileNameTextEdit.Properties.ReadOnly = true;
			this.fileNameTextEdit.Size = new System.Drawing.Size(447, 20);
			this.fileNameTextEdit.StyleController = this.layoutControl1;
			this.fileNameTextEdit.TabIndex = 2;
			// 
			// layoutControl1
			// 
			this.layoutControl1.Controls.Add(this.simpleButtonUniqueKeySettings);
			this.layoutControl1.Controls.Add(this.labelControlExcelExample);
			this.layoutControl1.Controls.Add(this.buttonResetCache);
			this.layoutControl1.Controls.Add(this.simpleButtonOpen1CHelp);
			this.layoutControl1.Controls.Add(this.импортОплатValidationResultControl);
			this.layoutControl1.Controls.Add(this.bindableGridView);
			this.layoutControl1.Controls.Add(this.загрузитьButton);
			this.layoutControl1.Controls.Add(this.отменаButton);
			this.layoutControl1.Controls.Add(this.chooseFileButton);
			this.layoutControl1.Controls.Add(this.fileNameTextEdit);
			this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl1.Location = new System.Drawing.Point(0, 0);
			this.layoutControl1.Name = "layoutControl1";
			this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(693, 254, 250, 350);
			this.layoutControl1.Root = this.layoutControlGroup1;
			this.layoutControl1.Size = new System.Drawing.Size(858, 662);
			this.layoutControl1.TabIndex = 0;
			this.layoutControl1.Text = "layoutControl1";
			// 
			// simpleButtonUniqueKeySettings
			// 
			this.simpleButtonUniqueKeySettings.AutoWidthInLayoutControl = true;
			this.simpleButtonUniqueKeySettings.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonUniqueKeySettings.ImageOptions.Image")));
			this.simpleButtonUniqueKeySettings.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
			this.simpleButtonUniqueKeySettings.Location = new System.Drawing.Point(149, 625);
			this.simpleButtonUniqueKeySettings.MinimumSize = new System.Drawing.Size(25, 25);
			this.simpleButtonUniqueKeySettings.Name = "simpleButtonUniqueKeySettings";
			this.simpleButtonUniqueKeySettings.Size = new System.Drawing.Size(25, 25);
			this.simpleButtonUniqueKeySettings.StyleController = this.layoutControl1;
			this.simpleButtonUniqueKeySettings.TabIndex = 9;
			this.simpleButtonUniqueKeySettings.ToolTip = "Изменить настройки сопоставления оплат";
			// 
			// labelControlExcelExample
			// 
			this.labelControlExcelExample.AllowHtmlString = true;
			this.labelControlExcelExample.Cursor = System.Windows.Forms.Cursors.Hand;
			this.labelControlExcelExample.Location = new System.Drawing.Point(283, 24);
			this.labelControlExcelExample.Name = "labelControlExcelExample";
			this.labelControlExcelExample.Size = new System.Drawing.Size(204, 13);
			this.labelControlExcelExample.StyleController = this.layoutControl1;
			this.labelControlExcelExample.TabIndex = 0;
			this.labelControlExcelExample.Text = "<href>(скачать пример)</href> <b>или в программе 1С";
			// 
			// buttonResetCache
			// 
			this.buttonResetCache.AutoWidthInLayoutControl = true;
			this.buttonResetCache.Location = new System.Drawing.Point(12, 625);
			this.buttonResetCache.MinimumSize = new System.Drawing.Size(125, 25);
			this.buttonResetCache.Name = "buttonResetCache";
			this.buttonResetCache.Size = new System.Drawing.Size(125, 25);
			this.buttonResetCache.StyleController = this.layoutControl1;
			this.buttonResetCache.TabIndex = 6;
			this.buttonResetCache.Text = "Повторить проверку";
			// 
			// simpleButtonOpen1CHelp
			// 
			this.simpleButtonOpen1CHelp.AutoWidthInLayoutControl = true;
			this.simpleButtonOpen1CHelp.ImageOptions.Image = global::Costs.Presentation.Properties.Resources._1C_32x32;
			this.simpleButtonOpen1CHelp.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleRight;
			this.simpleButtonOpen1CHelp.Location = new System.Drawing.Point(596, 12);
			this.simpleButtonOpen1CHelp.MinimumSize = new System.Drawing.Size(250, 0);
			this.simpleButtonOpen1CHelp.Name = "simpleButtonOpen1CHelp";
			this.simpleButtonOpen1CHelp.Size = new System.Drawing.Size(250, 38);
			this.simpleButtonOpen1CHelp.StyleController = this.layoutControl1;
			this.simpleButtonOpen1CHelp.TabIndex = 1;
			this.simpleButtonOpen1CHelp.Text = "Как получить файл для импорта из 1С?";
			// 
			// загрузитьButton
			// 
			this.загрузитьButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.загрузитьButton.AutoWidthInLayoutControl = true;
			this.загрузитьButton.Location = new System.Drawing.Point(634, 625);
			this.загрузитьButton.MinimumSize = new System.Drawing.Size(100, 25);
			this.загрузитьButton.Name = "загрузитьButton";
			this.загрузитьButton.Size = new System.Drawing.Size(100, 25);
			this.загрузитьButton.StyleController = this.layoutControl1;
			this.загрузитьButton.TabIndex = 7;
			this.загрузитьButton.Text = "Загрузить";
			// 
			// отменаButton
			// 
			this.отменаButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.отменаButton.AutoWidthInLayoutControl = true;
			this.отменаButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.отменаButton.Location = new System.Drawing.Point(746, 625);
			this.отменаButton.MinimumSize = new System.Drawing.Size(100, 25);
			this.отменаButton.Name = "отменаButton";
			this.отменаButton.Size = new System.Drawing.Size(100, 25);
			this.отменаButton.StyleController = this.layoutControl1;
			this.отменаButton.TabIndex = 8;
			this.отменаButton.Text = "Отмена";
			// 
			// chooseFileButton
			// 
			this.chooseFileButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.chooseFileButton.Location = new System.Drawing.Point(816, 54);
			this.chooseFileButton.MaximumSize = new System.Drawing.Size(30, 22);
			this.chooseFileButton.MinimumSize = new System.Drawing.Size(30, 22);
			this.chooseFileButton.Name = "chooseFileButton";
			this.chooseFileButton.Size = new System.Drawing.Size(30, 22);
			this.chooseFileButton.StyleController = this.layoutControl1;
			this.chooseFileButton.TabIndex = 3;
			this.chooseFileButton.Text = "...";
			// 
			// layoutControlGroup1
			// 
			this.layoutControlGroup1.CustomizationFormText = "Root";
			this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutControlGroup1.GroupBordersVisible = false;
			this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.emptySpaceItem2,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.emptySpaceItem3,
            this.layoutControlItem2,
            this.layoutControlItemValidation,
            this.splitterItem1,
            this.layoutControlItem8,
            this.layoutControlItemShow1CHelp,
            this.layoutControlItem6,
            this.layoutControlItem3,
            this.layoutControlItemUniqueKeySettings});
			this.layoutControlGroup1.Name = "Root";
			this.layoutControlGroup1.Size = new System.Drawing.Size(858, 662);
			this.layoutControlGroup1.TextVisible = false;
			// 
			// layoutControlItem1
			// 
			this.layoutControlItem1.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.layoutControlItem1.AppearanceItemCaption.Options.UseFont = true;
			this.layoutControlItem1.Control = this.fileNameTextEdit;
			this.layoutControlItem1.CustomizationFormText = "Excel-файл (с расширением .xls, .xlsx):";
			this.layoutControlItem1.Location = new System.Drawing.Point(0, 42);
			this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 26);
			this.layoutControlItem1.MinSize = new System.Drawing.Size(407, 26);
			this.layoutControlItem1.Name = "layoutControlItem1";
			this.layoutControlItem1.Size = new System.Drawing.Size(804, 26);
			this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem1.Text = "Шаг 2.   Выбрать файл с оплатами для загрузки (.xls, .xlsx)";
			this.layoutControlItem1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this.layoutControlItem1.TextSize = new System.Drawing.Size(343, 13);
			this.layoutControlItem1.TextToControlDistance = 10;
			// 
			// emptySpaceItem2
			// 
			this.emptySpaceItem2.AllowHotTrack = false;
			this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
			this.emptySpaceItem2.Location = new System.Drawing.Point(166, 613);
			this.emptySpaceItem2.Name = "emptySpaceItem2";
			this.emptySpaceItem2.Size = new System.Drawing.Size(456, 29);
			this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
			// 
			// layoutControlItem4
			// 
			this.layoutControlItem4.Control = this.отменаButton;
			this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
			this.layoutControlItem4.Location = new System.Drawing.Point(726, 613);
			this.layoutControlItem4.Name = "layoutControlItem4";
			this.layoutControlItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 2, 2, 2);
			this.layoutControlItem4.Size = new System.Drawing.Size(112, 29);
			this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem4.TextVisible = false;
			// 
			// layoutControlItem5
			// 
			this.layoutControlItem5.Control = this.загрузитьButton;
			this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
			this.layoutControlItem5.Location = new System.Drawing.Point(622, 613);
			this.layoutControlItem5.Name = "layoutControlItem5";
			this.layoutControlItem5.Size = new System.Drawing.Size(104, 29);
			this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem5.TextVisible = false;
			// 
			// emptySpaceItem3
			// 
			this.emptySpaceItem3.AllowHotTrack = false;
			this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
			this.emptySpaceItem3.Location = new System.Drawing.Point(0, 603);
			this.emptySpaceItem3.MaxSize = new System.Drawing.Size(634, 10);
			this.emptySpaceItem3.MinSize = new System.Drawing.Size(634, 10);
			this.emptySpaceItem3.Name = "emptySpaceItem3";
			this.emptySpaceItem3.Size = new System.Drawing.Size(838, 10);
			this.emptySpaceItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
			// 
			// splitterItem1
			// 
			this.splitterItem1.AllowHotTrack = true;
			this.splitterItem1.CustomizationFormText = "splitterItem1";
			this.splitterItem1.Location = new System.Drawing.Point(0, 367);
			this.splitterItem1.Name = "splitterItem1";
			this.splitterItem1.Size = new System.Drawing.Size(838, 5);
			// 
			// layoutControlItem8
			// 
			this.layoutControlItem8.Control = this.buttonResetCache;
			this.layoutControlItem8.CustomizationFormText = "layoutControlItem8";
			this.layoutControlItem8.Location = new System.Drawing.Point(0, 613);
			this.layoutControlItem8.Name = "layoutControlItem8";
			this.layoutControlItem8.Size = new System.Drawing.Size(129, 29);
			this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem8.TextVisible = false;
			// 
			// layoutControlItemShow1CHelp
			// 
			this.layoutControlItemShow1CHelp.Control = this.simpleButtonOpen1CHelp;
			this.layoutControlItemShow1CHelp.ControlAlignment = System.Drawing.ContentAlignment.TopRight;
			this.layoutControlItemShow1CHelp.CustomizationFormText = "Шаг 1. Подготовить файл с оплатами в Excel";
			this.layoutControlItemShow1CHelp.Location = new System.Drawing.Point(584, 0);
			this.layoutControlItemShow1CHelp.Name = "layoutControlItemShow1CHelp";
			this.layoutControlItemShow1CHelp.Size = new System.Drawing.Size(254, 42);
			this.layoutControlItemShow1CHelp.Text = "Шаг 1. Подготовить файл с оплатами в Excel";
			this.layoutControlItemShow1CHelp.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemShow1CHelp.TextVisible = false;
			// 
			// layoutControlItem6
			// 
			this.layoutControlItem6.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.layoutControlItem6.AppearanceItemCaption.Options.UseFont = true;
			this.layoutControlItem6.AppearanceItemCaption.Options.UseTextOptions = true;
			this.layoutControlItem6.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			this.layoutControlItem6.Control = this.labelControlExcelExample;
			this.layoutControlItem6.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.layoutControlItem6.CustomizationFormText = "Шаг 1.   Подготовить файл с оплатами в Excel";
			this.layoutControlItem6.FillControlToClientArea = false;
			this.layoutControlItem6.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem6.MaxSize = new System.Drawing.Size(0, 42);
			this.layoutControlItem6.MinSize = new System.Drawing.Size(1, 42);
			this.layoutControlItem6.Name = "layoutControlItem6";
			this.layoutControlItem6.Size = new System.Drawing.Size(584, 42);
			this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem6.Text = "Шаг 1.   Подготовить файл с оплатами в Excel";
			this.layoutControlItem6.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this.layoutControlItem6.TextSize = new System.Drawing.Size(266, 13);
			this.layoutControlItem6.TextToControlDistance = 5;
			// 
			// layoutControlItem3
			// 
			this.layoutControlItem3.Control = this.chooseFileButton;
			this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
			this.layoutControlItem3.Location = new System.Drawing.Point(804, 42);
			this.layoutControlItem3.Name = "layoutControlItem3";
			this.layoutControlItem3.Size = new System.Drawing.Size(34, 26);
			this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem3.TextVisible = false;
			// 
			// layoutControlItemUniqueKeySettings
			// 
			this.layoutControlItemUniqueKeySettings.Control = this.simpleButtonUniqueKeySettings;
			this.layoutControlItemUniqueKeySettings.CustomizationFormText = "layoutControlItemUniqueKeySettings";
			this.layoutControlItemUniqueKeySettings.Location = new System.Drawing.Point(129, 613);
			this.layoutControlItemUniqueKeySettings.Name = "layoutControlItemUniqueKeySettings";
			this.layoutControlItemUniqueKeySettings.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 2, 2, 2);
			this.layoutControlItemUniqueKeySettings.Size = new System.Drawing.Size(37, 29);
			this.layoutControlItemUniqueKeySettings.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemUniqueKeySettings.TextVisible = false;
			// 
			// openFileDialog
			// 
			this.openFileDialog.Filter = "xls files|*.xls; *.xlsx";
			// 
			// panelControl1CHelp
			// 
			this.panelControl1CHelp.Controls.Add(this.pictureBox1);
			this.panelControl1CHelp.Controls.Add(this.simpleButtonClose1cHelp);
			this.panelControl1CHelp.Controls.Add(this.labelControl1CHelp);
			this.panelControl1CHelp.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelControl1CHelp.Location = new System.Drawing.Point(858, 0);
			this.panelControl1CHelp.Name = "panelControl1CHelp";
			this.panelControl1CHelp.Size = new System.Drawing.Size(326, 662);
			this.panelControl1CHelp.TabIndex = 2;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pictureBox1.Image = global::Costs.Presentation.Properties.Resources._1C_32x32;
			this.pictureBox1.Location = new System.Drawing.Point(6, 5);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(308, 32);
			this.pictureBox1.TabIndex = 2;
			this.pictureBox1.TabStop = false;
			// 
			// simpleButtonClose1cHelp
			// 
			this.simpleButtonClose1cHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.simpleButtonClose1cHelp.Location = new System.Drawing.Point(164, 625);
			this.simpleButtonClose1cHelp.Name = "simpleButtonClose1cHelp";
			this.simpleButtonClose1cHelp.Size = new System.Drawing.Size(150, 25);
			this.simpleButtonClose1cHelp.TabIndex = 1;
			this.simpleButtonClose1cHelp.Text = "Закрыть подсказку";
			// 
			// labelControl1CHelp
			// 
			this.labelControl1CHelp.AllowHtmlString = true;
			this.labelControl1CHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.labelControl1CHelp.Appearance.BackColor = System.Drawing.Color.White;
			this.labelControl1CHelp.Appearance.Options.UseBackColor = true;
			this.labelControl1CHelp.Appearance.Options.UseTextOptions = true;
			this.labelControl1CHelp.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			this.labelControl1CHelp.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.labelControl1CHelp.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControl1CHelp.Cursor = System.Windows.Forms.Cursors.Default;
			this.labelControl1CHelp.Location = new System.Drawing.Point(6, 43);
			this.labelControl1CHelp.Name = "labelControl1CHelp";
			this.labelControl1CHelp.Size = new System.Drawing.Size(308, 568);
			this.labelControl1CHelp.TabIndex = 0;
			this.labelControl1CHelp.Text = resources.GetString("labelControl1CHelp.Text");
			// 
			// splitterControlV1C
			// 
			this.splitterControlV1C.Dock = System.Windows.Forms.DockStyle.Right;
			this.splitterControlV1C.Location = new System.Drawing.Point(853, 0);
			this.splitterControlV1C.Name = "splitterControlV1C";
			this.splitterControlV1C.Size = new System.Drawing.Size(5, 662);
			this.splitterControlV1C.TabIndex = 1;
			this.splitterControlV1C.TabStop = false;
			// 
			// импортОплатValidationResultControl
			// 
			this.импортОплатValidationResultControl.Location = new System.Drawing.Point(12, 384);
			this.импортОплатValidationResultControl.Name = "импортОплатValidationResultControl";
			this.импортОплатValidationResultControl.Size = new System.Drawing.Size(834, 227);
			this.импортОплатValidationResultControl.TabIndex = 5;
			// 
			// bindableGridView
			// 
			this.bindableGridView.Location = new System.Drawing.Point(12, 105);
			this.bindableGridView.Name = "bindableGridView";
			this.bindableGridView.Size = new System.Drawing.Size(834, 270);
			this.bindableGridView.TabIndex = 4;
			// 
			// layoutControlItem2
			// 
			this.layoutControlItem2.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.layoutControlItem2.AppearanceItemCaption.Options.UseFont = true;
			this.layoutControlItem2.Control = this.bindableGridView;
			this.layoutControlItem2.CustomizationFormText = "Шаг 3.   Проверить и загрузить данные";
			this.layoutControlItem2.Location = new System.Drawing.Point(0, 68);
			this.layoutControlItem2.Name = "layoutControlItem2";
			this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 11, 2);
			this.layoutControlItem2.Size = new System.Drawing.Size(838, 299);
			this.layoutControlItem2.Text = "Шаг 3.   Проверить и загрузить данные";
			this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem2.TextSize = new System.Drawing.Size(230, 13);
			// 
			// layoutControlItemValidation
			// 
			this.layoutControlItemValidation.Control = this.импортОплатValidationResultControl;
			this.layoutControlItemValidation.CustomizationFormText = "layoutControlItemValidation";
			this.layoutControlItemValidation.Location = new System.Drawing.Point(0, 372);
			this.layoutControlItemValidation.Name = "layoutControlItemValidation";
			this.layoutControlItemValidation.Size = new System.Drawing.Size(838, 231);
			this.layoutControlItemValidation.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemValidation.TextVisible = false;
			// 
			// ИмпортОплатИзExcelView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1184, 662);
			this.Controls.Add(this.splitterControlV1C);
			this.Controls.Add(this.layoutControl1);
			this.Controls.Add(this.panelControl1CHelp);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(1200, 700);
			this.Name = "ИмпортОплатИзExcelView";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Загрузка данных из excel-файла";
			this.Title = "Загрузка данных из excel-файла";
			((System.ComponentModel.ISupportInitialize)(this.fileNameTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
			this.layoutControl1.ResumeLayout(false);
			this.layoutControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemShow1CHelp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemUniqueKeySettings)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1CHelp)).EndInit();
			this.panelControl1CHelp.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemValidation)).EndInit();
			this.ResumeLayout(false);

		}

        #endregion

		private DevExpress.XtraEditors.TextEdit fileNameTextEdit;
		private DevExpress.XtraEditors.SimpleButton chooseFileButton;
		private DevExpress.XtraEditors.SimpleButton загрузитьButton;
		private DevExpress.XtraEditors.SimpleButton отменаButton;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
		protected DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
		protected DevExpress.XtraLayout.LayoutControl layoutControl1;
		protected Costs.Tools.CustomizableImportFromExcel.BindableGridView bindableGridView;
		private ИмпортОплатValidationResultControl импортОплатValidationResultControl;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemValidation;
		private DevExpress.XtraLayout.SplitterItem splitterItem1;
		private DevExpress.XtraEditors.PanelControl panelControl1CHelp;
		private System.Windows.Forms.PictureBox pictureBox1;
		private DevExpress.XtraEditors.SimpleButton simpleButtonClose1cHelp;
		private DevExpress.XtraEditors.LabelControl labelControl1CHelp;
		private DevExpress.XtraEditors.SplitterControl splitterControlV1C;
		private DevExpress.XtraEditors.SimpleButton simpleButtonOpen1CHelp;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemShow1CHelp;
		private DevExpress.XtraEditors.SimpleButton buttonResetCache;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
		private DevExpress.XtraEditors.LabelControl labelControlExcelExample;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
		private DevExpress.XtraEditors.SimpleButton simpleButtonUniqueKeySettings;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemUniqueKeySettings;
    }
}
