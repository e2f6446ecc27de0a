namespace Costs.Presentation.Forms.Закупки.Лп
{
    partial class ЛекарственныйПрепаратEditView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ЛекарственныйПрепаратEditView));
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            this.rootLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.textEditКоличество = new DevExpress.XtraEditors.TextEdit();
            this.textEditSumaryPQ = new DevExpress.XtraEditors.TextEdit();
            this.hintButton2 = new Mirivex.Controls.HintButton();
            this.hintButton1 = new Mirivex.Controls.HintButton();
            this.cbПричина = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEditКодТН = new DevExpress.XtraEditors.TextEdit();
            this.textEditКодМНН = new DevExpress.XtraEditors.TextEdit();
            this.textEditВнешнийКодТН = new DevExpress.XtraEditors.TextEdit();
            this.textEditВнешнийКодМНН = new DevExpress.XtraEditors.TextEdit();
            this.labelControlПривязка = new DevExpress.XtraEditors.LabelControl();
            this.textEditКомплектностьУпаковки = new DevExpress.XtraEditors.TextEdit();
            this.textEditПолнаяФормаДозировки = new DevExpress.XtraEditors.TextEdit();
            this.textEditКолвоВоВторичнойУпаковке = new System.Windows.Forms.NumericUpDown();
            this.textEditКолвоВПервичнойУпаковке = new DevExpress.XtraEditors.TextEdit();
            this.странаПроизводителяComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.единицаИзмеренияLookupControl = new Mirivex.Controls.TreeComboLookupControls.ЕдиницаИзмеренияLookupControl();
            this.textEditПервичнаяУпаковка = new DevExpress.XtraEditors.TextEdit();
            this.textEditПроизводитель = new DevExpress.XtraEditors.TextEdit();
            this.textEditВладелецРегУдостоверения = new DevExpress.XtraEditors.TextEdit();
            this.textEditНомерРегУдостоверения = new DevExpress.XtraEditors.TextEdit();
            this.textEditЗначениеДозировки = new DevExpress.XtraEditors.TextEdit();
            this.textEditЛекарственнаяФорма = new DevExpress.XtraEditors.TextEdit();
            this.textEditТорговоеНаименование = new DevExpress.XtraEditors.TextEdit();
            this.checkEditЖНВЛП = new DevExpress.XtraEditors.CheckEdit();
            this.textEditМНН = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroupMain = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroupОбщаяИнформация = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlМНН = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlТорговоеНаименование = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlЛекарственнаяФорма = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlЕдиницаИзмерения = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlЗначениеДозировки = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem7 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItemПолнаяФормаДозировки = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupРегУдостоверение = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlНомерРегУдостоверения = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem8 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlВладелецРегУдостоверения = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupПроизводитель = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlПроизводитель = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem10 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlСтранаПроизводителя = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemЗагруженоИзСправочника = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupУпаковка = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlПервичнаяУпаковка = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlКолвоВПервичнойУпаковке = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem11 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem13 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlКолвоВоВторичнойУпаковке = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemSummaryPackageQuantity = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItemSummaryPackageQuantity = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroupКоды = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.причинаИзмененияLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.simpleButtonЗаполнитьИзСправочника = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonОбновитьИнформациюИзСправочника = new DevExpress.XtraEditors.SimpleButton();
            this.textEditКоэффициентКратности = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItemtextEditКоэффициентКратности = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).BeginInit();
            this.buttonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rootLayoutControl)).BeginInit();
            this.rootLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditКоличество.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSumaryPQ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbПричина.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditКодТН.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditКодМНН.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditВнешнийКодТН.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditВнешнийКодМНН.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditКомплектностьУпаковки.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditПолнаяФормаДозировки.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditКолвоВоВторичнойУпаковке)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditКолвоВПервичнойУпаковке.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.странаПроизводителяComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditПервичнаяУпаковка.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditПроизводитель.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditВладелецРегУдостоверения.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditНомерРегУдостоверения.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditЗначениеДозировки.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditЛекарственнаяФорма.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditТорговоеНаименование.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditЖНВЛП.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditМНН.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupОбщаяИнформация)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlМНН)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlТорговоеНаименование)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlЛекарственнаяФорма)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlЕдиницаИзмерения)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlЗначениеДозировки)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemПолнаяФормаДозировки)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupРегУдостоверение)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlНомерРегУдостоверения)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlВладелецРегУдостоверения)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupПроизводитель)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlПроизводитель)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlСтранаПроизводителя)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemЗагруженоИзСправочника)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupУпаковка)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlПервичнаяУпаковка)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlКолвоВПервичнойУпаковке)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlКолвоВоВторичнойУпаковке)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSummaryPackageQuantity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemSummaryPackageQuantity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupКоды)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.причинаИзмененияLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditКоэффициентКратности.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemtextEditКоэффициентКратности)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonPanel
            // 
            this.buttonPanel.Controls.Add(this.simpleButtonОбновитьИнформациюИзСправочника);
            this.buttonPanel.Controls.Add(this.simpleButtonЗаполнитьИзСправочника);
            this.buttonPanel.Location = new System.Drawing.Point(0, 743);
            this.buttonPanel.Size = new System.Drawing.Size(699, 43);
            this.buttonPanel.Controls.SetChildIndex(this.simpleButtonЗаполнитьИзСправочника, 0);
            this.buttonPanel.Controls.SetChildIndex(this.simpleButtonОбновитьИнформациюИзСправочника, 0);
            // 
            // OkCaption
            // 
            this.OkCaption = Mirivex.Controls.OkButtonCaption.Сохранить;
            // 
            // rootLayoutControl
            // 
            this.rootLayoutControl.AutoSize = true;
            this.rootLayoutControl.Controls.Add(this.textEditКоэффициентКратности);
            this.rootLayoutControl.Controls.Add(this.textEditКоличество);
            this.rootLayoutControl.Controls.Add(this.textEditSumaryPQ);
            this.rootLayoutControl.Controls.Add(this.hintButton2);
            this.rootLayoutControl.Controls.Add(this.hintButton1);
            this.rootLayoutControl.Controls.Add(this.cbПричина);
            this.rootLayoutControl.Controls.Add(this.textEditКодТН);
            this.rootLayoutControl.Controls.Add(this.textEditКодМНН);
            this.rootLayoutControl.Controls.Add(this.textEditВнешнийКодТН);
            this.rootLayoutControl.Controls.Add(this.textEditВнешнийКодМНН);
            this.rootLayoutControl.Controls.Add(this.labelControlПривязка);
            this.rootLayoutControl.Controls.Add(this.textEditКомплектностьУпаковки);
            this.rootLayoutControl.Controls.Add(this.textEditПолнаяФормаДозировки);
            this.rootLayoutControl.Controls.Add(this.textEditКолвоВоВторичнойУпаковке);
            this.rootLayoutControl.Controls.Add(this.textEditКолвоВПервичнойУпаковке);
            this.rootLayoutControl.Controls.Add(this.странаПроизводителяComboBoxEdit);
            this.rootLayoutControl.Controls.Add(this.единицаИзмеренияLookupControl);
            this.rootLayoutControl.Controls.Add(this.textEditПервичнаяУпаковка);
            this.rootLayoutControl.Controls.Add(this.textEditПроизводитель);
            this.rootLayoutControl.Controls.Add(this.textEditВладелецРегУдостоверения);
            this.rootLayoutControl.Controls.Add(this.textEditНомерРегУдостоверения);
            this.rootLayoutControl.Controls.Add(this.textEditЗначениеДозировки);
            this.rootLayoutControl.Controls.Add(this.textEditЛекарственнаяФорма);
            this.rootLayoutControl.Controls.Add(this.textEditТорговоеНаименование);
            this.rootLayoutControl.Controls.Add(this.checkEditЖНВЛП);
            this.rootLayoutControl.Controls.Add(this.textEditМНН);
            this.rootLayoutControl.Location = new System.Drawing.Point(0, 0);
            this.rootLayoutControl.Name = "rootLayoutControl";
            this.rootLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(753, 117, 649, 582);
            this.rootLayoutControl.Root = this.layoutControlGroupMain;
            this.rootLayoutControl.Size = new System.Drawing.Size(700, 784);
            this.rootLayoutControl.TabIndex = 0;
            this.rootLayoutControl.Text = "layoutControl1";
            // 
            // textEditКоличество
            // 
            this.textEditКоличество.Location = new System.Drawing.Point(180, 354);
            this.textEditКоличество.Name = "textEditКоличество";
            this.textEditКоличество.Size = new System.Drawing.Size(495, 20);
            this.textEditКоличество.StyleController = this.rootLayoutControl;
            this.textEditКоличество.TabIndex = 31;
            // 
            // textEditSumaryPQ
            // 
            this.textEditSumaryPQ.EditValue = "00000000000000000000,09";
            this.textEditSumaryPQ.Location = new System.Drawing.Point(254, 692);
            this.textEditSumaryPQ.Name = "textEditSumaryPQ";
            this.textEditSumaryPQ.Size = new System.Drawing.Size(152, 20);
            this.textEditSumaryPQ.StyleController = this.rootLayoutControl;
            this.textEditSumaryPQ.TabIndex = 30;
            // 
            // hintButton2
            // 
            this.hintButton2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("hintButton2.BackgroundImage")));
            this.hintButton2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.hintButton2.Location = new System.Drawing.Point(288, 666);
            this.hintButton2.MaximumSize = new System.Drawing.Size(22, 22);
            this.hintButton2.MinimumSize = new System.Drawing.Size(22, 22);
            this.hintButton2.Name = "hintButton2";
            this.hintButton2.Size = new System.Drawing.Size(22, 22);
            toolTipItem1.Text = "Количество лекарственных форм в первичной упаковке";
            superToolTip1.Items.Add(toolTipItem1);
            this.hintButton2.SuperTip = superToolTip1;
            this.hintButton2.TabIndex = 29;
            // 
            // hintButton1
            // 
            this.hintButton1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("hintButton1.BackgroundImage")));
            this.hintButton1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.hintButton1.Location = new System.Drawing.Point(654, 666);
            this.hintButton1.MaximumSize = new System.Drawing.Size(22, 22);
            this.hintButton1.MinimumSize = new System.Drawing.Size(22, 22);
            this.hintButton1.Name = "hintButton1";
            this.hintButton1.Size = new System.Drawing.Size(22, 22);
            toolTipItem2.Text = "Количество первичных упаковок в потребительской упаковке";
            superToolTip2.Items.Add(toolTipItem2);
            this.hintButton1.SuperTip = superToolTip2;
            this.hintButton1.TabIndex = 28;
            // 
            // cbПричина
            // 
            this.cbПричина.Location = new System.Drawing.Point(215, 752);
            this.cbПричина.Name = "cbПричина";
            this.cbПричина.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbПричина.Size = new System.Drawing.Size(473, 20);
            this.cbПричина.StyleController = this.rootLayoutControl;
            this.cbПричина.TabIndex = 27;
            // 
            // textEditКодТН
            // 
            this.textEditКодТН.Location = new System.Drawing.Point(179, 145);
            this.textEditКодТН.Name = "textEditКодТН";
            this.textEditКодТН.Properties.ReadOnly = true;
            this.textEditКодТН.Size = new System.Drawing.Size(300, 20);
            this.textEditКодТН.StyleController = this.rootLayoutControl;
            this.textEditКодТН.TabIndex = 26;
            // 
            // textEditКодМНН
            // 
            this.textEditКодМНН.Location = new System.Drawing.Point(179, 121);
            this.textEditКодМНН.Name = "textEditКодМНН";
            this.textEditКодМНН.Properties.ReadOnly = true;
            this.textEditКодМНН.Size = new System.Drawing.Size(300, 20);
            this.textEditКодМНН.StyleController = this.rootLayoutControl;
            this.textEditКодМНН.TabIndex = 25;
            // 
            // textEditВнешнийКодТН
            // 
            this.textEditВнешнийКодТН.Location = new System.Drawing.Point(179, 97);
            this.textEditВнешнийКодТН.Name = "textEditВнешнийКодТН";
            this.textEditВнешнийКодТН.Properties.ReadOnly = true;
            this.textEditВнешнийКодТН.Size = new System.Drawing.Size(300, 20);
            this.textEditВнешнийКодТН.StyleController = this.rootLayoutControl;
            this.textEditВнешнийКодТН.TabIndex = 24;
            // 
            // textEditВнешнийКодМНН
            // 
            this.textEditВнешнийКодМНН.Location = new System.Drawing.Point(179, 73);
            this.textEditВнешнийКодМНН.Name = "textEditВнешнийКодМНН";
            this.textEditВнешнийКодМНН.Properties.ReadOnly = true;
            this.textEditВнешнийКодМНН.Size = new System.Drawing.Size(300, 20);
            this.textEditВнешнийКодМНН.StyleController = this.rootLayoutControl;
            this.textEditВнешнийКодМНН.TabIndex = 23;
            // 
            // labelControlПривязка
            // 
            this.labelControlПривязка.AllowHtmlString = true;
            this.labelControlПривязка.Appearance.Options.UseTextOptions = true;
            this.labelControlПривязка.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControlПривязка.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlПривязка.Cursor = System.Windows.Forms.Cursors.Default;
            this.labelControlПривязка.LineVisible = true;
            this.labelControlПривязка.Location = new System.Drawing.Point(12, 12);
            this.labelControlПривязка.Name = "labelControlПривязка";
            this.labelControlПривязка.Padding = new System.Windows.Forms.Padding(7);
            this.labelControlПривязка.Size = new System.Drawing.Size(676, 27);
            this.labelControlПривязка.StyleController = this.rootLayoutControl;
            this.labelControlПривязка.TabIndex = 22;
            this.labelControlПривязка.Text = "Данные загружены из справочника. <href=edit>Редактировать</href>";
            this.labelControlПривязка.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(this.labelControlПривязка_HyperlinkClick);
            // 
            // textEditКомплектностьУпаковки
            // 
            this.textEditКомплектностьУпаковки.Location = new System.Drawing.Point(179, 716);
            this.textEditКомплектностьУпаковки.Name = "textEditКомплектностьУпаковки";
            this.textEditКомплектностьУпаковки.Size = new System.Drawing.Size(497, 20);
            this.textEditКомплектностьУпаковки.StyleController = this.rootLayoutControl;
            this.textEditКомплектностьУпаковки.TabIndex = 21;
            // 
            // textEditПолнаяФормаДозировки
            // 
            this.textEditПолнаяФормаДозировки.Location = new System.Drawing.Point(180, 330);
            this.textEditПолнаяФормаДозировки.Name = "textEditПолнаяФормаДозировки";
            this.textEditПолнаяФормаДозировки.Size = new System.Drawing.Size(495, 20);
            this.textEditПолнаяФормаДозировки.StyleController = this.rootLayoutControl;
            this.textEditПолнаяФормаДозировки.TabIndex = 20;
            // 
            // textEditКолвоВоВторичнойУпаковке
            // 
            this.textEditКолвоВоВторичнойУпаковке.Location = new System.Drawing.Point(550, 666);
            this.textEditКолвоВоВторичнойУпаковке.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.textEditКолвоВоВторичнойУпаковке.MaximumSize = new System.Drawing.Size(100, 0);
            this.textEditКолвоВоВторичнойУпаковке.Name = "textEditКолвоВоВторичнойУпаковке";
            this.textEditКолвоВоВторичнойУпаковке.Size = new System.Drawing.Size(100, 21);
            this.textEditКолвоВоВторичнойУпаковке.TabIndex = 19;
            this.textEditКолвоВоВторичнойУпаковке.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textEditКолвоВПервичнойУпаковке
            // 
            this.textEditКолвоВПервичнойУпаковке.Location = new System.Drawing.Point(179, 666);
            this.textEditКолвоВПервичнойУпаковке.MaximumSize = new System.Drawing.Size(100, 0);
            this.textEditКолвоВПервичнойУпаковке.Name = "textEditКолвоВПервичнойУпаковке";
            this.textEditКолвоВПервичнойУпаковке.Size = new System.Drawing.Size(100, 20);
            this.textEditКолвоВПервичнойУпаковке.StyleController = this.rootLayoutControl;
            this.textEditКолвоВПервичнойУпаковке.TabIndex = 18;
            // 
            // странаПроизводителяComboBoxEdit
            // 
            this.странаПроизводителяComboBoxEdit.Location = new System.Drawing.Point(179, 571);
            this.странаПроизводителяComboBoxEdit.Name = "странаПроизводителяComboBoxEdit";
            this.странаПроизводителяComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.странаПроизводителяComboBoxEdit.Size = new System.Drawing.Size(497, 20);
            this.странаПроизводителяComboBoxEdit.StyleController = this.rootLayoutControl;
            this.странаПроизводителяComboBoxEdit.TabIndex = 16;
            // 
            // единицаИзмеренияLookupControl
            // 
            this.единицаИзмеренияLookupControl.CanSelectParents = false;
            this.единицаИзмеренияLookupControl.Location = new System.Drawing.Point(294, 299);
            this.единицаИзмеренияLookupControl.MinimumSize = new System.Drawing.Size(0, 20);
            this.единицаИзмеренияLookupControl.Name = "единицаИзмеренияLookupControl";
            this.единицаИзмеренияLookupControl.NodeEqualityComparer = null;
            this.единицаИзмеренияLookupControl.PopupFormSize = new System.Drawing.Size(0, 0);
            this.единицаИзмеренияLookupControl.SelectedValue = null;
            this.единицаИзмеренияLookupControl.Size = new System.Drawing.Size(381, 22);
            this.единицаИзмеренияLookupControl.TabIndex = 15;
            this.единицаИзмеренияLookupControl.TreeNodesEmbedder = null;
            // 
            // textEditПервичнаяУпаковка
            // 
            this.textEditПервичнаяУпаковка.Location = new System.Drawing.Point(179, 637);
            this.textEditПервичнаяУпаковка.Name = "textEditПервичнаяУпаковка";
            this.textEditПервичнаяУпаковка.Size = new System.Drawing.Size(497, 20);
            this.textEditПервичнаяУпаковка.StyleController = this.rootLayoutControl;
            this.textEditПервичнаяУпаковка.TabIndex = 12;
            // 
            // textEditПроизводитель
            // 
            this.textEditПроизводитель.Location = new System.Drawing.Point(179, 542);
            this.textEditПроизводитель.Name = "textEditПроизводитель";
            this.textEditПроизводитель.Size = new System.Drawing.Size(497, 20);
            this.textEditПроизводитель.StyleController = this.rootLayoutControl;
            this.textEditПроизводитель.TabIndex = 11;
            // 
            // textEditВладелецРегУдостоверения
            // 
            this.textEditВладелецРегУдостоверения.Location = new System.Drawing.Point(180, 475);
            this.textEditВладелецРегУдостоверения.Name = "textEditВладелецРегУдостоверения";
            this.textEditВладелецРегУдостоверения.Size = new System.Drawing.Size(495, 20);
            this.textEditВладелецРегУдостоверения.StyleController = this.rootLayoutControl;
            this.textEditВладелецРегУдостоверения.TabIndex = 10;
            // 
            // textEditНомерРегУдостоверения
            // 
            this.textEditНомерРегУдостоверения.Location = new System.Drawing.Point(180, 446);
            this.textEditНомерРегУдостоверения.Name = "textEditНомерРегУдостоверения";
            this.textEditНомерРегУдостоверения.Size = new System.Drawing.Size(495, 20);
            this.textEditНомерРегУдостоверения.StyleController = this.rootLayoutControl;
            this.textEditНомерРегУдостоверения.TabIndex = 9;
            // 
            // textEditЗначениеДозировки
            // 
            this.textEditЗначениеДозировки.Location = new System.Drawing.Point(180, 299);
            this.textEditЗначениеДозировки.MaximumSize = new System.Drawing.Size(100, 0);
            this.textEditЗначениеДозировки.MinimumSize = new System.Drawing.Size(100, 0);
            this.textEditЗначениеДозировки.Name = "textEditЗначениеДозировки";
            this.textEditЗначениеДозировки.Size = new System.Drawing.Size(100, 20);
            this.textEditЗначениеДозировки.StyleController = this.rootLayoutControl;
            this.textEditЗначениеДозировки.TabIndex = 8;
            // 
            // textEditЛекарственнаяФорма
            // 
            this.textEditЛекарственнаяФорма.Location = new System.Drawing.Point(180, 270);
            this.textEditЛекарственнаяФорма.Name = "textEditЛекарственнаяФорма";
            this.textEditЛекарственнаяФорма.Size = new System.Drawing.Size(495, 20);
            this.textEditЛекарственнаяФорма.StyleController = this.rootLayoutControl;
            this.textEditЛекарственнаяФорма.TabIndex = 7;
            // 
            // textEditТорговоеНаименование
            // 
            this.textEditТорговоеНаименование.Location = new System.Drawing.Point(180, 241);
            this.textEditТорговоеНаименование.Name = "textEditТорговоеНаименование";
            this.textEditТорговоеНаименование.Size = new System.Drawing.Size(495, 20);
            this.textEditТорговоеНаименование.StyleController = this.rootLayoutControl;
            this.textEditТорговоеНаименование.TabIndex = 6;
            // 
            // checkEditЖНВЛП
            // 
            this.checkEditЖНВЛП.Location = new System.Drawing.Point(612, 212);
            this.checkEditЖНВЛП.Name = "checkEditЖНВЛП";
            this.checkEditЖНВЛП.Properties.Caption = "ЖНВЛП";
            this.checkEditЖНВЛП.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkEditЖНВЛП.Size = new System.Drawing.Size(63, 19);
            this.checkEditЖНВЛП.StyleController = this.rootLayoutControl;
            this.checkEditЖНВЛП.TabIndex = 5;
            // 
            // textEditМНН
            // 
            this.textEditМНН.Location = new System.Drawing.Point(180, 212);
            this.textEditМНН.Name = "textEditМНН";
            this.textEditМНН.Size = new System.Drawing.Size(420, 20);
            this.textEditМНН.StyleController = this.rootLayoutControl;
            this.textEditМНН.TabIndex = 4;
            // 
            // layoutControlGroupMain
            // 
            this.layoutControlGroupMain.CustomizationFormText = "layoutControlGroupMain";
            this.layoutControlGroupMain.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupMain.GroupBordersVisible = false;
            this.layoutControlGroupMain.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroupОбщаяИнформация,
            this.layoutControlGroupРегУдостоверение,
            this.layoutControlGroupПроизводитель,
            this.layoutControlItemЗагруженоИзСправочника,
            this.layoutControlGroupУпаковка,
            this.layoutControlGroupКоды,
            this.причинаИзмененияLayoutControlItem});
            this.layoutControlGroupMain.Name = "layoutControlGroupMain";
            this.layoutControlGroupMain.Size = new System.Drawing.Size(700, 784);
            this.layoutControlGroupMain.TextVisible = false;
            // 
            // layoutControlGroupОбщаяИнформация
            // 
            this.layoutControlGroupОбщаяИнформация.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroupОбщаяИнформация.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroupОбщаяИнформация.CustomizationFormText = "Общая информация";
            this.layoutControlGroupОбщаяИнформация.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlМНН,
            this.emptySpaceItem4,
            this.layoutControlТорговоеНаименование,
            this.emptySpaceItem5,
            this.layoutControlЛекарственнаяФорма,
            this.emptySpaceItem6,
            this.layoutControlЕдиницаИзмерения,
            this.layoutControlItem2,
            this.layoutControlЗначениеДозировки,
            this.emptySpaceItem7,
            this.emptySpaceItem3,
            this.layoutControlItemПолнаяФормаДозировки,
            this.layoutControlItem9,
            this.layoutControlItemtextEditКоэффициентКратности});
            this.layoutControlGroupОбщаяИнформация.Location = new System.Drawing.Point(0, 169);
            this.layoutControlGroupОбщаяИнформация.Name = "layoutControlGroupОбщаяИнформация";
            this.layoutControlGroupОбщаяИнформация.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.layoutControlGroupОбщаяИнформация.Size = new System.Drawing.Size(680, 234);
            this.layoutControlGroupОбщаяИнформация.Text = "Общая информация";
            // 
            // layoutControlМНН
            // 
            this.layoutControlМНН.Control = this.textEditМНН;
            this.layoutControlМНН.CustomizationFormText = "МНН";
            this.layoutControlМНН.Location = new System.Drawing.Point(0, 0);
            this.layoutControlМНН.Name = "layoutControlМНН";
            this.layoutControlМНН.OptionsToolTip.ToolTip = "Международное непатентованное наименование";
            this.layoutControlМНН.Size = new System.Drawing.Size(579, 24);
            this.layoutControlМНН.Text = "МНН";
            this.layoutControlМНН.TextSize = new System.Drawing.Size(152, 13);
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.CustomizationFormText = "emptySpaceItem4";
            this.emptySpaceItem4.Location = new System.Drawing.Point(0, 24);
            this.emptySpaceItem4.MaxSize = new System.Drawing.Size(0, 5);
            this.emptySpaceItem4.MinSize = new System.Drawing.Size(10, 5);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(654, 5);
            this.emptySpaceItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlТорговоеНаименование
            // 
            this.layoutControlТорговоеНаименование.Control = this.textEditТорговоеНаименование;
            this.layoutControlТорговоеНаименование.CustomizationFormText = "Торговое Наименование";
            this.layoutControlТорговоеНаименование.Location = new System.Drawing.Point(0, 29);
            this.layoutControlТорговоеНаименование.Name = "layoutControlТорговоеНаименование";
            this.layoutControlТорговоеНаименование.Size = new System.Drawing.Size(654, 24);
            this.layoutControlТорговоеНаименование.Text = "Торговое наименование";
            this.layoutControlТорговоеНаименование.TextSize = new System.Drawing.Size(152, 13);
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.AllowHotTrack = false;
            this.emptySpaceItem5.CustomizationFormText = "emptySpaceItem5";
            this.emptySpaceItem5.Location = new System.Drawing.Point(0, 53);
            this.emptySpaceItem5.MaxSize = new System.Drawing.Size(0, 5);
            this.emptySpaceItem5.MinSize = new System.Drawing.Size(10, 5);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(654, 5);
            this.emptySpaceItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlЛекарственнаяФорма
            // 
            this.layoutControlЛекарственнаяФорма.Control = this.textEditЛекарственнаяФорма;
            this.layoutControlЛекарственнаяФорма.CustomizationFormText = "Лекарственная Форма";
            this.layoutControlЛекарственнаяФорма.Location = new System.Drawing.Point(0, 58);
            this.layoutControlЛекарственнаяФорма.Name = "layoutControlЛекарственнаяФорма";
            this.layoutControlЛекарственнаяФорма.Size = new System.Drawing.Size(654, 24);
            this.layoutControlЛекарственнаяФорма.Text = "Лекарственная форма";
            this.layoutControlЛекарственнаяФорма.TextSize = new System.Drawing.Size(152, 13);
            // 
            // emptySpaceItem6
            // 
            this.emptySpaceItem6.AllowHotTrack = false;
            this.emptySpaceItem6.CustomizationFormText = "emptySpaceItem6";
            this.emptySpaceItem6.Location = new System.Drawing.Point(0, 82);
            this.emptySpaceItem6.MaxSize = new System.Drawing.Size(0, 5);
            this.emptySpaceItem6.MinSize = new System.Drawing.Size(10, 5);
            this.emptySpaceItem6.Name = "emptySpaceItem6";
            this.emptySpaceItem6.Size = new System.Drawing.Size(654, 5);
            this.emptySpaceItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem6.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlЕдиницаИзмерения
            // 
            this.layoutControlЕдиницаИзмерения.Control = this.единицаИзмеренияLookupControl;
            this.layoutControlЕдиницаИзмерения.CustomizationFormText = "Единица измерения";
            this.layoutControlЕдиницаИзмерения.Location = new System.Drawing.Point(269, 87);
            this.layoutControlЕдиницаИзмерения.Name = "layoutControlЕдиницаИзмерения";
            this.layoutControlЕдиницаИзмерения.Size = new System.Drawing.Size(385, 26);
            this.layoutControlЕдиницаИзмерения.Text = "Единица измерения";
            this.layoutControlЕдиницаИзмерения.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlЕдиницаИзмерения.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.checkEditЖНВЛП;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(579, 0);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(75, 23);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(75, 23);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 2, 2, 2);
            this.layoutControlItem2.Size = new System.Drawing.Size(75, 24);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlЗначениеДозировки
            // 
            this.layoutControlЗначениеДозировки.Control = this.textEditЗначениеДозировки;
            this.layoutControlЗначениеДозировки.CustomizationFormText = "Значение Дозировки";
            this.layoutControlЗначениеДозировки.Location = new System.Drawing.Point(0, 87);
            this.layoutControlЗначениеДозировки.Name = "layoutControlЗначениеДозировки";
            this.layoutControlЗначениеДозировки.Size = new System.Drawing.Size(259, 26);
            this.layoutControlЗначениеДозировки.Text = "Дозировка";
            this.layoutControlЗначениеДозировки.TextSize = new System.Drawing.Size(152, 13);
            // 
            // emptySpaceItem7
            // 
            this.emptySpaceItem7.AllowHotTrack = false;
            this.emptySpaceItem7.CustomizationFormText = "emptySpaceItem7";
            this.emptySpaceItem7.Location = new System.Drawing.Point(259, 87);
            this.emptySpaceItem7.MaxSize = new System.Drawing.Size(10, 26);
            this.emptySpaceItem7.MinSize = new System.Drawing.Size(10, 26);
            this.emptySpaceItem7.Name = "emptySpaceItem7";
            this.emptySpaceItem7.Size = new System.Drawing.Size(10, 26);
            this.emptySpaceItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem7.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 113);
            this.emptySpaceItem3.MaxSize = new System.Drawing.Size(0, 5);
            this.emptySpaceItem3.MinSize = new System.Drawing.Size(10, 5);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(654, 5);
            this.emptySpaceItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItemПолнаяФормаДозировки
            // 
            this.layoutControlItemПолнаяФормаДозировки.Control = this.textEditПолнаяФормаДозировки;
            this.layoutControlItemПолнаяФормаДозировки.CustomizationFormText = "Полн. форма дозировки";
            this.layoutControlItemПолнаяФормаДозировки.Location = new System.Drawing.Point(0, 118);
            this.layoutControlItemПолнаяФормаДозировки.Name = "layoutControlItemПолнаяФормаДозировки";
            this.layoutControlItemПолнаяФормаДозировки.Size = new System.Drawing.Size(654, 24);
            this.layoutControlItemПолнаяФормаДозировки.Text = "Полн. форма дозировки";
            this.layoutControlItemПолнаяФормаДозировки.TextSize = new System.Drawing.Size(152, 13);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.textEditКоличество;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 142);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(654, 24);
            this.layoutControlItem9.Text = "Количество";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(152, 13);
            // 
            // layoutControlGroupРегУдостоверение
            // 
            this.layoutControlGroupРегУдостоверение.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroupРегУдостоверение.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroupРегУдостоверение.CustomizationFormText = "Рег. удостоверение";
            this.layoutControlGroupРегУдостоверение.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlНомерРегУдостоверения,
            this.emptySpaceItem8,
            this.layoutControlВладелецРегУдостоверения});
            this.layoutControlGroupРегУдостоверение.Location = new System.Drawing.Point(0, 403);
            this.layoutControlGroupРегУдостоверение.Name = "layoutControlGroupРегУдостоверение";
            this.layoutControlGroupРегУдостоверение.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.layoutControlGroupРегУдостоверение.Size = new System.Drawing.Size(680, 97);
            this.layoutControlGroupРегУдостоверение.Text = "Регистрационное удостоверение";
            // 
            // layoutControlНомерРегУдостоверения
            // 
            this.layoutControlНомерРегУдостоверения.Control = this.textEditНомерРегУдостоверения;
            this.layoutControlНомерРегУдостоверения.CustomizationFormText = "Номер Рег Удостоверения";
            this.layoutControlНомерРегУдостоверения.Location = new System.Drawing.Point(0, 0);
            this.layoutControlНомерРегУдостоверения.Name = "layoutControlНомерРегУдостоверения";
            this.layoutControlНомерРегУдостоверения.Size = new System.Drawing.Size(654, 24);
            this.layoutControlНомерРегУдостоверения.Text = "№";
            this.layoutControlНомерРегУдостоверения.TextSize = new System.Drawing.Size(152, 13);
            // 
            // emptySpaceItem8
            // 
            this.emptySpaceItem8.AllowHotTrack = false;
            this.emptySpaceItem8.CustomizationFormText = "emptySpaceItem8";
            this.emptySpaceItem8.Location = new System.Drawing.Point(0, 24);
            this.emptySpaceItem8.MaxSize = new System.Drawing.Size(0, 5);
            this.emptySpaceItem8.MinSize = new System.Drawing.Size(10, 5);
            this.emptySpaceItem8.Name = "emptySpaceItem8";
            this.emptySpaceItem8.Size = new System.Drawing.Size(654, 5);
            this.emptySpaceItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem8.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlВладелецРегУдостоверения
            // 
            this.layoutControlВладелецРегУдостоверения.Control = this.textEditВладелецРегУдостоверения;
            this.layoutControlВладелецРегУдостоверения.CustomizationFormText = "Владелец рег. удостоверения";
            this.layoutControlВладелецРегУдостоверения.Location = new System.Drawing.Point(0, 29);
            this.layoutControlВладелецРегУдостоверения.Name = "layoutControlВладелецРегУдостоверения";
            this.layoutControlВладелецРегУдостоверения.Size = new System.Drawing.Size(654, 24);
            this.layoutControlВладелецРегУдостоверения.Text = "Владелец";
            this.layoutControlВладелецРегУдостоверения.TextSize = new System.Drawing.Size(152, 13);
            // 
            // layoutControlGroupПроизводитель
            // 
            this.layoutControlGroupПроизводитель.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroupПроизводитель.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroupПроизводитель.CustomizationFormText = "Производитель";
            this.layoutControlGroupПроизводитель.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlПроизводитель,
            this.emptySpaceItem10,
            this.layoutControlСтранаПроизводителя});
            this.layoutControlGroupПроизводитель.Location = new System.Drawing.Point(0, 500);
            this.layoutControlGroupПроизводитель.Name = "layoutControlGroupПроизводитель";
            this.layoutControlGroupПроизводитель.Size = new System.Drawing.Size(680, 95);
            this.layoutControlGroupПроизводитель.Text = "Производитель";
            // 
            // layoutControlПроизводитель
            // 
            this.layoutControlПроизводитель.Control = this.textEditПроизводитель;
            this.layoutControlПроизводитель.CustomizationFormText = "Производитель";
            this.layoutControlПроизводитель.Location = new System.Drawing.Point(0, 0);
            this.layoutControlПроизводитель.Name = "layoutControlПроизводитель";
            this.layoutControlПроизводитель.Size = new System.Drawing.Size(656, 24);
            this.layoutControlПроизводитель.Text = "Наименование";
            this.layoutControlПроизводитель.TextSize = new System.Drawing.Size(152, 13);
            // 
            // emptySpaceItem10
            // 
            this.emptySpaceItem10.AllowHotTrack = false;
            this.emptySpaceItem10.CustomizationFormText = "emptySpaceItem10";
            this.emptySpaceItem10.Location = new System.Drawing.Point(0, 24);
            this.emptySpaceItem10.MaxSize = new System.Drawing.Size(0, 5);
            this.emptySpaceItem10.MinSize = new System.Drawing.Size(10, 5);
            this.emptySpaceItem10.Name = "emptySpaceItem10";
            this.emptySpaceItem10.Size = new System.Drawing.Size(656, 5);
            this.emptySpaceItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem10.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlСтранаПроизводителя
            // 
            this.layoutControlСтранаПроизводителя.Control = this.странаПроизводителяComboBoxEdit;
            this.layoutControlСтранаПроизводителя.CustomizationFormText = "Страна производителя";
            this.layoutControlСтранаПроизводителя.Location = new System.Drawing.Point(0, 29);
            this.layoutControlСтранаПроизводителя.Name = "layoutControlСтранаПроизводителя";
            this.layoutControlСтранаПроизводителя.Size = new System.Drawing.Size(656, 24);
            this.layoutControlСтранаПроизводителя.Text = "Страна";
            this.layoutControlСтранаПроизводителя.TextSize = new System.Drawing.Size(152, 13);
            // 
            // layoutControlItemЗагруженоИзСправочника
            // 
            this.layoutControlItemЗагруженоИзСправочника.Control = this.labelControlПривязка;
            this.layoutControlItemЗагруженоИзСправочника.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemЗагруженоИзСправочника.Name = "layoutControlItemЗагруженоИзСправочника";
            this.layoutControlItemЗагруженоИзСправочника.Size = new System.Drawing.Size(680, 31);
            this.layoutControlItemЗагруженоИзСправочника.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemЗагруженоИзСправочника.TextVisible = false;
            // 
            // layoutControlGroupУпаковка
            // 
            this.layoutControlGroupУпаковка.AppearanceGroup.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.layoutControlGroupУпаковка.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroupУпаковка.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlПервичнаяУпаковка,
            this.layoutControlКолвоВПервичнойУпаковке,
            this.layoutControlItem1,
            this.emptySpaceItem11,
            this.layoutControlItem8,
            this.emptySpaceItem13,
            this.layoutControlКолвоВоВторичнойУпаковке,
            this.layoutControlItem7,
            this.layoutControlItemSummaryPackageQuantity,
            this.emptySpaceItemSummaryPackageQuantity});
            this.layoutControlGroupУпаковка.Location = new System.Drawing.Point(0, 595);
            this.layoutControlGroupУпаковка.Name = "layoutControlGroupУпаковка";
            this.layoutControlGroupУпаковка.Size = new System.Drawing.Size(680, 145);
            this.layoutControlGroupУпаковка.Text = "Упаковка";
            // 
            // layoutControlПервичнаяУпаковка
            // 
            this.layoutControlПервичнаяУпаковка.Control = this.textEditПервичнаяУпаковка;
            this.layoutControlПервичнаяУпаковка.CustomizationFormText = "Первичная упаковка";
            this.layoutControlПервичнаяУпаковка.Location = new System.Drawing.Point(0, 0);
            this.layoutControlПервичнаяУпаковка.Name = "layoutControlПервичнаяУпаковка";
            this.layoutControlПервичнаяУпаковка.Size = new System.Drawing.Size(656, 24);
            this.layoutControlПервичнаяУпаковка.Text = "Первичная упаковка";
            this.layoutControlПервичнаяУпаковка.TextSize = new System.Drawing.Size(152, 13);
            // 
            // layoutControlКолвоВПервичнойУпаковке
            // 
            this.layoutControlКолвоВПервичнойУпаковке.Control = this.textEditКолвоВПервичнойУпаковке;
            this.layoutControlКолвоВПервичнойУпаковке.CustomizationFormText = "Кол-во в первичной упаковке";
            this.layoutControlКолвоВПервичнойУпаковке.Location = new System.Drawing.Point(0, 29);
            this.layoutControlКолвоВПервичнойУпаковке.MinSize = new System.Drawing.Size(209, 24);
            this.layoutControlКолвоВПервичнойУпаковке.Name = "layoutControlКолвоВПервичнойУпаковке";
            this.layoutControlКолвоВПервичнойУпаковке.Size = new System.Drawing.Size(264, 26);
            this.layoutControlКолвоВПервичнойУпаковке.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlКолвоВПервичнойУпаковке.Text = "Кол-во в первичной упаковке";
            this.layoutControlКолвоВПервичнойУпаковке.TextSize = new System.Drawing.Size(152, 13);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.textEditКомплектностьУпаковки;
            this.layoutControlItem1.CustomizationFormText = "Комплектность упаковки";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 79);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(656, 24);
            this.layoutControlItem1.Text = "Комплектность упаковки";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(152, 13);
            // 
            // emptySpaceItem11
            // 
            this.emptySpaceItem11.AllowHotTrack = false;
            this.emptySpaceItem11.CustomizationFormText = "emptySpaceItem11";
            this.emptySpaceItem11.Location = new System.Drawing.Point(0, 24);
            this.emptySpaceItem11.MaxSize = new System.Drawing.Size(0, 5);
            this.emptySpaceItem11.MinSize = new System.Drawing.Size(10, 5);
            this.emptySpaceItem11.Name = "emptySpaceItem11";
            this.emptySpaceItem11.Size = new System.Drawing.Size(656, 5);
            this.emptySpaceItem11.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem11.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.hintButton2;
            this.layoutControlItem8.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.layoutControlItem8.FillControlToClientArea = false;
            this.layoutControlItem8.Location = new System.Drawing.Point(264, 29);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(26, 26);
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            this.layoutControlItem8.TrimClientAreaToControl = false;
            // 
            // emptySpaceItem13
            // 
            this.emptySpaceItem13.AllowHotTrack = false;
            this.emptySpaceItem13.Location = new System.Drawing.Point(290, 29);
            this.emptySpaceItem13.Name = "emptySpaceItem13";
            this.emptySpaceItem13.Size = new System.Drawing.Size(94, 26);
            this.emptySpaceItem13.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlКолвоВоВторичнойУпаковке
            // 
            this.layoutControlКолвоВоВторичнойУпаковке.Control = this.textEditКолвоВоВторичнойУпаковке;
            this.layoutControlКолвоВоВторичнойУпаковке.CustomizationFormText = "Кол-во во вторичной упаковке";
            this.layoutControlКолвоВоВторичнойУпаковке.Location = new System.Drawing.Point(384, 29);
            this.layoutControlКолвоВоВторичнойУпаковке.Name = "layoutControlКолвоВоВторичнойУпаковке";
            this.layoutControlКолвоВоВторичнойУпаковке.Size = new System.Drawing.Size(246, 26);
            this.layoutControlКолвоВоВторичнойУпаковке.Text = "Кол-во в потреб. упаковке";
            this.layoutControlКолвоВоВторичнойУпаковке.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlКолвоВоВторичнойУпаковке.TextSize = new System.Drawing.Size(138, 13);
            this.layoutControlКолвоВоВторичнойУпаковке.TextToControlDistance = 4;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.hintButton1;
            this.layoutControlItem7.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.layoutControlItem7.FillControlToClientArea = false;
            this.layoutControlItem7.Location = new System.Drawing.Point(630, 29);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(26, 26);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            this.layoutControlItem7.TrimClientAreaToControl = false;
            // 
            // layoutControlItemSummaryPackageQuantity
            // 
            this.layoutControlItemSummaryPackageQuantity.Control = this.textEditSumaryPQ;
            this.layoutControlItemSummaryPackageQuantity.Location = new System.Drawing.Point(0, 55);
            this.layoutControlItemSummaryPackageQuantity.MaxSize = new System.Drawing.Size(386, 24);
            this.layoutControlItemSummaryPackageQuantity.MinSize = new System.Drawing.Size(386, 24);
            this.layoutControlItemSummaryPackageQuantity.Name = "layoutControlItemSummaryPackageQuantity";
            this.layoutControlItemSummaryPackageQuantity.Size = new System.Drawing.Size(386, 24);
            this.layoutControlItemSummaryPackageQuantity.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemSummaryPackageQuantity.Text = "Кол-во потреб. единиц в потреб. упаковке";
            this.layoutControlItemSummaryPackageQuantity.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItemSummaryPackageQuantity.TextSize = new System.Drawing.Size(225, 20);
            this.layoutControlItemSummaryPackageQuantity.TextToControlDistance = 5;
            this.layoutControlItemSummaryPackageQuantity.TrimClientAreaToControl = false;
            // 
            // emptySpaceItemSummaryPackageQuantity
            // 
            this.emptySpaceItemSummaryPackageQuantity.AllowHotTrack = false;
            this.emptySpaceItemSummaryPackageQuantity.CustomizationFormText = "emptySpaceItem9";
            this.emptySpaceItemSummaryPackageQuantity.Location = new System.Drawing.Point(386, 55);
            this.emptySpaceItemSummaryPackageQuantity.MaxSize = new System.Drawing.Size(0, 5);
            this.emptySpaceItemSummaryPackageQuantity.MinSize = new System.Drawing.Size(10, 5);
            this.emptySpaceItemSummaryPackageQuantity.Name = "emptySpaceItemSummaryPackageQuantity";
            this.emptySpaceItemSummaryPackageQuantity.Size = new System.Drawing.Size(270, 24);
            this.emptySpaceItemSummaryPackageQuantity.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItemSummaryPackageQuantity.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroupКоды
            // 
            this.layoutControlGroupКоды.AppearanceGroup.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.layoutControlGroupКоды.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroupКоды.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.emptySpaceItem1});
            this.layoutControlGroupКоды.Location = new System.Drawing.Point(0, 31);
            this.layoutControlGroupКоды.Name = "layoutControlGroupКоды";
            this.layoutControlGroupКоды.Size = new System.Drawing.Size(680, 138);
            this.layoutControlGroupКоды.Text = "Коды";
            this.layoutControlGroupКоды.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.textEditВнешнийКодМНН;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(459, 24);
            this.layoutControlItem3.Text = "Внешний код МНН";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(152, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.textEditВнешнийКодТН;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(459, 24);
            this.layoutControlItem4.Text = "Внешний код ТН";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(152, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.textEditКодМНН;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(459, 24);
            this.layoutControlItem5.Text = "Код МНН";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(152, 13);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.textEditКодТН;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(459, 24);
            this.layoutControlItem6.Text = "Код ТН";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(152, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(459, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(197, 96);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // причинаИзмененияLayoutControlItem
            // 
            this.причинаИзмененияLayoutControlItem.Control = this.cbПричина;
            this.причинаИзмененияLayoutControlItem.Location = new System.Drawing.Point(0, 740);
            this.причинаИзмененияLayoutControlItem.Name = "причинаИзмененияLayoutControlItem";
            this.причинаИзмененияLayoutControlItem.Size = new System.Drawing.Size(680, 24);
            this.причинаИзмененияLayoutControlItem.Text = "Причина изменения ЛП из справочника";
            this.причинаИзмененияLayoutControlItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.причинаИзмененияLayoutControlItem.TextSize = new System.Drawing.Size(198, 13);
            this.причинаИзмененияLayoutControlItem.TextToControlDistance = 5;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceItem2.MaxSize = new System.Drawing.Size(0, 15);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(400, 15);
            this.emptySpaceItem2.Name = "emptySpaceItem1";
            this.emptySpaceItem2.Size = new System.Drawing.Size(497, 15);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // simpleButtonЗаполнитьИзСправочника
            // 
            this.simpleButtonЗаполнитьИзСправочника.AutoSize = true;
            this.simpleButtonЗаполнитьИзСправочника.Location = new System.Drawing.Point(12, 9);
            this.simpleButtonЗаполнитьИзСправочника.MinimumSize = new System.Drawing.Size(0, 25);
            this.simpleButtonЗаполнитьИзСправочника.Name = "simpleButtonЗаполнитьИзСправочника";
            this.simpleButtonЗаполнитьИзСправочника.Padding = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.simpleButtonЗаполнитьИзСправочника.Size = new System.Drawing.Size(168, 25);
            this.simpleButtonЗаполнитьИзСправочника.TabIndex = 1;
            this.simpleButtonЗаполнитьИзСправочника.Text = "Заполнить из справочника…";
            // 
            // simpleButtonОбновитьИнформациюИзСправочника
            // 
            this.simpleButtonОбновитьИнформациюИзСправочника.AutoSize = true;
            this.simpleButtonОбновитьИнформациюИзСправочника.Location = new System.Drawing.Point(186, 9);
            this.simpleButtonОбновитьИнформациюИзСправочника.MinimumSize = new System.Drawing.Size(175, 25);
            this.simpleButtonОбновитьИнформациюИзСправочника.Name = "simpleButtonОбновитьИнформациюИзСправочника";
            this.simpleButtonОбновитьИнформациюИзСправочника.Padding = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.simpleButtonОбновитьИнформациюИзСправочника.Size = new System.Drawing.Size(223, 25);
            this.simpleButtonОбновитьИнформациюИзСправочника.TabIndex = 2;
            this.simpleButtonОбновитьИнформациюИзСправочника.Text = "Обновить информацию из справочника";
            this.simpleButtonОбновитьИнформациюИзСправочника.Visible = false;
            // 
            // textEditКоэффициентКратности
            // 
            this.textEditКоэффициентКратности.Location = new System.Drawing.Point(180, 378);
            this.textEditКоэффициентКратности.Name = "textEditКоэффициентКратности";
            this.textEditКоэффициентКратности.Size = new System.Drawing.Size(495, 20);
            this.textEditКоэффициентКратности.StyleController = this.rootLayoutControl;
            this.textEditКоэффициентКратности.TabIndex = 32;
            // 
            // layoutControlItemtextEditКоэффициентКратности
            // 
            this.layoutControlItemtextEditКоэффициентКратности.Control = this.textEditКоэффициентКратности;
            this.layoutControlItemtextEditКоэффициентКратности.Location = new System.Drawing.Point(0, 166);
            this.layoutControlItemtextEditКоэффициентКратности.Name = "layoutControlItemtextEditКоэффициентКратности";
            this.layoutControlItemtextEditКоэффициентКратности.Size = new System.Drawing.Size(654, 24);
            this.layoutControlItemtextEditКоэффициентКратности.Text = "Коэффициент кратности";
            this.layoutControlItemtextEditКоэффициентКратности.TextSize = new System.Drawing.Size(152, 13);
            // 
            // ЛекарственныйПрепаратEditView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(699, 786);
            this.Controls.Add(this.rootLayoutControl);
            this.Name = "ЛекарственныйПрепаратEditView";
            this.ShowIcon = false;
            this.Text = "Лекарственный Препарат";
            this.Title = "Лекарственный Препарат";
            this.Controls.SetChildIndex(this.rootLayoutControl, 0);
            this.Controls.SetChildIndex(this.buttonPanel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).EndInit();
            this.buttonPanel.ResumeLayout(false);
            this.buttonPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rootLayoutControl)).EndInit();
            this.rootLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditКоличество.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSumaryPQ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbПричина.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditКодТН.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditКодМНН.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditВнешнийКодТН.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditВнешнийКодМНН.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditКомплектностьУпаковки.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditПолнаяФормаДозировки.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditКолвоВоВторичнойУпаковке)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditКолвоВПервичнойУпаковке.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.странаПроизводителяComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditПервичнаяУпаковка.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditПроизводитель.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditВладелецРегУдостоверения.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditНомерРегУдостоверения.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditЗначениеДозировки.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditЛекарственнаяФорма.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditТорговоеНаименование.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditЖНВЛП.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditМНН.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupОбщаяИнформация)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlМНН)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlТорговоеНаименование)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlЛекарственнаяФорма)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlЕдиницаИзмерения)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlЗначениеДозировки)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemПолнаяФормаДозировки)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupРегУдостоверение)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlНомерРегУдостоверения)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlВладелецРегУдостоверения)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupПроизводитель)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlПроизводитель)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlСтранаПроизводителя)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemЗагруженоИзСправочника)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupУпаковка)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlПервичнаяУпаковка)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlКолвоВПервичнойУпаковке)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlКолвоВоВторичнойУпаковке)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSummaryPackageQuantity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemSummaryPackageQuantity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupКоды)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.причинаИзмененияLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditКоэффициентКратности.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemtextEditКоэффициентКратности)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraLayout.LayoutControl rootLayoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupMain;
        private DevExpress.XtraEditors.TextEdit textEditПервичнаяУпаковка;
        private DevExpress.XtraEditors.TextEdit textEditПроизводитель;
        private DevExpress.XtraEditors.TextEdit textEditВладелецРегУдостоверения;
        private DevExpress.XtraEditors.TextEdit textEditНомерРегУдостоверения;
        private DevExpress.XtraEditors.TextEdit textEditЗначениеДозировки;
        private DevExpress.XtraEditors.TextEdit textEditЛекарственнаяФорма;
        private DevExpress.XtraEditors.TextEdit textEditТорговоеНаименование;
        private DevExpress.XtraEditors.CheckEdit checkEditЖНВЛП;
        private DevExpress.XtraEditors.TextEdit textEditМНН;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlМНН;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlТорговоеНаименование;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlЛекарственнаяФорма;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlЗначениеДозировки;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlНомерРегУдостоверения;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlВладелецРегУдостоверения;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlПроизводитель;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem8;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem10;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private Mirivex.Controls.TreeComboLookupControls.ЕдиницаИзмеренияLookupControl единицаИзмеренияLookupControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlЕдиницаИзмерения;
        private DevExpress.XtraEditors.ComboBoxEdit странаПроизводителяComboBoxEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlСтранаПроизводителя;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupОбщаяИнформация;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupРегУдостоверение;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupПроизводитель;
        private System.Windows.Forms.NumericUpDown textEditКолвоВоВторичнойУпаковке;
        private DevExpress.XtraEditors.TextEdit textEditКолвоВПервичнойУпаковке;
        private DevExpress.XtraEditors.TextEdit textEditПолнаяФормаДозировки;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemПолнаяФормаДозировки;
        private DevExpress.XtraEditors.TextEdit textEditКомплектностьУпаковки;
        private DevExpress.XtraEditors.SimpleButton simpleButtonЗаполнитьИзСправочника;
        private DevExpress.XtraEditors.LabelControl labelControlПривязка;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemЗагруженоИзСправочника;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupУпаковка;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlПервичнаяУпаковка;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlКолвоВПервичнойУпаковке;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlКолвоВоВторичнойУпаковке;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem11;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItemSummaryPackageQuantity;
        private DevExpress.XtraEditors.SimpleButton simpleButtonОбновитьИнформациюИзСправочника;
        private DevExpress.XtraEditors.TextEdit textEditКодТН;
        private DevExpress.XtraEditors.TextEdit textEditКодМНН;
        private DevExpress.XtraEditors.TextEdit textEditВнешнийКодТН;
        private DevExpress.XtraEditors.TextEdit textEditВнешнийКодМНН;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupКоды;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.ComboBoxEdit cbПричина;
        private DevExpress.XtraLayout.LayoutControlItem причинаИзмененияLayoutControlItem;
        private Mirivex.Controls.HintButton hintButton2;
        private Mirivex.Controls.HintButton hintButton1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.TextEdit textEditSumaryPQ;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSummaryPackageQuantity;
        private DevExpress.XtraEditors.TextEdit textEditКоличество;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.TextEdit textEditКоэффициентКратности;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemtextEditКоэффициентКратности;
    }
}
