namespace Costs.Presentation.View.Editors
{
    partial class УниверсальныеПлатежныеРеквизитыВКонтрактеEditView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.simpleButtonЗаполнитьИзСправочника = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEditТипЛицевогоСчета = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEditНомерЛицевогоСчета = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEditКодПоступления = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEditНомерБанковскогоСчета = new DevExpress.XtraEditors.TextEdit();
            this.textEditБикБанка = new DevExpress.XtraEditors.TextEdit();
            this.textEditКоррСчетБанка = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEditНазначениеПлатежныхРеквизитов = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEditИНН = new DevExpress.XtraEditors.TextEdit();
            this.textEditКПП = new DevExpress.XtraEditors.TextEdit();
            this.textEditКодСПЗ = new DevExpress.XtraEditors.TextEdit();
            this.checkEditКодСПЗОтсутствует = new DevExpress.XtraEditors.CheckEdit();
            this.textEditSid = new DevExpress.XtraEditors.TextEdit();
            this.textEditКодСВР = new DevExpress.XtraEditors.TextEdit();
            this.ЗаполнитьИзЗаказчикаButton = new DevExpress.XtraEditors.SimpleButton();
            this.memoEditНаименованиеКонтрагента = new DevExpress.XtraEditors.MemoEdit();
            this.textEditОКТМО = new DevExpress.XtraEditors.TextEdit();
            this.textEditКБК = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItemНазначениеПлатежныхРеквизитов = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemSid = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupИзСправочника = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemИзСправочника = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemТипЛицевогоСчета = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemНомерЛицевогоСчета = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemНомерБанковскогоСчета = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemБикБанка = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemКоррСчетБанка = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemНаименованиеКонтрагента = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemКодПоступления = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupРеквизитыЗаказчика = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemИНН = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItemЗаполнитьИзЗаказчика = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemКПП = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemКодСПЗ = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemКодСпзОтсутствует = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemКодСВР = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemОКТМО = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemКБК = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItemBottom = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).BeginInit();
            this.buttonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditТипЛицевогоСчета.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditНомерЛицевогоСчета.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditКодПоступления.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditНомерБанковскогоСчета.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditБикБанка.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditКоррСчетБанка.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditНазначениеПлатежныхРеквизитов.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditИНН.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditКПП.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditКодСПЗ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditКодСПЗОтсутствует.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSid.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditКодСВР.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditНаименованиеКонтрагента.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditОКТМО.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditКБК.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemНазначениеПлатежныхРеквизитов)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupИзСправочника)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemИзСправочника)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemТипЛицевогоСчета)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemНомерЛицевогоСчета)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemНомерБанковскогоСчета)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemБикБанка)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemКоррСчетБанка)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemНаименованиеКонтрагента)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemКодПоступления)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupРеквизитыЗаказчика)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemИНН)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemЗаполнитьИзЗаказчика)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemКПП)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemКодСПЗ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemКодСпзОтсутствует)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemКодСВР)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemОКТМО)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemКБК)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemBottom)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonPanel
            // 
            this.buttonPanel.Location = new System.Drawing.Point(0, 572);
            this.buttonPanel.Size = new System.Drawing.Size(584, 45);
            this.buttonPanel.TabIndex = 1;
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.simpleButtonЗаполнитьИзСправочника);
            this.layoutControl1.Controls.Add(this.comboBoxEditТипЛицевогоСчета);
            this.layoutControl1.Controls.Add(this.textEditНомерЛицевогоСчета);
            this.layoutControl1.Controls.Add(this.textEditНомерБанковскогоСчета);
            this.layoutControl1.Controls.Add(this.textEditБикБанка);
            this.layoutControl1.Controls.Add(this.textEditКоррСчетБанка);
            this.layoutControl1.Controls.Add(this.comboBoxEditНазначениеПлатежныхРеквизитов);
            this.layoutControl1.Controls.Add(this.textEditИНН);
            this.layoutControl1.Controls.Add(this.textEditКПП);
            this.layoutControl1.Controls.Add(this.textEditКодСПЗ);
            this.layoutControl1.Controls.Add(this.checkEditКодСПЗОтсутствует);
            this.layoutControl1.Controls.Add(this.textEditSid);
            this.layoutControl1.Controls.Add(this.textEditКодСВР);
            this.layoutControl1.Controls.Add(this.ЗаполнитьИзЗаказчикаButton);
            this.layoutControl1.Controls.Add(this.memoEditНаименованиеКонтрагента);
            this.layoutControl1.Controls.Add(this.textEditОКТМО);
            this.layoutControl1.Controls.Add(this.textEditКБК);
            this.layoutControl1.Controls.Add(this.comboBoxEditКодПоступления);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(958, 366, 771, 508);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(584, 593);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // simpleButtonЗаполнитьИзСправочника
            // 
            this.simpleButtonЗаполнитьИзСправочника.Location = new System.Drawing.Point(192, 51);
            this.simpleButtonЗаполнитьИзСправочника.MaximumSize = new System.Drawing.Size(200, 0);
            this.simpleButtonЗаполнитьИзСправочника.Name = "simpleButtonЗаполнитьИзСправочника";
            this.simpleButtonЗаполнитьИзСправочника.Size = new System.Drawing.Size(200, 22);
            this.simpleButtonЗаполнитьИзСправочника.StyleController = this.layoutControl1;
            this.simpleButtonЗаполнитьИзСправочника.TabIndex = 20;
            this.simpleButtonЗаполнитьИзСправочника.Text = "Заполнить из справочника";
            // 
            // comboBoxEditТипЛицевогоСчета
            // 
            this.comboBoxEditТипЛицевогоСчета.Location = new System.Drawing.Point(239, 80);
            this.comboBoxEditТипЛицевогоСчета.Name = "comboBoxEditТипЛицевогоСчета";
            this.comboBoxEditТипЛицевогоСчета.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditТипЛицевогоСчета.Size = new System.Drawing.Size(321, 20);
            this.comboBoxEditТипЛицевогоСчета.StyleController = this.layoutControl1;
            this.comboBoxEditТипЛицевогоСчета.TabIndex = 4;
            // 
            // textEditНомерЛицевогоСчета
            // 
            this.textEditНомерЛицевогоСчета.Location = new System.Drawing.Point(239, 104);
            this.textEditНомерЛицевогоСчета.Name = "textEditНомерЛицевогоСчета";
            this.textEditНомерЛицевогоСчета.Size = new System.Drawing.Size(321, 20);
            this.textEditНомерЛицевогоСчета.StyleController = this.layoutControl1;
            this.textEditНомерЛицевогоСчета.TabIndex = 5;
            // 
            // comboBoxEditКодПоступления
            // 
            this.comboBoxEditКодПоступления.Location = new System.Drawing.Point(239, 176);
            this.comboBoxEditКодПоступления.Name = "comboBoxEditКодПоступления";
            this.comboBoxEditКодПоступления.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditКодПоступления.Size = new System.Drawing.Size(321, 20);
            this.comboBoxEditКодПоступления.StyleController = this.layoutControl1;
            this.comboBoxEditКодПоступления.TabIndex = 21;
            // 
            // textEditНомерБанковскогоСчета
            // 
            this.textEditНомерБанковскогоСчета.Location = new System.Drawing.Point(239, 128);
            this.textEditНомерБанковскогоСчета.Name = "textEditНомерБанковскогоСчета";
            this.textEditНомерБанковскогоСчета.Size = new System.Drawing.Size(321, 20);
            this.textEditНомерБанковскогоСчета.StyleController = this.layoutControl1;
            this.textEditНомерБанковскогоСчета.TabIndex = 6;
            // 
            // textEditБикБанка
            // 
            this.textEditБикБанка.Location = new System.Drawing.Point(239, 152);
            this.textEditБикБанка.Name = "textEditБикБанка";
            this.textEditБикБанка.Size = new System.Drawing.Size(321, 20);
            this.textEditБикБанка.StyleController = this.layoutControl1;
            this.textEditБикБанка.TabIndex = 7;
            // 
            // textEditКоррСчетБанка
            // 
            this.textEditКоррСчетБанка.Location = new System.Drawing.Point(239, 200);
            this.textEditКоррСчетБанка.Name = "textEditКоррСчетБанка";
            this.textEditКоррСчетБанка.Size = new System.Drawing.Size(321, 20);
            this.textEditКоррСчетБанка.StyleController = this.layoutControl1;
            this.textEditКоррСчетБанка.TabIndex = 8;
            // 
            // comboBoxEditНазначениеПлатежныхРеквизитов
            // 
            this.comboBoxEditНазначениеПлатежныхРеквизитов.Location = new System.Drawing.Point(227, 12);
            this.comboBoxEditНазначениеПлатежныхРеквизитов.Name = "comboBoxEditНазначениеПлатежныхРеквизитов";
            this.comboBoxEditНазначениеПлатежныхРеквизитов.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditНазначениеПлатежныхРеквизитов.Size = new System.Drawing.Size(345, 20);
            this.comboBoxEditНазначениеПлатежныхРеквизитов.StyleController = this.layoutControl1;
            this.comboBoxEditНазначениеПлатежныхРеквизитов.TabIndex = 9;
            // 
            // textEditИНН
            // 
            this.textEditИНН.Location = new System.Drawing.Point(239, 314);
            this.textEditИНН.Name = "textEditИНН";
            this.textEditИНН.Size = new System.Drawing.Size(73, 20);
            this.textEditИНН.StyleController = this.layoutControl1;
            this.textEditИНН.TabIndex = 10;
            // 
            // textEditКПП
            // 
            this.textEditКПП.Location = new System.Drawing.Point(239, 338);
            this.textEditКПП.Name = "textEditКПП";
            this.textEditКПП.Size = new System.Drawing.Size(73, 20);
            this.textEditКПП.StyleController = this.layoutControl1;
            this.textEditКПП.TabIndex = 11;
            // 
            // textEditКодСПЗ
            // 
            this.textEditКодСПЗ.Location = new System.Drawing.Point(239, 363);
            this.textEditКодСПЗ.Name = "textEditКодСПЗ";
            this.textEditКодСПЗ.Size = new System.Drawing.Size(73, 20);
            this.textEditКодСПЗ.StyleController = this.layoutControl1;
            this.textEditКодСПЗ.TabIndex = 12;
            // 
            // checkEditКодСПЗОтсутствует
            // 
            this.checkEditКодСПЗОтсутствует.Location = new System.Drawing.Point(316, 362);
            this.checkEditКодСПЗОтсутствует.Name = "checkEditКодСПЗОтсутствует";
            this.checkEditКодСПЗОтсутствует.Properties.Caption = "Код СПЗ отсутствует";
            this.checkEditКодСПЗОтсутствует.Size = new System.Drawing.Size(244, 19);
            this.checkEditКодСПЗОтсутствует.StyleController = this.layoutControl1;
            this.checkEditКодСПЗОтсутствует.TabIndex = 13;
            this.checkEditКодСПЗОтсутствует.Visible = false;
            // 
            // textEditSid
            // 
            this.textEditSid.Location = new System.Drawing.Point(227, 505);
            this.textEditSid.Name = "textEditSid";
            this.textEditSid.Properties.ReadOnly = true;
            this.textEditSid.Size = new System.Drawing.Size(345, 20);
            this.textEditSid.StyleController = this.layoutControl1;
            this.textEditSid.TabIndex = 14;
            // 
            // textEditКодСВР
            // 
            this.textEditКодСВР.Location = new System.Drawing.Point(239, 387);
            this.textEditКодСВР.Name = "textEditКодСВР";
            this.textEditКодСВР.Size = new System.Drawing.Size(73, 20);
            this.textEditКодСВР.StyleController = this.layoutControl1;
            this.textEditКодСВР.TabIndex = 14;
            // 
            // ЗаполнитьИзЗаказчикаButton
            // 
            this.ЗаполнитьИзЗаказчикаButton.Location = new System.Drawing.Point(192, 285);
            this.ЗаполнитьИзЗаказчикаButton.MaximumSize = new System.Drawing.Size(200, 0);
            this.ЗаполнитьИзЗаказчикаButton.Name = "ЗаполнитьИзЗаказчикаButton";
            this.ЗаполнитьИзЗаказчикаButton.Size = new System.Drawing.Size(200, 22);
            this.ЗаполнитьИзЗаказчикаButton.StyleController = this.layoutControl1;
            this.ЗаполнитьИзЗаказчикаButton.TabIndex = 15;
            this.ЗаполнитьИзЗаказчикаButton.Text = "Заполнить из реквизитов заказчика";
            // 
            // memoEditНаименованиеКонтрагента
            // 
            this.memoEditНаименованиеКонтрагента.Location = new System.Drawing.Point(239, 224);
            this.memoEditНаименованиеКонтрагента.MaximumSize = new System.Drawing.Size(0, 50);
            this.memoEditНаименованиеКонтрагента.MinimumSize = new System.Drawing.Size(0, 50);
            this.memoEditНаименованиеКонтрагента.Name = "memoEditНаименованиеКонтрагента";
            this.memoEditНаименованиеКонтрагента.Size = new System.Drawing.Size(321, 50);
            this.memoEditНаименованиеКонтрагента.StyleController = this.layoutControl1;
            this.memoEditНаименованиеКонтрагента.TabIndex = 17;
            // 
            // textEditОКТМО
            // 
            this.textEditОКТМО.Location = new System.Drawing.Point(239, 457);
            this.textEditОКТМО.Name = "textEditОКТМО";
            this.textEditОКТМО.Size = new System.Drawing.Size(321, 20);
            this.textEditОКТМО.StyleController = this.layoutControl1;
            this.textEditОКТМО.TabIndex = 18;
            // 
            // textEditКБК
            // 
            this.textEditКБК.Location = new System.Drawing.Point(239, 481);
            this.textEditКБК.Name = "textEditКБК";
            this.textEditКБК.Size = new System.Drawing.Size(321, 20);
            this.textEditКБК.StyleController = this.layoutControl1;
            this.textEditКБК.TabIndex = 19;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem5,
            this.layoutControlItemНазначениеПлатежныхРеквизитов,
            this.layoutControlItemSid,
            this.layoutControlGroupИзСправочника,
            this.layoutControlGroupРеквизитыЗаказчика,
            this.layoutControlItemОКТМО,
            this.layoutControlItemКБК,
            this.emptySpaceItemBottom});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(584, 593);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.AllowHotTrack = false;
            this.emptySpaceItem5.Location = new System.Drawing.Point(0, 503);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(564, 70);
            this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItemНазначениеПлатежныхРеквизитов
            // 
            this.layoutControlItemНазначениеПлатежныхРеквизитов.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlItemНазначениеПлатежныхРеквизитов.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItemНазначениеПлатежныхРеквизитов.Control = this.comboBoxEditНазначениеПлатежныхРеквизитов;
            this.layoutControlItemНазначениеПлатежныхРеквизитов.CustomizationFormText = "Назначение платежных реквизитов";
            this.layoutControlItemНазначениеПлатежныхРеквизитов.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemНазначениеПлатежныхРеквизитов.Name = "layoutControlItemНазначениеПлатежныхРеквизитов";
            this.layoutControlItemНазначениеПлатежныхРеквизитов.Size = new System.Drawing.Size(564, 24);
            this.layoutControlItemНазначениеПлатежныхРеквизитов.Text = "Назначение платежных реквизитов";
            this.layoutControlItemНазначениеПлатежныхРеквизитов.TextSize = new System.Drawing.Size(212, 13);
            // 
            // layoutControlItemSid
            // 
            this.layoutControlItemSid.Control = this.textEditSid;
            this.layoutControlItemSid.Location = new System.Drawing.Point(0, 493);
            this.layoutControlItemSid.Name = "layoutControlItemSid";
            this.layoutControlItemSid.Size = new System.Drawing.Size(564, 24);
            this.layoutControlItemSid.Text = "sid";
            this.layoutControlItemSid.TextSize = new System.Drawing.Size(212, 13);
            this.layoutControlItemSid.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlGroupИзСправочника
            // 
            this.layoutControlGroupИзСправочника.AllowHide = false;
            this.layoutControlGroupИзСправочника.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemИзСправочника,
            this.layoutControlItemТипЛицевогоСчета,
            this.layoutControlItemНомерЛицевогоСчета,
            this.layoutControlItemНомерБанковскогоСчета,
            this.layoutControlItemБикБанка,
            this.layoutControlItemКодПоступления,
            this.layoutControlItemКоррСчетБанка,
            this.layoutControlItemНаименованиеКонтрагента});
            this.layoutControlGroupИзСправочника.Location = new System.Drawing.Point(0, 24);
            this.layoutControlGroupИзСправочника.Name = "layoutControlGroupИзСправочника";
            this.layoutControlGroupИзСправочника.Size = new System.Drawing.Size(564, 258);
            this.layoutControlGroupИзСправочника.TextVisible = false;
            // 
            // layoutControlItemИзСправочника
            // 
            this.layoutControlItemИзСправочника.Control = this.simpleButtonЗаполнитьИзСправочника;
            this.layoutControlItemИзСправочника.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.layoutControlItemИзСправочника.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemИзСправочника.MaxSize = new System.Drawing.Size(204, 32);
            this.layoutControlItemИзСправочника.MinSize = new System.Drawing.Size(149, 32);
            this.layoutControlItemИзСправочника.Name = "layoutControlItemИзСправочника";
            this.layoutControlItemИзСправочника.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 5, 5);
            this.layoutControlItemИзСправочника.Size = new System.Drawing.Size(540, 32);
            this.layoutControlItemИзСправочника.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemИзСправочника.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemИзСправочника.TextVisible = false;
            // 
            // layoutControlItemТипЛицевогоСчета
            // 
            this.layoutControlItemТипЛицевогоСчета.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlItemТипЛицевогоСчета.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItemТипЛицевогоСчета.Control = this.comboBoxEditТипЛицевогоСчета;
            this.layoutControlItemТипЛицевогоСчета.CustomizationFormText = "Тип лицевого счета";
            this.layoutControlItemТипЛицевогоСчета.Location = new System.Drawing.Point(0, 32);
            this.layoutControlItemТипЛицевогоСчета.Name = "layoutControlItemТипЛицевогоСчета";
            this.layoutControlItemТипЛицевогоСчета.Size = new System.Drawing.Size(540, 24);
            this.layoutControlItemТипЛицевогоСчета.Text = "Тип лицевого счета";
            this.layoutControlItemТипЛицевогоСчета.TextSize = new System.Drawing.Size(212, 13);
            // 
            // layoutControlItemНомерЛицевогоСчета
            // 
            this.layoutControlItemНомерЛицевогоСчета.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlItemНомерЛицевогоСчета.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItemНомерЛицевогоСчета.Control = this.textEditНомерЛицевогоСчета;
            this.layoutControlItemНомерЛицевогоСчета.CustomizationFormText = "Номер лицевого счета";
            this.layoutControlItemНомерЛицевогоСчета.Location = new System.Drawing.Point(0, 56);
            this.layoutControlItemНомерЛицевогоСчета.Name = "layoutControlItemНомерЛицевогоСчета";
            this.layoutControlItemНомерЛицевогоСчета.Size = new System.Drawing.Size(540, 24);
            this.layoutControlItemНомерЛицевогоСчета.Text = "Номер лицевого счета";
            this.layoutControlItemНомерЛицевогоСчета.TextSize = new System.Drawing.Size(212, 13);
            // 
            // layoutControlItemНомерБанковскогоСчета
            // 
            this.layoutControlItemНомерБанковскогоСчета.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlItemНомерБанковскогоСчета.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItemНомерБанковскогоСчета.Control = this.textEditНомерБанковскогоСчета;
            this.layoutControlItemНомерБанковскогоСчета.CustomizationFormText = "Номер банковского (казнач.) счета";
            this.layoutControlItemНомерБанковскогоСчета.Location = new System.Drawing.Point(0, 80);
            this.layoutControlItemНомерБанковскогоСчета.Name = "layoutControlItemНомерБанковскогоСчета";
            this.layoutControlItemНомерБанковскогоСчета.Size = new System.Drawing.Size(540, 24);
            this.layoutControlItemНомерБанковскогоСчета.Text = "Номер банковского (казнач.) счета";
            this.layoutControlItemНомерБанковскогоСчета.TextSize = new System.Drawing.Size(212, 13);
            // 
            // layoutControlItemБикБанка
            // 
            this.layoutControlItemБикБанка.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlItemБикБанка.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItemБикБанка.Control = this.textEditБикБанка;
            this.layoutControlItemБикБанка.CustomizationFormText = "БИК банка, ТОФК";
            this.layoutControlItemБикБанка.Location = new System.Drawing.Point(0, 104);
            this.layoutControlItemБикБанка.Name = "layoutControlItemБикБанка";
            this.layoutControlItemБикБанка.Size = new System.Drawing.Size(540, 24);
            this.layoutControlItemБикБанка.Text = "БИК банка, ТОФК";
            this.layoutControlItemБикБанка.TextSize = new System.Drawing.Size(212, 13);
            // 
            // layoutControlItemКоррСчетБанка
            // 
            this.layoutControlItemКоррСчетБанка.Control = this.textEditКоррСчетБанка;
            this.layoutControlItemКоррСчетБанка.CustomizationFormText = "Корр.счет банка (единый казнач.счет)";
            this.layoutControlItemКоррСчетБанка.Location = new System.Drawing.Point(0, 152);
            this.layoutControlItemКоррСчетБанка.Name = "layoutControlItemКоррСчетБанка";
            this.layoutControlItemКоррСчетБанка.Size = new System.Drawing.Size(540, 24);
            this.layoutControlItemКоррСчетБанка.Text = "Корр.счет банка (единый казнач.счет)";
            this.layoutControlItemКоррСчетБанка.TextSize = new System.Drawing.Size(212, 13);
            // 
            // layoutControlItemНаименованиеКонтрагента
            // 
            this.layoutControlItemНаименованиеКонтрагента.Control = this.memoEditНаименованиеКонтрагента;
            this.layoutControlItemНаименованиеКонтрагента.CustomizationFormText = "Наименование контрагента";
            this.layoutControlItemНаименованиеКонтрагента.Location = new System.Drawing.Point(0, 176);
            this.layoutControlItemНаименованиеКонтрагента.MaxSize = new System.Drawing.Size(0, 58);
            this.layoutControlItemНаименованиеКонтрагента.MinSize = new System.Drawing.Size(217, 58);
            this.layoutControlItemНаименованиеКонтрагента.Name = "layoutControlItemНаименованиеКонтрагента";
            this.layoutControlItemНаименованиеКонтрагента.Size = new System.Drawing.Size(540, 58);
            this.layoutControlItemНаименованиеКонтрагента.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemНаименованиеКонтрагента.Text = "Наименование контрагента";
            this.layoutControlItemНаименованиеКонтрагента.TextSize = new System.Drawing.Size(212, 13);
            // 
            // layoutControlItemКодПоступления
            // 
            this.layoutControlItemКодПоступления.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlItemКодПоступления.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItemКодПоступления.Control = this.comboBoxEditКодПоступления;
            this.layoutControlItemКодПоступления.Location = new System.Drawing.Point(0, 128);
            this.layoutControlItemКодПоступления.Name = "layoutControlItemКодПоступления";
            this.layoutControlItemКодПоступления.Size = new System.Drawing.Size(540, 24);
            this.layoutControlItemКодПоступления.Text = "Код поступления";
            this.layoutControlItemКодПоступления.TextSize = new System.Drawing.Size(212, 13);
            // 
            // layoutControlGroupРеквизитыЗаказчика
            // 
            this.layoutControlGroupРеквизитыЗаказчика.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemИНН,
            this.emptySpaceItem3,
            this.layoutControlItemЗаполнитьИзЗаказчика,
            this.layoutControlItemКПП,
            this.layoutControlItemКодСПЗ,
            this.layoutControlItemКодСпзОтсутствует,
            this.layoutControlItemКодСВР});
            this.layoutControlGroupРеквизитыЗаказчика.Location = new System.Drawing.Point(0, 282);
            this.layoutControlGroupРеквизитыЗаказчика.Name = "layoutControlGroupРеквизитыЗаказчика";
            this.layoutControlGroupРеквизитыЗаказчика.Size = new System.Drawing.Size(564, 153);
            this.layoutControlGroupРеквизитыЗаказчика.TextVisible = false;
            // 
            // layoutControlItemИНН
            // 
            this.layoutControlItemИНН.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlItemИНН.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItemИНН.Control = this.textEditИНН;
            this.layoutControlItemИНН.CustomizationFormText = "ИНН";
            this.layoutControlItemИНН.Location = new System.Drawing.Point(0, 32);
            this.layoutControlItemИНН.Name = "layoutControlItemИНН";
            this.layoutControlItemИНН.Size = new System.Drawing.Size(292, 24);
            this.layoutControlItemИНН.Text = "ИНН";
            this.layoutControlItemИНН.TextSize = new System.Drawing.Size(212, 13);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(292, 32);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(248, 48);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItemЗаполнитьИзЗаказчика
            // 
            this.layoutControlItemЗаполнитьИзЗаказчика.Control = this.ЗаполнитьИзЗаказчикаButton;
            this.layoutControlItemЗаполнитьИзЗаказчика.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.layoutControlItemЗаполнитьИзЗаказчика.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemЗаполнитьИзЗаказчика.MaxSize = new System.Drawing.Size(204, 32);
            this.layoutControlItemЗаполнитьИзЗаказчика.MinSize = new System.Drawing.Size(198, 32);
            this.layoutControlItemЗаполнитьИзЗаказчика.Name = "layoutControlItemЗаполнитьИзЗаказчика";
            this.layoutControlItemЗаполнитьИзЗаказчика.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 5, 5);
            this.layoutControlItemЗаполнитьИзЗаказчика.Size = new System.Drawing.Size(540, 32);
            this.layoutControlItemЗаполнитьИзЗаказчика.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemЗаполнитьИзЗаказчика.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemЗаполнитьИзЗаказчика.TextVisible = false;
            // 
            // layoutControlItemКПП
            // 
            this.layoutControlItemКПП.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlItemКПП.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItemКПП.Control = this.textEditКПП;
            this.layoutControlItemКПП.CustomizationFormText = "КПП";
            this.layoutControlItemКПП.Location = new System.Drawing.Point(0, 56);
            this.layoutControlItemКПП.Name = "layoutControlItemКПП";
            this.layoutControlItemКПП.Size = new System.Drawing.Size(292, 24);
            this.layoutControlItemКПП.Text = "КПП";
            this.layoutControlItemКПП.TextSize = new System.Drawing.Size(212, 13);
            // 
            // layoutControlItemКодСПЗ
            // 
            this.layoutControlItemКодСПЗ.Control = this.textEditКодСПЗ;
            this.layoutControlItemКодСПЗ.CustomizationFormText = "Код СПЗ";
            this.layoutControlItemКодСПЗ.Location = new System.Drawing.Point(0, 80);
            this.layoutControlItemКодСПЗ.Name = "layoutControlItemКодСПЗ";
            this.layoutControlItemКодСПЗ.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 3, 2);
            this.layoutControlItemКодСПЗ.Size = new System.Drawing.Size(292, 25);
            this.layoutControlItemКодСПЗ.Text = "Код СПЗ";
            this.layoutControlItemКодСПЗ.TextSize = new System.Drawing.Size(212, 13);
            // 
            // layoutControlItemКодСпзОтсутствует
            // 
            this.layoutControlItemКодСпзОтсутствует.Control = this.checkEditКодСПЗОтсутствует;
            this.layoutControlItemКодСпзОтсутствует.Location = new System.Drawing.Point(292, 80);
            this.layoutControlItemКодСпзОтсутствует.Name = "layoutControlItemКодСпзОтсутствует";
            this.layoutControlItemКодСпзОтсутствует.Size = new System.Drawing.Size(248, 49);
            this.layoutControlItemКодСпзОтсутствует.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemКодСпзОтсутствует.TextVisible = false;
            // 
            // layoutControlItemКодСВР
            // 
            this.layoutControlItemКодСВР.Control = this.textEditКодСВР;
            this.layoutControlItemКодСВР.CustomizationFormText = "Код СВР";
            this.layoutControlItemКодСВР.Location = new System.Drawing.Point(0, 105);
            this.layoutControlItemКодСВР.Name = "layoutControlItemКодСВР";
            this.layoutControlItemКодСВР.Size = new System.Drawing.Size(292, 24);
            this.layoutControlItemКодСВР.Text = "Код СВР";
            this.layoutControlItemКодСВР.TextSize = new System.Drawing.Size(212, 13);
            this.layoutControlItemКодСВР.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItemОКТМО
            // 
            this.layoutControlItemОКТМО.Control = this.textEditОКТМО;
            this.layoutControlItemОКТМО.Location = new System.Drawing.Point(0, 435);
            this.layoutControlItemОКТМО.Name = "layoutControlItemОКТМО";
            this.layoutControlItemОКТМО.Size = new System.Drawing.Size(564, 34);
            this.layoutControlItemОКТМО.Spacing = new DevExpress.XtraLayout.Utils.Padding(12, 12, 10, 0);
            this.layoutControlItemОКТМО.Text = "ОКТМО";
            this.layoutControlItemОКТМО.TextSize = new System.Drawing.Size(212, 13);
            // 
            // layoutControlItemКБК
            // 
            this.layoutControlItemКБК.Control = this.textEditКБК;
            this.layoutControlItemКБК.Location = new System.Drawing.Point(0, 469);
            this.layoutControlItemКБК.Name = "layoutControlItemКБК";
            this.layoutControlItemКБК.Size = new System.Drawing.Size(564, 24);
            this.layoutControlItemКБК.Spacing = new DevExpress.XtraLayout.Utils.Padding(12, 12, 0, 0);
            this.layoutControlItemКБК.Text = "КБК";
            this.layoutControlItemКБК.TextSize = new System.Drawing.Size(212, 13);
            // 
            // emptySpaceItemBottom
            // 
            this.emptySpaceItemBottom.AllowHotTrack = false;
            this.emptySpaceItemBottom.Location = new System.Drawing.Point(0, 517);
            this.emptySpaceItemBottom.MaxSize = new System.Drawing.Size(0, 10);
            this.emptySpaceItemBottom.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItemBottom.Name = "emptySpaceItemBottom";
            this.emptySpaceItemBottom.Size = new System.Drawing.Size(564, 10);
            this.emptySpaceItemBottom.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItemBottom.TextSize = new System.Drawing.Size(0, 0);
            // 
            // УниверсальныеПлатежныеРеквизитыВКонтрактеEditView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(584, 617);
            this.Controls.Add(this.layoutControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(600, 39);
            this.Name = "УниверсальныеПлатежныеРеквизитыВКонтрактеEditView";
            this.Text = "Платежные реквизиты";
            this.Title = "Платежные реквизиты";
            this.Controls.SetChildIndex(this.layoutControl1, 0);
            this.Controls.SetChildIndex(this.buttonPanel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).EndInit();
            this.buttonPanel.ResumeLayout(false);
            this.buttonPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditТипЛицевогоСчета.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditНомерЛицевогоСчета.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditКодПоступления.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditНомерБанковскогоСчета.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditБикБанка.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditКоррСчетБанка.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditНазначениеПлатежныхРеквизитов.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditИНН.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditКПП.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditКодСПЗ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditКодСПЗОтсутствует.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSid.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditКодСВР.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditНаименованиеКонтрагента.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditОКТМО.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditКБК.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemНазначениеПлатежныхРеквизитов)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupИзСправочника)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemИзСправочника)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemТипЛицевогоСчета)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemНомерЛицевогоСчета)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemНомерБанковскогоСчета)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemБикБанка)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemКоррСчетБанка)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemНаименованиеКонтрагента)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemКодПоступления)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupРеквизитыЗаказчика)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemИНН)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemЗаполнитьИзЗаказчика)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemКПП)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemКодСПЗ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemКодСпзОтсутствует)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemКодСВР)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemОКТМО)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemКБК)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemBottom)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditТипЛицевогоСчета;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemТипЛицевогоСчета;
        private DevExpress.XtraEditors.TextEdit textEditНомерЛицевогоСчета;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditКодПоступления;
        private DevExpress.XtraEditors.TextEdit textEditНомерБанковскогоСчета;
        private DevExpress.XtraEditors.TextEdit textEditБикБанка;
        private DevExpress.XtraEditors.TextEdit textEditКоррСчетБанка;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemНомерЛицевогоСчета;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemНомерБанковскогоСчета;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemБикБанка;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemКоррСчетБанка;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditНазначениеПлатежныхРеквизитов;
        private DevExpress.XtraEditors.TextEdit textEditИНН;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemНазначениеПлатежныхРеквизитов;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemИНН;
        private DevExpress.XtraEditors.TextEdit textEditКПП;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemКПП;
        private DevExpress.XtraEditors.TextEdit textEditКодСПЗ;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemКодСПЗ;
        private DevExpress.XtraEditors.CheckEdit checkEditКодСПЗОтсутствует;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemКодСпзОтсутствует;
        private DevExpress.XtraEditors.TextEdit textEditКодСВР;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemКодСВР;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraEditors.SimpleButton ЗаполнитьИзЗаказчикаButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemЗаполнитьИзЗаказчика;
        private DevExpress.XtraEditors.MemoEdit memoEditНаименованиеКонтрагента;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemНаименованиеКонтрагента;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemКодПоступления;
        private DevExpress.XtraEditors.TextEdit textEditОКТМО;
        private DevExpress.XtraEditors.TextEdit textEditКБК;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemОКТМО;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemКБК;
        private DevExpress.XtraEditors.TextEdit textEditSid;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSid;
        private DevExpress.XtraEditors.SimpleButton simpleButtonЗаполнитьИзСправочника;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemИзСправочника;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupИзСправочника;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupРеквизитыЗаказчика;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItemBottom;
    }
}
