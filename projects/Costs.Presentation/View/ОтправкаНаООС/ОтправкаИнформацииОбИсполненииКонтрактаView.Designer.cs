namespace Costs.Presentation.View.ОтправкаНаООС
{
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using Costs.Controls;
	using Costs.ClientApi.Interfaces;
	using Costs.Eis.FZ44.Export;
	using Costs.Domain.Контракты;
	using Presentation.Forms.Закупки.ОтправкаВЕис.Исполнение;
	using Presentation.Forms.ИсторияВыгрузокВЕис;

	using Mirivex.Controls.ControlWrappers;
	using Mirivex.Controls.Utility;
	using Mirivex.Controls;
	using Mirivex.Controls.Config;
	using Mirivex.UICommon;
	using Costs.Presentation.Forms.Закупки.Контракты.Исполнение.ДокументыList;
	using Costs.Presentation.Forms.Закупки.Контракты.Исполнение.ДокументыList.Grid;

	public partial class ОтправкаИнформацииОбИсполненииКонтрактаView
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ОтправкаИнформацииОбИсполненииКонтрактаView));
			DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem4 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem5 = new DevExpress.Utils.ToolTipTitleItem();
			this.okButton = new DevExpress.XtraEditors.SimpleButton();
			this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
			this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
			this.spinEditVersion = new DevExpress.XtraEditors.SpinEdit();
			this.hintButton2 = new Mirivex.Controls.HintButton();
			this.textEditВыбрано = new DevExpress.XtraEditors.TextEdit();
			this.labelControlДокументы = new DevExpress.XtraEditors.LabelControl();
			this.gridControlДокументы = new DevExpress.XtraGrid.GridControl();
			this.gridViewДокументы = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.checkEditКонтроль = new DevExpress.XtraEditors.CheckEdit();
			this.checkEditИсполнениеЗавершено = new DevExpress.XtraEditors.CheckEdit();
			this.checkEditНеОтправлятьСтрануРегистрации = new DevExpress.XtraEditors.CheckEdit();
			this.textEditОписаниеИзменений = new DevExpress.XtraEditors.TextEdit();
			this.hintButton1 = new Mirivex.Controls.HintButton();
			this.spinEditOrdinalEdit = new DevExpress.XtraEditors.SpinEdit();
			this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItemOrdinalNumber = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemOrdinalNumberHint = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemНеОтправлятьСтрануРегистрации = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemОписаниеИзменений = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.layoutControlItemVersion = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemКонтроль = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
			this.layoutControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.spinEditVersion.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditВыбрано.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControlДокументы)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewДокументы)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditКонтроль.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditИсполнениеЗавершено.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditНеОтправлятьСтрануРегистрации.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditОписаниеИзменений.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditOrdinalEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOrdinalNumber)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOrdinalNumberHint)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemНеОтправлятьСтрануРегистрации)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemОписаниеИзменений)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemVersion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemКонтроль)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
			this.SuspendLayout();
			// 
			// okButton
			// 
			this.okButton.Anchor = ((AnchorStyles) ((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.okButton.Location = new System.Drawing.Point(533, 484);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 23);
			this.okButton.TabIndex = 2;
			this.okButton.Text = "Отправить";
			// 
			// cancelButton
			// 
			this.cancelButton.Anchor = ((AnchorStyles) ((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(614, 484);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 3;
			this.cancelButton.Text = "Отменить";
			// 
			// layoutControl1
			// 
			this.layoutControl1.Anchor = ((AnchorStyles) ((((AnchorStyles.Top | AnchorStyles.Bottom)
			            | AnchorStyles.Left)
			            | AnchorStyles.Right)));
			this.layoutControl1.Controls.Add(this.spinEditVersion);
			this.layoutControl1.Controls.Add(this.hintButton2);
			this.layoutControl1.Controls.Add(this.textEditВыбрано);
			this.layoutControl1.Controls.Add(this.labelControlДокументы);
			this.layoutControl1.Controls.Add(this.gridControlДокументы);
			this.layoutControl1.Controls.Add(this.checkEditКонтроль);
			this.layoutControl1.Controls.Add(this.checkEditИсполнениеЗавершено);
			this.layoutControl1.Controls.Add(this.checkEditНеОтправлятьСтрануРегистрации);
			this.layoutControl1.Controls.Add(this.textEditОписаниеИзменений);
			this.layoutControl1.Controls.Add(this.hintButton1);
			this.layoutControl1.Controls.Add(this.spinEditOrdinalEdit);
			this.layoutControl1.Location = new System.Drawing.Point(12, 12);
			this.layoutControl1.Name = "layoutControl1";
			this.layoutControl1.Root = this.layoutControlGroup1;
			this.layoutControl1.Size = new System.Drawing.Size(677, 459);
			this.layoutControl1.TabIndex = 8;
			this.layoutControl1.Text = "layoutControl1";
			// 
			// spinEditVersion
			// 
			this.spinEditVersion.EditValue = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.spinEditVersion.Location = new System.Drawing.Point(256, 403);
			this.spinEditVersion.Name = "spinEditVersion";
			this.spinEditVersion.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
			this.spinEditVersion.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditVersion.Properties.IsFloatValue = false;
			this.spinEditVersion.Properties.Mask.EditMask = "N00";
			this.spinEditVersion.Size = new System.Drawing.Size(52, 20);
			this.spinEditVersion.StyleController = this.layoutControl1;
			this.spinEditVersion.TabIndex = 116;
			// 
			// hintButton2
			// 
			this.hintButton2.BackgroundImage = ((Image)(resources.GetObject("hintButton2.BackgroundImage")));
			this.hintButton2.BackgroundImageLayout = ImageLayout.Center;
			this.hintButton2.Location = new System.Drawing.Point(653, 2);
			this.hintButton2.MaximumSize = new System.Drawing.Size(22, 22);
			this.hintButton2.MinimumSize = new System.Drawing.Size(22, 22);
			this.hintButton2.Name = "hintButton2";
			this.hintButton2.Size = new System.Drawing.Size(22, 22);
			toolTipItem4.Text = "Для выбора другой информации об исполнении выберите нужную строку на вкладке \"Исполнение\" в контракте";
			superToolTip2.Items.Add(toolTipItem4);
			this.hintButton2.SuperTip = superToolTip2;
			this.hintButton2.TabIndex = 115;
			// 
			// textEditВыбрано
			// 
			this.textEditВыбрано.Location = new System.Drawing.Point(193, 2);
			this.textEditВыбрано.Name = "textEditВыбрано";
			this.textEditВыбрано.Properties.ReadOnly = true;
			this.textEditВыбрано.Size = new System.Drawing.Size(456, 20);
			this.textEditВыбрано.StyleController = this.layoutControl1;
			toolTipItem5.Text = "Для выбора другой информации об исполнении выберите нужную строку на вкладке \"Исполнение\" в контракте";
			superToolTip3.Items.Add(toolTipItem5);
			this.textEditВыбрано.SuperTip = superToolTip3;
			this.textEditВыбрано.TabIndex = 114;
			// 
			// labelControlДокументы
			// 
			this.labelControlДокументы.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, FontStyle.Bold);
			this.labelControlДокументы.Appearance.Options.UseFont = true;
			this.labelControlДокументы.Location = new System.Drawing.Point(2, 36);
			this.labelControlДокументы.Name = "labelControlДокументы";
			this.labelControlДокументы.Size = new System.Drawing.Size(139, 13);
			this.labelControlДокументы.StyleController = this.layoutControl1;
			this.labelControlДокументы.TabIndex = 112;
			this.labelControlДокументы.Text = "Документы к отправке";
			// 
			// gridControlДокументы
			// 
			this.gridControlДокументы.Location = new System.Drawing.Point(2, 53);
			this.gridControlДокументы.MainView = this.gridViewДокументы;
			this.gridControlДокументы.Name = "gridControlДокументы";
			this.gridControlДокументы.Size = new System.Drawing.Size(673, 243);
			this.gridControlДокументы.TabIndex = 111;
			this.gridControlДокументы.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.gridViewДокументы});
			// 
			// gridViewДокументы
			// 
			this.gridViewДокументы.GridControl = this.gridControlДокументы;
			this.gridViewДокументы.Name = "gridViewДокументы";
			// 
			// checkEditКонтроль
			// 
			this.checkEditКонтроль.Location = new System.Drawing.Point(2, 380);
			this.checkEditКонтроль.Name = "checkEditКонтроль";
			this.checkEditКонтроль.Properties.Caption = "Изменения к версии не прошедшей контроль / Изменение информации об исполнении";
			this.checkEditКонтроль.Size = new System.Drawing.Size(673, 19);
			this.checkEditКонтроль.StyleController = this.layoutControl1;
			this.checkEditКонтроль.TabIndex = 110;
			// 
			// checkEditИсполнениеЗавершено
			// 
			this.checkEditИсполнениеЗавершено.Location = new System.Drawing.Point(2, 334);
			this.checkEditИсполнениеЗавершено.Name = "checkEditИсполнениеЗавершено";
			this.checkEditИсполнениеЗавершено.Properties.Caption = "Исполнение завершено";
			this.checkEditИсполнениеЗавершено.Size = new System.Drawing.Size(673, 19);
			this.checkEditИсполнениеЗавершено.StyleController = this.layoutControl1;
			this.checkEditИсполнениеЗавершено.TabIndex = 110;
			// 
			// checkEditНеОтправлятьСтрануРегистрации
			// 
			this.checkEditНеОтправлятьСтрануРегистрации.Location = new System.Drawing.Point(2, 357);
			this.checkEditНеОтправлятьСтрануРегистрации.Name = "checkEditНеОтправлятьСтрануРегистрации";
			this.checkEditНеОтправлятьСтрануРегистрации.Properties.Caption = " Не отправлять страну регистрации";
			this.checkEditНеОтправлятьСтрануРегистрации.Size = new System.Drawing.Size(673, 19);
			this.checkEditНеОтправлятьСтрануРегистрации.StyleController = this.layoutControl1;
			this.checkEditНеОтправлятьСтрануРегистрации.TabIndex = 109;
			// 
			// textEditОписаниеИзменений
			// 
			this.textEditОписаниеИзменений.Location = new System.Drawing.Point(152, 427);
			this.textEditОписаниеИзменений.Name = "textEditОписаниеИзменений";
			this.textEditОписаниеИзменений.Size = new System.Drawing.Size(523, 20);
			this.textEditОписаниеИзменений.StyleController = this.layoutControl1;
			this.textEditОписаниеИзменений.TabIndex = 108;
			// 
			// hintButton1
			// 
			this.hintButton1.BackgroundImage = ((Image)(resources.GetObject("hintButton1.BackgroundImage")));
			this.hintButton1.BackgroundImageLayout = ImageLayout.Center;
			this.hintButton1.Location = new System.Drawing.Point(302, 308);
			this.hintButton1.MaximumSize = new System.Drawing.Size(22, 22);
			this.hintButton1.MinimumSize = new System.Drawing.Size(22, 22);
			this.hintButton1.Name = "hintButton1";
			this.hintButton1.Size = new System.Drawing.Size(22, 22);
			superToolTip4.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
			toolTipTitleItem4.Text = "Порядковый номер исполнения в рамках этапа";
			toolTipItem6.LeftIndent = 6;
			toolTipItem6.Text = resources.GetString("toolTipItem3.Text");
			toolTipTitleItem5.LeftIndent = 6;
			toolTipTitleItem5.Text = "<br><i>Требуется ЕИС. Поле обязателено для заполнения.";
			superToolTip4.Items.Add(toolTipTitleItem4);
			superToolTip4.Items.Add(toolTipItem6);
			superToolTip4.Items.Add(toolTipTitleItem5);
			this.hintButton1.SuperTip = superToolTip4;
			this.hintButton1.TabIndex = 9;
			// 
			// spinEditOrdinalEdit
			// 
			this.spinEditOrdinalEdit.EditValue = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.spinEditOrdinalEdit.Location = new System.Drawing.Point(244, 308);
			this.spinEditOrdinalEdit.MaximumSize = new System.Drawing.Size(50, 0);
			this.spinEditOrdinalEdit.Name = "spinEditOrdinalEdit";
			this.spinEditOrdinalEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditOrdinalEdit.Size = new System.Drawing.Size(50, 20);
			this.spinEditOrdinalEdit.StyleController = this.layoutControl1;
			this.spinEditOrdinalEdit.TabIndex = 8;
			// 
			// layoutControlGroup1
			// 
			this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
			this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutControlGroup1.GroupBordersVisible = false;
			this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItemOrdinalNumber,
			this.layoutControlItemOrdinalNumberHint,
			this.layoutControlItem3,
			this.layoutControlItem1,
			this.layoutControlItem4,
			this.layoutControlItem5,
			this.layoutControlItem6,
			this.layoutControlItemНеОтправлятьСтрануРегистрации,
			this.layoutControlItemОписаниеИзменений,
			this.emptySpaceItem5,
			this.layoutControlItemVersion,
			this.layoutControlItemКонтроль,
			this.emptySpaceItem1});
			this.layoutControlGroup1.Name = "layoutControlGroup1";
			this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.layoutControlGroup1.Size = new System.Drawing.Size(677, 459);
			this.layoutControlGroup1.TextVisible = false;
			// 
			// layoutControlItemOrdinalNumber
			// 
			this.layoutControlItemOrdinalNumber.Control = this.spinEditOrdinalEdit;
			this.layoutControlItemOrdinalNumber.CustomizationFormText = "Порядковый номер исполнения в рамках этапа:";
			this.layoutControlItemOrdinalNumber.Location = new System.Drawing.Point(0, 298);
			this.layoutControlItemOrdinalNumber.MaxSize = new System.Drawing.Size(300, 34);
			this.layoutControlItemOrdinalNumber.MinSize = new System.Drawing.Size(300, 34);
			this.layoutControlItemOrdinalNumber.Name = "layoutControlItemOrdinalNumber";
			this.layoutControlItemOrdinalNumber.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 10, 2);
			this.layoutControlItemOrdinalNumber.Size = new System.Drawing.Size(300, 34);
			this.layoutControlItemOrdinalNumber.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItemOrdinalNumber.Text = "Порядковый номер исполнения в рамках этапа";
			this.layoutControlItemOrdinalNumber.TextSize = new System.Drawing.Size(239, 13);
			// 
			// layoutControlItemOrdinalNumberHint
			// 
			this.layoutControlItemOrdinalNumberHint.Control = this.hintButton1;
			this.layoutControlItemOrdinalNumberHint.CustomizationFormText = "layoutControlItemOrdinalNumberHint";
			this.layoutControlItemOrdinalNumberHint.Location = new System.Drawing.Point(300, 298);
			this.layoutControlItemOrdinalNumberHint.MinSize = new System.Drawing.Size(26, 34);
			this.layoutControlItemOrdinalNumberHint.Name = "layoutControlItemOrdinalNumberHint";
			this.layoutControlItemOrdinalNumberHint.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 10, 2);
			this.layoutControlItemOrdinalNumberHint.Size = new System.Drawing.Size(377, 34);
			this.layoutControlItemOrdinalNumberHint.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItemOrdinalNumberHint.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemOrdinalNumberHint.TextVisible = false;
			// 
			// layoutControlItem3
			// 
			this.layoutControlItem3.Control = this.checkEditИсполнениеЗавершено;
			this.layoutControlItem3.Location = new System.Drawing.Point(0, 332);
			this.layoutControlItem3.Name = "layoutControlItem3";
			this.layoutControlItem3.Size = new System.Drawing.Size(677, 23);
			this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem3.TextVisible = false;
			// 
			// layoutControlItem1
			// 
			this.layoutControlItem1.Control = this.gridControlДокументы;
			this.layoutControlItem1.Location = new System.Drawing.Point(0, 51);
			this.layoutControlItem1.Name = "layoutControlItem1";
			this.layoutControlItem1.Size = new System.Drawing.Size(677, 247);
			this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem1.TextVisible = false;
			// 
			// layoutControlItem4
			// 
			this.layoutControlItem4.Control = this.labelControlДокументы;
			this.layoutControlItem4.Location = new System.Drawing.Point(0, 26);
			this.layoutControlItem4.Name = "layoutControlItem4";
			this.layoutControlItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 10, 2);
			this.layoutControlItem4.Size = new System.Drawing.Size(677, 25);
			this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem4.TextVisible = false;
			// 
			// layoutControlItem5
			// 
			this.layoutControlItem5.Control = this.textEditВыбрано;
			this.layoutControlItem5.FillControlToClientArea = false;
			this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem5.Name = "layoutControlItem5";
			this.layoutControlItem5.Size = new System.Drawing.Size(651, 26);
			this.layoutControlItem5.Text = "Выбрана информация об исполнении";
			this.layoutControlItem5.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this.layoutControlItem5.TextSize = new System.Drawing.Size(186, 13);
			this.layoutControlItem5.TextToControlDistance = 5;
			this.layoutControlItem5.TrimClientAreaToControl = false;
			// 
			// layoutControlItem6
			// 
			this.layoutControlItem6.Control = this.hintButton2;
			this.layoutControlItem6.Location = new System.Drawing.Point(651, 0);
			this.layoutControlItem6.Name = "layoutControlItem6";
			this.layoutControlItem6.Size = new System.Drawing.Size(26, 26);
			this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem6.TextVisible = false;
			// 
			// layoutControlItemНеОтправлятьСтрануРегистрации
			// 
			this.layoutControlItemНеОтправлятьСтрануРегистрации.Control = this.checkEditНеОтправлятьСтрануРегистрации;
			this.layoutControlItemНеОтправлятьСтрануРегистрации.Location = new System.Drawing.Point(0, 355);
			this.layoutControlItemНеОтправлятьСтрануРегистрации.Name = "layoutControlItemНеОтправлятьСтрануРегистрации";
			this.layoutControlItemНеОтправлятьСтрануРегистрации.Size = new System.Drawing.Size(677, 23);
			this.layoutControlItemНеОтправлятьСтрануРегистрации.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemНеОтправлятьСтрануРегистрации.TextVisible = false;
			// 
			// layoutControlItemОписаниеИзменений
			// 
			this.layoutControlItemОписаниеИзменений.Control = this.textEditОписаниеИзменений;
			this.layoutControlItemОписаниеИзменений.FillControlToClientArea = false;
			this.layoutControlItemОписаниеИзменений.Location = new System.Drawing.Point(0, 425);
			this.layoutControlItemОписаниеИзменений.Name = "layoutControlItemОписаниеИзменений";
			this.layoutControlItemОписаниеИзменений.ShowInCustomizationForm = false;
			this.layoutControlItemОписаниеИзменений.Size = new System.Drawing.Size(677, 24);
			this.layoutControlItemОписаниеИзменений.Spacing = new DevExpress.XtraLayout.Utils.Padding(40, 0, 0, 0);
			this.layoutControlItemОписаниеИзменений.Text = "Описание изменений";
			this.layoutControlItemОписаниеИзменений.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this.layoutControlItemОписаниеИзменений.TextLocation = DevExpress.Utils.Locations.Left;
			this.layoutControlItemОписаниеИзменений.TextSize = new System.Drawing.Size(105, 13);
			this.layoutControlItemОписаниеИзменений.TextToControlDistance = 5;
			this.layoutControlItemОписаниеИзменений.TrimClientAreaToControl = false;
			// 
			// emptySpaceItem5
			// 
			this.emptySpaceItem5.AllowHotTrack = false;
			this.emptySpaceItem5.Location = new System.Drawing.Point(0, 449);
			this.emptySpaceItem5.MaxSize = new System.Drawing.Size(0, 10);
			this.emptySpaceItem5.MinSize = new System.Drawing.Size(10, 10);
			this.emptySpaceItem5.Name = "emptySpaceItem5";
			this.emptySpaceItem5.Size = new System.Drawing.Size(677, 10);
			this.emptySpaceItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
			// 
			// layoutControlItemVersion
			// 
			this.layoutControlItemVersion.Control = this.spinEditVersion;
			this.layoutControlItemVersion.FillControlToClientArea = false;
			this.layoutControlItemVersion.Location = new System.Drawing.Point(0, 401);
			this.layoutControlItemVersion.Name = "layoutControlItemVersion";
			this.layoutControlItemVersion.ShowInCustomizationForm = false;
			this.layoutControlItemVersion.Size = new System.Drawing.Size(310, 24);
			this.layoutControlItemVersion.Spacing = new DevExpress.XtraLayout.Utils.Padding(40, 0, 0, 0);
			this.layoutControlItemVersion.Text = "Номер редакции сведений об исполнении";
			this.layoutControlItemVersion.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this.layoutControlItemVersion.TextSize = new System.Drawing.Size(211, 13);
			this.layoutControlItemVersion.TextToControlDistance = 3;
			this.layoutControlItemVersion.TrimClientAreaToControl = false;
			// 
			// layoutControlItemКонтроль
			// 
			this.layoutControlItemКонтроль.Control = this.checkEditКонтроль;
			this.layoutControlItemКонтроль.Location = new System.Drawing.Point(0, 378);
			this.layoutControlItemКонтроль.Name = "layoutControlItemКонтроль";
			this.layoutControlItemКонтроль.Size = new System.Drawing.Size(677, 23);
			this.layoutControlItemКонтроль.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemКонтроль.TextVisible = false;
			// 
			// emptySpaceItem1
			// 
			this.emptySpaceItem1.AllowHotTrack = false;
			this.emptySpaceItem1.Location = new System.Drawing.Point(310, 401);
			this.emptySpaceItem1.Name = "emptySpaceItem1";
			this.emptySpaceItem1.Size = new System.Drawing.Size(367, 24);
			this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
			// 
			// ОтправкаИнформацииОбИсполненииКонтрактаView
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(701, 519);
			this.Controls.Add(this.layoutControl1);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.cancelButton);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(500, 380);
			this.Name = "ОтправкаИнформацииОбИсполненииКонтрактаView";
			this.ShowIcon = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Отправка информации об исполнении контракта";
			this.Title = "Отправка информации об исполнении контракта";
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
			this.layoutControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.spinEditVersion.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditВыбрано.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControlДокументы)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewДокументы)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditКонтроль.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditИсполнениеЗавершено.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditНеОтправлятьСтрануРегистрации.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditОписаниеИзменений.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditOrdinalEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOrdinalNumber)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOrdinalNumberHint)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemНеОтправлятьСтрануРегистрации)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemОписаниеИзменений)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemVersion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemКонтроль)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
		private DevExpress.XtraEditors.SimpleButton okButton;
		private DevExpress.XtraEditors.SimpleButton cancelButton;
		private DevExpress.XtraLayout.LayoutControl layoutControl1;
		private HintButton hintButton1;
		private DevExpress.XtraEditors.SpinEdit spinEditOrdinalEdit;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemOrdinalNumber;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemOrdinalNumberHint;
		private DevExpress.XtraEditors.TextEdit textEditОписаниеИзменений;
		private DevExpress.XtraEditors.CheckEdit checkEditНеОтправлятьСтрануРегистрации;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemНеОтправлятьСтрануРегистрации;
		private DevExpress.XtraEditors.CheckEdit checkEditИсполнениеЗавершено;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
		private DevExpress.XtraGrid.GridControl gridControlДокументы;
		private DevExpress.XtraGrid.Views.Grid.GridView gridViewДокументы;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
		private DevExpress.XtraEditors.LabelControl labelControlДокументы;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
		private DevExpress.XtraEditors.TextEdit textEditВыбрано;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
		private HintButton hintButton2;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemОписаниеИзменений;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
		private DevExpress.XtraEditors.SpinEdit spinEditVersion;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemVersion;
		private DevExpress.XtraEditors.CheckEdit checkEditКонтроль;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemКонтроль;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
	}
}
