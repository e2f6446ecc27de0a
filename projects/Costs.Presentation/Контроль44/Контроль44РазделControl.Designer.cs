namespace Costs.Presentation.Контроль44
{
    partial class Контроль44РазделControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            DevExpress.XtraLayout.ColumnDefinition columnDefinition1 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition2 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition3 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition1 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition2 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition3 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition4 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition5 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition6 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition7 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition8 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition9 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition10 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition11 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition12 = new DevExpress.XtraLayout.RowDefinition();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Контроль44РазделControl));
            this.labelHeader = new DevExpress.XtraEditors.LabelControl();
            this.labelSubheader = new DevExpress.XtraEditors.LabelControl();
            this.labelControlTotalVolume = new DevExpress.XtraEditors.LabelControl();
            this.labelLabelВсегоМожно = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControlОстатокВПг = new DevExpress.XtraEditors.LabelControl();
            this.labelLabelОсталосьОплатить = new DevExpress.XtraEditors.LabelControl();
            this.labelLabelОплачено = new DevExpress.XtraEditors.LabelControl();
            this.labelLabelЕщеМожно = new DevExpress.XtraEditors.LabelControl();
            this.labelВсегоМожноСумма = new DevExpress.XtraEditors.LabelControl();
            this.labelВсегоЗакупокСумма = new DevExpress.XtraEditors.LabelControl();
            this.labelValueЕщёМожно = new DevExpress.XtraEditors.LabelControl();
            this.labelLabelПроводится = new DevExpress.XtraEditors.LabelControl();
            this.linkВПланеГрафике = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.linkПроводится = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.linkОсталосьОплатить = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.linkОплаченоСумма = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.labelУчитываемыйОбъем = new DevExpress.XtraEditors.LabelControl();
            this.linkУчитываемыйОбъем = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.labelВсегоМожноПроцент = new DevExpress.XtraEditors.LabelControl();
            this.labelВсегоЗакупокПроцент = new DevExpress.XtraEditors.LabelControl();
            this.labelControlСмпЕпWarning = new DevExpress.XtraEditors.LabelControl();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroupTable = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemLinkУчитываемыйОбъем = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemLabelУчитываемыйОбъем = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemВсегоМожноПроцент = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemВсегоЗакупокПроцент = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemLabelОстатокВПг = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemLinkВПланеГрафике = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemLabelПроводится = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemLinkПроводится = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemLabelОсталосьОплатить = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemLinkОсталосьОплатить = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemLabelОплачено = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemLinkОплаченоСумма = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemСмпЕпWarning = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.panelControlHint = new DevExpress.XtraEditors.PanelControl();
            this.layoutControlItemHint = new DevExpress.XtraLayout.LayoutControlItem();
            this.hintButton = new Mirivex.Controls.HintButton();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLinkУчитываемыйОбъем)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLabelУчитываемыйОбъем)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemВсегоМожноПроцент)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemВсегоЗакупокПроцент)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLabelОстатокВПг)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLinkВПланеГрафике)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLabelПроводится)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLinkПроводится)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLabelОсталосьОплатить)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLinkОсталосьОплатить)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLabelОплачено)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLinkОплаченоСумма)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemСмпЕпWarning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlHint)).BeginInit();
            this.panelControlHint.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemHint)).BeginInit();
            this.SuspendLayout();
            // 
            // labelHeader
            // 
            this.labelHeader.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelHeader.Appearance.Options.UseFont = true;
            this.labelHeader.Location = new System.Drawing.Point(12, 14);
            this.labelHeader.Name = "labelHeader";
            this.labelHeader.Size = new System.Drawing.Size(210, 15);
            this.labelHeader.TabIndex = 0;
            this.labelHeader.Text = "Раздел контроля по 44 ФЗ";
            // 
            // labelSubheader
            // 
            this.labelSubheader.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelSubheader.Appearance.Options.UseFont = true;
            this.labelSubheader.Location = new System.Drawing.Point(12, 39);
            this.labelSubheader.Name = "labelSubheader";
            this.labelSubheader.Size = new System.Drawing.Size(33, 16);
            this.labelSubheader.TabIndex = 0;
            this.labelSubheader.Text = "Пункт";
            // 
            // labelControlTotalVolume
            // 
            this.labelControlTotalVolume.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelControlTotalVolume.Appearance.Options.UseFont = true;
            this.labelControlTotalVolume.Location = new System.Drawing.Point(12, 79);
            this.labelControlTotalVolume.Name = "labelControlTotalVolume";
            this.labelControlTotalVolume.Size = new System.Drawing.Size(31, 16);
            this.labelControlTotalVolume.TabIndex = 0;
            this.labelControlTotalVolume.Text = "СГОЗ";
            // 
            // labelLabelВсегоМожно
            // 
            this.labelLabelВсегоМожно.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelLabelВсегоМожно.Appearance.Options.UseFont = true;
            this.labelLabelВсегоМожно.Location = new System.Drawing.Point(12, 105);
            this.labelLabelВсегоМожно.Name = "labelLabelВсегоМожно";
            this.labelLabelВсегоМожно.Size = new System.Drawing.Size(131, 16);
            this.labelLabelВсегоМожно.TabIndex = 0;
            this.labelLabelВсегоМожно.Text = "Всего можно закупить";
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelControl5.Appearance.Options.UseFont = true;
            this.labelControl5.Location = new System.Drawing.Point(12, 131);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(82, 16);
            this.labelControl5.TabIndex = 0;
            this.labelControl5.Text = "Всего закупок";
            // 
            // labelControlОстатокВПг
            // 
            this.labelControlОстатокВПг.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelControlОстатокВПг.Appearance.Options.UseFont = true;
            this.labelControlОстатокВПг.Location = new System.Drawing.Point(27, 157);
            this.labelControlОстатокВПг.Name = "labelControlОстатокВПг";
            this.labelControlОстатокВПг.Size = new System.Drawing.Size(151, 16);
            this.labelControlОстатокВПг.TabIndex = 0;
            this.labelControlОстатокВПг.Text = "Остаток в плане-графике";
            // 
            // labelLabelОсталосьОплатить
            // 
            this.labelLabelОсталосьОплатить.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelLabelОсталосьОплатить.Appearance.Options.UseFont = true;
            this.labelLabelОсталосьОплатить.Location = new System.Drawing.Point(27, 209);
            this.labelLabelОсталосьОплатить.Name = "labelLabelОсталосьОплатить";
            this.labelLabelОсталосьОплатить.Size = new System.Drawing.Size(202, 16);
            this.labelLabelОсталосьОплатить.TabIndex = 0;
            this.labelLabelОсталосьОплатить.Text = "Осталось оплатить по контрактам";
            // 
            // labelLabelОплачено
            // 
            this.labelLabelОплачено.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelLabelОплачено.Appearance.Options.UseFont = true;
            this.labelLabelОплачено.Location = new System.Drawing.Point(27, 235);
            this.labelLabelОплачено.Name = "labelLabelОплачено";
            this.labelLabelОплачено.Size = new System.Drawing.Size(58, 16);
            this.labelLabelОплачено.TabIndex = 0;
            this.labelLabelОплачено.Text = "Оплачено";
            // 
            // labelLabelЕщеМожно
            // 
            this.labelLabelЕщеМожно.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelLabelЕщеМожно.Appearance.Options.UseFont = true;
            this.labelLabelЕщеМожно.Location = new System.Drawing.Point(12, 261);
            this.labelLabelЕщеМожно.Name = "labelLabelЕщеМожно";
            this.labelLabelЕщеМожно.Size = new System.Drawing.Size(124, 16);
            this.labelLabelЕщеМожно.TabIndex = 0;
            this.labelLabelЕщеМожно.Text = "Еще можно закупить";
            // 
            // labelВсегоМожноСумма
            // 
            this.labelВсегоМожноСумма.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelВсегоМожноСумма.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelВсегоМожноСумма.Appearance.Options.UseFont = true;
            this.labelВсегоМожноСумма.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelВсегоМожноСумма.Location = new System.Drawing.Point(239, 105);
            this.labelВсегоМожноСумма.Name = "labelВсегоМожноСумма";
            this.labelВсегоМожноСумма.Size = new System.Drawing.Size(136, 16);
            this.labelВсегоМожноСумма.TabIndex = 0;
            this.labelВсегоМожноСумма.Text = "всего можно 0,00 р.";
            // 
            // labelВсегоЗакупокСумма
            // 
            this.labelВсегоЗакупокСумма.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelВсегоЗакупокСумма.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelВсегоЗакупокСумма.Appearance.Options.UseFont = true;
            this.labelВсегоЗакупокСумма.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelВсегоЗакупокСумма.Location = new System.Drawing.Point(239, 131);
            this.labelВсегоЗакупокСумма.Name = "labelВсегоЗакупокСумма";
            this.labelВсегоЗакупокСумма.Size = new System.Drawing.Size(144, 16);
            this.labelВсегоЗакупокСумма.TabIndex = 0;
            this.labelВсегоЗакупокСумма.Text = "всего закупок 0,00 р.";
            // 
            // labelValueЕщёМожно
            // 
            this.labelValueЕщёМожно.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelValueЕщёМожно.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelValueЕщёМожно.Appearance.Options.UseFont = true;
            this.labelValueЕщёМожно.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelValueЕщёМожно.Location = new System.Drawing.Point(239, 261);
            this.labelValueЕщёМожно.Name = "labelValueЕщёМожно";
            this.labelValueЕщёМожно.Size = new System.Drawing.Size(127, 16);
            this.labelValueЕщёМожно.TabIndex = 0;
            this.labelValueЕщёМожно.Text = "еще можно 0,00 р.";
            // 
            // labelLabelПроводится
            // 
            this.labelLabelПроводится.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelLabelПроводится.Appearance.Options.UseFont = true;
            this.labelLabelПроводится.Location = new System.Drawing.Point(27, 183);
            this.labelLabelПроводится.Name = "labelLabelПроводится";
            this.labelLabelПроводится.Size = new System.Drawing.Size(69, 16);
            this.labelLabelПроводится.TabIndex = 0;
            this.labelLabelПроводится.Text = "Проводится";
            // 
            // linkВПланеГрафике
            // 
            this.linkВПланеГрафике.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.linkВПланеГрафике.Appearance.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.linkВПланеГрафике.Appearance.Options.UseFont = true;
            this.linkВПланеГрафике.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkВПланеГрафике.Location = new System.Drawing.Point(239, 158);
            this.linkВПланеГрафике.Name = "linkВПланеГрафике";
            this.linkВПланеГрафике.Size = new System.Drawing.Size(66, 14);
            this.linkВПланеГрафике.TabIndex = 1;
            this.linkВПланеГрафике.TabStop = true;
            this.linkВПланеГрафике.Text = "в пг 0,00 р.";
            this.linkВПланеГрафике.Click += new System.EventHandler(this.linkВПланеГрафике_LinkClicked);
            // 
            // linkПроводится
            // 
            this.linkПроводится.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.linkПроводится.Appearance.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.linkПроводится.Appearance.Options.UseFont = true;
            this.linkПроводится.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkПроводится.Location = new System.Drawing.Point(239, 184);
            this.linkПроводится.Name = "linkПроводится";
            this.linkПроводится.Size = new System.Drawing.Size(111, 14);
            this.linkПроводится.TabIndex = 1;
            this.linkПроводится.TabStop = true;
            this.linkПроводится.Text = "проводится 0,00 р.";
            this.linkПроводится.Click += new System.EventHandler(this.linkПроводится_LinkClicked);
            // 
            // linkОсталосьОплатить
            // 
            this.linkОсталосьОплатить.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.linkОсталосьОплатить.Appearance.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.linkОсталосьОплатить.Appearance.Options.UseFont = true;
            this.linkОсталосьОплатить.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkОсталосьОплатить.Location = new System.Drawing.Point(239, 210);
            this.linkОсталосьОплатить.Name = "linkОсталосьОплатить";
            this.linkОсталосьОплатить.Size = new System.Drawing.Size(95, 14);
            this.linkОсталосьОплатить.TabIndex = 1;
            this.linkОсталосьОплатить.TabStop = true;
            this.linkОсталосьОплатить.Text = "осталось 0,00 р.";
            this.linkОсталосьОплатить.Click += new System.EventHandler(this.linkОсталосьОплатить_LinkClicked);
            // 
            // linkОплаченоСумма
            // 
            this.linkОплаченоСумма.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.linkОплаченоСумма.Appearance.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.linkОплаченоСумма.Appearance.Options.UseFont = true;
            this.linkОплаченоСумма.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkОплаченоСумма.Location = new System.Drawing.Point(239, 236);
            this.linkОплаченоСумма.Name = "linkОплаченоСумма";
            this.linkОплаченоСумма.Size = new System.Drawing.Size(99, 14);
            this.linkОплаченоСумма.TabIndex = 1;
            this.linkОплаченоСумма.TabStop = true;
            this.linkОплаченоСумма.Text = "оплачено 0,00 р.";
            this.linkОплаченоСумма.Click += new System.EventHandler(this.linkОплачено_LinkClicked);
            // 
            // labelУчитываемыйОбъем
            // 
            this.labelУчитываемыйОбъем.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelУчитываемыйОбъем.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelУчитываемыйОбъем.Appearance.Options.UseFont = true;
            this.labelУчитываемыйОбъем.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelУчитываемыйОбъем.Location = new System.Drawing.Point(239, 79);
            this.labelУчитываемыйОбъем.Name = "labelУчитываемыйОбъем";
            this.labelУчитываемыйОбъем.Size = new System.Drawing.Size(68, 16);
            this.labelУчитываемыйОбъем.TabIndex = 0;
            this.labelУчитываемыйОбъем.Text = "сгоз 0,00 р.";
            // 
            // linkУчитываемыйОбъем
            // 
            this.linkУчитываемыйОбъем.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.linkУчитываемыйОбъем.Appearance.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.linkУчитываемыйОбъем.Appearance.Options.UseFont = true;
            this.linkУчитываемыйОбъем.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkУчитываемыйОбъем.Location = new System.Drawing.Point(398, 80);
            this.linkУчитываемыйОбъем.Name = "linkУчитываемыйОбъем";
            this.linkУчитываемыйОбъем.Size = new System.Drawing.Size(62, 14);
            this.linkУчитываемыйОбъем.TabIndex = 1;
            this.linkУчитываемыйОбъем.TabStop = true;
            this.linkУчитываемыйОбъем.Text = "об 0, 00 р.";
            this.linkУчитываемыйОбъем.Click += new System.EventHandler(this.linkУчитываемыйОбъем_LinkClicked);
            // 
            // labelВсегоМожноПроцент
            // 
            this.labelВсегоМожноПроцент.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelВсегоМожноПроцент.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelВсегоМожноПроцент.Appearance.Options.UseFont = true;
            this.labelВсегоМожноПроцент.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelВсегоМожноПроцент.Location = new System.Drawing.Point(398, 105);
            this.labelВсегоМожноПроцент.Name = "labelВсегоМожноПроцент";
            this.labelВсегоМожноПроцент.Size = new System.Drawing.Size(70, 16);
            this.labelВсегоМожноПроцент.TabIndex = 0;
            this.labelВсегоМожноПроцент.Text = "мож 0,00 %";
            // 
            // labelВсегоЗакупокПроцент
            // 
            this.labelВсегоЗакупокПроцент.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelВсегоЗакупокПроцент.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelВсегоЗакупокПроцент.Appearance.Options.UseFont = true;
            this.labelВсегоЗакупокПроцент.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelВсегоЗакупокПроцент.Location = new System.Drawing.Point(398, 131);
            this.labelВсегоЗакупокПроцент.Name = "labelВсегоЗакупокПроцент";
            this.labelВсегоЗакупокПроцент.Size = new System.Drawing.Size(64, 16);
            this.labelВсегоЗакупокПроцент.TabIndex = 0;
            this.labelВсегоЗакупокПроцент.Text = "зак 0,00 %";
            // 
            // labelControlСмпЕпWarning
            // 
            this.labelControlСмпЕпWarning.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelControlСмпЕпWarning.Appearance.Options.UseFont = true;
            this.labelControlСмпЕпWarning.Location = new System.Drawing.Point(12, 299);
            this.labelControlСмпЕпWarning.Name = "labelControlСмпЕпWarning";
            this.labelControlСмпЕпWarning.Size = new System.Drawing.Size(400, 16);
            this.labelControlСмпЕпWarning.TabIndex = 0;
            this.labelControlСмпЕпWarning.Text = "В объем закупок у СМП не включаются несостоявшиеся процедуры";
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.panelControlHint);
            this.layoutControl1.Controls.Add(this.labelHeader);
            this.layoutControl1.Controls.Add(this.labelSubheader);
            this.layoutControl1.Controls.Add(this.labelControlСмпЕпWarning);
            this.layoutControl1.Controls.Add(this.linkОплаченоСумма);
            this.layoutControl1.Controls.Add(this.labelValueЕщёМожно);
            this.layoutControl1.Controls.Add(this.labelLabelЕщеМожно);
            this.layoutControl1.Controls.Add(this.labelLabelОплачено);
            this.layoutControl1.Controls.Add(this.linkОсталосьОплатить);
            this.layoutControl1.Controls.Add(this.linkПроводится);
            this.layoutControl1.Controls.Add(this.labelLabelОсталосьОплатить);
            this.layoutControl1.Controls.Add(this.labelLabelПроводится);
            this.layoutControl1.Controls.Add(this.linkВПланеГрафике);
            this.layoutControl1.Controls.Add(this.linkУчитываемыйОбъем);
            this.layoutControl1.Controls.Add(this.labelУчитываемыйОбъем);
            this.layoutControl1.Controls.Add(this.labelControlTotalVolume);
            this.layoutControl1.Controls.Add(this.labelLabelВсегоМожно);
            this.layoutControl1.Controls.Add(this.labelControlОстатокВПг);
            this.layoutControl1.Controls.Add(this.labelВсегоМожноСумма);
            this.layoutControl1.Controls.Add(this.labelВсегоМожноПроцент);
            this.layoutControl1.Controls.Add(this.labelControl5);
            this.layoutControl1.Controls.Add(this.labelВсегоЗакупокСумма);
            this.layoutControl1.Controls.Add(this.labelВсегоЗакупокПроцент);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.LookAndFeel.SkinName = "Office 2013 Light Gray";
            this.layoutControl1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.layoutControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsView.ShareLookAndFeelWithChildren = false;
            this.layoutControl1.Root = this.layoutControlGroupTable;
            this.layoutControl1.Size = new System.Drawing.Size(538, 441);
            this.layoutControl1.TabIndex = 2;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // layoutControlGroupTable
            // 
            this.layoutControlGroupTable.AppearanceGroup.Options.UseBackColor = true;
            this.layoutControlGroupTable.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.layoutControlGroupTable.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemLinkУчитываемыйОбъем,
            this.layoutControlItemLabelУчитываемыйОбъем,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItemВсегоМожноПроцент,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItemВсегоЗакупокПроцент,
            this.layoutControlItemLabelОстатокВПг,
            this.layoutControlItemLinkВПланеГрафике,
            this.layoutControlItemLabelПроводится,
            this.layoutControlItemLinkПроводится,
            this.layoutControlItemLabelОсталосьОплатить,
            this.layoutControlItemLinkОсталосьОплатить,
            this.layoutControlItemLabelОплачено,
            this.layoutControlItemLinkОплаченоСумма,
            this.layoutControlItem18,
            this.layoutControlItem19,
            this.layoutControlItemСмпЕпWarning,
            this.layoutControlItem21,
            this.layoutControlItem22,
            this.layoutControlItemHint});
            this.layoutControlGroupTable.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            this.layoutControlGroupTable.Name = "layoutControlGroupTable";
            this.layoutControlGroupTable.OptionsCustomization.AllowDrag = DevExpress.XtraLayout.ItemDragDropMode.Disable;
            this.layoutControlGroupTable.OptionsCustomization.AllowDrop = DevExpress.XtraLayout.ItemDragDropMode.Disable;
            this.layoutControlGroupTable.OptionsItemText.TextToControlDistance = 5;
            this.layoutControlGroupTable.OptionsTableLayoutGroup.AutoSizeDefaultDefinitionLength = 1;
            columnDefinition1.SizeType = System.Windows.Forms.SizeType.AutoSize;
            columnDefinition1.Width = 217D;
            columnDefinition2.SizeType = System.Windows.Forms.SizeType.AutoSize;
            columnDefinition2.Width = 159D;
            columnDefinition3.SizeType = System.Windows.Forms.SizeType.AutoSize;
            columnDefinition3.Width = 148D;
            this.layoutControlGroupTable.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            columnDefinition1,
            columnDefinition2,
            columnDefinition3});
            rowDefinition1.Height = 30D;
            rowDefinition1.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition2.Height = 35D;
            rowDefinition2.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition3.Height = 26D;
            rowDefinition3.SizeType = System.Windows.Forms.SizeType.AutoSize;
            rowDefinition4.Height = 26D;
            rowDefinition4.SizeType = System.Windows.Forms.SizeType.AutoSize;
            rowDefinition5.Height = 26D;
            rowDefinition5.SizeType = System.Windows.Forms.SizeType.AutoSize;
            rowDefinition6.Height = 26D;
            rowDefinition6.SizeType = System.Windows.Forms.SizeType.AutoSize;
            rowDefinition7.Height = 26D;
            rowDefinition7.SizeType = System.Windows.Forms.SizeType.AutoSize;
            rowDefinition8.Height = 26D;
            rowDefinition8.SizeType = System.Windows.Forms.SizeType.AutoSize;
            rowDefinition9.Height = 26D;
            rowDefinition9.SizeType = System.Windows.Forms.SizeType.AutoSize;
            rowDefinition10.Height = 26D;
            rowDefinition10.SizeType = System.Windows.Forms.SizeType.AutoSize;
            rowDefinition11.Height = 35D;
            rowDefinition11.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition12.Height = 122D;
            rowDefinition12.SizeType = System.Windows.Forms.SizeType.AutoSize;
            this.layoutControlGroupTable.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            rowDefinition1,
            rowDefinition2,
            rowDefinition3,
            rowDefinition4,
            rowDefinition5,
            rowDefinition6,
            rowDefinition7,
            rowDefinition8,
            rowDefinition9,
            rowDefinition10,
            rowDefinition11,
            rowDefinition12});
            this.layoutControlGroupTable.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 0, 7, 0);
            this.layoutControlGroupTable.ShowInCustomizationForm = false;
            this.layoutControlGroupTable.Size = new System.Drawing.Size(538, 441);
            this.layoutControlGroupTable.TextVisible = false;
            // 
            // layoutControlItemLinkУчитываемыйОбъем
            // 
            this.layoutControlItemLinkУчитываемыйОбъем.Control = this.linkУчитываемыйОбъем;
            this.layoutControlItemLinkУчитываемыйОбъем.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.layoutControlItemLinkУчитываемыйОбъем.FillControlToClientArea = false;
            this.layoutControlItemLinkУчитываемыйОбъем.Location = new System.Drawing.Point(376, 65);
            this.layoutControlItemLinkУчитываемыйОбъем.Name = "layoutControlItemLinkУчитываемыйОбъем";
            this.layoutControlItemLinkУчитываемыйОбъем.OptionsTableLayoutItem.ColumnIndex = 2;
            this.layoutControlItemLinkУчитываемыйОбъем.OptionsTableLayoutItem.RowIndex = 2;
            this.layoutControlItemLinkУчитываемыйОбъем.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 5, 5, 5);
            this.layoutControlItemLinkУчитываемыйОбъем.Size = new System.Drawing.Size(148, 26);
            this.layoutControlItemLinkУчитываемыйОбъем.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemLinkУчитываемыйОбъем.TextVisible = false;
            this.layoutControlItemLinkУчитываемыйОбъем.TrimClientAreaToControl = false;
            // 
            // layoutControlItemLabelУчитываемыйОбъем
            // 
            this.layoutControlItemLabelУчитываемыйОбъем.Control = this.labelУчитываемыйОбъем;
            this.layoutControlItemLabelУчитываемыйОбъем.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.layoutControlItemLabelУчитываемыйОбъем.FillControlToClientArea = false;
            this.layoutControlItemLabelУчитываемыйОбъем.Location = new System.Drawing.Point(217, 65);
            this.layoutControlItemLabelУчитываемыйОбъем.Name = "layoutControlItemLabelУчитываемыйОбъем";
            this.layoutControlItemLabelУчитываемыйОбъем.OptionsTableLayoutItem.ColumnIndex = 1;
            this.layoutControlItemLabelУчитываемыйОбъем.OptionsTableLayoutItem.RowIndex = 2;
            this.layoutControlItemLabelУчитываемыйОбъем.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 5, 5, 5);
            this.layoutControlItemLabelУчитываемыйОбъем.Size = new System.Drawing.Size(159, 26);
            this.layoutControlItemLabelУчитываемыйОбъем.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemLabelУчитываемыйОбъем.TextVisible = false;
            this.layoutControlItemLabelУчитываемыйОбъем.TrimClientAreaToControl = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.labelControlTotalVolume;
            this.layoutControlItem3.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.layoutControlItem3.FillControlToClientArea = false;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 65);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.OptionsTableLayoutItem.RowIndex = 2;
            this.layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 5, 5);
            this.layoutControlItem3.Size = new System.Drawing.Size(217, 26);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            this.layoutControlItem3.TrimClientAreaToControl = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.labelLabelВсегоМожно;
            this.layoutControlItem4.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.layoutControlItem4.FillControlToClientArea = false;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 91);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.OptionsTableLayoutItem.RowIndex = 3;
            this.layoutControlItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 5, 5);
            this.layoutControlItem4.Size = new System.Drawing.Size(217, 26);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            this.layoutControlItem4.TrimClientAreaToControl = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.labelВсегоМожноСумма;
            this.layoutControlItem5.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.layoutControlItem5.FillControlToClientArea = false;
            this.layoutControlItem5.Location = new System.Drawing.Point(217, 91);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.OptionsTableLayoutItem.ColumnIndex = 1;
            this.layoutControlItem5.OptionsTableLayoutItem.RowIndex = 3;
            this.layoutControlItem5.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 5, 5, 5);
            this.layoutControlItem5.Size = new System.Drawing.Size(159, 26);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            this.layoutControlItem5.TrimClientAreaToControl = false;
            // 
            // layoutControlItemВсегоМожноПроцент
            // 
            this.layoutControlItemВсегоМожноПроцент.Control = this.labelВсегоМожноПроцент;
            this.layoutControlItemВсегоМожноПроцент.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.layoutControlItemВсегоМожноПроцент.FillControlToClientArea = false;
            this.layoutControlItemВсегоМожноПроцент.Location = new System.Drawing.Point(376, 91);
            this.layoutControlItemВсегоМожноПроцент.Name = "layoutControlItemВсегоМожноПроцент";
            this.layoutControlItemВсегоМожноПроцент.OptionsTableLayoutItem.ColumnIndex = 2;
            this.layoutControlItemВсегоМожноПроцент.OptionsTableLayoutItem.RowIndex = 3;
            this.layoutControlItemВсегоМожноПроцент.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 0, 5, 5);
            this.layoutControlItemВсегоМожноПроцент.Size = new System.Drawing.Size(148, 26);
            this.layoutControlItemВсегоМожноПроцент.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemВсегоМожноПроцент.TextVisible = false;
            this.layoutControlItemВсегоМожноПроцент.TrimClientAreaToControl = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.labelControl5;
            this.layoutControlItem7.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.layoutControlItem7.FillControlToClientArea = false;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 117);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.OptionsTableLayoutItem.RowIndex = 4;
            this.layoutControlItem7.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 5, 5);
            this.layoutControlItem7.Size = new System.Drawing.Size(217, 26);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            this.layoutControlItem7.TrimClientAreaToControl = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.labelВсегоЗакупокСумма;
            this.layoutControlItem8.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.layoutControlItem8.FillControlToClientArea = false;
            this.layoutControlItem8.Location = new System.Drawing.Point(217, 117);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.OptionsTableLayoutItem.ColumnIndex = 1;
            this.layoutControlItem8.OptionsTableLayoutItem.RowIndex = 4;
            this.layoutControlItem8.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 5, 5, 5);
            this.layoutControlItem8.Size = new System.Drawing.Size(159, 26);
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            this.layoutControlItem8.TrimClientAreaToControl = false;
            // 
            // layoutControlItemВсегоЗакупокПроцент
            // 
            this.layoutControlItemВсегоЗакупокПроцент.Control = this.labelВсегоЗакупокПроцент;
            this.layoutControlItemВсегоЗакупокПроцент.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.layoutControlItemВсегоЗакупокПроцент.FillControlToClientArea = false;
            this.layoutControlItemВсегоЗакупокПроцент.Location = new System.Drawing.Point(376, 117);
            this.layoutControlItemВсегоЗакупокПроцент.Name = "layoutControlItemВсегоЗакупокПроцент";
            this.layoutControlItemВсегоЗакупокПроцент.OptionsTableLayoutItem.ColumnIndex = 2;
            this.layoutControlItemВсегоЗакупокПроцент.OptionsTableLayoutItem.RowIndex = 4;
            this.layoutControlItemВсегоЗакупокПроцент.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 0, 5, 5);
            this.layoutControlItemВсегоЗакупокПроцент.Size = new System.Drawing.Size(148, 26);
            this.layoutControlItemВсегоЗакупокПроцент.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemВсегоЗакупокПроцент.TextVisible = false;
            this.layoutControlItemВсегоЗакупокПроцент.TrimClientAreaToControl = false;
            // 
            // layoutControlItemLabelОстатокВПг
            // 
            this.layoutControlItemLabelОстатокВПг.Control = this.labelControlОстатокВПг;
            this.layoutControlItemLabelОстатокВПг.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.layoutControlItemLabelОстатокВПг.FillControlToClientArea = false;
            this.layoutControlItemLabelОстатокВПг.Location = new System.Drawing.Point(0, 143);
            this.layoutControlItemLabelОстатокВПг.Name = "layoutControlItemLabelОстатокВПг";
            this.layoutControlItemLabelОстатокВПг.OptionsTableLayoutItem.RowIndex = 5;
            this.layoutControlItemLabelОстатокВПг.Padding = new DevExpress.XtraLayout.Utils.Padding(15, 0, 5, 5);
            this.layoutControlItemLabelОстатокВПг.Size = new System.Drawing.Size(217, 26);
            this.layoutControlItemLabelОстатокВПг.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemLabelОстатокВПг.TextVisible = false;
            this.layoutControlItemLabelОстатокВПг.TrimClientAreaToControl = false;
            // 
            // layoutControlItemLinkВПланеГрафике
            // 
            this.layoutControlItemLinkВПланеГрафике.Control = this.linkВПланеГрафике;
            this.layoutControlItemLinkВПланеГрафике.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.layoutControlItemLinkВПланеГрафике.FillControlToClientArea = false;
            this.layoutControlItemLinkВПланеГрафике.Location = new System.Drawing.Point(217, 143);
            this.layoutControlItemLinkВПланеГрафике.Name = "layoutControlItemLinkВПланеГрафике";
            this.layoutControlItemLinkВПланеГрафике.OptionsTableLayoutItem.ColumnIndex = 1;
            this.layoutControlItemLinkВПланеГрафике.OptionsTableLayoutItem.RowIndex = 5;
            this.layoutControlItemLinkВПланеГрафике.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 5, 5, 5);
            this.layoutControlItemLinkВПланеГрафике.Size = new System.Drawing.Size(159, 26);
            this.layoutControlItemLinkВПланеГрафике.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemLinkВПланеГрафике.TextVisible = false;
            this.layoutControlItemLinkВПланеГрафике.TrimClientAreaToControl = false;
            // 
            // layoutControlItemLabelПроводится
            // 
            this.layoutControlItemLabelПроводится.Control = this.labelLabelПроводится;
            this.layoutControlItemLabelПроводится.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.layoutControlItemLabelПроводится.FillControlToClientArea = false;
            this.layoutControlItemLabelПроводится.Location = new System.Drawing.Point(0, 169);
            this.layoutControlItemLabelПроводится.Name = "layoutControlItemLabelПроводится";
            this.layoutControlItemLabelПроводится.OptionsTableLayoutItem.RowIndex = 6;
            this.layoutControlItemLabelПроводится.Padding = new DevExpress.XtraLayout.Utils.Padding(15, 0, 5, 5);
            this.layoutControlItemLabelПроводится.Size = new System.Drawing.Size(217, 26);
            this.layoutControlItemLabelПроводится.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemLabelПроводится.TextVisible = false;
            this.layoutControlItemLabelПроводится.TrimClientAreaToControl = false;
            // 
            // layoutControlItemLinkПроводится
            // 
            this.layoutControlItemLinkПроводится.Control = this.linkПроводится;
            this.layoutControlItemLinkПроводится.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.layoutControlItemLinkПроводится.FillControlToClientArea = false;
            this.layoutControlItemLinkПроводится.Location = new System.Drawing.Point(217, 169);
            this.layoutControlItemLinkПроводится.Name = "layoutControlItemLinkПроводится";
            this.layoutControlItemLinkПроводится.OptionsTableLayoutItem.ColumnIndex = 1;
            this.layoutControlItemLinkПроводится.OptionsTableLayoutItem.RowIndex = 6;
            this.layoutControlItemLinkПроводится.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 5, 5, 5);
            this.layoutControlItemLinkПроводится.Size = new System.Drawing.Size(159, 26);
            this.layoutControlItemLinkПроводится.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemLinkПроводится.TextVisible = false;
            this.layoutControlItemLinkПроводится.TrimClientAreaToControl = false;
            // 
            // layoutControlItemLabelОсталосьОплатить
            // 
            this.layoutControlItemLabelОсталосьОплатить.Control = this.labelLabelОсталосьОплатить;
            this.layoutControlItemLabelОсталосьОплатить.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.layoutControlItemLabelОсталосьОплатить.FillControlToClientArea = false;
            this.layoutControlItemLabelОсталосьОплатить.Location = new System.Drawing.Point(0, 195);
            this.layoutControlItemLabelОсталосьОплатить.Name = "layoutControlItemLabelОсталосьОплатить";
            this.layoutControlItemLabelОсталосьОплатить.OptionsTableLayoutItem.RowIndex = 7;
            this.layoutControlItemLabelОсталосьОплатить.Padding = new DevExpress.XtraLayout.Utils.Padding(15, 0, 5, 5);
            this.layoutControlItemLabelОсталосьОплатить.Size = new System.Drawing.Size(217, 26);
            this.layoutControlItemLabelОсталосьОплатить.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemLabelОсталосьОплатить.TextVisible = false;
            this.layoutControlItemLabelОсталосьОплатить.TrimClientAreaToControl = false;
            // 
            // layoutControlItemLinkОсталосьОплатить
            // 
            this.layoutControlItemLinkОсталосьОплатить.Control = this.linkОсталосьОплатить;
            this.layoutControlItemLinkОсталосьОплатить.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.layoutControlItemLinkОсталосьОплатить.FillControlToClientArea = false;
            this.layoutControlItemLinkОсталосьОплатить.Location = new System.Drawing.Point(217, 195);
            this.layoutControlItemLinkОсталосьОплатить.Name = "layoutControlItemLinkОсталосьОплатить";
            this.layoutControlItemLinkОсталосьОплатить.OptionsTableLayoutItem.ColumnIndex = 1;
            this.layoutControlItemLinkОсталосьОплатить.OptionsTableLayoutItem.RowIndex = 7;
            this.layoutControlItemLinkОсталосьОплатить.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 5, 5, 5);
            this.layoutControlItemLinkОсталосьОплатить.Size = new System.Drawing.Size(159, 26);
            this.layoutControlItemLinkОсталосьОплатить.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemLinkОсталосьОплатить.TextVisible = false;
            this.layoutControlItemLinkОсталосьОплатить.TrimClientAreaToControl = false;
            // 
            // layoutControlItemLabelОплачено
            // 
            this.layoutControlItemLabelОплачено.Control = this.labelLabelОплачено;
            this.layoutControlItemLabelОплачено.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.layoutControlItemLabelОплачено.FillControlToClientArea = false;
            this.layoutControlItemLabelОплачено.Location = new System.Drawing.Point(0, 221);
            this.layoutControlItemLabelОплачено.Name = "layoutControlItemLabelОплачено";
            this.layoutControlItemLabelОплачено.OptionsTableLayoutItem.RowIndex = 8;
            this.layoutControlItemLabelОплачено.Padding = new DevExpress.XtraLayout.Utils.Padding(15, 0, 5, 5);
            this.layoutControlItemLabelОплачено.Size = new System.Drawing.Size(217, 26);
            this.layoutControlItemLabelОплачено.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemLabelОплачено.TextVisible = false;
            this.layoutControlItemLabelОплачено.TrimClientAreaToControl = false;
            // 
            // layoutControlItemLinkОплаченоСумма
            // 
            this.layoutControlItemLinkОплаченоСумма.Control = this.linkОплаченоСумма;
            this.layoutControlItemLinkОплаченоСумма.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.layoutControlItemLinkОплаченоСумма.FillControlToClientArea = false;
            this.layoutControlItemLinkОплаченоСумма.Location = new System.Drawing.Point(217, 221);
            this.layoutControlItemLinkОплаченоСумма.Name = "layoutControlItemLinkОплаченоСумма";
            this.layoutControlItemLinkОплаченоСумма.OptionsTableLayoutItem.ColumnIndex = 1;
            this.layoutControlItemLinkОплаченоСумма.OptionsTableLayoutItem.RowIndex = 8;
            this.layoutControlItemLinkОплаченоСумма.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 5, 5, 5);
            this.layoutControlItemLinkОплаченоСумма.Size = new System.Drawing.Size(159, 26);
            this.layoutControlItemLinkОплаченоСумма.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemLinkОплаченоСумма.TextVisible = false;
            this.layoutControlItemLinkОплаченоСумма.TrimClientAreaToControl = false;
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.labelLabelЕщеМожно;
            this.layoutControlItem18.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.layoutControlItem18.FillControlToClientArea = false;
            this.layoutControlItem18.Location = new System.Drawing.Point(0, 247);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.OptionsTableLayoutItem.RowIndex = 9;
            this.layoutControlItem18.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 5, 5);
            this.layoutControlItem18.Size = new System.Drawing.Size(217, 26);
            this.layoutControlItem18.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem18.TextVisible = false;
            this.layoutControlItem18.TrimClientAreaToControl = false;
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.labelValueЕщёМожно;
            this.layoutControlItem19.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.layoutControlItem19.FillControlToClientArea = false;
            this.layoutControlItem19.Location = new System.Drawing.Point(217, 247);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.OptionsTableLayoutItem.ColumnIndex = 1;
            this.layoutControlItem19.OptionsTableLayoutItem.RowIndex = 9;
            this.layoutControlItem19.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 5, 5, 5);
            this.layoutControlItem19.Size = new System.Drawing.Size(159, 26);
            this.layoutControlItem19.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem19.TextVisible = false;
            this.layoutControlItem19.TrimClientAreaToControl = false;
            // 
            // layoutControlItemСмпЕпWarning
            // 
            this.layoutControlItemСмпЕпWarning.Control = this.labelControlСмпЕпWarning;
            this.layoutControlItemСмпЕпWarning.ControlAlignment = System.Drawing.ContentAlignment.BottomLeft;
            this.layoutControlItemСмпЕпWarning.FillControlToClientArea = false;
            this.layoutControlItemСмпЕпWarning.Location = new System.Drawing.Point(0, 273);
            this.layoutControlItemСмпЕпWarning.MaxSize = new System.Drawing.Size(400, 26);
            this.layoutControlItemСмпЕпWarning.MinSize = new System.Drawing.Size(20, 26);
            this.layoutControlItemСмпЕпWarning.Name = "layoutControlItemСмпЕпWarning";
            this.layoutControlItemСмпЕпWarning.OptionsTableLayoutItem.ColumnSpan = 3;
            this.layoutControlItemСмпЕпWarning.OptionsTableLayoutItem.RowIndex = 10;
            this.layoutControlItemСмпЕпWarning.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 2);
            this.layoutControlItemСмпЕпWarning.Size = new System.Drawing.Size(524, 35);
            this.layoutControlItemСмпЕпWarning.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemСмпЕпWarning.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemСмпЕпWarning.TextVisible = false;
            this.layoutControlItemСмпЕпWarning.TrimClientAreaToControl = false;
            // 
            // layoutControlItem21
            // 
            this.layoutControlItem21.Control = this.labelSubheader;
            this.layoutControlItem21.Location = new System.Drawing.Point(0, 30);
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.OptionsTableLayoutItem.ColumnSpan = 3;
            this.layoutControlItem21.OptionsTableLayoutItem.RowIndex = 1;
            this.layoutControlItem21.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 15);
            this.layoutControlItem21.Size = new System.Drawing.Size(524, 35);
            this.layoutControlItem21.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem21.TextVisible = false;
            // 
            // layoutControlItem22
            // 
            this.layoutControlItem22.Control = this.labelHeader;
            this.layoutControlItem22.FillControlToClientArea = false;
            this.layoutControlItem22.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem22.Name = "layoutControlItem22";
            this.layoutControlItem22.OptionsTableLayoutItem.ColumnSpan = 2;
            this.layoutControlItem22.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 5, 10);
            this.layoutControlItem22.Size = new System.Drawing.Size(376, 30);
            this.layoutControlItem22.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem22.TextVisible = false;
            this.layoutControlItem22.TrimClientAreaToControl = false;
            // 
            // panelControlHint
            // 
            this.panelControlHint.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelControlHint.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this.panelControlHint.Appearance.Options.UseBackColor = true;
            this.panelControlHint.Appearance.Options.UseBorderColor = true;
            this.panelControlHint.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControlHint.ContentImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.panelControlHint.Controls.Add(this.hintButton);
            this.panelControlHint.Location = new System.Drawing.Point(393, 14);
            this.panelControlHint.Name = "panelControlHint";
            this.panelControlHint.Size = new System.Drawing.Size(138, 20);
            this.panelControlHint.TabIndex = 4;
            // 
            // layoutControlItemHint
            // 
            this.layoutControlItemHint.Control = this.panelControlHint;
            this.layoutControlItemHint.Location = new System.Drawing.Point(376, 0);
            this.layoutControlItemHint.Name = "layoutControlItemHint";
            this.layoutControlItemHint.OptionsTableLayoutItem.ColumnIndex = 2;
            this.layoutControlItemHint.Size = new System.Drawing.Size(148, 30);
            this.layoutControlItemHint.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemHint.TextVisible = false;
            // 
            // hintButton
            // 
            this.hintButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("hintButton.BackgroundImage")));
            this.hintButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.hintButton.Location = new System.Drawing.Point(5, -3);
            this.hintButton.MaximumSize = new System.Drawing.Size(22, 22);
            this.hintButton.MinimumSize = new System.Drawing.Size(22, 22);
            this.hintButton.Name = "hintButton";
            this.hintButton.Size = new System.Drawing.Size(22, 22);
            this.hintButton.SuperTip = null;
            this.hintButton.TabIndex = 0;
            // 
            // Контроль44РазделControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CausesValidation = false;
            this.Controls.Add(this.layoutControl1);
            this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "Контроль44РазделControl";
            this.Size = new System.Drawing.Size(538, 441);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.layoutControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLinkУчитываемыйОбъем)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLabelУчитываемыйОбъем)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemВсегоМожноПроцент)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemВсегоЗакупокПроцент)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLabelОстатокВПг)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLinkВПланеГрафике)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLabelПроводится)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLinkПроводится)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLabelОсталосьОплатить)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLinkОсталосьОплатить)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLabelОплачено)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLinkОплаченоСумма)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemСмпЕпWarning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlHint)).EndInit();
            this.panelControlHint.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemHint)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelHeader;
        private DevExpress.XtraEditors.LabelControl labelSubheader;
        private DevExpress.XtraEditors.LabelControl labelControlTotalVolume;
        private DevExpress.XtraEditors.LabelControl labelLabelВсегоМожно;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControlОстатокВПг;
        private DevExpress.XtraEditors.LabelControl labelLabelОсталосьОплатить;
        private DevExpress.XtraEditors.LabelControl labelLabelОплачено;
        private DevExpress.XtraEditors.LabelControl labelLabelЕщеМожно;
        private DevExpress.XtraEditors.LabelControl labelВсегоМожноСумма;
        private DevExpress.XtraEditors.LabelControl labelВсегоЗакупокСумма;
        private DevExpress.XtraEditors.LabelControl labelValueЕщёМожно;
        private DevExpress.XtraEditors.LabelControl labelLabelПроводится;
        private DevExpress.XtraEditors.HyperlinkLabelControl linkВПланеГрафике;
        private DevExpress.XtraEditors.HyperlinkLabelControl linkПроводится;
        private DevExpress.XtraEditors.HyperlinkLabelControl linkОсталосьОплатить;
        private DevExpress.XtraEditors.HyperlinkLabelControl linkОплаченоСумма;
        private DevExpress.XtraEditors.LabelControl labelУчитываемыйОбъем;
        private DevExpress.XtraEditors.HyperlinkLabelControl linkУчитываемыйОбъем;
        private DevExpress.XtraEditors.LabelControl labelВсегоМожноПроцент;
        private DevExpress.XtraEditors.LabelControl labelВсегоЗакупокПроцент;
        private DevExpress.XtraEditors.LabelControl labelControlСмпЕпWarning;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupTable;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemLinkУчитываемыйОбъем;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemLabelУчитываемыйОбъем;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemВсегоМожноПроцент;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemВсегоЗакупокПроцент;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemLabelОстатокВПг;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemLinkВПланеГрафике;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemLabelПроводится;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemLinkПроводится;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemLabelОсталосьОплатить;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemLinkОсталосьОплатить;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemLabelОплачено;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemLinkОплаченоСумма;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemСмпЕпWarning;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraEditors.PanelControl panelControlHint;
        private Mirivex.Controls.HintButton hintButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemHint;
    }
}
