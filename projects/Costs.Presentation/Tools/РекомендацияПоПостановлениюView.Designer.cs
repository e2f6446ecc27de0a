namespace Costs.Tools
{
    partial class РекомендацияПоПостановлениюView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(РекомендацияПоПостановлениюView));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.hyperlinkLabelControlMemo = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.richПостановлениеНеПрименяется = new Mirivex.Controls.RichEditLinkedControl();
            this.hyperlinkLabelControl1 = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.richПримечание = new Mirivex.Controls.RichEditLinkedControl();
            this.richДокументы = new Mirivex.Controls.RichEditLinkedControl();
            this.richПорядокПрименения = new Mirivex.Controls.RichEditLinkedControl();
            this.richУсловияПрименения = new Mirivex.Controls.RichEditLinkedControl();
            this.richПорядокУстановления = new Mirivex.Controls.RichEditLinkedControl();
            this.richСпособыЗакупки = new Mirivex.Controls.RichEditLinkedControl();
            this.richПостановление = new Mirivex.Controls.RichEditLinkedControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItemПостановление = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemСпособыЗакупки = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemПорядокУстановления = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemУсловияПрименения = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemПорядокПрименения = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemДокументы = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemПримечание = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemПостановлениеНеПрименяется = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemПостановление)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemСпособыЗакупки)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemПорядокУстановления)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemУсловияПрименения)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemПорядокПрименения)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemДокументы)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemПримечание)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemПостановлениеНеПрименяется)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.hyperlinkLabelControlMemo);
            this.layoutControl1.Controls.Add(this.richПостановлениеНеПрименяется);
            this.layoutControl1.Controls.Add(this.hyperlinkLabelControl1);
            this.layoutControl1.Controls.Add(this.richПримечание);
            this.layoutControl1.Controls.Add(this.richДокументы);
            this.layoutControl1.Controls.Add(this.richПорядокПрименения);
            this.layoutControl1.Controls.Add(this.richУсловияПрименения);
            this.layoutControl1.Controls.Add(this.richПорядокУстановления);
            this.layoutControl1.Controls.Add(this.richСпособыЗакупки);
            this.layoutControl1.Controls.Add(this.richПостановление);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(417, 779);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // hyperlinkLabelControlMemo
            // 
            this.hyperlinkLabelControlMemo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hyperlinkLabelControlMemo.Location = new System.Drawing.Point(283, 743);
            this.hyperlinkLabelControlMemo.Name = "hyperlinkLabelControlMemo";
            this.hyperlinkLabelControlMemo.Size = new System.Drawing.Size(43, 13);
            this.hyperlinkLabelControlMemo.StyleController = this.layoutControl1;
            this.hyperlinkLabelControlMemo.TabIndex = 9;
            this.hyperlinkLabelControlMemo.Text = "Памятка";
            this.hyperlinkLabelControlMemo.Visible = false;
            this.hyperlinkLabelControlMemo.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(this.hyperlinkLabelControl_HyperlinkClick);
            // 
            // richПостановлениеНеПрименяется
            // 
            this.richПостановлениеНеПрименяется.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
            this.richПостановлениеНеПрименяется.Appearance.Text.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.richПостановлениеНеПрименяется.Appearance.Text.Options.UseFont = true;
            this.richПостановлениеНеПрименяется.Location = new System.Drawing.Point(12, 600);
            this.richПостановлениеНеПрименяется.MinimumSize = new System.Drawing.Size(393, 55);
            this.richПостановлениеНеПрименяется.Name = "richПостановлениеНеПрименяется";
            this.richПостановлениеНеПрименяется.Options.Behavior.FontSource = DevExpress.XtraRichEdit.RichEditBaseValueSource.Control;
            this.richПостановлениеНеПрименяется.ReadOnly = true;
            this.richПостановлениеНеПрименяется.ShowCaretInReadOnly = false;
            this.richПостановлениеНеПрименяется.Size = new System.Drawing.Size(393, 55);
            this.richПостановлениеНеПрименяется.TabIndex = 8;
            this.richПостановлениеНеПрименяется.Text = "richEditLinkedControl1";
            // 
            // hyperlinkLabelControl1
            // 
            this.hyperlinkLabelControl1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hyperlinkLabelControl1.Location = new System.Drawing.Point(12, 743);
            this.hyperlinkLabelControl1.Name = "hyperlinkLabelControl1";
            this.hyperlinkLabelControl1.Size = new System.Drawing.Size(143, 13);
            this.hyperlinkLabelControl1.StyleController = this.layoutControl1;
            this.hyperlinkLabelControl1.TabIndex = 7;
            this.hyperlinkLabelControl1.Text = "Открыть полный текст НПА";
            this.hyperlinkLabelControl1.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(this.hyperlinkLabelControl_HyperlinkClick);
            // 
            // richПримечание
            // 
            this.richПримечание.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
            this.richПримечание.Location = new System.Drawing.Point(12, 675);
            this.richПримечание.MinimumSize = new System.Drawing.Size(393, 55);
            this.richПримечание.Name = "richПримечание";
            this.richПримечание.ReadOnly = true;
            this.richПримечание.ShowCaretInReadOnly = false;
            this.richПримечание.Size = new System.Drawing.Size(393, 64);
            this.richПримечание.TabIndex = 6;
            this.richПримечание.Text = "richEditLinkedControl6";
            // 
            // richДокументы
            // 
            this.richДокументы.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
            this.richДокументы.Location = new System.Drawing.Point(12, 478);
            this.richДокументы.MinimumSize = new System.Drawing.Size(393, 55);
            this.richДокументы.Name = "richДокументы";
            this.richДокументы.ReadOnly = true;
            this.richДокументы.ShowCaretInReadOnly = false;
            this.richДокументы.Size = new System.Drawing.Size(393, 102);
            this.richДокументы.TabIndex = 5;
            this.richДокументы.Text = "richEditLinkedControl5";
            // 
            // richПорядокПрименения
            // 
            this.richПорядокПрименения.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
            this.richПорядокПрименения.Location = new System.Drawing.Point(12, 348);
            this.richПорядокПрименения.MinimumSize = new System.Drawing.Size(393, 55);
            this.richПорядокПрименения.Name = "richПорядокПрименения";
            this.richПорядокПрименения.ReadOnly = true;
            this.richПорядокПрименения.ShowCaretInReadOnly = false;
            this.richПорядокПрименения.Size = new System.Drawing.Size(393, 110);
            this.richПорядокПрименения.TabIndex = 4;
            this.richПорядокПрименения.Text = "richEditLinkedControl4";
            // 
            // richУсловияПрименения
            // 
            this.richУсловияПрименения.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
            this.richУсловияПрименения.Location = new System.Drawing.Point(12, 249);
            this.richУсловияПрименения.MaximumSize = new System.Drawing.Size(0, 80);
            this.richУсловияПрименения.MinimumSize = new System.Drawing.Size(393, 55);
            this.richУсловияПрименения.Name = "richУсловияПрименения";
            this.richУсловияПрименения.ReadOnly = true;
            this.richУсловияПрименения.ShowCaretInReadOnly = false;
            this.richУсловияПрименения.Size = new System.Drawing.Size(393, 79);
            this.richУсловияПрименения.TabIndex = 3;
            this.richУсловияПрименения.Text = "richEditLinkedControl3";
            // 
            // richПорядокУстановления
            // 
            this.richПорядокУстановления.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
            this.richПорядокУстановления.Location = new System.Drawing.Point(12, 150);
            this.richПорядокУстановления.MaximumSize = new System.Drawing.Size(0, 80);
            this.richПорядокУстановления.MinimumSize = new System.Drawing.Size(393, 55);
            this.richПорядокУстановления.Name = "richПорядокУстановления";
            this.richПорядокУстановления.ReadOnly = true;
            this.richПорядокУстановления.ShowCaretInReadOnly = false;
            this.richПорядокУстановления.Size = new System.Drawing.Size(393, 79);
            this.richПорядокУстановления.TabIndex = 2;
            this.richПорядокУстановления.Text = "richEditLinkedControl2";
            // 
            // richСпособыЗакупки
            // 
            this.richСпособыЗакупки.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
            this.richСпособыЗакупки.Location = new System.Drawing.Point(12, 88);
            this.richСпособыЗакупки.MaximumSize = new System.Drawing.Size(0, 42);
            this.richСпособыЗакупки.MinimumSize = new System.Drawing.Size(393, 42);
            this.richСпособыЗакупки.Name = "richСпособыЗакупки";
            this.richСпособыЗакупки.ReadOnly = true;
            this.richСпособыЗакупки.ShowCaretInReadOnly = false;
            this.richСпособыЗакупки.Size = new System.Drawing.Size(393, 42);
            this.richСпособыЗакупки.TabIndex = 1;
            this.richСпособыЗакупки.Text = "richEditLinkedControl1";
            // 
            // richПостановление
            // 
            this.richПостановление.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
            this.richПостановление.Location = new System.Drawing.Point(12, 28);
            this.richПостановление.MaximumSize = new System.Drawing.Size(0, 40);
            this.richПостановление.MinimumSize = new System.Drawing.Size(393, 40);
            this.richПостановление.Name = "richПостановление";
            this.richПостановление.Options.Behavior.FontSource = DevExpress.XtraRichEdit.RichEditBaseValueSource.Control;
            this.richПостановление.ReadOnly = true;
            this.richПостановление.ShowCaretInReadOnly = false;
            this.richПостановление.Size = new System.Drawing.Size(393, 40);
            this.richПостановление.TabIndex = 0;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem1,
            this.layoutControlItemПостановление,
            this.layoutControlItemСпособыЗакупки,
            this.layoutControlItemПорядокУстановления,
            this.layoutControlItemУсловияПрименения,
            this.layoutControlItemПорядокПрименения,
            this.layoutControlItemДокументы,
            this.layoutControlItemПримечание,
            this.layoutControlItem1,
            this.layoutControlItemПостановлениеНеПрименяется,
            this.emptySpaceItem2,
            this.emptySpaceItem3,
            this.layoutControlItem2});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(417, 779);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 748);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(397, 11);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItemПостановление
            // 
            this.layoutControlItemПостановление.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlItemПостановление.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItemПостановление.Control = this.richПостановление;
            this.layoutControlItemПостановление.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemПостановление.Name = "layoutControlItemПостановление";
            this.layoutControlItemПостановление.Size = new System.Drawing.Size(397, 60);
            this.layoutControlItemПостановление.Text = "Постановление";
            this.layoutControlItemПостановление.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemПостановление.TextSize = new System.Drawing.Size(186, 13);
            // 
            // layoutControlItemСпособыЗакупки
            // 
            this.layoutControlItemСпособыЗакупки.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlItemСпособыЗакупки.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItemСпособыЗакупки.Control = this.richСпособыЗакупки;
            this.layoutControlItemСпособыЗакупки.Location = new System.Drawing.Point(0, 60);
            this.layoutControlItemСпособыЗакупки.Name = "layoutControlItemСпособыЗакупки";
            this.layoutControlItemСпособыЗакупки.Size = new System.Drawing.Size(397, 62);
            this.layoutControlItemСпособыЗакупки.Text = "Способы закупки";
            this.layoutControlItemСпособыЗакупки.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemСпособыЗакупки.TextSize = new System.Drawing.Size(186, 13);
            // 
            // layoutControlItemПорядокУстановления
            // 
            this.layoutControlItemПорядокУстановления.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlItemПорядокУстановления.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItemПорядокУстановления.Control = this.richПорядокУстановления;
            this.layoutControlItemПорядокУстановления.Location = new System.Drawing.Point(0, 122);
            this.layoutControlItemПорядокУстановления.Name = "layoutControlItemПорядокУстановления";
            this.layoutControlItemПорядокУстановления.Size = new System.Drawing.Size(397, 99);
            this.layoutControlItemПорядокУстановления.Text = "Порядок установления";
            this.layoutControlItemПорядокУстановления.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemПорядокУстановления.TextSize = new System.Drawing.Size(186, 13);
            // 
            // layoutControlItemУсловияПрименения
            // 
            this.layoutControlItemУсловияПрименения.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlItemУсловияПрименения.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItemУсловияПрименения.Control = this.richУсловияПрименения;
            this.layoutControlItemУсловияПрименения.Location = new System.Drawing.Point(0, 221);
            this.layoutControlItemУсловияПрименения.Name = "layoutControlItemУсловияПрименения";
            this.layoutControlItemУсловияПрименения.Size = new System.Drawing.Size(397, 99);
            this.layoutControlItemУсловияПрименения.Text = "Условия применения";
            this.layoutControlItemУсловияПрименения.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemУсловияПрименения.TextSize = new System.Drawing.Size(186, 13);
            // 
            // layoutControlItemПорядокПрименения
            // 
            this.layoutControlItemПорядокПрименения.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlItemПорядокПрименения.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItemПорядокПрименения.Control = this.richПорядокПрименения;
            this.layoutControlItemПорядокПрименения.Location = new System.Drawing.Point(0, 320);
            this.layoutControlItemПорядокПрименения.Name = "layoutControlItemПорядокПрименения";
            this.layoutControlItemПорядокПрименения.Size = new System.Drawing.Size(397, 130);
            this.layoutControlItemПорядокПрименения.Text = "Порядок применения";
            this.layoutControlItemПорядокПрименения.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemПорядокПрименения.TextSize = new System.Drawing.Size(186, 13);
            // 
            // layoutControlItemДокументы
            // 
            this.layoutControlItemДокументы.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlItemДокументы.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItemДокументы.Control = this.richДокументы;
            this.layoutControlItemДокументы.Location = new System.Drawing.Point(0, 450);
            this.layoutControlItemДокументы.Name = "layoutControlItemДокументы";
            this.layoutControlItemДокументы.Size = new System.Drawing.Size(397, 122);
            this.layoutControlItemДокументы.Text = "Подтверждающие документы";
            this.layoutControlItemДокументы.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemДокументы.TextSize = new System.Drawing.Size(186, 13);
            // 
            // layoutControlItemПримечание
            // 
            this.layoutControlItemПримечание.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlItemПримечание.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItemПримечание.Control = this.richПримечание;
            this.layoutControlItemПримечание.Location = new System.Drawing.Point(0, 647);
            this.layoutControlItemПримечание.Name = "layoutControlItemПримечание";
            this.layoutControlItemПримечание.Size = new System.Drawing.Size(397, 84);
            this.layoutControlItemПримечание.Text = "Примечание";
            this.layoutControlItemПримечание.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemПримечание.TextSize = new System.Drawing.Size(186, 13);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.hyperlinkLabelControl1;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 731);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(147, 17);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItemПостановлениеНеПрименяется
            // 
            this.layoutControlItemПостановлениеНеПрименяется.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.layoutControlItemПостановлениеНеПрименяется.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItemПостановлениеНеПрименяется.Control = this.richПостановлениеНеПрименяется;
            this.layoutControlItemПостановлениеНеПрименяется.Location = new System.Drawing.Point(0, 572);
            this.layoutControlItemПостановлениеНеПрименяется.Name = "layoutControlItemПостановлениеНеПрименяется";
            this.layoutControlItemПостановлениеНеПрименяется.Size = new System.Drawing.Size(397, 75);
            this.layoutControlItemПостановлениеНеПрименяется.Text = "Постановление не применяется";
            this.layoutControlItemПостановлениеНеПрименяется.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemПостановлениеНеПрименяется.TextSize = new System.Drawing.Size(186, 13);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(147, 731);
            this.emptySpaceItem2.MaxSize = new System.Drawing.Size(124, 0);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(124, 10);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(124, 17);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(318, 731);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(79, 17);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.hyperlinkLabelControlMemo;
            this.layoutControlItem2.Location = new System.Drawing.Point(271, 731);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(47, 17);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // РекомендацияПоПостановлениюView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(417, 779);
            this.Controls.Add(this.layoutControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1000, 1000);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(433, 517);
            this.Name = "РекомендацияПоПостановлениюView";
            this.Text = "Рекомендации по применению";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemПостановление)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemСпособыЗакупки)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemПорядокУстановления)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemУсловияПрименения)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemПорядокПрименения)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemДокументы)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemПримечание)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemПостановлениеНеПрименяется)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private Mirivex.Controls.RichEditLinkedControl richПостановление;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemПостановление;
        private Mirivex.Controls.RichEditLinkedControl richПримечание;
        private Mirivex.Controls.RichEditLinkedControl richДокументы;
        private Mirivex.Controls.RichEditLinkedControl richПорядокПрименения;
        private Mirivex.Controls.RichEditLinkedControl richУсловияПрименения;
        private Mirivex.Controls.RichEditLinkedControl richПорядокУстановления;
        private Mirivex.Controls.RichEditLinkedControl richСпособыЗакупки;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemСпособыЗакупки;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemПорядокУстановления;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemУсловияПрименения;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemПорядокПрименения;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemДокументы;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemПримечание;
        private DevExpress.XtraEditors.HyperlinkLabelControl hyperlinkLabelControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private Mirivex.Controls.RichEditLinkedControl richПостановлениеНеПрименяется;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemПостановлениеНеПрименяется;
        private DevExpress.XtraEditors.HyperlinkLabelControl hyperlinkLabelControlMemo;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
    }
}
