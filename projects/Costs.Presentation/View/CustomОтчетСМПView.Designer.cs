namespace Costs.Presentation.View
{
    partial class CustomОтчетСМПView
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomОтчетСМПView));
            this.годЗаказчикFilterView = new Costs.Presentation.View.ГодЗаказчикFilterControl();
            this.tabControl = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageExtraParams = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.navBarControl1 = new DevExpress.XtraNavBar.NavBarControl();
            this.navBarGroupОборона = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.customОтчетСМПListControlОборона = new Costs.Presentation.View.ListControls.CustomОтчетСМПListControl();
            this.hSplitterБезопасность = new Mirivex.Controls.HSplitter();
            this.navBarGroupControlContainer2 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.customОтчетСМПListControlКредиты = new Costs.Presentation.View.ListControls.CustomОтчетСМПListControl();
            this.hSplitterКредиты = new Mirivex.Controls.HSplitter();
            this.navBarGroupControlContainer3 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.customОтчетСМПListControlАтомнаяЭнергия = new Costs.Presentation.View.ListControls.CustomОтчетСМПListControl();
            this.hSplitterАтомнаяЭнергия = new Mirivex.Controls.HSplitter();
            this.navBarGroupControlContainer4 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.customОтчетСМПListControlКосмическаяДеятельность = new Costs.Presentation.View.ListControls.CustomОтчетСМПListControl();
            this.hSplitterКосмическаяДеятельность = new Mirivex.Controls.HSplitter();
            this.navBarGroupКредиты = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupАтомнаяЭнергия = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupКосмическаяДеятельность = new DevExpress.XtraNavBar.NavBarGroup();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPageAuto = new DevExpress.XtraTab.XtraTabPage();
            this.отчетСМПАвтоПоказателиControl1 = new Costs.Presentation.View.Controls.ОтчетСМПАвтоПоказателиControl();
            this.xtraTabPageМалыйОбъем = new DevExpress.XtraTab.XtraTabPage();
            this.decimalTextBoxРучнаяСуммаМалыйОбъем = new DevExpress.XtraEditors.TextEdit();
            this.checkEditМалыйОбъемАвто = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditМалыйОбъемВручную = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.decimalTextBoxАвтоСуммаМалыйОбъем = new Mirivex.Controls.DecimalTextBox();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.linkИнструкция = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.navBarChecker = new Mirivex.Controls.NavBarChecker();
            this.refreshButton = new DevExpress.XtraEditors.SimpleButton();
            this.okButton = new DevExpress.XtraEditors.SimpleButton();
            this.buttonОтправитьВЕИС = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.xtraTabPageExtraParams.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).BeginInit();
            this.navBarControl1.SuspendLayout();
            this.navBarGroupControlContainer1.SuspendLayout();
            this.navBarGroupControlContainer2.SuspendLayout();
            this.navBarGroupControlContainer3.SuspendLayout();
            this.navBarGroupControlContainer4.SuspendLayout();
            this.xtraTabPageAuto.SuspendLayout();
            this.xtraTabPageМалыйОбъем.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.decimalTextBoxРучнаяСуммаМалыйОбъем.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditМалыйОбъемАвто.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditМалыйОбъемВручную.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // годЗаказчикFilterView
            // 
            this.годЗаказчикFilterView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.годЗаказчикFilterView.Location = new System.Drawing.Point(12, 12);
            this.годЗаказчикFilterView.MaximumSize = new System.Drawing.Size(99999, 30);
            this.годЗаказчикFilterView.MinimumSize = new System.Drawing.Size(631, 30);
            this.годЗаказчикFilterView.Name = "годЗаказчикFilterView";
            this.годЗаказчикFilterView.Size = new System.Drawing.Size(632, 30);
            this.годЗаказчикFilterView.TabIndex = 0;
            // 
            // tabControl
            // 
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl.AppearancePage.Header.Options.UseTextOptions = true;
            this.tabControl.AppearancePage.Header.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.tabControl.AppearancePage.Header.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.tabControl.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Left;
            this.tabControl.HeaderOrientation = DevExpress.XtraTab.TabOrientation.Horizontal;
            this.tabControl.Location = new System.Drawing.Point(12, 77);
            this.tabControl.MaxTabPageWidth = 260;
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedTabPage = this.xtraTabPageExtraParams;
            this.tabControl.Size = new System.Drawing.Size(954, 636);
            this.tabControl.TabIndex = 21;
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageExtraParams,
            this.xtraTabPageAuto,
            this.xtraTabPageМалыйОбъем});
            this.tabControl.TabPageWidth = 260;
            // 
            // xtraTabPageExtraParams
            // 
            this.xtraTabPageExtraParams.AutoScroll = true;
            this.xtraTabPageExtraParams.Controls.Add(this.labelControl1);
            this.xtraTabPageExtraParams.Controls.Add(this.navBarControl1);
            this.xtraTabPageExtraParams.Controls.Add(this.labelControl8);
            this.xtraTabPageExtraParams.Name = "xtraTabPageExtraParams";
            this.xtraTabPageExtraParams.Size = new System.Drawing.Size(674, 630);
            this.xtraTabPageExtraParams.Text = "Поля, заполняемые вручную";
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl1.Location = new System.Drawing.Point(31, 66);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(10, 14, 10, 3);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(616, 26);
            this.labelControl1.TabIndex = 20;
            this.labelControl1.Text = "Введите, если требуется, данные по следующим строкам отчета по СМП";
            // 
            // navBarControl1
            // 
            this.navBarControl1.ActiveGroup = this.navBarGroupОборона;
            this.navBarControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.navBarControl1.Appearance.Background.BackColor = System.Drawing.Color.Transparent;
            this.navBarControl1.Appearance.Background.Options.UseBackColor = true;
            this.navBarControl1.Appearance.GroupHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.navBarControl1.Appearance.GroupHeader.Options.UseBackColor = true;
            this.navBarChecker.SetCheckable(this.navBarControl1, true);
            this.navBarControl1.Controls.Add(this.navBarGroupControlContainer1);
            this.navBarControl1.Controls.Add(this.navBarGroupControlContainer2);
            this.navBarControl1.Controls.Add(this.navBarGroupControlContainer3);
            this.navBarControl1.Controls.Add(this.navBarGroupControlContainer4);
            this.navBarControl1.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navBarGroupОборона,
            this.navBarGroupКредиты,
            this.navBarGroupАтомнаяЭнергия,
            this.navBarGroupКосмическаяДеятельность});
            this.navBarControl1.Location = new System.Drawing.Point(31, 98);
            this.navBarControl1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.navBarControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.navBarControl1.Name = "navBarControl1";
            this.navBarControl1.OptionsNavPane.ExpandedWidth = 616;
            this.navBarControl1.Size = new System.Drawing.Size(616, 517);
            this.navBarControl1.TabIndex = 19;
            this.navBarControl1.Text = "navBarControl1";
            // 
            // navBarGroupОборона
            // 
            this.navBarGroupОборона.Caption = "Стр. 2.1. Контракты по обороне страны и безопасности государства";
            this.navBarGroupОборона.ControlContainer = this.navBarGroupControlContainer1;
            this.navBarGroupОборона.GroupClientHeight = 200;
            this.navBarGroupОборона.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroupОборона.Name = "navBarGroupОборона";
            this.navBarGroupОборона.Tag = System.Windows.Forms.CheckState.Unchecked;
            // 
            // navBarGroupControlContainer1
            // 
            this.navBarGroupControlContainer1.Controls.Add(this.customОтчетСМПListControlОборона);
            this.navBarGroupControlContainer1.Controls.Add(this.hSplitterБезопасность);
            this.navBarGroupControlContainer1.Enabled = false;
            this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
            this.navBarGroupControlContainer1.Size = new System.Drawing.Size(600, 199);
            this.navBarGroupControlContainer1.TabIndex = 0;
            // 
            // customОтчетСМПListControlОборона
            // 
            this.customОтчетСМПListControlОборона.Caption = "Заголовок:";
            this.customОтчетСМПListControlОборона.Description = "Описание:";
            this.customОтчетСМПListControlОборона.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customОтчетСМПListControlОборона.Location = new System.Drawing.Point(0, 0);
            this.customОтчетСМПListControlОборона.Name = "customОтчетСМПListControlОборона";
            this.customОтчетСМПListControlОборона.Padding = new System.Windows.Forms.Padding(10, 0, 10, 3);
            this.customОтчетСМПListControlОборона.ShowCaption = false;
            this.customОтчетСМПListControlОборона.ShowDescription = false;
            this.customОтчетСМПListControlОборона.Size = new System.Drawing.Size(600, 190);
            this.customОтчетСМПListControlОборона.TabIndex = 3;
            // 
            // hSplitterБезопасность
            // 
            this.hSplitterБезопасность.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.hSplitterБезопасность.Appearance.Options.UseBackColor = true;
            this.hSplitterБезопасность.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.hSplitterБезопасность.Location = new System.Drawing.Point(0, 190);
            this.hSplitterБезопасность.Margin = new System.Windows.Forms.Padding(0);
            this.hSplitterБезопасность.MaximumSize = new System.Drawing.Size(0, 9);
            this.hSplitterБезопасность.MinimumSize = new System.Drawing.Size(0, 9);
            this.hSplitterБезопасность.Name = "hSplitterБезопасность";
            this.hSplitterБезопасность.Size = new System.Drawing.Size(600, 9);
            this.hSplitterБезопасность.TabIndex = 2;
            // 
            // navBarGroupControlContainer2
            // 
            this.navBarGroupControlContainer2.Controls.Add(this.customОтчетСМПListControlКредиты);
            this.navBarGroupControlContainer2.Controls.Add(this.hSplitterКредиты);
            this.navBarGroupControlContainer2.Enabled = false;
            this.navBarGroupControlContainer2.Name = "navBarGroupControlContainer2";
            this.navBarGroupControlContainer2.Size = new System.Drawing.Size(600, 199);
            this.navBarGroupControlContainer2.TabIndex = 1;
            // 
            // customОтчетСМПListControlКредиты
            // 
            this.customОтчетСМПListControlКредиты.Caption = "Заголовок:";
            this.customОтчетСМПListControlКредиты.Description = "Описание:";
            this.customОтчетСМПListControlКредиты.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customОтчетСМПListControlКредиты.Location = new System.Drawing.Point(0, 0);
            this.customОтчетСМПListControlКредиты.Name = "customОтчетСМПListControlКредиты";
            this.customОтчетСМПListControlКредиты.Padding = new System.Windows.Forms.Padding(10, 0, 10, 3);
            this.customОтчетСМПListControlКредиты.ShowCaption = false;
            this.customОтчетСМПListControlКредиты.ShowDescription = false;
            this.customОтчетСМПListControlКредиты.Size = new System.Drawing.Size(600, 190);
            this.customОтчетСМПListControlКредиты.TabIndex = 4;
            // 
            // hSplitterКредиты
            // 
            this.hSplitterКредиты.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.hSplitterКредиты.Appearance.Options.UseBackColor = true;
            this.hSplitterКредиты.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.hSplitterКредиты.Location = new System.Drawing.Point(0, 190);
            this.hSplitterКредиты.Margin = new System.Windows.Forms.Padding(0);
            this.hSplitterКредиты.MaximumSize = new System.Drawing.Size(0, 9);
            this.hSplitterКредиты.MinimumSize = new System.Drawing.Size(0, 9);
            this.hSplitterКредиты.Name = "hSplitterКредиты";
            this.hSplitterКредиты.Size = new System.Drawing.Size(600, 9);
            this.hSplitterКредиты.TabIndex = 3;
            // 
            // navBarGroupControlContainer3
            // 
            this.navBarGroupControlContainer3.Controls.Add(this.customОтчетСМПListControlАтомнаяЭнергия);
            this.navBarGroupControlContainer3.Controls.Add(this.hSplitterАтомнаяЭнергия);
            this.navBarGroupControlContainer3.Enabled = false;
            this.navBarGroupControlContainer3.Name = "navBarGroupControlContainer3";
            this.navBarGroupControlContainer3.Size = new System.Drawing.Size(594, 199);
            this.navBarGroupControlContainer3.TabIndex = 2;
            // 
            // customОтчетСМПListControlАтомнаяЭнергия
            // 
            this.customОтчетСМПListControlАтомнаяЭнергия.Caption = "Заголовок:";
            this.customОтчетСМПListControlАтомнаяЭнергия.Description = "Описание:";
            this.customОтчетСМПListControlАтомнаяЭнергия.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customОтчетСМПListControlАтомнаяЭнергия.Location = new System.Drawing.Point(0, 0);
            this.customОтчетСМПListControlАтомнаяЭнергия.Name = "customОтчетСМПListControlАтомнаяЭнергия";
            this.customОтчетСМПListControlАтомнаяЭнергия.Padding = new System.Windows.Forms.Padding(10, 0, 10, 3);
            this.customОтчетСМПListControlАтомнаяЭнергия.ShowCaption = false;
            this.customОтчетСМПListControlАтомнаяЭнергия.ShowDescription = false;
            this.customОтчетСМПListControlАтомнаяЭнергия.Size = new System.Drawing.Size(594, 190);
            this.customОтчетСМПListControlАтомнаяЭнергия.TabIndex = 5;
            // 
            // hSplitterАтомнаяЭнергия
            // 
            this.hSplitterАтомнаяЭнергия.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.hSplitterАтомнаяЭнергия.Appearance.Options.UseBackColor = true;
            this.hSplitterАтомнаяЭнергия.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.hSplitterАтомнаяЭнергия.Location = new System.Drawing.Point(0, 190);
            this.hSplitterАтомнаяЭнергия.Margin = new System.Windows.Forms.Padding(0);
            this.hSplitterАтомнаяЭнергия.MaximumSize = new System.Drawing.Size(0, 9);
            this.hSplitterАтомнаяЭнергия.MinimumSize = new System.Drawing.Size(0, 9);
            this.hSplitterАтомнаяЭнергия.Name = "hSplitterАтомнаяЭнергия";
            this.hSplitterАтомнаяЭнергия.Size = new System.Drawing.Size(594, 9);
            this.hSplitterАтомнаяЭнергия.TabIndex = 4;
            // 
            // navBarGroupControlContainer4
            // 
            this.navBarGroupControlContainer4.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.navBarGroupControlContainer4.Appearance.Options.UseBackColor = true;
            this.navBarGroupControlContainer4.Controls.Add(this.customОтчетСМПListControlКосмическаяДеятельность);
            this.navBarGroupControlContainer4.Controls.Add(this.hSplitterКосмическаяДеятельность);
            this.navBarGroupControlContainer4.Name = "navBarGroupControlContainer4";
            this.navBarGroupControlContainer4.Size = new System.Drawing.Size(594, 199);
            this.navBarGroupControlContainer4.TabIndex = 3;
            // 
            // customОтчетСМПListControlКосмическаяДеятельность
            // 
            this.customОтчетСМПListControlКосмическаяДеятельность.Caption = "Заголовок:";
            this.customОтчетСМПListControlКосмическаяДеятельность.Description = "Описание:";
            this.customОтчетСМПListControlКосмическаяДеятельность.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customОтчетСМПListControlКосмическаяДеятельность.Location = new System.Drawing.Point(0, 0);
            this.customОтчетСМПListControlКосмическаяДеятельность.Name = "customОтчетСМПListControlКосмическаяДеятельность";
            this.customОтчетСМПListControlКосмическаяДеятельность.ShowCaption = false;
            this.customОтчетСМПListControlКосмическаяДеятельность.ShowDescription = false;
            this.customОтчетСМПListControlКосмическаяДеятельность.Size = new System.Drawing.Size(594, 190);
            this.customОтчетСМПListControlКосмическаяДеятельность.TabIndex = 0;
            // 
            // hSplitterКосмическаяДеятельность
            // 
            this.hSplitterКосмическаяДеятельность.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.hSplitterКосмическаяДеятельность.Location = new System.Drawing.Point(0, 190);
            this.hSplitterКосмическаяДеятельность.Margin = new System.Windows.Forms.Padding(0);
            this.hSplitterКосмическаяДеятельность.MaximumSize = new System.Drawing.Size(0, 9);
            this.hSplitterКосмическаяДеятельность.MinimumSize = new System.Drawing.Size(0, 9);
            this.hSplitterКосмическаяДеятельность.Name = "hSplitterКосмическаяДеятельность";
            this.hSplitterКосмическаяДеятельность.Size = new System.Drawing.Size(594, 9);
            this.hSplitterКосмическаяДеятельность.TabIndex = 1;
            // 
            // navBarGroupКредиты
            // 
            this.navBarGroupКредиты.Caption = "Стр. 2.2. Контракты по предоставлению кредитов";
            this.navBarGroupКредиты.ControlContainer = this.navBarGroupControlContainer2;
            this.navBarGroupКредиты.GroupClientHeight = 200;
            this.navBarGroupКредиты.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroupКредиты.Name = "navBarGroupКредиты";
            this.navBarGroupКредиты.Tag = System.Windows.Forms.CheckState.Unchecked;
            // 
            // navBarGroupАтомнаяЭнергия
            // 
            this.navBarGroupАтомнаяЭнергия.Caption = "Стр. 2.4. Контракты по использованию атомной энергии";
            this.navBarGroupАтомнаяЭнергия.ControlContainer = this.navBarGroupControlContainer3;
            this.navBarGroupАтомнаяЭнергия.GroupClientHeight = 200;
            this.navBarGroupАтомнаяЭнергия.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroupАтомнаяЭнергия.Name = "navBarGroupАтомнаяЭнергия";
            this.navBarGroupАтомнаяЭнергия.Tag = System.Windows.Forms.CheckState.Unchecked;
            // 
            // navBarGroupКосмическаяДеятельность
            // 
            this.navBarGroupКосмическаяДеятельность.Caption = "Стр. 2.6. Контракты по осуществлению космической деятельности";
            this.navBarGroupКосмическаяДеятельность.ControlContainer = this.navBarGroupControlContainer4;
            this.navBarGroupКосмическаяДеятельность.GroupClientHeight = 200;
            this.navBarGroupКосмическаяДеятельность.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroupКосмическаяДеятельность.Name = "navBarGroupКосмическаяДеятельность";
            this.navBarGroupКосмическаяДеятельность.Tag = System.Windows.Forms.CheckState.Unchecked;
            // 
            // labelControl8
            // 
            this.labelControl8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl8.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl8.Appearance.Options.UseFont = true;
            this.labelControl8.Appearance.Options.UseTextOptions = true;
            this.labelControl8.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl8.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl8.Location = new System.Drawing.Point(31, 33);
            this.labelControl8.Margin = new System.Windows.Forms.Padding(10, 14, 10, 3);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(616, 26);
            this.labelControl8.TabIndex = 18;
            this.labelControl8.Text = "Данные по контрактам, информация о которых может отсутствовать в ЕИС или Эконом-Э" +
    "ксперте";
            // 
            // xtraTabPageAuto
            // 
            this.xtraTabPageAuto.Controls.Add(this.отчетСМПАвтоПоказателиControl1);
            this.xtraTabPageAuto.Name = "xtraTabPageAuto";
            this.xtraTabPageAuto.Size = new System.Drawing.Size(674, 630);
            this.xtraTabPageAuto.Text = "Поля, заполняемые автоматически";
            // 
            // отчетСМПАвтоПоказателиControl1
            // 
            this.отчетСМПАвтоПоказателиControl1.AutoScroll = true;
            this.отчетСМПАвтоПоказателиControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.отчетСМПАвтоПоказателиControl1.Location = new System.Drawing.Point(0, 0);
            this.отчетСМПАвтоПоказателиControl1.MinimumSize = new System.Drawing.Size(362, 48);
            this.отчетСМПАвтоПоказателиControl1.Name = "отчетСМПАвтоПоказателиControl1";
            this.отчетСМПАвтоПоказателиControl1.Padding = new System.Windows.Forms.Padding(1, 1, 0, 3);
            this.отчетСМПАвтоПоказателиControl1.Size = new System.Drawing.Size(674, 630);
            this.отчетСМПАвтоПоказателиControl1.TabIndex = 0;
            // 
            // xtraTabPageМалыйОбъем
            // 
            this.xtraTabPageМалыйОбъем.Controls.Add(this.decimalTextBoxРучнаяСуммаМалыйОбъем);
            this.xtraTabPageМалыйОбъем.Controls.Add(this.checkEditМалыйОбъемАвто);
            this.xtraTabPageМалыйОбъем.Controls.Add(this.checkEditМалыйОбъемВручную);
            this.xtraTabPageМалыйОбъем.Controls.Add(this.labelControl2);
            this.xtraTabPageМалыйОбъем.Controls.Add(this.labelControl7);
            this.xtraTabPageМалыйОбъем.Controls.Add(this.labelControl6);
            this.xtraTabPageМалыйОбъем.Controls.Add(this.labelControl4);
            this.xtraTabPageМалыйОбъем.Controls.Add(this.labelControl9);
            this.xtraTabPageМалыйОбъем.Controls.Add(this.labelControl5);
            this.xtraTabPageМалыйОбъем.Controls.Add(this.decimalTextBoxАвтоСуммаМалыйОбъем);
            this.xtraTabPageМалыйОбъем.Name = "xtraTabPageМалыйОбъем";
            this.xtraTabPageМалыйОбъем.Size = new System.Drawing.Size(674, 630);
            this.xtraTabPageМалыйОбъем.Text = "Малый объем";
            // 
            // decimalTextBoxРучнаяСуммаМалыйОбъем
            // 
            this.decimalTextBoxРучнаяСуммаМалыйОбъем.Location = new System.Drawing.Point(123, 157);
            this.decimalTextBoxРучнаяСуммаМалыйОбъем.Name = "decimalTextBoxРучнаяСуммаМалыйОбъем";
            this.decimalTextBoxРучнаяСуммаМалыйОбъем.Size = new System.Drawing.Size(100, 20);
            this.decimalTextBoxРучнаяСуммаМалыйОбъем.TabIndex = 28;
            // 
            // checkEditМалыйОбъемАвто
            // 
            this.checkEditМалыйОбъемАвто.Location = new System.Drawing.Point(57, 201);
            this.checkEditМалыйОбъемАвто.Name = "checkEditМалыйОбъемАвто";
            this.checkEditМалыйОбъемАвто.Properties.AutoWidth = true;
            this.checkEditМалыйОбъемАвто.Properties.Caption = "Расчитать по закупкам в ЭЭ";
            this.checkEditМалыйОбъемАвто.Size = new System.Drawing.Size(166, 19);
            this.checkEditМалыйОбъемАвто.TabIndex = 27;
            // 
            // checkEditМалыйОбъемВручную
            // 
            this.checkEditМалыйОбъемВручную.Location = new System.Drawing.Point(57, 132);
            this.checkEditМалыйОбъемВручную.Name = "checkEditМалыйОбъемВручную";
            this.checkEditМалыйОбъемВручную.Properties.AutoWidth = true;
            this.checkEditМалыйОбъемВручную.Properties.Caption = "Указать сумму вручную";
            this.checkEditМалыйОбъемВручную.Size = new System.Drawing.Size(144, 19);
            this.checkEditМалыйОбъемВручную.TabIndex = 27;
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl2.Appearance.Options.UseTextOptions = true;
            this.labelControl2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl2.Location = new System.Drawing.Point(79, 227);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(10, 14, 10, 3);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(35, 13);
            this.labelControl2.TabIndex = 26;
            this.labelControl2.Text = "Сумма:";
            // 
            // labelControl7
            // 
            this.labelControl7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl7.Appearance.Options.UseTextOptions = true;
            this.labelControl7.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl7.Location = new System.Drawing.Point(79, 160);
            this.labelControl7.Margin = new System.Windows.Forms.Padding(10, 14, 10, 3);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(35, 13);
            this.labelControl7.TabIndex = 26;
            this.labelControl7.Text = "Сумма:";
            // 
            // labelControl6
            // 
            this.labelControl6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl6.Appearance.Options.UseTextOptions = true;
            this.labelControl6.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl6.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl6.Location = new System.Drawing.Point(57, 66);
            this.labelControl6.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(511, 48);
            this.labelControl6.TabIndex = 25;
            this.labelControl6.Text = "Если вы не ведете в программе закупки у ед.поставщика по п.4,5,23,42,44,46 ч.1 с" +
    "т.93, то укажите всю сумму оплат по данным контрактам в поле \"Сумма\"";
            // 
            // labelControl4
            // 
            this.labelControl4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl4.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl4.Appearance.Options.UseFont = true;
            this.labelControl4.Appearance.Options.UseTextOptions = true;
            this.labelControl4.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl4.Location = new System.Drawing.Point(33, 28);
            this.labelControl4.Margin = new System.Windows.Forms.Padding(10, 14, 10, 3);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(605, 40);
            this.labelControl4.TabIndex = 22;
            this.labelControl4.Text = "Оплата по контрактам по пп.4,5 (за исключением ч.12),23,42,44,46 ч.1 ст.93 (руб." +
    ")";
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(239, 227);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(22, 13);
            this.labelControl9.TabIndex = 24;
            this.labelControl9.Text = "руб.";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(239, 160);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(22, 13);
            this.labelControl5.TabIndex = 24;
            this.labelControl5.Text = "руб.";
            // 
            // decimalTextBoxАвтоСуммаМалыйОбъем
            // 
            this.decimalTextBoxАвтоСуммаМалыйОбъем.GroupSeparatorSymbol = null;
            this.decimalTextBoxАвтоСуммаМалыйОбъем.Location = new System.Drawing.Point(123, 224);
            this.decimalTextBoxАвтоСуммаМалыйОбъем.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.decimalTextBoxАвтоСуммаМалыйОбъем.Name = "decimalTextBoxАвтоСуммаМалыйОбъем";
            this.decimalTextBoxАвтоСуммаМалыйОбъем.ReadOnly = true;
            this.decimalTextBoxАвтоСуммаМалыйОбъем.Size = new System.Drawing.Size(100, 21);
            this.decimalTextBoxАвтоСуммаМалыйОбъем.TabIndex = 23;
            this.decimalTextBoxАвтоСуммаМалыйОбъем.TextBoxType = Mirivex.Controls.MirivexTextBox.MirivexTextBoxType.Text;
            this.decimalTextBoxАвтоСуммаМалыйОбъем.РазмерДробнойЧасти = 2;
            // 
            // labelControl3
            // 
            this.labelControl3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelControl3.Appearance.Options.UseTextOptions = true;
            this.labelControl3.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl3.Location = new System.Drawing.Point(550, 719);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(259, 31);
            this.labelControl3.TabIndex = 22;
            this.labelControl3.Text = "Рекомендуем проверить все поля перед формированием отчета";
            // 
            // linkИнструкция
            // 
            this.linkИнструкция.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkИнструкция.Location = new System.Drawing.Point(146, 51);
            this.linkИнструкция.Name = "linkИнструкция";
            this.linkИнструкция.Size = new System.Drawing.Size(60, 13);
            this.linkИнструкция.TabIndex = 23;
            this.linkИнструкция.TabStop = true;
            this.linkИнструкция.Text = "Инструкция";
            // 
            // refreshButton
            // 
            this.refreshButton.Image = global::Costs.Presentation.Properties.Resources.refresh_16_1;
            this.refreshButton.Location = new System.Drawing.Point(15, 48);
            this.refreshButton.Name = "refreshButton";
            this.refreshButton.Size = new System.Drawing.Size(84, 23);
            this.refreshButton.TabIndex = 26;
            this.refreshButton.Text = "Обновить";
            this.refreshButton.Click += new System.EventHandler(this.refreshButton_Click);
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.okButton.Image = global::Costs.Presentation.Properties.Resources.print_form_16x16;
            this.okButton.Location = new System.Drawing.Point(287, 719);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(114, 31);
            this.okButton.TabIndex = 28;
            this.okButton.Text = "Печатная форма";
            // 
            // buttonОтправитьВЕИС
            // 
            this.buttonОтправитьВЕИС.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonОтправитьВЕИС.Image = global::Costs.Presentation.Properties.Resources.exportoos_16x16;
            this.buttonОтправитьВЕИС.Location = new System.Drawing.Point(407, 719);
            this.buttonОтправитьВЕИС.Name = "buttonОтправитьВЕИС";
            this.buttonОтправитьВЕИС.Size = new System.Drawing.Size(122, 31);
            this.buttonОтправитьВЕИС.TabIndex = 29;
            this.buttonОтправитьВЕИС.Text = "Отправить в ЕИС";
            // 
            // CustomОтчетСМПView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(978, 762);
            this.Controls.Add(this.buttonОтправитьВЕИС);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.refreshButton);
            this.Controls.Add(this.linkИнструкция);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.годЗаказчикFilterView);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsModal = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(994, 39);
            this.Name = "CustomОтчетСМПView";
            this.Text = "Отчет об объеме закупок у СМП";
            this.Title = "Отчет об объеме закупок у СМП";
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.xtraTabPageExtraParams.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).EndInit();
            this.navBarControl1.ResumeLayout(false);
            this.navBarGroupControlContainer1.ResumeLayout(false);
            this.navBarGroupControlContainer2.ResumeLayout(false);
            this.navBarGroupControlContainer3.ResumeLayout(false);
            this.navBarGroupControlContainer4.ResumeLayout(false);
            this.xtraTabPageAuto.ResumeLayout(false);
            this.xtraTabPageМалыйОбъем.ResumeLayout(false);
            this.xtraTabPageМалыйОбъем.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.decimalTextBoxРучнаяСуммаМалыйОбъем.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditМалыйОбъемАвто.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditМалыйОбъемВручную.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private Costs.Presentation.View.ГодЗаказчикFilterControl годЗаказчикFilterView;
        private DevExpress.XtraTab.XtraTabControl tabControl;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageExtraParams;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageAuto;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private Costs.Presentation.View.Controls.ОтчетСМПАвтоПоказателиControl отчетСМПАвтоПоказателиControl1;
        private DevExpress.XtraEditors.HyperlinkLabelControl linkИнструкция;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageМалыйОбъем;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraNavBar.NavBarControl navBarControl1;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroupОборона;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroupКредиты;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroupАтомнаяЭнергия;
        private Mirivex.Controls.NavBarChecker navBarChecker;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
        private Mirivex.Controls.HSplitter hSplitterБезопасность;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer2;
        private Mirivex.Controls.HSplitter hSplitterКредиты;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer3;
        private Mirivex.Controls.HSplitter hSplitterАтомнаяЭнергия;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private ListControls.CustomОтчетСМПListControl customОтчетСМПListControlОборона;
        private ListControls.CustomОтчетСМПListControl customОтчетСМПListControlКредиты;
        private ListControls.CustomОтчетСМПListControl customОтчетСМПListControlАтомнаяЭнергия;
        private DevExpress.XtraEditors.SimpleButton refreshButton;
        private DevExpress.XtraEditors.SimpleButton okButton;
        private DevExpress.XtraEditors.SimpleButton buttonОтправитьВЕИС;
        private DevExpress.XtraEditors.CheckEdit checkEditМалыйОбъемАвто;
        private DevExpress.XtraEditors.CheckEdit checkEditМалыйОбъемВручную;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private Mirivex.Controls.DecimalTextBox decimalTextBoxАвтоСуммаМалыйОбъем;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.TextEdit decimalTextBoxРучнаяСуммаМалыйОбъем;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer4;
        private ListControls.CustomОтчетСМПListControl customОтчетСМПListControlКосмическаяДеятельность;
        private Mirivex.Controls.HSplitter hSplitterКосмическаяДеятельность;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroupКосмическаяДеятельность;

    }
}
