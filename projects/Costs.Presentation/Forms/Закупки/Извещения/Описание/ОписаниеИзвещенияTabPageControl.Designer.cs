namespace Costs.Presentation.Forms.Закупки.Извещения.Описание
{
    partial class ОписаниеИзвещенияTabPageControl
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
            this.местоПоставкиListControl = new Costs.Presentation.Forms.Закупки.Shared.МестоПоставки.МестоПоставкиListControl();
            this.срокиПоставкиSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.размещаетсяВЕдинойИнформационнойСистемеCheckBox = new System.Windows.Forms.CheckBox();
            this.обязательноеОбсуждениеCheckBox = new System.Windows.Forms.CheckBox();
            this.checkEditОдностороннийОтказ = new DevExpress.XtraEditors.CheckEdit();
            this.ETPComboBox = new System.Windows.Forms.ComboBox();
            this.dateTimeControlСрокИсполненияКонтракта = new Mirivex.Controls.DateTimeControl();
            this.оквэдControl = new Costs.Presentation.View.Controls.КлассификаторSelectMultipleControl();
            this.примечаниеMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.названиеЗакупкиMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.срокиПоставкиMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.описаниеLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemСрокИсполненияКонтракта = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem21 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem23 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.ETPPanel = new DevExpress.XtraLayout.LayoutControlItem();
            this.ETPPanelRightEmptySpaceItem = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItemОдностороннийОтказ = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem66 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem67 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemСрокиПоставкиЕПч12ст93 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItemСрокиПоставкиЕПч12ст93 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem22 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.названиеИОквэдLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.оквэдLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.оквэдEmptySpaceItem = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem38 = new DevExpress.XtraLayout.LayoutControlItem();
            this.датаПубликацииВОписании = new Mirivex.Controls.DateTimeControl();
            this.датаПубликацииВОписанииLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.срокиПоставкиSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditОдностороннийОтказ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.примечаниеMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.названиеЗакупкиMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.срокиПоставкиMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.описаниеLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemСрокИсполненияКонтракта)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ETPPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ETPPanelRightEmptySpaceItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemОдностороннийОтказ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem66)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem67)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemСрокиПоставкиЕПч12ст93)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemСрокиПоставкиЕПч12ст93)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.названиеИОквэдLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.оквэдLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.оквэдEmptySpaceItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.датаПубликацииВОписанииLayoutControlItem)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.местоПоставкиListControl);
            this.layoutControl1.Controls.Add(this.срокиПоставкиSpinEdit);
            this.layoutControl1.Controls.Add(this.размещаетсяВЕдинойИнформационнойСистемеCheckBox);
            this.layoutControl1.Controls.Add(this.обязательноеОбсуждениеCheckBox);
            this.layoutControl1.Controls.Add(this.checkEditОдностороннийОтказ);
            this.layoutControl1.Controls.Add(this.ETPComboBox);
            this.layoutControl1.Controls.Add(this.dateTimeControlСрокИсполненияКонтракта);
            this.layoutControl1.Controls.Add(this.оквэдControl);
            this.layoutControl1.Controls.Add(this.примечаниеMemoEdit);
            this.layoutControl1.Controls.Add(this.названиеЗакупкиMemoEdit);
            this.layoutControl1.Controls.Add(this.срокиПоставкиMemoEdit);
            this.layoutControl1.Controls.Add(this.датаПубликацииВОписании);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(2155, 201, 1029, 780);
            this.layoutControl1.Root = this.описаниеLayoutControlGroup;
            this.layoutControl1.Size = new System.Drawing.Size(1321, 686);
            this.layoutControl1.TabIndex = 134;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // местоПоставкиListControl
            // 
            this.местоПоставкиListControl.AddActionSupported = true;
            this.местоПоставкиListControl.AddCopyActionSupported = true;
            this.местоПоставкиListControl.AllowRowsReorder = false;
            this.местоПоставкиListControl.DeleteActionSupported = true;
            this.местоПоставкиListControl.Location = new System.Drawing.Point(208, 116);
            this.местоПоставкиListControl.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.местоПоставкиListControl.MinimumSize = new System.Drawing.Size(364, 150);
            this.местоПоставкиListControl.Name = "местоПоставкиListControl";
            this.местоПоставкиListControl.OpenActionSupported = true;
            this.местоПоставкиListControl.Size = new System.Drawing.Size(954, 150);
            this.местоПоставкиListControl.TabIndex = 190;
            this.местоПоставкиListControl.UseГар = false;
            this.местоПоставкиListControl.UseОктмо = false;
            this.местоПоставкиListControl.UseПоставкаНеВРФ = false;
            this.местоПоставкиListControl.УсловноеФорматированиеVisible = true;
            // 
            // срокиПоставкиSpinEdit
            // 
            this.срокиПоставкиSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.срокиПоставкиSpinEdit.Location = new System.Drawing.Point(208, 320);
            this.срокиПоставкиSpinEdit.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.срокиПоставкиSpinEdit.Name = "срокиПоставкиSpinEdit";
            this.срокиПоставкиSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.срокиПоставкиSpinEdit.Properties.IsFloatValue = false;
            this.срокиПоставкиSpinEdit.Properties.Mask.EditMask = "N00";
            this.срокиПоставкиSpinEdit.Properties.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.срокиПоставкиSpinEdit.Size = new System.Drawing.Size(955, 20);
            this.срокиПоставкиSpinEdit.StyleController = this.layoutControl1;
            this.срокиПоставкиSpinEdit.TabIndex = 189;
            // 
            // размещаетсяВЕдинойИнформационнойСистемеCheckBox
            // 
            this.размещаетсяВЕдинойИнформационнойСистемеCheckBox.Location = new System.Drawing.Point(12, 493);
            this.размещаетсяВЕдинойИнформационнойСистемеCheckBox.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.размещаетсяВЕдинойИнформационнойСистемеCheckBox.Name = "размещаетсяВЕдинойИнформационнойСистемеCheckBox";
            this.размещаетсяВЕдинойИнформационнойСистемеCheckBox.Size = new System.Drawing.Size(1297, 20);
            this.размещаетсяВЕдинойИнформационнойСистемеCheckBox.TabIndex = 18;
            this.размещаетсяВЕдинойИнформационнойСистемеCheckBox.Text = "Размещается в единой информационной системе";
            this.размещаетсяВЕдинойИнформационнойСистемеCheckBox.UseVisualStyleBackColor = true;
            // 
            // обязательноеОбсуждениеCheckBox
            // 
            this.обязательноеОбсуждениеCheckBox.Location = new System.Drawing.Point(12, 469);
            this.обязательноеОбсуждениеCheckBox.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.обязательноеОбсуждениеCheckBox.Name = "обязательноеОбсуждениеCheckBox";
            this.обязательноеОбсуждениеCheckBox.Size = new System.Drawing.Size(1297, 20);
            this.обязательноеОбсуждениеCheckBox.TabIndex = 17;
            this.обязательноеОбсуждениеCheckBox.Text = "Обязательно общественное обсуждение (ст.20 44-ФЗ)";
            this.обязательноеОбсуждениеCheckBox.UseVisualStyleBackColor = true;
            // 
            // checkEditОдностороннийОтказ
            // 
            this.checkEditОдностороннийОтказ.Location = new System.Drawing.Point(12, 422);
            this.checkEditОдностороннийОтказ.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.checkEditОдностороннийОтказ.Name = "checkEditОдностороннийОтказ";
            this.checkEditОдностороннийОтказ.Properties.Caption = "Предусмотрена возможность одностороннего отказа от исполнения контракта";
            this.checkEditОдностороннийОтказ.Size = new System.Drawing.Size(1297, 19);
            this.checkEditОдностороннийОтказ.StyleController = this.layoutControl1;
            this.checkEditОдностороннийОтказ.TabIndex = 152;
            // 
            // ETPComboBox
            // 
            this.ETPComboBox.BackColor = System.Drawing.SystemColors.Control;
            this.ETPComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ETPComboBox.FormattingEnabled = true;
            this.ETPComboBox.Location = new System.Drawing.Point(208, 394);
            this.ETPComboBox.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ETPComboBox.Name = "ETPComboBox";
            this.ETPComboBox.Size = new System.Drawing.Size(955, 21);
            this.ETPComboBox.TabIndex = 150;
            // 
            // dateTimeControlСрокИсполненияКонтракта
            // 
            this.dateTimeControlСрокИсполненияКонтракта.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dateTimeControlСрокИсполненияКонтракта.Location = new System.Drawing.Point(208, 445);
            this.dateTimeControlСрокИсполненияКонтракта.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.dateTimeControlСрокИсполненияКонтракта.MinimumSize = new System.Drawing.Size(96, 20);
            this.dateTimeControlСрокИсполненияКонтракта.MinValue = new System.DateTime(((long)(0)));
            this.dateTimeControlСрокИсполненияКонтракта.Name = "dateTimeControlСрокИсполненияКонтракта";
            this.dateTimeControlСрокИсполненияКонтракта.Size = new System.Drawing.Size(1101, 20);
            this.dateTimeControlСрокИсполненияКонтракта.TabIndex = 149;
            this.dateTimeControlСрокИсполненияКонтракта.Value = null;
            // 
            // оквэдControl
            // 
            this.оквэдControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.оквэдControl.Location = new System.Drawing.Point(208, 86);
            this.оквэдControl.Margin = new System.Windows.Forms.Padding(0);
            this.оквэдControl.Name = "оквэдControl";
            this.оквэдControl.Size = new System.Drawing.Size(954, 26);
            this.оквэдControl.TabIndex = 9;
            this.оквэдControl.КлассификаторPresenterCreator = null;
            // 
            // примечаниеMemoEdit
            // 
            this.примечаниеMemoEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.примечаниеMemoEdit.Location = new System.Drawing.Point(208, 344);
            this.примечаниеMemoEdit.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.примечаниеMemoEdit.Name = "примечаниеMemoEdit";
            this.примечаниеMemoEdit.Size = new System.Drawing.Size(955, 46);
            this.примечаниеMemoEdit.StyleController = this.layoutControl1;
            this.примечаниеMemoEdit.TabIndex = 14;
            // 
            // названиеЗакупкиMemoEdit
            // 
            this.названиеЗакупкиMemoEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.названиеЗакупкиMemoEdit.Location = new System.Drawing.Point(208, 36);
            this.названиеЗакупкиMemoEdit.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.названиеЗакупкиMemoEdit.MinimumSize = new System.Drawing.Size(5, 20);
            this.названиеЗакупкиMemoEdit.Name = "названиеЗакупкиMemoEdit";
            this.названиеЗакупкиMemoEdit.Size = new System.Drawing.Size(954, 46);
            this.названиеЗакупкиMemoEdit.StyleController = this.layoutControl1;
            this.названиеЗакупкиMemoEdit.TabIndex = 4;
            // 
            // срокиПоставкиMemoEdit
            // 
            this.срокиПоставкиMemoEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.срокиПоставкиMemoEdit.Location = new System.Drawing.Point(208, 270);
            this.срокиПоставкиMemoEdit.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.срокиПоставкиMemoEdit.Name = "срокиПоставкиMemoEdit";
            this.срокиПоставкиMemoEdit.Size = new System.Drawing.Size(955, 46);
            this.срокиПоставкиMemoEdit.StyleController = this.layoutControl1;
            this.срокиПоставкиMemoEdit.TabIndex = 12;
            // 
            // описаниеLayoutControlGroup
            // 
            this.описаниеLayoutControlGroup.CustomizationFormText = "Root";
            this.описаниеLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.описаниеLayoutControlGroup.GroupBordersVisible = false;
            this.описаниеLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup3,
            this.названиеИОквэдLayoutControlGroup});
            this.описаниеLayoutControlGroup.Name = "Root";
            this.описаниеLayoutControlGroup.Size = new System.Drawing.Size(1321, 686);
            this.описаниеLayoutControlGroup.TextVisible = false;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.CustomizationFormText = "layoutControlGroup3";
            this.layoutControlGroup3.GroupBordersVisible = false;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem15,
            this.layoutControlItem17,
            this.layoutControlItemСрокИсполненияКонтракта,
            this.emptySpaceItem21,
            this.emptySpaceItem23,
            this.ETPPanel,
            this.ETPPanelRightEmptySpaceItem,
            this.layoutControlItemОдностороннийОтказ,
            this.layoutControlItem66,
            this.layoutControlItem67,
            this.layoutControlItemСрокиПоставкиЕПч12ст93,
            this.emptySpaceItemСрокиПоставкиЕПч12ст93,
            this.emptySpaceItem22});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 258);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Size = new System.Drawing.Size(1301, 408);
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.AllowHtmlStringInCaption = true;
            this.layoutControlItem15.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutControlItem15.AppearanceItemCaption.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.layoutControlItem15.Control = this.срокиПоставкиMemoEdit;
            this.layoutControlItem15.CustomizationFormText = "Сроки поставки";
            this.layoutControlItem15.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem15.MaxSize = new System.Drawing.Size(0, 50);
            this.layoutControlItem15.MinSize = new System.Drawing.Size(220, 50);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(1155, 50);
            this.layoutControlItem15.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem15.Text = "Сроки поставки<br><i>(не выгружается в ЕИС)</i>";
            this.layoutControlItem15.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem15.TextSize = new System.Drawing.Size(191, 47);
            this.layoutControlItem15.TextToControlDistance = 5;
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.AllowHtmlStringInCaption = true;
            this.layoutControlItem17.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutControlItem17.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.layoutControlItem17.AppearanceItemCaption.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.layoutControlItem17.Control = this.примечаниеMemoEdit;
            this.layoutControlItem17.CustomizationFormText = "Примечание";
            this.layoutControlItem17.Location = new System.Drawing.Point(0, 74);
            this.layoutControlItem17.MaxSize = new System.Drawing.Size(0, 50);
            this.layoutControlItem17.MinSize = new System.Drawing.Size(171, 50);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(1155, 50);
            this.layoutControlItem17.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem17.Text = "Примечание<br><i>(не выгружается в ЕИС)</i>";
            this.layoutControlItem17.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem17.TextSize = new System.Drawing.Size(191, 13);
            this.layoutControlItem17.TextToControlDistance = 5;
            // 
            // layoutControlItemСрокИсполненияКонтракта
            // 
            this.layoutControlItemСрокИсполненияКонтракта.Control = this.dateTimeControlСрокИсполненияКонтракта;
            this.layoutControlItemСрокИсполненияКонтракта.CustomizationFormText = "Срок исполнения контракта";
            this.layoutControlItemСрокИсполненияКонтракта.Location = new System.Drawing.Point(0, 175);
            this.layoutControlItemСрокИсполненияКонтракта.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItemСрокИсполненияКонтракта.MinSize = new System.Drawing.Size(233, 24);
            this.layoutControlItemСрокИсполненияКонтракта.Name = "layoutControlItemСрокИсполненияКонтракта";
            this.layoutControlItemСрокИсполненияКонтракта.Size = new System.Drawing.Size(1301, 24);
            this.layoutControlItemСрокИсполненияКонтракта.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemСрокИсполненияКонтракта.Text = "Срок исполнения контракта";
            this.layoutControlItemСрокИсполненияКонтракта.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItemСрокИсполненияКонтракта.TextSize = new System.Drawing.Size(191, 13);
            this.layoutControlItemСрокИсполненияКонтракта.TextToControlDistance = 5;
            // 
            // emptySpaceItem21
            // 
            this.emptySpaceItem21.AllowHotTrack = false;
            this.emptySpaceItem21.CustomizationFormText = "emptySpaceItem21";
            this.emptySpaceItem21.Location = new System.Drawing.Point(1155, 0);
            this.emptySpaceItem21.Name = "emptySpaceItem21";
            this.emptySpaceItem21.Size = new System.Drawing.Size(146, 50);
            this.emptySpaceItem21.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem23
            // 
            this.emptySpaceItem23.AllowHotTrack = false;
            this.emptySpaceItem23.CustomizationFormText = "emptySpaceItem23";
            this.emptySpaceItem23.Location = new System.Drawing.Point(1155, 74);
            this.emptySpaceItem23.Name = "emptySpaceItem23";
            this.emptySpaceItem23.Size = new System.Drawing.Size(146, 50);
            this.emptySpaceItem23.TextSize = new System.Drawing.Size(0, 0);
            // 
            // ETPPanel
            // 
            this.ETPPanel.Control = this.ETPComboBox;
            this.ETPPanel.Location = new System.Drawing.Point(0, 124);
            this.ETPPanel.MaxSize = new System.Drawing.Size(0, 25);
            this.ETPPanel.MinSize = new System.Drawing.Size(220, 25);
            this.ETPPanel.Name = "ETPPanel";
            this.ETPPanel.Size = new System.Drawing.Size(1155, 25);
            this.ETPPanel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.ETPPanel.Text = "ЭТП";
            this.ETPPanel.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.ETPPanel.TextSize = new System.Drawing.Size(191, 20);
            this.ETPPanel.TextToControlDistance = 5;
            // 
            // ETPPanelRightEmptySpaceItem
            // 
            this.ETPPanelRightEmptySpaceItem.AllowHotTrack = false;
            this.ETPPanelRightEmptySpaceItem.Location = new System.Drawing.Point(1155, 124);
            this.ETPPanelRightEmptySpaceItem.MaxSize = new System.Drawing.Size(0, 25);
            this.ETPPanelRightEmptySpaceItem.MinSize = new System.Drawing.Size(10, 25);
            this.ETPPanelRightEmptySpaceItem.Name = "ETPPanelRightEmptySpaceItem";
            this.ETPPanelRightEmptySpaceItem.Size = new System.Drawing.Size(146, 25);
            this.ETPPanelRightEmptySpaceItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.ETPPanelRightEmptySpaceItem.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItemОдностороннийОтказ
            // 
            this.layoutControlItemОдностороннийОтказ.Control = this.checkEditОдностороннийОтказ;
            this.layoutControlItemОдностороннийОтказ.Location = new System.Drawing.Point(0, 149);
            this.layoutControlItemОдностороннийОтказ.Name = "layoutControlItemОдностороннийОтказ";
            this.layoutControlItemОдностороннийОтказ.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 5, 2);
            this.layoutControlItemОдностороннийОтказ.Size = new System.Drawing.Size(1301, 26);
            this.layoutControlItemОдностороннийОтказ.Text = "Предусмотрена возможность одностороннего отказа от исполнения контракта";
            this.layoutControlItemОдностороннийОтказ.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItemОдностороннийОтказ.TextLocation = DevExpress.Utils.Locations.Right;
            this.layoutControlItemОдностороннийОтказ.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemОдностороннийОтказ.TextToControlDistance = 0;
            this.layoutControlItemОдностороннийОтказ.TextVisible = false;
            // 
            // layoutControlItem66
            // 
            this.layoutControlItem66.Control = this.обязательноеОбсуждениеCheckBox;
            this.layoutControlItem66.Location = new System.Drawing.Point(0, 199);
            this.layoutControlItem66.Name = "layoutControlItem66";
            this.layoutControlItem66.Size = new System.Drawing.Size(1301, 24);
            this.layoutControlItem66.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem66.TextVisible = false;
            // 
            // layoutControlItem67
            // 
            this.layoutControlItem67.Control = this.размещаетсяВЕдинойИнформационнойСистемеCheckBox;
            this.layoutControlItem67.Location = new System.Drawing.Point(0, 223);
            this.layoutControlItem67.Name = "layoutControlItem67";
            this.layoutControlItem67.Size = new System.Drawing.Size(1301, 24);
            this.layoutControlItem67.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem67.TextVisible = false;
            // 
            // layoutControlItemСрокиПоставкиЕПч12ст93
            // 
            this.layoutControlItemСрокиПоставкиЕПч12ст93.Control = this.срокиПоставкиSpinEdit;
            this.layoutControlItemСрокиПоставкиЕПч12ст93.Location = new System.Drawing.Point(0, 50);
            this.layoutControlItemСрокиПоставкиЕПч12ст93.Name = "layoutControlItemСрокиПоставкиЕПч12ст93";
            this.layoutControlItemСрокиПоставкиЕПч12ст93.Size = new System.Drawing.Size(1155, 24);
            this.layoutControlItemСрокиПоставкиЕПч12ст93.Text = "Сроки поставки";
            this.layoutControlItemСрокиПоставкиЕПч12ст93.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItemСрокиПоставкиЕПч12ст93.TextSize = new System.Drawing.Size(191, 20);
            this.layoutControlItemСрокиПоставкиЕПч12ст93.TextToControlDistance = 5;
            // 
            // emptySpaceItemСрокиПоставкиЕПч12ст93
            // 
            this.emptySpaceItemСрокиПоставкиЕПч12ст93.AllowHotTrack = false;
            this.emptySpaceItemСрокиПоставкиЕПч12ст93.Location = new System.Drawing.Point(1155, 50);
            this.emptySpaceItemСрокиПоставкиЕПч12ст93.Name = "emptySpaceItemСрокиПоставкиЕПч12ст93";
            this.emptySpaceItemСрокиПоставкиЕПч12ст93.Size = new System.Drawing.Size(146, 24);
            this.emptySpaceItemСрокиПоставкиЕПч12ст93.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem22
            // 
            this.emptySpaceItem22.AllowHotTrack = false;
            this.emptySpaceItem22.Location = new System.Drawing.Point(0, 247);
            this.emptySpaceItem22.Name = "emptySpaceItem22";
            this.emptySpaceItem22.Size = new System.Drawing.Size(1301, 161);
            this.emptySpaceItem22.TextSize = new System.Drawing.Size(0, 0);
            // 
            // названиеИОквэдLayoutControlGroup
            // 
            this.названиеИОквэдLayoutControlGroup.CustomizationFormText = "layoutControlGroup6";
            this.названиеИОквэдLayoutControlGroup.GroupBordersVisible = false;
            this.названиеИОквэдLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem7,
            this.оквэдLayoutControlItem,
            this.emptySpaceItem1,
            this.оквэдEmptySpaceItem,
            this.layoutControlItem38,
            this.датаПубликацииВОписанииLayoutControlItem});
            this.названиеИОквэдLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.названиеИОквэдLayoutControlGroup.Name = "названиеИОквэдLayoutControlGroup";
            this.названиеИОквэдLayoutControlGroup.Size = new System.Drawing.Size(1301, 258);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.названиеЗакупкиMemoEdit;
            this.layoutControlItem7.CustomizationFormText = "Название";
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem7.MaxSize = new System.Drawing.Size(0, 50);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(106, 50);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(1154, 50);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.Text = "Название";
            this.layoutControlItem7.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(191, 13);
            this.layoutControlItem7.TextToControlDistance = 5;
            // 
            // оквэдLayoutControlItem
            // 
            this.оквэдLayoutControlItem.Control = this.оквэдControl;
            this.оквэдLayoutControlItem.CustomizationFormText = "ОКВЭД2";
            this.оквэдLayoutControlItem.Location = new System.Drawing.Point(0, 74);
            this.оквэдLayoutControlItem.MaxSize = new System.Drawing.Size(0, 30);
            this.оквэдLayoutControlItem.MinSize = new System.Drawing.Size(453, 30);
            this.оквэдLayoutControlItem.Name = "оквэдLayoutControlItem";
            this.оквэдLayoutControlItem.Size = new System.Drawing.Size(1154, 30);
            this.оквэдLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.оквэдLayoutControlItem.Text = "ОКВЭД2";
            this.оквэдLayoutControlItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.оквэдLayoutControlItem.TextSize = new System.Drawing.Size(191, 13);
            this.оквэдLayoutControlItem.TextToControlDistance = 5;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(1154, 24);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(147, 50);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // оквэдEmptySpaceItem
            // 
            this.оквэдEmptySpaceItem.AllowHotTrack = false;
            this.оквэдEmptySpaceItem.CustomizationFormText = "оквэдEmptySpaceItem";
            this.оквэдEmptySpaceItem.Location = new System.Drawing.Point(1154, 74);
            this.оквэдEmptySpaceItem.Name = "оквэдEmptySpaceItem";
            this.оквэдEmptySpaceItem.Size = new System.Drawing.Size(147, 184);
            this.оквэдEmptySpaceItem.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem38
            // 
            this.layoutControlItem38.Control = this.местоПоставкиListControl;
            this.layoutControlItem38.Location = new System.Drawing.Point(0, 104);
            this.layoutControlItem38.Name = "layoutControlItem38";
            this.layoutControlItem38.Size = new System.Drawing.Size(1154, 154);
            this.layoutControlItem38.Text = "Места поставки";
            this.layoutControlItem38.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem38.TextSize = new System.Drawing.Size(191, 13);
            this.layoutControlItem38.TextToControlDistance = 5;
            // 
            // датаПубликацииВОписании
            // 
            this.датаПубликацииВОписании.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.датаПубликацииВОписании.Location = new System.Drawing.Point(208, 12);
            this.датаПубликацииВОписании.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.датаПубликацииВОписании.MinimumSize = new System.Drawing.Size(96, 20);
            this.датаПубликацииВОписании.MinValue = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.датаПубликацииВОписании.Name = "датаПубликацииВОписании";
            this.датаПубликацииВОписании.Size = new System.Drawing.Size(1101, 20);
            this.датаПубликацииВОписании.TabIndex = 3;
            this.датаПубликацииВОписании.Value = null;
            // 
            // датаПубликацииВОписанииLayoutControlItem
            // 
            this.датаПубликацииВОписанииLayoutControlItem.Control = this.датаПубликацииВОписании;
            this.датаПубликацииВОписанииLayoutControlItem.CustomizationFormText = "Дата публикации";
            this.датаПубликацииВОписанииLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.датаПубликацииВОписанииLayoutControlItem.MaxSize = new System.Drawing.Size(0, 24);
            this.датаПубликацииВОписанииLayoutControlItem.MinSize = new System.Drawing.Size(280, 24);
            this.датаПубликацииВОписанииLayoutControlItem.Name = "датаПубликацииВОписанииLayoutControlItem";
            this.датаПубликацииВОписанииLayoutControlItem.Size = new System.Drawing.Size(1301, 24);
            this.датаПубликацииВОписанииLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.датаПубликацииВОписанииLayoutControlItem.Text = "Дата публикации";
            this.датаПубликацииВОписанииLayoutControlItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.датаПубликацииВОписанииLayoutControlItem.TextSize = new System.Drawing.Size(191, 13);
            this.датаПубликацииВОписанииLayoutControlItem.TextToControlDistance = 5;
            // 
            // ОписаниеИзвещенияTabPageControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "ОписаниеИзвещенияTabPageControl";
            this.Size = new System.Drawing.Size(1321, 686);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.срокиПоставкиSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditОдностороннийОтказ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.примечаниеMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.названиеЗакупкиMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.срокиПоставкиMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.описаниеLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemСрокИсполненияКонтракта)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ETPPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ETPPanelRightEmptySpaceItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemОдностороннийОтказ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem66)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem67)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemСрокиПоставкиЕПч12ст93)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemСрокиПоставкиЕПч12ст93)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.названиеИОквэдLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.оквэдLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.оквэдEmptySpaceItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.датаПубликацииВОписанииLayoutControlItem)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup описаниеLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraEditors.MemoEdit примечаниеMemoEdit;
        private DevExpress.XtraEditors.MemoEdit названиеЗакупкиMemoEdit;
        private DevExpress.XtraEditors.MemoEdit срокиПоставкиMemoEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemСрокИсполненияКонтракта;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem21;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem23;
        private DevExpress.XtraLayout.LayoutControlItem ETPPanel;
        private DevExpress.XtraLayout.EmptySpaceItem ETPPanelRightEmptySpaceItem;
        private Mirivex.Controls.DateTimeControl dateTimeControlСрокИсполненияКонтракта;
        private System.Windows.Forms.ComboBox ETPComboBox;
        private System.Windows.Forms.CheckBox обязательноеОбсуждениеCheckBox;
        private DevExpress.XtraEditors.CheckEdit checkEditОдностороннийОтказ;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemОдностороннийОтказ;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem66;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem67;
        private System.Windows.Forms.CheckBox размещаетсяВЕдинойИнформационнойСистемеCheckBox;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemСрокиПоставкиЕПч12ст93;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItemСрокиПоставкиЕПч12ст93;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem22;
        private Costs.Presentation.Forms.Закупки.Shared.МестоПоставки.МестоПоставкиListControl местоПоставкиListControl;
        private DevExpress.XtraEditors.SpinEdit срокиПоставкиSpinEdit;
        private DevExpress.XtraLayout.LayoutControlGroup названиеИОквэдLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private Costs.Presentation.View.Controls.КлассификаторSelectMultipleControl оквэдControl;
        private DevExpress.XtraLayout.LayoutControlItem оквэдLayoutControlItem;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem оквэдEmptySpaceItem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem38;
        private Mirivex.Controls.DateTimeControl датаПубликацииВОписании;
        private DevExpress.XtraLayout.LayoutControlItem датаПубликацииВОписанииLayoutControlItem;
    }
}
