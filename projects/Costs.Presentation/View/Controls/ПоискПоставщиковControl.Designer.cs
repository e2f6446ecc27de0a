namespace Costs.Presentation.View.Controls
{
	partial class ПоискПоставщиковControl
	{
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
			this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.textEditМнн = new DevExpress.XtraEditors.TextEdit();
			this.textEditЛекарственнаяФорма = new DevExpress.XtraEditors.TextEdit();
			this.textEditДозировка = new DevExpress.XtraEditors.TextEdit();
			this.dateEditToDate = new DevExpress.XtraEditors.DateEdit();
			this.dateEditFromDate = new DevExpress.XtraEditors.DateEdit();
			this.checkEditСмежныеРегионы = new DevExpress.XtraEditors.CheckEdit();
			this.checkedComboBoxEditРегионы = new DevExpress.XtraEditors.CheckedComboBoxEdit();
			this.textEditНаименование = new DevExpress.XtraEditors.TextEdit();
			this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItemНаименование = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemFromDate = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemToDate = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.emptySpaceItemНеНайдено = new DevExpress.XtraLayout.EmptySpaceItem();
			this.layoutControlItemДозировка = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemЛекарственнаяФорма = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemМнн = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
			this.классификаторКодаSwitchControl1 = new КлассификаторКодаSwitchControl();
			this.gridView = new Mirivex.Controls.DXGrid.DXGridView();
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
			this.layoutControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textEditМнн.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditЛекарственнаяФорма.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditДозировка.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEditToDate.Properties.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEditToDate.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEditFromDate.Properties.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEditFromDate.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditСмежныеРегионы.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkedComboBoxEditРегионы.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditНаименование.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemНаименование)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFromDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemToDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemНеНайдено)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemДозировка)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemЛекарственнаяФорма)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemМнн)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
			this.SuspendLayout();
			// 
			// layoutControlGroup2
			// 
			this.layoutControlGroup2.CustomizationFormText = "layoutControlGroup2";
			this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutControlGroup2.GroupBordersVisible = false;
			this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroup2.Name = "layoutControlGroup2";
			this.layoutControlGroup2.Size = new System.Drawing.Size(1307, 629);
			this.layoutControlGroup2.TextVisible = false;
			// 
			// layoutControl1
			// 
			this.layoutControl1.Controls.Add(this.flowLayoutPanel1);
			this.layoutControl1.Controls.Add(this.классификаторКодаSwitchControl1);
			this.layoutControl1.Controls.Add(this.textEditМнн);
			this.layoutControl1.Controls.Add(this.textEditЛекарственнаяФорма);
			this.layoutControl1.Controls.Add(this.textEditДозировка);
			this.layoutControl1.Controls.Add(this.dateEditToDate);
			this.layoutControl1.Controls.Add(this.dateEditFromDate);
			this.layoutControl1.Controls.Add(this.checkEditСмежныеРегионы);
			this.layoutControl1.Controls.Add(this.gridView);
			this.layoutControl1.Controls.Add(this.checkedComboBoxEditРегионы);
			this.layoutControl1.Controls.Add(this.textEditНаименование);
			this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl1.Location = new System.Drawing.Point(0, 0);
			this.layoutControl1.Name = "layoutControl1";
			this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(613, 422, 250, 350);
			this.layoutControl1.Root = this.layoutControlGroup1;
			this.layoutControl1.Size = new System.Drawing.Size(1307, 629);
			this.layoutControl1.TabIndex = 0;
			this.layoutControl1.Text = "layoutControl1";
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.Location = new System.Drawing.Point(2, 607);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new System.Drawing.Size(1303, 20);
			this.flowLayoutPanel1.TabIndex = 26;
			// 
			// textEditМнн
			// 
			this.textEditМнн.Location = new System.Drawing.Point(130, 56);
			this.textEditМнн.Name = "textEditМнн";
			this.textEditМнн.Size = new System.Drawing.Size(1163, 20);
			this.textEditМнн.StyleController = this.layoutControl1;
			this.textEditМнн.TabIndex = 24;
			// 
			// textEditЛекарственнаяФорма
			// 
			this.textEditЛекарственнаяФорма.Location = new System.Drawing.Point(130, 80);
			this.textEditЛекарственнаяФорма.Name = "textEditЛекарственнаяФорма";
			this.textEditЛекарственнаяФорма.Size = new System.Drawing.Size(1163, 20);
			this.textEditЛекарственнаяФорма.StyleController = this.layoutControl1;
			this.textEditЛекарственнаяФорма.TabIndex = 23;
			// 
			// textEditДозировка
			// 
			this.textEditДозировка.Location = new System.Drawing.Point(130, 104);
			this.textEditДозировка.Name = "textEditДозировка";
			this.textEditДозировка.Size = new System.Drawing.Size(1163, 20);
			this.textEditДозировка.StyleController = this.layoutControl1;
			this.textEditДозировка.TabIndex = 22;
			// 
			// dateEditToDate
			// 
			this.dateEditToDate.EditValue = null;
			this.dateEditToDate.Location = new System.Drawing.Point(276, 218);
			this.dateEditToDate.Name = "dateEditToDate";
			this.dateEditToDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.dateEditToDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.dateEditToDate.Size = new System.Drawing.Size(114, 20);
			this.dateEditToDate.StyleController = this.layoutControl1;
			this.dateEditToDate.TabIndex = 21;
			this.dateEditToDate.DateTimeChanged += new System.EventHandler(this.dateEditToDate_DateTimeChanged);
			// 
			// dateEditFromDate
			// 
			this.dateEditFromDate.EditValue = null;
			this.dateEditFromDate.Location = new System.Drawing.Point(130, 218);
			this.dateEditFromDate.Name = "dateEditFromDate";
			this.dateEditFromDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.dateEditFromDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.dateEditFromDate.Size = new System.Drawing.Size(114, 20);
			this.dateEditFromDate.StyleController = this.layoutControl1;
			this.dateEditFromDate.TabIndex = 20;
			this.dateEditFromDate.DateTimeChanged += new System.EventHandler(this.dateEditFromDate_DateTimeChanged);
			// 
			// checkEditСмежныеРегионы
			// 
			this.checkEditСмежныеРегионы.Location = new System.Drawing.Point(655, 194);
			this.checkEditСмежныеРегионы.Name = "checkEditСмежныеРегионы";
			this.checkEditСмежныеРегионы.Properties.Caption = "Искать в ближайших регионах";
			this.checkEditСмежныеРегионы.Size = new System.Drawing.Size(638, 19);
			this.checkEditСмежныеРегионы.StyleController = this.layoutControl1;
			this.checkEditСмежныеРегионы.TabIndex = 17;
			// 
			// checkedComboBoxEditРегионы
			// 
			this.checkedComboBoxEditРегионы.EditValue = "";
			this.checkedComboBoxEditРегионы.Location = new System.Drawing.Point(130, 194);
			this.checkedComboBoxEditРегионы.Name = "checkedComboBoxEditРегионы";
			this.checkedComboBoxEditРегионы.Properties.AllowMultiSelect = true;
			this.checkedComboBoxEditРегионы.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.checkedComboBoxEditРегионы.Properties.IncrementalSearch = true;
			this.checkedComboBoxEditРегионы.Size = new System.Drawing.Size(521, 20);
			this.checkedComboBoxEditРегионы.StyleController = this.layoutControl1;
			this.checkedComboBoxEditРегионы.TabIndex = 15;
			// 
			// textEditНаименование
			// 
			this.textEditНаименование.EditValue = "";
			this.textEditНаименование.Location = new System.Drawing.Point(130, 32);
			this.textEditНаименование.Name = "textEditНаименование";
			this.textEditНаименование.Size = new System.Drawing.Size(1163, 20);
			this.textEditНаименование.StyleController = this.layoutControl1;
			this.textEditНаименование.TabIndex = 7;
			// 
			// layoutControlGroup1
			// 
			this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
			this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutControlGroup1.GroupBordersVisible = false;
			this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlGroup3,
			this.layoutControlGroup4,
			this.layoutControlItem2});
			this.layoutControlGroup1.Name = "layoutControlGroup1";
			this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.layoutControlGroup1.Size = new System.Drawing.Size(1307, 629);
			this.layoutControlGroup1.TextVisible = false;
			// 
			// layoutControlGroup3
			// 
			this.layoutControlGroup3.CustomizationFormText = "Параметры поиска";
			this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItemНаименование,
			this.layoutControlItem3,
			this.layoutControlItem4,
			this.layoutControlItemFromDate,
			this.layoutControlItemToDate,
			this.emptySpaceItem1,
			this.emptySpaceItemНеНайдено,
			this.layoutControlItemДозировка,
			this.layoutControlItemЛекарственнаяФорма,
			this.layoutControlItemМнн,
			this.layoutControlItem1});
			this.layoutControlGroup3.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroup3.Name = "layoutControlGroup3";
			this.layoutControlGroup3.Size = new System.Drawing.Size(1307, 276);
			this.layoutControlGroup3.Text = "Параметры поиска";
			// 
			// layoutControlItemНаименование
			// 
			this.layoutControlItemНаименование.Control = this.textEditНаименование;
			this.layoutControlItemНаименование.CustomizationFormText = "Наименование";
			this.layoutControlItemНаименование.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItemНаименование.Name = "layoutControlItemНаименование";
			this.layoutControlItemНаименование.Size = new System.Drawing.Size(1283, 24);
			this.layoutControlItemНаименование.Text = "Наименование";
			this.layoutControlItemНаименование.TextSize = new System.Drawing.Size(113, 13);
			// 
			// layoutControlItem3
			// 
			this.layoutControlItem3.Control = this.checkedComboBoxEditРегионы;
			this.layoutControlItem3.CustomizationFormText = "Искать в регионе(ах)";
			this.layoutControlItem3.Location = new System.Drawing.Point(0, 162);
			this.layoutControlItem3.Name = "layoutControlItem3";
			this.layoutControlItem3.Size = new System.Drawing.Size(641, 24);
			this.layoutControlItem3.Text = "Искать в регионе(ах)";
			this.layoutControlItem3.TextSize = new System.Drawing.Size(113, 13);
			// 
			// layoutControlItem4
			// 
			this.layoutControlItem4.Control = this.checkEditСмежныеРегионы;
			this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
			this.layoutControlItem4.Location = new System.Drawing.Point(641, 162);
			this.layoutControlItem4.Name = "layoutControlItem4";
			this.layoutControlItem4.Size = new System.Drawing.Size(642, 24);
			this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem4.TextVisible = false;
			// 
			// layoutControlItemFromDate
			// 
			this.layoutControlItemFromDate.Control = this.dateEditFromDate;
			this.layoutControlItemFromDate.Location = new System.Drawing.Point(0, 186);
			this.layoutControlItemFromDate.MaxSize = new System.Drawing.Size(234, 24);
			this.layoutControlItemFromDate.MinSize = new System.Drawing.Size(234, 24);
			this.layoutControlItemFromDate.Name = "layoutControlItemFromDate";
			this.layoutControlItemFromDate.Size = new System.Drawing.Size(234, 24);
			this.layoutControlItemFromDate.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItemFromDate.Text = "Период";
			this.layoutControlItemFromDate.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this.layoutControlItemFromDate.TextSize = new System.Drawing.Size(109, 20);
			this.layoutControlItemFromDate.TextToControlDistance = 7;
			// 
			// layoutControlItemToDate
			// 
			this.layoutControlItemToDate.Control = this.dateEditToDate;
			this.layoutControlItemToDate.Location = new System.Drawing.Point(234, 186);
			this.layoutControlItemToDate.MaxSize = new System.Drawing.Size(146, 24);
			this.layoutControlItemToDate.MinSize = new System.Drawing.Size(146, 24);
			this.layoutControlItemToDate.Name = "layoutControlItemToDate";
			this.layoutControlItemToDate.Size = new System.Drawing.Size(146, 24);
			this.layoutControlItemToDate.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItemToDate.Spacing = new DevExpress.XtraLayout.Utils.Padding(10, 0, 0, 0);
			this.layoutControlItemToDate.Text = "–";
			this.layoutControlItemToDate.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this.layoutControlItemToDate.TextSize = new System.Drawing.Size(15, 20);
			this.layoutControlItemToDate.TextToControlDistance = 3;
			// 
			// emptySpaceItem1
			// 
			this.emptySpaceItem1.AllowHotTrack = false;
			this.emptySpaceItem1.Location = new System.Drawing.Point(380, 186);
			this.emptySpaceItem1.MaxSize = new System.Drawing.Size(0, 24);
			this.emptySpaceItem1.MinSize = new System.Drawing.Size(104, 24);
			this.emptySpaceItem1.Name = "emptySpaceItem1";
			this.emptySpaceItem1.Size = new System.Drawing.Size(903, 24);
			this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
			// 
			// emptySpaceItemНеНайдено
			// 
			this.emptySpaceItemНеНайдено.AllowHotTrack = false;
			this.emptySpaceItemНеНайдено.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.emptySpaceItemНеНайдено.AppearanceItemCaption.ForeColor = System.Drawing.Color.Maroon;
			this.emptySpaceItemНеНайдено.AppearanceItemCaption.Options.UseFont = true;
			this.emptySpaceItemНеНайдено.AppearanceItemCaption.Options.UseForeColor = true;
			this.emptySpaceItemНеНайдено.CustomizationFormText = "По данному запросу ничего не найдено";
			this.emptySpaceItemНеНайдено.Location = new System.Drawing.Point(0, 210);
			this.emptySpaceItemНеНайдено.MaxSize = new System.Drawing.Size(0, 24);
			this.emptySpaceItemНеНайдено.MinSize = new System.Drawing.Size(213, 24);
			this.emptySpaceItemНеНайдено.Name = "emptySpaceItemНеНайдено";
			this.emptySpaceItemНеНайдено.Size = new System.Drawing.Size(1283, 24);
			this.emptySpaceItemНеНайдено.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.emptySpaceItemНеНайдено.Text = "Ничего не найдено";
			this.emptySpaceItemНеНайдено.TextSize = new System.Drawing.Size(113, 0);
			this.emptySpaceItemНеНайдено.TextVisible = true;
			this.emptySpaceItemНеНайдено.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			// 
			// layoutControlItemДозировка
			// 
			this.layoutControlItemДозировка.Control = this.textEditДозировка;
			this.layoutControlItemДозировка.Location = new System.Drawing.Point(0, 72);
			this.layoutControlItemДозировка.Name = "layoutControlItemДозировка";
			this.layoutControlItemДозировка.Size = new System.Drawing.Size(1283, 24);
			this.layoutControlItemДозировка.Text = "Дозировка";
			this.layoutControlItemДозировка.TextSize = new System.Drawing.Size(113, 13);
			// 
			// layoutControlItemЛекарственнаяФорма
			// 
			this.layoutControlItemЛекарственнаяФорма.Control = this.textEditЛекарственнаяФорма;
			this.layoutControlItemЛекарственнаяФорма.Location = new System.Drawing.Point(0, 48);
			this.layoutControlItemЛекарственнаяФорма.Name = "layoutControlItemЛекарственнаяФорма";
			this.layoutControlItemЛекарственнаяФорма.Size = new System.Drawing.Size(1283, 24);
			this.layoutControlItemЛекарственнаяФорма.Text = "Лекарственная форма";
			this.layoutControlItemЛекарственнаяФорма.TextSize = new System.Drawing.Size(113, 13);
			// 
			// layoutControlItemМнн
			// 
			this.layoutControlItemМнн.Control = this.textEditМнн;
			this.layoutControlItemМнн.Location = new System.Drawing.Point(0, 24);
			this.layoutControlItemМнн.Name = "layoutControlItemМнн";
			this.layoutControlItemМнн.Size = new System.Drawing.Size(1283, 24);
			this.layoutControlItemМнн.Text = "МНН";
			this.layoutControlItemМнн.TextSize = new System.Drawing.Size(113, 13);
			// 
			// layoutControlGroup4
			// 
			this.layoutControlGroup4.CustomizationFormText = "Результаты поиска";
			this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem5});
			this.layoutControlGroup4.Location = new System.Drawing.Point(0, 276);
			this.layoutControlGroup4.Name = "layoutControlGroup4";
			this.layoutControlGroup4.Size = new System.Drawing.Size(1307, 329);
			this.layoutControlGroup4.Text = "Результаты поиска";
			// 
			// layoutControlItem2
			// 
			this.layoutControlItem2.Control = this.flowLayoutPanel1;
			this.layoutControlItem2.Location = new System.Drawing.Point(0, 605);
			this.layoutControlItem2.Name = "layoutControlItem2";
			this.layoutControlItem2.Size = new System.Drawing.Size(1307, 24);
			this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem2.TextVisible = false;
			// 
			// классификаторКодаSwitchControl1
			// 
			this.классификаторКодаSwitchControl1.EnableIXtraResizeableControlInterfaceProxy = false;
			this.классификаторКодаSwitchControl1.Location = new System.Drawing.Point(14, 128);
			this.классификаторКодаSwitchControl1.Margin = new System.Windows.Forms.Padding(0);
			this.классификаторКодаSwitchControl1.MinimumSize = new System.Drawing.Size(0, 62);
			this.классификаторКодаSwitchControl1.Name = "классификаторКодаSwitchControl1";
			this.классификаторКодаSwitchControl1.Size = new System.Drawing.Size(1279, 62);
			this.классификаторКодаSwitchControl1.TabIndex = 25;
			this.классификаторКодаSwitchControl1.КТРУPresenterCreator = null;
			this.классификаторКодаSwitchControl1.ОКПД2PresenterCreator = null;
			// 
			// gridView
			// 
			this.gridView.DrawFocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
			this.gridView.ExportToExcelEnabled = true;
			this.gridView.FocusedRowSourceIndex = null;
			this.gridView.Location = new System.Drawing.Point(14, 308);
			this.gridView.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.gridView.Multiselect = false;
			this.gridView.Name = "gridView";
			this.gridView.RowPopupMenu = null;
			this.gridView.ShowCheckBoxSelectorInColumnHeader = DevExpress.Utils.DefaultBoolean.False;
			this.gridView.ShowIndicator = true;
			this.gridView.Size = new System.Drawing.Size(1279, 283);
			this.gridView.TabIndex = 5;
			this.gridView.TopBarVisible = true;
			this.gridView.УсловноеФорматированиеVisible = true;
			// 
			// layoutControlItem1
			// 
			this.layoutControlItem1.Control = this.классификаторКодаSwitchControl1;
			this.layoutControlItem1.Location = new System.Drawing.Point(0, 96);
			this.layoutControlItem1.Name = "layoutControlItem1";
			this.layoutControlItem1.Size = new System.Drawing.Size(1283, 66);
			this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem1.TextVisible = false;
			// 
			// layoutControlItem5
			// 
			this.layoutControlItem5.AppearanceItemCaption.ForeColor = System.Drawing.Color.Maroon;
			this.layoutControlItem5.AppearanceItemCaption.Options.UseForeColor = true;
			this.layoutControlItem5.Control = this.gridView;
			this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
			this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem5.Name = "layoutControlItem5";
			this.layoutControlItem5.Size = new System.Drawing.Size(1283, 287);
			this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem5.TextVisible = false;
			// 
			// ПоискПоставщиковControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.layoutControl1);
			this.Name = "ПоискПоставщиковControl";
			this.Size = new System.Drawing.Size(1307, 629);
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
			this.layoutControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.textEditМнн.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditЛекарственнаяФорма.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditДозировка.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEditToDate.Properties.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEditToDate.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEditFromDate.Properties.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEditFromDate.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditСмежныеРегионы.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkedComboBoxEditРегионы.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditНаименование.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemНаименование)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFromDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemToDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemНеНайдено)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemДозировка)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemЛекарственнаяФорма)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemМнн)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
			this.ResumeLayout(false);

		}

		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
		private DevExpress.XtraLayout.LayoutControl layoutControl1;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
		private DevExpress.XtraEditors.TextEdit textEditНаименование;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemНаименование;
		private DevExpress.XtraEditors.CheckedComboBoxEdit checkedComboBoxEditРегионы;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
		private Mirivex.Controls.DXGrid.DXGridView gridView;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
		private DevExpress.XtraEditors.CheckEdit checkEditСмежныеРегионы;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItemНеНайдено;
		private DevExpress.XtraEditors.DateEdit dateEditToDate;
		private DevExpress.XtraEditors.DateEdit dateEditFromDate;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemFromDate;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemToDate;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
		private DevExpress.XtraEditors.TextEdit textEditЛекарственнаяФорма;
		private DevExpress.XtraEditors.TextEdit textEditДозировка;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemДозировка;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemЛекарственнаяФорма;
		private DevExpress.XtraEditors.TextEdit textEditМнн;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemМнн;
		private КлассификаторКодаSwitchControl классификаторКодаSwitchControl1;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
	}
}
