namespace Costs.Presentation.Forms.Закупки.ИнфаОЗакупке
{
    partial class ИнфоОЗакупкеPageControl
    {
        /// <summary> 
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary> 
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ИнфоОЗакупкеPageControl));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            this.layoutControlRoot = new DevExpress.XtraLayout.LayoutControl();
            this.labelControlОбщ = new DevExpress.XtraEditors.LabelControl();
            this.buttonEditРеестровыйНомерЗакупк = new DevExpress.XtraEditors.ButtonEdit();
            this.buttonEditРеестровыйНомерКонтракта = new DevExpress.XtraEditors.ButtonEdit();
            this.textEditНомерППГ = new DevExpress.XtraEditors.TextEdit();
            this.textEditНомерЗакупкиВПГ = new DevExpress.XtraEditors.TextEdit();
            this.textEditНомерПГ = new DevExpress.XtraEditors.TextEdit();
            this.textEditНомерЗакупкиВПЗ = new DevExpress.XtraEditors.TextEdit();
            this.textEditНомерПЗ = new DevExpress.XtraEditors.TextEdit();
            this.labelControlСвязьСПЗ = new DevExpress.XtraEditors.LabelControl();
            this.labelControlСвязьСПГ = new DevExpress.XtraEditors.LabelControl();
            this.hintButtonСвязьСПГ = new Mirivex.Controls.HintButton();
            this.textEditИКЗ = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemРеестровыйНомерКонтракта = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemРеестровыйНомерЗакупки = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItemBottom = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemНомерПГ = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemНомерППГ = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemНомерЗакупкиВПГ = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemНомерПЗ = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemНомерЗакупкиВПЗ = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemСвязьСПЗLabel = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleSeparatorПЗ = new DevExpress.XtraLayout.SimpleSeparator();
            this.layoutControlItemСвязьСПГLabel = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemСвязьСПГHint = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItemСвязьСПГ = new DevExpress.XtraLayout.EmptySpaceItem();
            this.simpleSeparatorПГ = new DevExpress.XtraLayout.SimpleSeparator();
            this.emptySpaceItemRight = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItemИКЗ = new DevExpress.XtraLayout.LayoutControlItem();
            this.defaultToolTipController1 = new DevExpress.Utils.DefaultToolTipController(this.components);
            this.defaultToolTipController2 = new DevExpress.Utils.DefaultToolTipController(this.components);
            this.defaultToolTipController3 = new DevExpress.Utils.DefaultToolTipController(this.components);
            this.defaultToolTipController4 = new DevExpress.Utils.DefaultToolTipController(this.components);
            this.defaultToolTipController5 = new DevExpress.Utils.DefaultToolTipController(this.components);
            this.defaultToolTipController6 = new DevExpress.Utils.DefaultToolTipController(this.components);
            this.checkEditМноголотоваяЗакупка = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItemМноголотоваяЗакупка = new DevExpress.XtraLayout.LayoutControlItem();
            this.textEditНомерЛота = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItemНомерЛота = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlRoot)).BeginInit();
            this.layoutControlRoot.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditРеестровыйНомерЗакупк.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditРеестровыйНомерКонтракта.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditНомерППГ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditНомерЗакупкиВПГ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditНомерПГ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditНомерЗакупкиВПЗ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditНомерПЗ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditИКЗ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemРеестровыйНомерКонтракта)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemРеестровыйНомерЗакупки)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemНомерПГ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemНомерППГ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemНомерЗакупкиВПГ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemНомерПЗ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemНомерЗакупкиВПЗ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemСвязьСПЗLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparatorПЗ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemСвязьСПГLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemСвязьСПГHint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemСвязьСПГ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparatorПГ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemИКЗ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditМноголотоваяЗакупка.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemМноголотоваяЗакупка)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditНомерЛота.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemНомерЛота)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControlRoot
            // 
            this.layoutControlRoot.Controls.Add(this.labelControlОбщ);
            this.layoutControlRoot.Controls.Add(this.buttonEditРеестровыйНомерЗакупк);
            this.layoutControlRoot.Controls.Add(this.buttonEditРеестровыйНомерКонтракта);
            this.layoutControlRoot.Controls.Add(this.textEditНомерППГ);
            this.layoutControlRoot.Controls.Add(this.textEditНомерЗакупкиВПГ);
            this.layoutControlRoot.Controls.Add(this.textEditНомерПГ);
            this.layoutControlRoot.Controls.Add(this.textEditНомерЗакупкиВПЗ);
            this.layoutControlRoot.Controls.Add(this.textEditНомерПЗ);
            this.layoutControlRoot.Controls.Add(this.labelControlСвязьСПЗ);
            this.layoutControlRoot.Controls.Add(this.labelControlСвязьСПГ);
            this.layoutControlRoot.Controls.Add(this.hintButtonСвязьСПГ);
            this.layoutControlRoot.Controls.Add(this.textEditИКЗ);
            this.layoutControlRoot.Controls.Add(this.checkEditМноголотоваяЗакупка);
            this.layoutControlRoot.Controls.Add(this.textEditНомерЛота);
            this.layoutControlRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlRoot.Location = new System.Drawing.Point(0, 0);
            this.layoutControlRoot.Name = "layoutControlRoot";
            this.layoutControlRoot.OptionsView.UseDefaultDragAndDropRendering = false;
            this.layoutControlRoot.Root = this.layoutControlGroup2;
            this.layoutControlRoot.Size = new System.Drawing.Size(1007, 751);
            this.layoutControlRoot.TabIndex = 1;
            this.layoutControlRoot.Text = "layoutControl1";
            // 
            // labelControlОбщ
            // 
            this.labelControlОбщ.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelControlОбщ.Appearance.Options.UseFont = true;
            this.labelControlОбщ.Location = new System.Drawing.Point(12, 12);
            this.labelControlОбщ.Name = "labelControlОбщ";
            this.labelControlОбщ.Size = new System.Drawing.Size(222, 19);
            this.labelControlОбщ.StyleController = this.layoutControlRoot;
            this.labelControlОбщ.TabIndex = 119;
            this.labelControlОбщ.Text = "Общая информация о закупке";
            // 
            // buttonEditРеестровыйНомерЗакупк
            // 
            this.buttonEditРеестровыйНомерЗакупк.Location = new System.Drawing.Point(30, 66);
            this.buttonEditРеестровыйНомерЗакупк.MaximumSize = new System.Drawing.Size(300, 0);
            this.buttonEditРеестровыйНомерЗакупк.MinimumSize = new System.Drawing.Size(300, 0);
            this.buttonEditРеестровыйНомерЗакупк.Name = "buttonEditРеестровыйНомерЗакупк";
            editorButtonImageOptions1.Image = ((System.Drawing.Image)(resources.GetObject("editorButtonImageOptions1.Image")));
            this.buttonEditРеестровыйНомерЗакупк.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "Открыть в ЕИС", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.buttonEditРеестровыйНомерЗакупк.Size = new System.Drawing.Size(300, 22);
            this.buttonEditРеестровыйНомерЗакупк.StyleController = this.layoutControlRoot;
            this.buttonEditРеестровыйНомерЗакупк.TabIndex = 115;
            // 
            // buttonEditРеестровыйНомерКонтракта
            // 
            this.buttonEditРеестровыйНомерКонтракта.EditValue = "";
            this.buttonEditРеестровыйНомерКонтракта.Location = new System.Drawing.Point(30, 128);
            this.buttonEditРеестровыйНомерКонтракта.MaximumSize = new System.Drawing.Size(300, 0);
            this.buttonEditРеестровыйНомерКонтракта.MinimumSize = new System.Drawing.Size(300, 0);
            this.buttonEditРеестровыйНомерКонтракта.Name = "buttonEditРеестровыйНомерКонтракта";
            editorButtonImageOptions2.Image = ((System.Drawing.Image)(resources.GetObject("editorButtonImageOptions2.Image")));
            this.buttonEditРеестровыйНомерКонтракта.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "Открыть в ЕИС", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.buttonEditРеестровыйНомерКонтракта.Size = new System.Drawing.Size(300, 22);
            this.buttonEditРеестровыйНомерКонтракта.StyleController = this.layoutControlRoot;
            this.buttonEditРеестровыйНомерКонтракта.TabIndex = 112;
            // 
            // textEditНомерППГ
            // 
            this.textEditНомерППГ.Location = new System.Drawing.Point(30, 273);
            this.textEditНомерППГ.MaximumSize = new System.Drawing.Size(300, 0);
            this.textEditНомерППГ.MinimumSize = new System.Drawing.Size(300, 0);
            this.textEditНомерППГ.Name = "textEditНомерППГ";
            this.textEditНомерППГ.Size = new System.Drawing.Size(300, 20);
            this.textEditНомерППГ.StyleController = this.layoutControlRoot;
            this.textEditНомерППГ.TabIndex = 106;
            // 
            // textEditНомерЗакупкиВПГ
            // 
            this.textEditНомерЗакупкиВПГ.Location = new System.Drawing.Point(30, 328);
            this.textEditНомерЗакупкиВПГ.MaximumSize = new System.Drawing.Size(300, 0);
            this.textEditНомерЗакупкиВПГ.MinimumSize = new System.Drawing.Size(300, 0);
            this.textEditНомерЗакупкиВПГ.Name = "textEditНомерЗакупкиВПГ";
            this.textEditНомерЗакупкиВПГ.Size = new System.Drawing.Size(300, 20);
            this.textEditНомерЗакупкиВПГ.StyleController = this.layoutControlRoot;
            this.textEditНомерЗакупкиВПГ.TabIndex = 118;
            // 
            // textEditНомерПГ
            // 
            this.textEditНомерПГ.Location = new System.Drawing.Point(30, 218);
            this.textEditНомерПГ.MaximumSize = new System.Drawing.Size(300, 0);
            this.textEditНомерПГ.MinimumSize = new System.Drawing.Size(300, 0);
            this.textEditНомерПГ.Name = "textEditНомерПГ";
            this.textEditНомерПГ.Size = new System.Drawing.Size(300, 20);
            this.textEditНомерПГ.StyleController = this.layoutControlRoot;
            this.textEditНомерПГ.TabIndex = 105;
            // 
            // textEditНомерЗакупкиВПЗ
            // 
            this.textEditНомерЗакупкиВПЗ.Location = new System.Drawing.Point(30, 526);
            this.textEditНомерЗакупкиВПЗ.MaximumSize = new System.Drawing.Size(300, 0);
            this.textEditНомерЗакупкиВПЗ.MinimumSize = new System.Drawing.Size(300, 0);
            this.textEditНомерЗакупкиВПЗ.Name = "textEditНомерЗакупкиВПЗ";
            this.textEditНомерЗакупкиВПЗ.Size = new System.Drawing.Size(300, 20);
            this.textEditНомерЗакупкиВПЗ.StyleController = this.layoutControlRoot;
            this.textEditНомерЗакупкиВПЗ.TabIndex = 118;
            // 
            // textEditНомерПЗ
            // 
            this.textEditНомерПЗ.Location = new System.Drawing.Point(30, 471);
            this.textEditНомерПЗ.MaximumSize = new System.Drawing.Size(300, 0);
            this.textEditНомерПЗ.MinimumSize = new System.Drawing.Size(300, 0);
            this.textEditНомерПЗ.Name = "textEditНомерПЗ";
            this.textEditНомерПЗ.Size = new System.Drawing.Size(300, 20);
            this.textEditНомерПЗ.StyleController = this.layoutControlRoot;
            this.textEditНомерПЗ.TabIndex = 105;
            // 
            // labelControlСвязьСПЗ
            // 
            this.labelControlСвязьСПЗ.Location = new System.Drawing.Point(12, 422);
            this.labelControlСвязьСПЗ.Name = "labelControlСвязьСПЗ";
            this.labelControlСвязьСПЗ.Size = new System.Drawing.Size(137, 22);
            this.labelControlСвязьСПЗ.StyleController = this.layoutControlRoot;
            this.labelControlСвязьСПЗ.TabIndex = 116;
            this.labelControlСвязьСПЗ.Text = "Связь с планом закупок";
            // 
            // labelControlСвязьСПГ
            // 
            this.labelControlСвязьСПГ.Location = new System.Drawing.Point(12, 169);
            this.labelControlСвязьСПГ.Name = "labelControlСвязьСПГ";
            this.labelControlСвязьСПГ.Size = new System.Drawing.Size(137, 22);
            this.labelControlСвязьСПГ.StyleController = this.layoutControlRoot;
            this.labelControlСвязьСПГ.TabIndex = 116;
            this.labelControlСвязьСПГ.Text = "Связь с планом-графиком";
            // 
            // hintButtonСвязьСПГ
            // 
            this.defaultToolTipController2.SetAllowHtmlText(this.hintButtonСвязьСПГ, DevExpress.Utils.DefaultBoolean.Default);
            this.defaultToolTipController1.SetAllowHtmlText(this.hintButtonСвязьСПГ, DevExpress.Utils.DefaultBoolean.Default);
            this.defaultToolTipController4.SetAllowHtmlText(this.hintButtonСвязьСПГ, DevExpress.Utils.DefaultBoolean.Default);
            this.defaultToolTipController3.SetAllowHtmlText(this.hintButtonСвязьСПГ, DevExpress.Utils.DefaultBoolean.Default);
            this.defaultToolTipController6.SetAllowHtmlText(this.hintButtonСвязьСПГ, DevExpress.Utils.DefaultBoolean.Default);
            this.defaultToolTipController5.SetAllowHtmlText(this.hintButtonСвязьСПГ, DevExpress.Utils.DefaultBoolean.Default);
            this.hintButtonСвязьСПГ.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("hintButtonСвязьСПГ.BackgroundImage")));
            this.hintButtonСвязьСПГ.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.hintButtonСвязьСПГ.Location = new System.Drawing.Point(153, 169);
            this.hintButtonСвязьСПГ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.hintButtonСвязьСПГ.MaximumSize = new System.Drawing.Size(22, 22);
            this.hintButtonСвязьСПГ.MinimumSize = new System.Drawing.Size(22, 22);
            this.hintButtonСвязьСПГ.Name = "hintButtonСвязьСПГ";
            this.hintButtonСвязьСПГ.Size = new System.Drawing.Size(22, 22);
            toolTipItem1.Text = "Требуется для выгрузки извещения";
            superToolTip1.Items.Add(toolTipItem1);
            this.hintButtonСвязьСПГ.SuperTip = superToolTip1;
            this.hintButtonСвязьСПГ.TabIndex = 117;
            // 
            // textEditИКЗ
            // 
            this.textEditИКЗ.Location = new System.Drawing.Point(30, 383);
            this.textEditИКЗ.MaximumSize = new System.Drawing.Size(300, 0);
            this.textEditИКЗ.MinimumSize = new System.Drawing.Size(300, 0);
            this.textEditИКЗ.Name = "textEditИКЗ";
            this.textEditИКЗ.Size = new System.Drawing.Size(300, 20);
            this.textEditИКЗ.StyleController = this.layoutControlRoot;
            this.textEditИКЗ.TabIndex = 118;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemРеестровыйНомерКонтракта,
            this.layoutControlItemРеестровыйНомерЗакупки,
            this.emptySpaceItemBottom,
            this.layoutControlItem2,
            this.layoutControlItemНомерПГ,
            this.layoutControlItemНомерППГ,
            this.layoutControlItemНомерЗакупкиВПГ,
            this.layoutControlItemНомерПЗ,
            this.layoutControlItemНомерЗакупкиВПЗ,
            this.layoutControlItemСвязьСПЗLabel,
            this.simpleSeparatorПЗ,
            this.layoutControlItemСвязьСПГLabel,
            this.layoutControlItemСвязьСПГHint,
            this.emptySpaceItemСвязьСПГ,
            this.simpleSeparatorПГ,
            this.emptySpaceItemRight,
            this.layoutControlItemИКЗ,
            this.layoutControlItemМноголотоваяЗакупка,
            this.layoutControlItemНомерЛота});
            this.layoutControlGroup2.Name = "Root";
            this.layoutControlGroup2.Size = new System.Drawing.Size(1007, 751);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlItemРеестровыйНомерКонтракта
            // 
            this.layoutControlItemРеестровыйНомерКонтракта.Control = this.buttonEditРеестровыйНомерКонтракта;
            this.layoutControlItemРеестровыйНомерКонтракта.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.layoutControlItemРеестровыйНомерКонтракта.CustomizationFormText = "Реестровый номер контракта";
            this.layoutControlItemРеестровыйНомерКонтракта.Location = new System.Drawing.Point(0, 80);
            this.layoutControlItemРеестровыйНомерКонтракта.Name = "layoutControlItemРеестровыйНомерКонтракта";
            this.layoutControlItemРеестровыйНомерКонтракта.Padding = new DevExpress.XtraLayout.Utils.Padding(20, 2, 2, 2);
            this.layoutControlItemРеестровыйНомерКонтракта.Size = new System.Drawing.Size(658, 77);
            this.layoutControlItemРеестровыйНомерКонтракта.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 20, 15);
            this.layoutControlItemРеестровыйНомерКонтракта.Text = "Реестровый номер контракта";
            this.layoutControlItemРеестровыйНомерКонтракта.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItemРеестровыйНомерКонтракта.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItemРеестровыйНомерКонтракта.TextSize = new System.Drawing.Size(151, 13);
            this.layoutControlItemРеестровыйНомерКонтракта.TextToControlDistance = 3;
            this.layoutControlItemРеестровыйНомерКонтракта.TrimClientAreaToControl = false;
            // 
            // layoutControlItemРеестровыйНомерЗакупки
            // 
            this.layoutControlItemРеестровыйНомерЗакупки.Control = this.buttonEditРеестровыйНомерЗакупк;
            this.layoutControlItemРеестровыйНомерЗакупки.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.layoutControlItemРеестровыйНомерЗакупки.CustomizationFormText = "Реестровый номер закупки";
            this.layoutControlItemРеестровыйНомерЗакупки.Location = new System.Drawing.Point(0, 38);
            this.layoutControlItemРеестровыйНомерЗакупки.Name = "layoutControlItemРеестровыйНомерЗакупки";
            this.layoutControlItemРеестровыйНомерЗакупки.Padding = new DevExpress.XtraLayout.Utils.Padding(20, 2, 2, 2);
            this.layoutControlItemРеестровыйНомерЗакупки.Size = new System.Drawing.Size(658, 42);
            this.layoutControlItemРеестровыйНомерЗакупки.Text = "Реестровый номер закупки";
            this.layoutControlItemРеестровыйНомерЗакупки.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItemРеестровыйНомерЗакупки.TextSize = new System.Drawing.Size(138, 13);
            this.layoutControlItemРеестровыйНомерЗакупки.TrimClientAreaToControl = false;
            // 
            // emptySpaceItemBottom
            // 
            this.emptySpaceItemBottom.AllowHotTrack = false;
            this.emptySpaceItemBottom.Location = new System.Drawing.Point(0, 538);
            this.emptySpaceItemBottom.Name = "emptySpaceItemBottom";
            this.emptySpaceItemBottom.Size = new System.Drawing.Size(658, 193);
            this.emptySpaceItemBottom.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.labelControlОбщ;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(658, 38);
            this.layoutControlItem2.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 15);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItemНомерПГ
            // 
            this.layoutControlItemНомерПГ.Control = this.textEditНомерПГ;
            this.layoutControlItemНомерПГ.CustomizationFormText = "Уникальный номер ПГ";
            this.layoutControlItemНомерПГ.Location = new System.Drawing.Point(0, 185);
            this.layoutControlItemНомерПГ.Name = "layoutControlItemНомерПГ";
            this.layoutControlItemНомерПГ.Padding = new DevExpress.XtraLayout.Utils.Padding(20, 2, 2, 2);
            this.layoutControlItemНомерПГ.Size = new System.Drawing.Size(658, 45);
            this.layoutControlItemНомерПГ.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 5, 0);
            this.layoutControlItemНомерПГ.Text = "Уникальный номер ПГ";
            this.layoutControlItemНомерПГ.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItemНомерПГ.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItemНомерПГ.TextSize = new System.Drawing.Size(112, 13);
            this.layoutControlItemНомерПГ.TextToControlDistance = 3;
            // 
            // layoutControlItemНомерППГ
            // 
            this.layoutControlItemНомерППГ.Control = this.textEditНомерППГ;
            this.layoutControlItemНомерППГ.CustomizationFormText = "Уникальный номер позиции ПГ";
            this.layoutControlItemНомерППГ.Location = new System.Drawing.Point(0, 230);
            this.layoutControlItemНомерППГ.Name = "layoutControlItemНомерППГ";
            this.layoutControlItemНомерППГ.Padding = new DevExpress.XtraLayout.Utils.Padding(20, 2, 2, 2);
            this.layoutControlItemНомерППГ.Size = new System.Drawing.Size(658, 55);
            this.layoutControlItemНомерППГ.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 15, 0);
            this.layoutControlItemНомерППГ.Text = "Уникальный номер позиции ПГ";
            this.layoutControlItemНомерППГ.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItemНомерППГ.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItemНомерППГ.TextSize = new System.Drawing.Size(156, 13);
            this.layoutControlItemНомерППГ.TextToControlDistance = 3;
            // 
            // layoutControlItemНомерЗакупкиВПГ
            // 
            this.layoutControlItemНомерЗакупкиВПГ.Control = this.textEditНомерЗакупкиВПГ;
            this.layoutControlItemНомерЗакупкиВПГ.CustomizationFormText = "Номер закупки в рамках позиции ПГ";
            this.layoutControlItemНомерЗакупкиВПГ.Location = new System.Drawing.Point(0, 285);
            this.layoutControlItemНомерЗакупкиВПГ.Name = "layoutControlItemНомерЗакупкиВПГ";
            this.layoutControlItemНомерЗакупкиВПГ.Padding = new DevExpress.XtraLayout.Utils.Padding(20, 2, 2, 2);
            this.layoutControlItemНомерЗакупкиВПГ.Size = new System.Drawing.Size(658, 55);
            this.layoutControlItemНомерЗакупкиВПГ.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 15, 0);
            this.layoutControlItemНомерЗакупкиВПГ.Text = "Номер закупки в рамках позиции ПГ";
            this.layoutControlItemНомерЗакупкиВПГ.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItemНомерЗакупкиВПГ.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItemНомерЗакупкиВПГ.TextSize = new System.Drawing.Size(183, 13);
            this.layoutControlItemНомерЗакупкиВПГ.TextToControlDistance = 3;
            // 
            // layoutControlItemНомерПЗ
            // 
            this.layoutControlItemНомерПЗ.Control = this.textEditНомерПЗ;
            this.layoutControlItemНомерПЗ.CustomizationFormText = "Уникальный номер ПЗ";
            this.layoutControlItemНомерПЗ.Location = new System.Drawing.Point(0, 438);
            this.layoutControlItemНомерПЗ.Name = "layoutControlItemНомерПЗ";
            this.layoutControlItemНомерПЗ.Padding = new DevExpress.XtraLayout.Utils.Padding(20, 2, 2, 2);
            this.layoutControlItemНомерПЗ.Size = new System.Drawing.Size(658, 45);
            this.layoutControlItemНомерПЗ.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 5, 0);
            this.layoutControlItemНомерПЗ.Text = "Уникальный номер ПЗ";
            this.layoutControlItemНомерПЗ.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItemНомерПЗ.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItemНомерПЗ.TextSize = new System.Drawing.Size(112, 13);
            this.layoutControlItemНомерПЗ.TextToControlDistance = 3;
            // 
            // layoutControlItemНомерЗакупкиВПЗ
            // 
            this.layoutControlItemНомерЗакупкиВПЗ.Control = this.textEditНомерЗакупкиВПЗ;
            this.layoutControlItemНомерЗакупкиВПЗ.CustomizationFormText = "Номер закупки в рамках позиции ПЗ";
            this.layoutControlItemНомерЗакупкиВПЗ.Location = new System.Drawing.Point(0, 483);
            this.layoutControlItemНомерЗакупкиВПЗ.Name = "layoutControlItemНомерЗакупкиВПЗ";
            this.layoutControlItemНомерЗакупкиВПЗ.Padding = new DevExpress.XtraLayout.Utils.Padding(20, 2, 2, 2);
            this.layoutControlItemНомерЗакупкиВПЗ.Size = new System.Drawing.Size(658, 55);
            this.layoutControlItemНомерЗакупкиВПЗ.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 15, 0);
            this.layoutControlItemНомерЗакупкиВПЗ.Text = "Номер закупки в рамках позиции ПЗ";
            this.layoutControlItemНомерЗакупкиВПЗ.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItemНомерЗакупкиВПЗ.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItemНомерЗакупкиВПЗ.TextSize = new System.Drawing.Size(183, 13);
            this.layoutControlItemНомерЗакупкиВПЗ.TextToControlDistance = 3;
            // 
            // layoutControlItemСвязьСПЗLabel
            // 
            this.layoutControlItemСвязьСПЗLabel.Control = this.labelControlСвязьСПЗ;
            this.layoutControlItemСвязьСПЗLabel.CustomizationFormText = "Связь с планом-графиком (требуется для выгрузки извещения)";
            this.layoutControlItemСвязьСПЗLabel.Location = new System.Drawing.Point(0, 410);
            this.layoutControlItemСвязьСПЗLabel.MaxSize = new System.Drawing.Size(141, 26);
            this.layoutControlItemСвязьСПЗLabel.MinSize = new System.Drawing.Size(141, 26);
            this.layoutControlItemСвязьСПЗLabel.Name = "layoutControlItemСвязьСПЗLabel";
            this.layoutControlItemСвязьСПЗLabel.Size = new System.Drawing.Size(658, 26);
            this.layoutControlItemСвязьСПЗLabel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemСвязьСПЗLabel.Text = "Связь с планом-графиком (требуется для выгрузки извещения)";
            this.layoutControlItemСвязьСПЗLabel.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemСвязьСПЗLabel.TextVisible = false;
            this.layoutControlItemСвязьСПЗLabel.TrimClientAreaToControl = false;
            // 
            // simpleSeparatorПЗ
            // 
            this.simpleSeparatorПЗ.AllowHotTrack = false;
            this.simpleSeparatorПЗ.Location = new System.Drawing.Point(0, 436);
            this.simpleSeparatorПЗ.Name = "simpleSeparatorПЗ";
            this.simpleSeparatorПЗ.Size = new System.Drawing.Size(658, 2);
            // 
            // layoutControlItemСвязьСПГLabel
            // 
            this.layoutControlItemСвязьСПГLabel.Control = this.labelControlСвязьСПГ;
            this.layoutControlItemСвязьСПГLabel.CustomizationFormText = "Связь с планом-графиком (требуется для выгрузки извещения)";
            this.layoutControlItemСвязьСПГLabel.Location = new System.Drawing.Point(0, 157);
            this.layoutControlItemСвязьСПГLabel.MaxSize = new System.Drawing.Size(141, 26);
            this.layoutControlItemСвязьСПГLabel.MinSize = new System.Drawing.Size(141, 26);
            this.layoutControlItemСвязьСПГLabel.Name = "layoutControlItemСвязьСПГLabel";
            this.layoutControlItemСвязьСПГLabel.Size = new System.Drawing.Size(141, 26);
            this.layoutControlItemСвязьСПГLabel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemСвязьСПГLabel.Text = "Связь с планом-графиком (требуется для выгрузки извещения)";
            this.layoutControlItemСвязьСПГLabel.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemСвязьСПГLabel.TextVisible = false;
            this.layoutControlItemСвязьСПГLabel.TrimClientAreaToControl = false;
            // 
            // layoutControlItemСвязьСПГHint
            // 
            this.layoutControlItemСвязьСПГHint.Control = this.hintButtonСвязьСПГ;
            this.layoutControlItemСвязьСПГHint.CustomizationFormText = "layoutControlItem10";
            this.layoutControlItemСвязьСПГHint.Location = new System.Drawing.Point(141, 157);
            this.layoutControlItemСвязьСПГHint.Name = "layoutControlItemСвязьСПГHint";
            this.layoutControlItemСвязьСПГHint.Size = new System.Drawing.Size(26, 26);
            this.layoutControlItemСвязьСПГHint.Text = "layoutControlItem10";
            this.layoutControlItemСвязьСПГHint.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemСвязьСПГHint.TextVisible = false;
            // 
            // emptySpaceItemСвязьСПГ
            // 
            this.emptySpaceItemСвязьСПГ.AllowHotTrack = false;
            this.emptySpaceItemСвязьСПГ.CustomizationFormText = "emptySpaceItem35";
            this.emptySpaceItemСвязьСПГ.Location = new System.Drawing.Point(167, 157);
            this.emptySpaceItemСвязьСПГ.MaxSize = new System.Drawing.Size(491, 10);
            this.emptySpaceItemСвязьСПГ.MinSize = new System.Drawing.Size(491, 10);
            this.emptySpaceItemСвязьСПГ.Name = "emptySpaceItemСвязьСПГ";
            this.emptySpaceItemСвязьСПГ.Size = new System.Drawing.Size(491, 26);
            this.emptySpaceItemСвязьСПГ.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItemСвязьСПГ.Text = "emptySpaceItem35";
            this.emptySpaceItemСвязьСПГ.TextSize = new System.Drawing.Size(0, 0);
            // 
            // simpleSeparatorПГ
            // 
            this.simpleSeparatorПГ.AllowHotTrack = false;
            this.simpleSeparatorПГ.Location = new System.Drawing.Point(0, 183);
            this.simpleSeparatorПГ.Name = "simpleSeparatorПГ";
            this.simpleSeparatorПГ.Size = new System.Drawing.Size(658, 2);
            // 
            // emptySpaceItemRight
            // 
            this.emptySpaceItemRight.AllowHotTrack = false;
            this.emptySpaceItemRight.Location = new System.Drawing.Point(658, 47);
            this.emptySpaceItemRight.Name = "emptySpaceItemRight";
            this.emptySpaceItemRight.Size = new System.Drawing.Size(329, 684);
            this.emptySpaceItemRight.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItemИКЗ
            // 
            this.layoutControlItemИКЗ.Control = this.textEditИКЗ;
            this.layoutControlItemИКЗ.CustomizationFormText = "Номер закупки в рамках позиции ПГ";
            this.layoutControlItemИКЗ.Location = new System.Drawing.Point(0, 340);
            this.layoutControlItemИКЗ.Name = "layoutControlItemИКЗ";
            this.layoutControlItemИКЗ.Padding = new DevExpress.XtraLayout.Utils.Padding(20, 2, 2, 2);
            this.layoutControlItemИКЗ.Size = new System.Drawing.Size(658, 70);
            this.layoutControlItemИКЗ.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 15, 15);
            this.layoutControlItemИКЗ.Text = "ИКЗ";
            this.layoutControlItemИКЗ.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItemИКЗ.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItemИКЗ.TextSize = new System.Drawing.Size(20, 13);
            this.layoutControlItemИКЗ.TextToControlDistance = 3;
            // 
            // checkEditМноголотоваяЗакупка
            // 
            this.checkEditМноголотоваяЗакупка.Location = new System.Drawing.Point(811, 12);
            this.checkEditМноголотоваяЗакупка.MaximumSize = new System.Drawing.Size(30, 0);
            this.checkEditМноголотоваяЗакупка.Name = "checkEditМноголотоваяЗакупка";
            this.checkEditМноголотоваяЗакупка.Properties.Caption = "";
            this.checkEditМноголотоваяЗакупка.Properties.ReadOnly = true;
            this.checkEditМноголотоваяЗакупка.Size = new System.Drawing.Size(30, 19);
            this.checkEditМноголотоваяЗакупка.StyleController = this.layoutControlRoot;
            this.checkEditМноголотоваяЗакупка.TabIndex = 5;
            // 
            // layoutControlItemМноголотоваяЗакупка
            // 
            this.layoutControlItemМноголотоваяЗакупка.Control = this.checkEditМноголотоваяЗакупка;
            this.layoutControlItemМноголотоваяЗакупка.CustomizationFormText = "Многолотовая закупка";
            this.layoutControlItemМноголотоваяЗакупка.Location = new System.Drawing.Point(658, 0);
            this.layoutControlItemМноголотоваяЗакупка.MaxSize = new System.Drawing.Size(213, 23);
            this.layoutControlItemМноголотоваяЗакупка.MinSize = new System.Drawing.Size(213, 23);
            this.layoutControlItemМноголотоваяЗакупка.Name = "layoutControlItemМноголотоваяЗакупка";
            this.layoutControlItemМноголотоваяЗакупка.Size = new System.Drawing.Size(329, 23);
            this.layoutControlItemМноголотоваяЗакупка.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemМноголотоваяЗакупка.Text = "Многолотовая закупка:";
            this.layoutControlItemМноголотоваяЗакупка.TextSize = new System.Drawing.Size(138, 13);
            // 
            // textEditНомерЛота
            // 
            this.textEditНомерЛота.Location = new System.Drawing.Point(737, 35);
            this.textEditНомерЛота.MaximumSize = new System.Drawing.Size(50, 0);
            this.textEditНомерЛота.Name = "textEditНомерЛота";
            this.textEditНомерЛота.Properties.ReadOnly = true;
            this.textEditНомерЛота.Size = new System.Drawing.Size(50, 20);
            this.textEditНомерЛота.StyleController = this.layoutControlRoot;
            this.textEditНомерЛота.TabIndex = 6;
            // 
            // layoutControlItemНомерЛота
            // 
            this.layoutControlItemНомерЛота.Control = this.textEditНомерЛота;
            this.layoutControlItemНомерЛота.CustomizationFormText = "Номер лота:";
            this.layoutControlItemНомерЛота.Location = new System.Drawing.Point(658, 23);
            this.layoutControlItemНомерЛота.MaxSize = new System.Drawing.Size(121, 24);
            this.layoutControlItemНомерЛота.MinSize = new System.Drawing.Size(121, 24);
            this.layoutControlItemНомерЛота.Name = "layoutControlItemНомерЛота";
            this.layoutControlItemНомерЛота.Size = new System.Drawing.Size(329, 24);
            this.layoutControlItemНомерЛота.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemНомерЛота.Text = "Номер лота:";
            this.layoutControlItemНомерЛота.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItemНомерЛота.TextSize = new System.Drawing.Size(62, 13);
            this.layoutControlItemНомерЛота.TextToControlDistance = 5;
            // 
            // ИнфоОЗакупкеPageControl
            // 
            this.defaultToolTipController2.SetAllowHtmlText(this, DevExpress.Utils.DefaultBoolean.Default);
            this.defaultToolTipController3.SetAllowHtmlText(this, DevExpress.Utils.DefaultBoolean.Default);
            this.defaultToolTipController4.SetAllowHtmlText(this, DevExpress.Utils.DefaultBoolean.Default);
            this.defaultToolTipController5.SetAllowHtmlText(this, DevExpress.Utils.DefaultBoolean.Default);
            this.defaultToolTipController6.SetAllowHtmlText(this, DevExpress.Utils.DefaultBoolean.Default);
            this.defaultToolTipController1.SetAllowHtmlText(this, DevExpress.Utils.DefaultBoolean.Default);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControlRoot);
            this.Name = "ИнфоОЗакупкеPageControl";
            this.Size = new System.Drawing.Size(1007, 751);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlRoot)).EndInit();
            this.layoutControlRoot.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditРеестровыйНомерЗакупк.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditРеестровыйНомерКонтракта.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditНомерППГ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditНомерЗакупкиВПГ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditНомерПГ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditНомерЗакупкиВПЗ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditНомерПЗ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditИКЗ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemРеестровыйНомерКонтракта)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemРеестровыйНомерЗакупки)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemНомерПГ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemНомерППГ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemНомерЗакупкиВПГ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemНомерПЗ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemНомерЗакупкиВПЗ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemСвязьСПЗLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparatorПЗ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemСвязьСПГLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemСвязьСПГHint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemСвязьСПГ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparatorПГ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemИКЗ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditМноголотоваяЗакупка.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemМноголотоваяЗакупка)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditНомерЛота.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemНомерЛота)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion


        private DevExpress.XtraLayout.LayoutControl layoutControlRoot;
        private DevExpress.XtraEditors.ButtonEdit buttonEditРеестровыйНомерЗакупк;
        private DevExpress.XtraEditors.ButtonEdit buttonEditРеестровыйНомерКонтракта;
        System.Func<string, Mirivex.Clr.CheckResult> _validateРеестровыйНомерПланаГрафикаЯвный;
        private DevExpress.XtraEditors.TextEdit textEditНомерППГ;
        private DevExpress.XtraEditors.TextEdit textEditНомерЗакупкиВПГ;
        private DevExpress.XtraEditors.TextEdit textEditНомерПГ;
        readonly DevExpress.XtraLayout.LayoutControlItem[] _пгLayouts;
        private DevExpress.XtraEditors.TextEdit textEditНомерЗакупкиВПЗ;
        private DevExpress.XtraEditors.TextEdit textEditНомерПЗ;
        readonly DevExpress.XtraLayout.LayoutControlItem[] _пзLayouts;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemРеестровыйНомерКонтракта;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemРеестровыйНомерЗакупки;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItemBottom;
        private DevExpress.Utils.DefaultToolTipController defaultToolTipController3;
        private DevExpress.Utils.DefaultToolTipController defaultToolTipController1;
        private DevExpress.Utils.DefaultToolTipController defaultToolTipController2;
        private DevExpress.Utils.DefaultToolTipController defaultToolTipController4;
        private DevExpress.XtraEditors.LabelControl labelControlОбщ;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemНомерПГ;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemНомерППГ;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemНомерЗакупкиВПГ;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemНомерПЗ;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemНомерЗакупкиВПЗ;
        private DevExpress.XtraEditors.LabelControl labelControlСвязьСПЗ;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemСвязьСПЗLabel;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparatorПЗ;
        private DevExpress.XtraEditors.LabelControl labelControlСвязьСПГ;
        private Mirivex.Controls.HintButton hintButtonСвязьСПГ;
        private DevExpress.Utils.DefaultToolTipController defaultToolTipController6;
        private DevExpress.Utils.DefaultToolTipController defaultToolTipController5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemСвязьСПГLabel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemСвязьСПГHint;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItemСвязьСПГ;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparatorПГ;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItemRight;
        private DevExpress.XtraEditors.TextEdit textEditИКЗ;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemИКЗ;
        private DevExpress.XtraEditors.CheckEdit checkEditМноголотоваяЗакупка;
        private DevExpress.XtraEditors.TextEdit textEditНомерЛота;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemМноголотоваяЗакупка;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemНомерЛота;
        public Mirivex.UICommon.IDataSource<string> РеестровыйНомерЗакупки { get; private set; }
        public Mirivex.UICommon.IDataSource<string> РеестровыйНомерКонтракта { get; private set; }
        public event System.EventHandler РеестровыйНомерИзвещенияLinkClick;
        public event System.EventHandler РеестровыйНомерКонтрактаLinkClick;
        public Mirivex.UICommon.IDataSource<string> РеестровыйНомерПланаГрафикаЯвный { get; private set; }
        public Mirivex.UICommon.IDataSource<string> НомерПозицииВПланГрафике { get; private set; }
        public Mirivex.UICommon.IDataSource<int?> НомерЗакупкиВРамкахППГ { get; private set; }
        public Mirivex.UICommon.IDataSource<long?> НомерЗакупкиВРамкахППЗ { get; private set; }
        public Mirivex.UICommon.IDataSource<string> ИКЗ { get; private set; }
        public Mirivex.UICommon.IDataSource<bool> МноголотоваяЗакупка;
        public Mirivex.UICommon.IDataSource<int?> НомерЛота;
        public Mirivex.UICommon.IDataSource<string> НомерПланаЗакупок { get; private set; }
    }
}
