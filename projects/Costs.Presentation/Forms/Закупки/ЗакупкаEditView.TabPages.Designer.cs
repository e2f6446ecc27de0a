namespace Costs.Forms.Закупки
{
    partial class ЗакупкаEditView
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ЗакупкаEditView));
            barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            barDockControlLeft.Manager = barManager;
            barDockControlLeft.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            barDockControlLeft.Size = new System.Drawing.Size(0, 1129);
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            barDockControlRight.Location = new System.Drawing.Point(1770, 0);
            barDockControlRight.Manager = barManager;
            barDockControlRight.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            barDockControlRight.Size = new System.Drawing.Size(0, 1129);
            defaultToolTipController.SetAllowHtmlText(this.закупкаToolTipsPanel1, DevExpress.Utils.DefaultBoolean.Default);
            defaultToolTipController1.SetAllowHtmlText(this.закупкаToolTipsPanel1, DevExpress.Utils.DefaultBoolean.Default);
            this.закупкаToolTipsPanel1.Location = new System.Drawing.Point(89, 618);
            this.закупкаToolTipsPanel1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.закупкаToolTipsPanel1.Name = "закупкаToolTipsPanel1";
            this.закупкаToolTipsPanel1.Size = new System.Drawing.Size(682, 511);
            this.закупкаToolTipsPanel1.TabIndex = 153;
            // 
            // mainTabControl
            // 
            this.mainTabControl.Appearance.Options.UseTextOptions = true;
            this.mainTabControl.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.mainTabControl.AppearancePage.Header.Options.UseTextOptions = true;
            this.mainTabControl.AppearancePage.Header.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.mainTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTabControl.HeaderAutoFill = DevExpress.Utils.DefaultBoolean.False;
            this.mainTabControl.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Top;
            this.mainTabControl.HeaderOrientation = DevExpress.XtraTab.TabOrientation.Horizontal;
            this.mainTabControl.Location = new System.Drawing.Point(0, 92);
            this.mainTabControl.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.mainTabControl.Name = "mainTabControl";
            this.mainTabControl.SelectedTabPage = this.запросЦенTabPage;
            this.mainTabControl.Size = new System.Drawing.Size(1770, 1037);
            this.mainTabControl.TabIndex = 4;
            this.mainTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageИнфоОЗакупке,
            this.запросЦенTabPage,
            this.xtraTabPageИзвещение,
            this.контрактTabPage,
            this.контрактУпрощенныйTabPage,
            this.xtraTabPageИсполнение,
            this.файлыXtraTabPage,
            this.xtraTabPageУведомления,
            this.xtraTabPageЕИС,
            this.xtraTabPageФк});
            this.mainTabControl.Visible = false;
            this.mainTabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.mainTabControl_SelectedPageChanged);
            // 
            // запросЦенTabPage
            // 
            this.запросЦенTabPage.Controls.Add(this.запросЦенControl);
            this.запросЦенTabPage.ImageOptions.Image = global::Costs.Presentation.Properties.Resources.calculatenow_32x32;
            this.запросЦенTabPage.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.запросЦенTabPage.Name = "запросЦенTabPage";
            this.запросЦенTabPage.Size = new System.Drawing.Size(1647, 1031);
            this.запросЦенTabPage.Text = "Запрос цен";
            // 
            // xtraTabPageИнфоОЗакупке
            // 
            this.xtraTabPageИнфоОЗакупке.Controls.Add(this.инфоОЗакупкеPageControl1);
            this.xtraTabPageИнфоОЗакупке.ImageOptions.Image = global::Costs.Presentation.Properties.Resources.info_32x32;
            this.xtraTabPageИнфоОЗакупке.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.xtraTabPageИнфоОЗакупке.Name = "xtraTabPageИнфоОЗакупке";
            this.xtraTabPageИнфоОЗакупке.Size = new System.Drawing.Size(1647, 1031);
            this.xtraTabPageИнфоОЗакупке.Text = "О закупке";
            // 
            // xtraTabPageИзвещение
            // 
            this.xtraTabPageИзвещение.Controls.Add(this.извещениеControl1);
            this.xtraTabPageИзвещение.ImageOptions.Image = global::Costs.Presentation.Properties.Resources.calendar_32x32;
            this.xtraTabPageИзвещение.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.xtraTabPageИзвещение.Name = "xtraTabPageИзвещение";
            this.xtraTabPageИзвещение.Size = new System.Drawing.Size(1647, 1031);
            this.xtraTabPageИзвещение.Text = "Извещение";
            // 
            // контрактTabPage
            // 
            this.контрактTabPage.AutoScroll = true;
            this.контрактTabPage.Controls.Add(this.layoutControl5);
            this.контрактTabPage.ImageOptions.Image = global::Costs.Presentation.Properties.Resources.content_32x32;
            this.контрактTabPage.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.контрактTabPage.Name = "контрактTabPage";
            this.контрактTabPage.Size = new System.Drawing.Size(1647, 1031);
            this.контрактTabPage.Text = "Контракт";
            // 
            // layoutControl5
            // 
            this.layoutControl5.Controls.Add(this.контрактEditControl);
            this.layoutControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl5.Location = new System.Drawing.Point(0, 0);
            this.layoutControl5.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.layoutControl5.Name = "layoutControl5";
            this.layoutControl5.OptionsView.UseDefaultDragAndDropRendering = false;
            this.layoutControl5.Root = this.layoutControlGroup1;
            this.layoutControl5.Size = new System.Drawing.Size(1647, 1031);
            this.layoutControl5.TabIndex = 5;
            this.layoutControl5.Text = "layoutControl5";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem20});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(1647, 1031);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.контрактEditControl;
            this.layoutControlItem20.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Size = new System.Drawing.Size(1627, 1011);
            this.layoutControlItem20.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem20.TextVisible = false;
            // 
            // контрактУпрощенныйTabPage
            // 
            this.контрактУпрощенныйTabPage.Controls.Add(this.контрактУпрощенныйEditControl);
            this.контрактУпрощенныйTabPage.ImageOptions.Image = global::Costs.Presentation.Properties.Resources.content_32x32;
            this.контрактУпрощенныйTabPage.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.контрактУпрощенныйTabPage.Name = "контрактУпрощенныйTabPage";
            this.контрактУпрощенныйTabPage.PageVisible = false;
            this.контрактУпрощенныйTabPage.Size = new System.Drawing.Size(1647, 1031);
            this.контрактУпрощенныйTabPage.Text = "Контракт";
            // 
            // xtraTabPageИсполнение
            // 
            this.xtraTabPageИсполнение.Controls.Add(this.layoutControlИсполнениеTab);
            this.xtraTabPageИсполнение.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("xtraTabPageИсполнение.ImageOptions.Image")));
            this.xtraTabPageИсполнение.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.xtraTabPageИсполнение.Name = "xtraTabPageИсполнение";
            this.xtraTabPageИсполнение.Size = new System.Drawing.Size(1647, 1031);
            this.xtraTabPageИсполнение.Text = "Исполнение";
            // 
            // layoutControlИсполнениеTab
            // 
            this.layoutControlИсполнениеTab.Controls.Add(this.textEditИспВнутрНомер);
            this.layoutControlИсполнениеTab.Controls.Add(this.textEditИспРегНом);
            this.layoutControlИсполнениеTab.Controls.Add(this.textEditИспДатаКонтракта);
            this.layoutControlИсполнениеTab.Controls.Add(this.textEditСтатусИсполнения);
            this.layoutControlИсполнениеTab.Controls.Add(this.textEditИспИнн);
            this.layoutControlИсполнениеTab.Controls.Add(this.textEditИспНомерКонтракта);
            this.layoutControlИсполнениеTab.Controls.Add(this.textEditИспПоставщик);
            this.layoutControlИсполнениеTab.Controls.Add(this.textEditОплачено);
            this.layoutControlИсполнениеTab.Controls.Add(this.textEditПоставлено);
            this.layoutControlИсполнениеTab.Controls.Add(this.textEditЗаключено);
            this.layoutControlИсполнениеTab.Controls.Add(this.документыИсполненияControl);
            this.layoutControlИсполнениеTab.Controls.Add(this.textEditОплаченоСУчетомВозвратов);
            this.layoutControlИсполнениеTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlИсполнениеTab.Location = new System.Drawing.Point(0, 0);
            this.layoutControlИсполнениеTab.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.layoutControlИсполнениеTab.Name = "layoutControlИсполнениеTab";
            this.layoutControlИсполнениеTab.OptionsView.UseDefaultDragAndDropRendering = false;
            this.layoutControlИсполнениеTab.Root = this.layoutControlGroup9;
            this.layoutControlИсполнениеTab.Size = new System.Drawing.Size(1647, 1031);
            this.layoutControlИсполнениеTab.TabIndex = 0;
            this.layoutControlИсполнениеTab.Text = "layoutControl9";
            // 
            // textEditИспВнутрНомер
            // 
            this.textEditИспВнутрНомер.EditValue = "";
            this.textEditИспВнутрНомер.Location = new System.Drawing.Point(607, 43);
            this.textEditИспВнутрНомер.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.textEditИспВнутрНомер.MaximumSize = new System.Drawing.Size(144, 0);
            this.textEditИспВнутрНомер.MenuManager = this.barManager;
            this.textEditИспВнутрНомер.MinimumSize = new System.Drawing.Size(144, 0);
            this.textEditИспВнутрНомер.Name = "textEditИспВнутрНомер";
            this.textEditИспВнутрНомер.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.textEditИспВнутрНомер.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.textEditИспВнутрНомер.Properties.Appearance.Options.UseBackColor = true;
            this.textEditИспВнутрНомер.Properties.Appearance.Options.UseFont = true;
            this.textEditИспВнутрНомер.Properties.ReadOnly = true;
            this.textEditИспВнутрНомер.Size = new System.Drawing.Size(144, 22);
            this.textEditИспВнутрНомер.StyleController = this.layoutControlИсполнениеTab;
            this.textEditИспВнутрНомер.TabIndex = 14;
            // 
            // textEditИспРегНом
            // 
            this.textEditИспРегНом.EditValue = "";
            this.textEditИспРегНом.Location = new System.Drawing.Point(319, 43);
            this.textEditИспРегНом.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.textEditИспРегНом.MaximumSize = new System.Drawing.Size(167, 0);
            this.textEditИспРегНом.MenuManager = this.barManager;
            this.textEditИспРегНом.MinimumSize = new System.Drawing.Size(167, 0);
            this.textEditИспРегНом.Name = "textEditИспРегНом";
            this.textEditИспРегНом.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.textEditИспРегНом.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.textEditИспРегНом.Properties.Appearance.Options.UseBackColor = true;
            this.textEditИспРегНом.Properties.Appearance.Options.UseFont = true;
            this.textEditИспРегНом.Properties.ReadOnly = true;
            this.textEditИспРегНом.Size = new System.Drawing.Size(167, 22);
            this.textEditИспРегНом.StyleController = this.layoutControlИсполнениеTab;
            this.textEditИспРегНом.TabIndex = 13;
            // 
            // textEditИспДатаКонтракта
            // 
            this.textEditИспДатаКонтракта.EditValue = "";
            this.textEditИспДатаКонтракта.Location = new System.Drawing.Point(211, 43);
            this.textEditИспДатаКонтракта.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.textEditИспДатаКонтракта.MaximumSize = new System.Drawing.Size(71, 0);
            this.textEditИспДатаКонтракта.MenuManager = this.barManager;
            this.textEditИспДатаКонтракта.MinimumSize = new System.Drawing.Size(78, 0);
            this.textEditИспДатаКонтракта.Name = "textEditИспДатаКонтракта";
            this.textEditИспДатаКонтракта.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.textEditИспДатаКонтракта.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.textEditИспДатаКонтракта.Properties.Appearance.Options.UseBackColor = true;
            this.textEditИспДатаКонтракта.Properties.Appearance.Options.UseFont = true;
            this.textEditИспДатаКонтракта.Properties.ReadOnly = true;
            this.textEditИспДатаКонтракта.Size = new System.Drawing.Size(78, 22);
            this.textEditИспДатаКонтракта.StyleController = this.layoutControlИсполнениеTab;
            this.textEditИспДатаКонтракта.TabIndex = 12;
            // 
            // textEditСтатусИсполнения
            // 
            this.textEditСтатусИсполнения.EditValue = "";
            this.textEditСтатусИсполнения.Location = new System.Drawing.Point(927, 12);
            this.textEditСтатусИсполнения.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.textEditСтатусИсполнения.MaximumSize = new System.Drawing.Size(198, 0);
            this.textEditСтатусИсполнения.MenuManager = this.barManager;
            this.textEditСтатусИсполнения.MinimumSize = new System.Drawing.Size(198, 0);
            this.textEditСтатусИсполнения.Name = "textEditСтатусИсполнения";
            this.textEditСтатусИсполнения.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.textEditСтатусИсполнения.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.textEditСтатусИсполнения.Properties.Appearance.Options.UseBackColor = true;
            this.textEditСтатусИсполнения.Properties.Appearance.Options.UseFont = true;
            this.textEditСтатусИсполнения.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.textEditСтатусИсполнения.Properties.ReadOnly = true;
            this.textEditСтатусИсполнения.Properties.UseReadOnlyAppearance = false;
            this.textEditСтатусИсполнения.Size = new System.Drawing.Size(198, 20);
            this.textEditСтатусИсполнения.StyleController = this.layoutControlИсполнениеTab;
            this.textEditСтатусИсполнения.TabIndex = 11;
            // 
            // textEditИспИнн
            // 
            this.textEditИспИнн.EditValue = "";
            this.textEditИспИнн.Location = new System.Drawing.Point(707, 12);
            this.textEditИспИнн.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.textEditИспИнн.MaximumSize = new System.Drawing.Size(101, 0);
            this.textEditИспИнн.MenuManager = this.barManager;
            this.textEditИспИнн.MinimumSize = new System.Drawing.Size(101, 0);
            this.textEditИспИнн.Name = "textEditИспИнн";
            this.textEditИспИнн.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.textEditИспИнн.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.textEditИспИнн.Properties.Appearance.Options.UseBackColor = true;
            this.textEditИспИнн.Properties.Appearance.Options.UseFont = true;
            this.textEditИспИнн.Properties.ReadOnly = true;
            this.textEditИспИнн.Size = new System.Drawing.Size(101, 22);
            this.textEditИспИнн.StyleController = this.layoutControlИсполнениеTab;
            this.textEditИспИнн.TabIndex = 11;
            // 
            // textEditИспНомерКонтракта
            // 
            this.textEditИспНомерКонтракта.EditValue = "";
            this.textEditИспНомерКонтракта.Location = new System.Drawing.Point(90, 43);
            this.textEditИспНомерКонтракта.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.textEditИспНомерКонтракта.MenuManager = this.barManager;
            this.textEditИспНомерКонтракта.Name = "textEditИспНомерКонтракта";
            this.textEditИспНомерКонтракта.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.textEditИспНомерКонтракта.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.textEditИспНомерКонтракта.Properties.Appearance.Options.UseBackColor = true;
            this.textEditИспНомерКонтракта.Properties.Appearance.Options.UseFont = true;
            this.textEditИспНомерКонтракта.Properties.ReadOnly = true;
            this.textEditИспНомерКонтракта.Size = new System.Drawing.Size(95, 22);
            this.textEditИспНомерКонтракта.StyleController = this.layoutControlИсполнениеTab;
            this.textEditИспНомерКонтракта.TabIndex = 10;
            // 
            // textEditИспПоставщик
            // 
            this.textEditИспПоставщик.EditValue = "";
            this.textEditИспПоставщик.Location = new System.Drawing.Point(78, 12);
            this.textEditИспПоставщик.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.textEditИспПоставщик.MaximumSize = new System.Drawing.Size(725, 0);
            this.textEditИспПоставщик.MenuManager = this.barManager;
            this.textEditИспПоставщик.Name = "textEditИспПоставщик";
            this.textEditИспПоставщик.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.textEditИспПоставщик.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.textEditИспПоставщик.Properties.Appearance.Options.UseBackColor = true;
            this.textEditИспПоставщик.Properties.Appearance.Options.UseFont = true;
            this.textEditИспПоставщик.Properties.ReadOnly = true;
            this.textEditИспПоставщик.Size = new System.Drawing.Size(510, 22);
            this.textEditИспПоставщик.StyleController = this.layoutControlИсполнениеTab;
            this.textEditИспПоставщик.TabIndex = 9;
            // 
            // textEditОплачено
            // 
            this.textEditОплачено.Location = new System.Drawing.Point(558, 999);
            this.textEditОплачено.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.textEditОплачено.MaximumSize = new System.Drawing.Size(119, 0);
            this.textEditОплачено.MenuManager = this.barManager;
            this.textEditОплачено.MinimumSize = new System.Drawing.Size(119, 0);
            this.textEditОплачено.Name = "textEditОплачено";
            this.textEditОплачено.Properties.DisplayFormat.FormatString = "N2";
            this.textEditОплачено.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditОплачено.Properties.EditFormat.FormatString = "F2";
            this.textEditОплачено.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditОплачено.Properties.ReadOnly = true;
            this.textEditОплачено.Size = new System.Drawing.Size(119, 20);
            this.textEditОплачено.StyleController = this.layoutControlИсполнениеTab;
            this.textEditОплачено.TabIndex = 8;
            // 
            // textEditПоставлено
            // 
            this.textEditПоставлено.Location = new System.Drawing.Point(338, 999);
            this.textEditПоставлено.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.textEditПоставлено.MaximumSize = new System.Drawing.Size(119, 0);
            this.textEditПоставлено.MenuManager = this.barManager;
            this.textEditПоставлено.MinimumSize = new System.Drawing.Size(119, 0);
            this.textEditПоставлено.Name = "textEditПоставлено";
            this.textEditПоставлено.Properties.DisplayFormat.FormatString = "N2";
            this.textEditПоставлено.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditПоставлено.Properties.EditFormat.FormatString = "F2";
            this.textEditПоставлено.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditПоставлено.Properties.ReadOnly = true;
            this.textEditПоставлено.Size = new System.Drawing.Size(119, 20);
            this.textEditПоставлено.StyleController = this.layoutControlИсполнениеTab;
            this.textEditПоставлено.TabIndex = 7;
            // 
            // textEditЗаключено
            // 
            this.textEditЗаключено.Location = new System.Drawing.Point(107, 999);
            this.textEditЗаключено.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.textEditЗаключено.MaximumSize = new System.Drawing.Size(119, 0);
            this.textEditЗаключено.MenuManager = this.barManager;
            this.textEditЗаключено.MinimumSize = new System.Drawing.Size(119, 0);
            this.textEditЗаключено.Name = "textEditЗаключено";
            this.textEditЗаключено.Properties.DisplayFormat.FormatString = "N2";
            this.textEditЗаключено.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditЗаключено.Properties.EditFormat.FormatString = "F2";
            this.textEditЗаключено.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditЗаключено.Properties.ReadOnly = true;
            this.textEditЗаключено.Size = new System.Drawing.Size(119, 20);
            this.textEditЗаключено.StyleController = this.layoutControlИсполнениеTab;
            this.textEditЗаключено.TabIndex = 6;
            // 
            // textEditОплаченоСУчетомВозвратов
            // 
            this.textEditОплаченоСУчетомВозвратов.Location = new System.Drawing.Point(881, 999);
            this.textEditОплаченоСУчетомВозвратов.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.textEditОплаченоСУчетомВозвратов.MaximumSize = new System.Drawing.Size(119, 0);
            this.textEditОплаченоСУчетомВозвратов.MinimumSize = new System.Drawing.Size(119, 0);
            this.textEditОплаченоСУчетомВозвратов.Name = "textEditОплаченоСУчетомВозвратов";
            this.textEditОплаченоСУчетомВозвратов.Properties.DisplayFormat.FormatString = "N2";
            this.textEditОплаченоСУчетомВозвратов.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditОплаченоСУчетомВозвратов.Properties.EditFormat.FormatString = "F2";
            this.textEditОплаченоСУчетомВозвратов.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditОплаченоСУчетомВозвратов.Properties.ReadOnly = true;
            this.textEditОплаченоСУчетомВозвратов.Size = new System.Drawing.Size(119, 20);
            this.textEditОплаченоСУчетомВозвратов.StyleController = this.layoutControlИсполнениеTab;
            this.textEditОплаченоСУчетомВозвратов.TabIndex = 8;
            // 
            // layoutControlGroup9
            // 
            this.layoutControlGroup9.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup9.GroupBordersVisible = false;
            this.layoutControlGroup9.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem58,
            this.layoutControlItem59,
            this.layoutControlItem60,
            this.layoutControlItem61,
            this.emptySpaceItem43,
            this.layoutControlItem62,
            this.layoutControlItem63,
            this.layoutControlItem57,
            this.emptySpaceItem44,
            this.emptySpaceItem45,
            this.layoutControlItem64,
            this.layoutControlItem65,
            this.layoutControlItemИспВнутрНомер,
            this.emptySpaceItem46,
            this.layoutControlItemОплаченоСУчетомВозвратов,
            this.layoutControlItemСтатусИсполнения});
            this.layoutControlGroup9.Name = "Root";
            this.layoutControlGroup9.Size = new System.Drawing.Size(1647, 1031);
            this.layoutControlGroup9.TextVisible = false;
            // 
            // layoutControlItem58
            // 
            this.layoutControlItem58.Control = this.документыИсполненияControl;
            this.layoutControlItem58.Location = new System.Drawing.Point(0, 57);
            this.layoutControlItem58.Name = "layoutControlItem58";
            this.layoutControlItem58.Size = new System.Drawing.Size(1627, 930);
            this.layoutControlItem58.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 15, 0);
            this.layoutControlItem58.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem58.TextVisible = false;
            // 
            // layoutControlItem59
            // 
            this.layoutControlItem59.Control = this.textEditЗаключено;
            this.layoutControlItem59.Location = new System.Drawing.Point(0, 987);
            this.layoutControlItem59.Name = "layoutControlItem59";
            this.layoutControlItem59.Size = new System.Drawing.Size(218, 24);
            this.layoutControlItem59.Text = "Заключено (руб):";
            this.layoutControlItem59.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem59.TextSize = new System.Drawing.Size(90, 13);
            this.layoutControlItem59.TextToControlDistance = 5;
            // 
            // layoutControlItem60
            // 
            this.layoutControlItem60.Control = this.textEditПоставлено;
            this.layoutControlItem60.Location = new System.Drawing.Point(218, 987);
            this.layoutControlItem60.Name = "layoutControlItem60";
            this.layoutControlItem60.Size = new System.Drawing.Size(231, 24);
            this.layoutControlItem60.Spacing = new DevExpress.XtraLayout.Utils.Padding(10, 0, 0, 0);
            this.layoutControlItem60.Text = "Поставлено (руб):";
            this.layoutControlItem60.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem60.TextSize = new System.Drawing.Size(93, 13);
            this.layoutControlItem60.TextToControlDistance = 5;
            // 
            // layoutControlItem61
            // 
            this.layoutControlItem61.Control = this.textEditОплачено;
            this.layoutControlItem61.Location = new System.Drawing.Point(449, 987);
            this.layoutControlItem61.Name = "layoutControlItem61";
            this.layoutControlItem61.Size = new System.Drawing.Size(220, 24);
            this.layoutControlItem61.Spacing = new DevExpress.XtraLayout.Utils.Padding(10, 0, 0, 0);
            this.layoutControlItem61.Text = "Оплачено (руб):";
            this.layoutControlItem61.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem61.TextSize = new System.Drawing.Size(83, 13);
            this.layoutControlItem61.TextToControlDistance = 4;
            // 
            // emptySpaceItem43
            // 
            this.emptySpaceItem43.AllowHotTrack = false;
            this.emptySpaceItem43.Location = new System.Drawing.Point(992, 987);
            this.emptySpaceItem43.Name = "emptySpaceItem43";
            this.emptySpaceItem43.Size = new System.Drawing.Size(635, 24);
            this.emptySpaceItem43.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem62
            // 
            this.layoutControlItem62.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8F);
            this.layoutControlItem62.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem62.Control = this.textEditИспПоставщик;
            this.layoutControlItem62.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem62.Name = "layoutControlItem62";
            this.layoutControlItem62.Size = new System.Drawing.Size(580, 26);
            this.layoutControlItem62.Text = "Поставщик:";
            this.layoutControlItem62.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem62.TextSize = new System.Drawing.Size(61, 13);
            this.layoutControlItem62.TextToControlDistance = 5;
            // 
            // layoutControlItem63
            // 
            this.layoutControlItem63.Control = this.textEditИспНомерКонтракта;
            this.layoutControlItem63.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.layoutControlItem63.FillControlToClientArea = false;
            this.layoutControlItem63.Location = new System.Drawing.Point(60, 26);
            this.layoutControlItem63.Name = "layoutControlItem63";
            this.layoutControlItem63.Size = new System.Drawing.Size(117, 31);
            this.layoutControlItem63.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 5, 0);
            this.layoutControlItem63.Text = "№";
            this.layoutControlItem63.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem63.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem63.TextSize = new System.Drawing.Size(13, 13);
            this.layoutControlItem63.TextToControlDistance = 5;
            this.layoutControlItem63.TrimClientAreaToControl = false;
            // 
            // layoutControlItem57
            // 
            this.layoutControlItem57.Control = this.textEditИспИнн;
            this.layoutControlItem57.Location = new System.Drawing.Point(580, 0);
            this.layoutControlItem57.Name = "layoutControlItem57";
            this.layoutControlItem57.Size = new System.Drawing.Size(220, 26);
            this.layoutControlItem57.Spacing = new DevExpress.XtraLayout.Utils.Padding(15, 0, 0, 0);
            this.layoutControlItem57.Text = "ИНН поставщика:";
            this.layoutControlItem57.TextSize = new System.Drawing.Size(97, 13);
            // 
            // emptySpaceItem44
            // 
            this.emptySpaceItem44.AllowHotTrack = false;
            this.emptySpaceItem44.Location = new System.Drawing.Point(1117, 0);
            this.emptySpaceItem44.Name = "emptySpaceItem44";
            this.emptySpaceItem44.Size = new System.Drawing.Size(510, 26);
            this.emptySpaceItem44.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem45
            // 
            this.emptySpaceItem45.AllowHotTrack = false;
            this.emptySpaceItem45.Location = new System.Drawing.Point(0, 26);
            this.emptySpaceItem45.MaxSize = new System.Drawing.Size(60, 0);
            this.emptySpaceItem45.MinSize = new System.Drawing.Size(60, 10);
            this.emptySpaceItem45.Name = "emptySpaceItem45";
            this.emptySpaceItem45.Size = new System.Drawing.Size(60, 31);
            this.emptySpaceItem45.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem45.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 5, 0);
            this.emptySpaceItem45.Text = "Контракт";
            this.emptySpaceItem45.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.emptySpaceItem45.TextSize = new System.Drawing.Size(0, 0);
            this.emptySpaceItem45.TextVisible = true;
            // 
            // layoutControlItem64
            // 
            this.layoutControlItem64.Control = this.textEditИспДатаКонтракта;
            this.layoutControlItem64.Location = new System.Drawing.Point(177, 26);
            this.layoutControlItem64.Name = "layoutControlItem64";
            this.layoutControlItem64.Size = new System.Drawing.Size(104, 31);
            this.layoutControlItem64.Spacing = new DevExpress.XtraLayout.Utils.Padding(5, 0, 5, 0);
            this.layoutControlItem64.Text = "от";
            this.layoutControlItem64.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem64.TextSize = new System.Drawing.Size(12, 13);
            this.layoutControlItem64.TextToControlDistance = 5;
            // 
            // layoutControlItem65
            // 
            this.layoutControlItem65.Control = this.textEditИспРегНом;
            this.layoutControlItem65.Location = new System.Drawing.Point(281, 26);
            this.layoutControlItem65.Name = "layoutControlItem65";
            this.layoutControlItem65.Size = new System.Drawing.Size(197, 31);
            this.layoutControlItem65.Spacing = new DevExpress.XtraLayout.Utils.Padding(5, 0, 5, 0);
            this.layoutControlItem65.Text = "р/н";
            this.layoutControlItem65.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem65.TextSize = new System.Drawing.Size(16, 13);
            this.layoutControlItem65.TextToControlDistance = 5;
            // 
            // layoutControlItemИспВнутрНомер
            // 
            this.layoutControlItemИспВнутрНомер.Control = this.textEditИспВнутрНомер;
            this.layoutControlItemИспВнутрНомер.Location = new System.Drawing.Point(478, 26);
            this.layoutControlItemИспВнутрНомер.Name = "layoutControlItemИспВнутрНомер";
            this.layoutControlItemИспВнутрНомер.Size = new System.Drawing.Size(265, 31);
            this.layoutControlItemИспВнутрНомер.Spacing = new DevExpress.XtraLayout.Utils.Padding(15, 0, 5, 0);
            this.layoutControlItemИспВнутрНомер.Text = "Внутренний номер:";
            this.layoutControlItemИспВнутрНомер.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItemИспВнутрНомер.TextSize = new System.Drawing.Size(97, 13);
            this.layoutControlItemИспВнутрНомер.TextToControlDistance = 5;
            // 
            // emptySpaceItem46
            // 
            this.emptySpaceItem46.AllowHotTrack = false;
            this.emptySpaceItem46.Location = new System.Drawing.Point(743, 26);
            this.emptySpaceItem46.Name = "emptySpaceItem46";
            this.emptySpaceItem46.Size = new System.Drawing.Size(884, 31);
            this.emptySpaceItem46.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItemОплаченоСУчетомВозвратов
            // 
            this.layoutControlItemОплаченоСУчетомВозвратов.Control = this.textEditОплаченоСУчетомВозвратов;
            this.layoutControlItemОплаченоСУчетомВозвратов.CustomizationFormText = "Оплачено (руб):";
            this.layoutControlItemОплаченоСУчетомВозвратов.Location = new System.Drawing.Point(669, 987);
            this.layoutControlItemОплаченоСУчетомВозвратов.Name = "layoutControlItemОплаченоСУчетомВозвратов";
            this.layoutControlItemОплаченоСУчетомВозвратов.Size = new System.Drawing.Size(323, 24);
            this.layoutControlItemОплаченоСУчетомВозвратов.Spacing = new DevExpress.XtraLayout.Utils.Padding(10, 0, 0, 0);
            this.layoutControlItemОплаченоСУчетомВозвратов.Text = "Оплачено с учетом возвратов (руб):";
            this.layoutControlItemОплаченоСУчетомВозвратов.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItemОплаченоСУчетомВозвратов.TextSize = new System.Drawing.Size(186, 13);
            this.layoutControlItemОплаченоСУчетомВозвратов.TextToControlDistance = 4;
            // 
            // layoutControlItemСтатусИсполнения
            // 
            this.layoutControlItemСтатусИсполнения.Control = this.textEditСтатусИсполнения;
            this.layoutControlItemСтатусИсполнения.Location = new System.Drawing.Point(800, 0);
            this.layoutControlItemСтатусИсполнения.Name = "layoutControlItemСтатусИсполнения";
            this.layoutControlItemСтатусИсполнения.Size = new System.Drawing.Size(317, 26);
            this.layoutControlItemСтатусИсполнения.Spacing = new DevExpress.XtraLayout.Utils.Padding(15, 0, 0, 0);
            this.layoutControlItemСтатусИсполнения.Text = "Статус контракта:";
            this.layoutControlItemСтатусИсполнения.TextSize = new System.Drawing.Size(97, 13);
            // 
            // файлыXtraTabPage
            // 
            this.файлыXtraTabPage.Controls.Add(this.прикрепленныеФайлыListControl);
            this.файлыXtraTabPage.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("файлыXtraTabPage.ImageOptions.Image")));
            this.файлыXtraTabPage.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.файлыXtraTabPage.Name = "файлыXtraTabPage";
            this.файлыXtraTabPage.Size = new System.Drawing.Size(1647, 1031);
            this.файлыXtraTabPage.Text = "Файлы";
            // 
            // xtraTabPageУведомления
            // 
            this.xtraTabPageУведомления.Controls.Add(this.пользовательскоеУведомлениеListControl);
            this.xtraTabPageУведомления.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("xtraTabPageУведомления.ImageOptions.Image")));
            this.xtraTabPageУведомления.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.xtraTabPageУведомления.Name = "xtraTabPageУведомления";
            this.xtraTabPageУведомления.Size = new System.Drawing.Size(1647, 1031);
            this.xtraTabPageУведомления.Text = "Уведомления";
            // 
            // xtraTabPageЕИС
            // 
            this.xtraTabPageЕИС.Controls.Add(this.layoutControl4);
            this.xtraTabPageЕИС.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("xtraTabPageЕИС.ImageOptions.Image")));
            this.xtraTabPageЕИС.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.xtraTabPageЕИС.Name = "xtraTabPageЕИС";
            this.xtraTabPageЕИС.Size = new System.Drawing.Size(1647, 1031);
            this.xtraTabPageЕИС.Text = "ЕИС";
            // 
            // layoutControl4
            // 
            this.layoutControl4.Controls.Add(this.checkBoxЗагрузитьИсполнение);
            this.layoutControl4.Controls.Add(this.checkBoxЗагрузитьКонтракт);
            this.layoutControl4.Controls.Add(this.checkBoxЗагрузитьПроведение);
            this.layoutControl4.Controls.Add(this.checkBoxЗагрузитьИзвещение);
            this.layoutControl4.Controls.Add(this.checkBoxТолькоРеестровыеНомераИИдентификаторы);
            this.layoutControl4.Controls.Add(this.checkEditПриостановитьЗагрузку);
            this.layoutControl4.Controls.Add(this.layoutControl9);
            this.layoutControl4.Controls.Add(this.hintButtonРеестровыйНомерЗакупки);
            this.layoutControl4.Controls.Add(this.layoutControl2);
            this.layoutControl4.Controls.Add(this.реестровыйНомерTextBox);
            this.layoutControl4.Controls.Add(this.реестровыйНомерКонтрактаTextEdit);
            this.layoutControl4.Controls.Add(this.отправкаНаООСControl);
            this.layoutControl4.Controls.Add(this.загрузитьButton);
            this.layoutControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl4.Location = new System.Drawing.Point(0, 0);
            this.layoutControl4.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.layoutControl4.Name = "layoutControl4";
            this.layoutControl4.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(911, 220, 650, 400);
            this.layoutControl4.Root = this.layoutControlGroup7;
            this.layoutControl4.Size = new System.Drawing.Size(1647, 1031);
            this.layoutControl4.TabIndex = 0;
            // 
            // checkEditПриостановитьЗагрузку
            // 
            this.checkEditПриостановитьЗагрузку.Location = new System.Drawing.Point(24, 294);
            this.checkEditПриостановитьЗагрузку.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.checkEditПриостановитьЗагрузку.MenuManager = this.barManager;
            this.checkEditПриостановитьЗагрузку.Name = "checkEditПриостановитьЗагрузку";
            this.checkEditПриостановитьЗагрузку.Properties.Caption = "Защитить закупку от автозагрузки и загрузки на форме импорта извещений и контрак" +
    "тов из ЕИС";
            this.checkEditПриостановитьЗагрузку.Size = new System.Drawing.Size(1599, 19);
            this.checkEditПриостановитьЗагрузку.StyleController = this.layoutControl4;
            this.checkEditПриостановитьЗагрузку.TabIndex = 120;
            // 
            // layoutControl9
            // 
            this.layoutControl9.Controls.Add(this.textEditНомерВРамкахППЗ);
            this.layoutControl9.Controls.Add(this.labelControl7);
            this.layoutControl9.Controls.Add(this.textEditНомерПз);
            this.layoutControl9.Location = new System.Drawing.Point(24, 85);
            this.layoutControl9.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.layoutControl9.Name = "layoutControl9";
            this.layoutControl9.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(96, 214, 650, 400);
            this.layoutControl9.Root = this.layoutControlGroup12;
            this.layoutControl9.Size = new System.Drawing.Size(1599, 922);
            this.layoutControl9.TabIndex = 119;
            this.layoutControl9.Text = "layoutControl9";
            // 
            // textEditНомерВРамкахППЗ
            // 
            this.textEditНомерВРамкахППЗ.Location = new System.Drawing.Point(218, 64);
            this.textEditНомерВРамкахППЗ.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.textEditНомерВРамкахППЗ.MenuManager = this.barManager;
            this.textEditНомерВРамкахППЗ.Name = "textEditНомерВРамкахППЗ";
            this.textEditНомерВРамкахППЗ.Size = new System.Drawing.Size(219, 20);
            this.textEditНомерВРамкахППЗ.StyleController = this.layoutControl9;
            this.textEditНомерВРамкахППЗ.TabIndex = 118;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(12, 12);
            this.labelControl7.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(137, 22);
            this.labelControl7.StyleController = this.layoutControl9;
            this.labelControl7.TabIndex = 116;
            this.labelControl7.Text = "Связь с планом закупок";
            // 
            // textEditНомерПз
            // 
            this.textEditНомерПз.Location = new System.Drawing.Point(218, 40);
            this.textEditНомерПз.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.textEditНомерПз.Name = "textEditНомерПз";
            this.textEditНомерПз.Size = new System.Drawing.Size(219, 20);
            this.textEditНомерПз.StyleController = this.layoutControl9;
            this.textEditНомерПз.TabIndex = 105;
            // 
            // layoutControlGroup12
            // 
            this.layoutControlGroup12.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup12.GroupBordersVisible = false;
            this.layoutControlGroup12.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem47,
            this.layoutControlGroup13,
            this.emptySpaceItem51,
            this.layoutControlItem71,
            this.simpleSeparator2,
            this.emptySpaceItem52});
            this.layoutControlGroup12.Name = "Root";
            this.layoutControlGroup12.Size = new System.Drawing.Size(1599, 922);
            this.layoutControlGroup12.TextVisible = false;
            // 
            // emptySpaceItem47
            // 
            this.emptySpaceItem47.AllowHotTrack = false;
            this.emptySpaceItem47.Location = new System.Drawing.Point(0, 76);
            this.emptySpaceItem47.MinSize = new System.Drawing.Size(104, 24);
            this.emptySpaceItem47.Name = "emptySpaceItem12";
            this.emptySpaceItem47.Size = new System.Drawing.Size(632, 826);
            this.emptySpaceItem47.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem47.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup13
            // 
            this.layoutControlGroup13.ExpandOnDoubleClick = true;
            this.layoutControlGroup13.GroupBordersVisible = false;
            this.layoutControlGroup13.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem48,
            this.layoutControlItem69,
            this.layoutControlItem70});
            this.layoutControlGroup13.Location = new System.Drawing.Point(0, 28);
            this.layoutControlGroup13.Name = "layoutControlGroupСвязьСПгг";
            this.layoutControlGroup13.Size = new System.Drawing.Size(632, 48);
        }

        #endregion
    }
}
