namespace Costs.Presentation
{
    partial class MainForm
    {
        private void InitializeComponentPart2()
        {
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            DevExpress.Utils.SuperToolTip superToolTip37 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem37 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip38 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem38 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip39 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem39 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip40 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem40 = new DevExpress.Utils.ToolTipItem();
            this.backstageViewControl1.Items.Add(this.backstageViewTabItemНастройки);
            this.backstageViewControl1.Items.Add(this.backstageViewTabItemРабочееМесто);
            this.backstageViewControl1.Items.Add(this.backstageViewItemSeparator1);
            this.backstageViewControl1.Items.Add(this.backstageViewTabItem1);
            this.backstageViewControl1.Location = new System.Drawing.Point(0, 132);
            this.backstageViewControl1.Name = "backstageViewControl1";
            this.backstageViewControl1.OwnerControl = this.ribbonControl1;
            this.backstageViewControl1.SelectedTab = this.backstageViewTabItemНастройки;
            this.backstageViewControl1.SelectedTabIndex = 0;
            this.backstageViewControl1.Size = new System.Drawing.Size(1635, 643);
            this.backstageViewControl1.TabIndex = 5;
            // 
            // barAndDockingController2
            // 
            this.barAndDockingController2.PropertiesBar.AllowLinkLighting = false;
            this.barAndDockingController2.PropertiesBar.DefaultGlyphSize = new System.Drawing.Size(16, 16);
            this.barAndDockingController2.PropertiesBar.DefaultLargeGlyphSize = new System.Drawing.Size(32, 32);
            // 
            // backstageViewClientControl1
            // 
            this.backstageViewClientControl1.Controls.Add(this.layoutControl3);
            this.backstageViewClientControl1.Controls.Add(this.layoutControl2);
            this.backstageViewClientControl1.Controls.Add(this.layoutControl5);
            this.backstageViewClientControl1.Location = new System.Drawing.Point(168, 0);
            this.backstageViewClientControl1.Name = "backstageViewClientControl1";
            this.backstageViewClientControl1.Size = new System.Drawing.Size(1467, 643);
            this.backstageViewClientControl1.TabIndex = 1;
            // 
            // layoutControl3
            // 
            this.layoutControl3.BackColor = System.Drawing.Color.Transparent;
            this.layoutControl3.Controls.Add(this.ribbonControl2);
            this.layoutControl3.Controls.Add(this.labelControl6);
            this.layoutControl3.Dock = System.Windows.Forms.DockStyle.Left;
            this.layoutControl3.Location = new System.Drawing.Point(291, 33);
            this.layoutControl3.Margin = new System.Windows.Forms.Padding(0);
            this.layoutControl3.Name = "layoutControl3";
            this.layoutControl3.Root = this.layoutControlGroup3;
            this.layoutControl3.Size = new System.Drawing.Size(238, 610);
            this.layoutControl3.TabIndex = 43;
            this.layoutControl3.Text = "layoutControl3";
            // 
            // ribbonControl2
            // 
            this.ribbonControl2.AllowKeyTips = false;
            this.ribbonControl2.AllowMdiChildButtons = false;
            this.ribbonControl2.AllowMinimizeRibbon = false;
            this.ribbonControl2.AllowTrimPageText = false;
            this.ribbonControl2.AutoSizeItems = true;
            this.ribbonControl2.Controller = this.barAndDockingController2;
            this.ribbonControl2.Dock = System.Windows.Forms.DockStyle.None;
            this.ribbonControl2.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl2.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl2.ExpandCollapseItem.Id = 0;
            this.ribbonControl2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ribbonControl2.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl2.ExpandCollapseItem,
            this.skinRibbonGalleryBarItem1});
            this.ribbonControl2.ItemsVertAlign = DevExpress.Utils.VertAlignment.Center;
            this.ribbonControl2.Location = new System.Drawing.Point(12, 48);
            this.ribbonControl2.MaxItemId = 7;
            this.ribbonControl2.Name = "ribbonControl2";
            this.ribbonControl2.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage5});
            this.ribbonControl2.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2010;
            this.ribbonControl2.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl2.ShowCategoryInCaption = false;
            this.ribbonControl2.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl2.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl2.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl2.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.ribbonControl2.ShowQatLocationSelector = false;
            this.ribbonControl2.ShowToolbarCustomizeItem = false;
            this.ribbonControl2.Size = new System.Drawing.Size(194, 75);
            this.ribbonControl2.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl2.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            this.ribbonControl2.TransparentEditorsMode = DevExpress.Utils.DefaultBoolean.True;
            // 
            // skinRibbonGalleryBarItem1
            // 
            this.skinRibbonGalleryBarItem1.Caption = "Оформление";
            this.skinRibbonGalleryBarItem1.Id = 68;
            this.skinRibbonGalleryBarItem1.Name = "skinRibbonGalleryBarItem1";
            // 
            // ribbonPage5
            // 
            this.ribbonPage5.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup26});
            this.ribbonPage5.ImageOptions.Alignment = DevExpress.Utils.HorzAlignment.Far;
            this.ribbonPage5.Name = "ribbonPage5";
            this.ribbonPage5.Text = "Настройки";
            // 
            // ribbonPageGroup26
            // 
            this.ribbonPageGroup26.ItemLinks.Add(this.skinRibbonGalleryBarItem1);
            this.ribbonPageGroup26.Name = "ribbonPageGroup26";
            this.ribbonPageGroup26.Text = "Оформление";
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelControl6.Appearance.Options.UseFont = true;
            this.labelControl6.Location = new System.Drawing.Point(12, 12);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(107, 19);
            this.labelControl6.StyleController = this.layoutControl3;
            this.labelControl6.TabIndex = 10;
            this.labelControl6.Text = "Оформление";
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup3.GroupBordersVisible = false;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem15,
            this.simpleSeparator1,
            this.emptySpaceItem9,
            this.layoutControlItem9,
            this.emptySpaceItem7});
            this.layoutControlGroup3.Name = "layoutControlGroup2";
            this.layoutControlGroup3.Size = new System.Drawing.Size(238, 610);
            this.layoutControlGroup3.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 20, 0, 20);
            this.layoutControlGroup3.TextVisible = false;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.labelControl6;
            this.layoutControlItem15.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem15.Name = "layoutControlItem8";
            this.layoutControlItem15.Size = new System.Drawing.Size(198, 23);
            this.layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem15.TextVisible = false;
            // 
            // simpleSeparator1
            // 
            this.simpleSeparator1.AllowHotTrack = false;
            this.simpleSeparator1.Location = new System.Drawing.Point(0, 23);
            this.simpleSeparator1.Name = "simpleSeparator2";
            this.simpleSeparator1.Size = new System.Drawing.Size(198, 2);
            // 
            // emptySpaceItem9
            // 
            this.emptySpaceItem9.AllowHotTrack = false;
            this.emptySpaceItem9.Location = new System.Drawing.Point(0, 25);
            this.emptySpaceItem9.MaxSize = new System.Drawing.Size(0, 11);
            this.emptySpaceItem9.MinSize = new System.Drawing.Size(10, 11);
            this.emptySpaceItem9.Name = "emptySpaceItem8";
            this.emptySpaceItem9.Size = new System.Drawing.Size(198, 11);
            this.emptySpaceItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem9.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.ribbonControl2;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 36);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(198, 268);
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // emptySpaceItem7
            // 
            this.emptySpaceItem7.AllowHotTrack = false;
            this.emptySpaceItem7.Location = new System.Drawing.Point(0, 304);
            this.emptySpaceItem7.Name = "emptySpaceItem6";
            this.emptySpaceItem7.Size = new System.Drawing.Size(198, 266);
            this.emptySpaceItem7.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControl2
            // 
            this.layoutControl2.BackColor = System.Drawing.Color.Transparent;
            this.layoutControl2.Controls.Add(this.labelНастройки);
            this.layoutControl2.Controls.Add(this.simpleButtonВыборФункций);
            this.layoutControl2.Controls.Add(this.simpleButtonЛицензия);
            this.layoutControl2.Controls.Add(this.simpleButtonПроверитьОбновления);
            this.layoutControl2.Controls.Add(this.simpleButtonНастройкаСети);
            this.layoutControl2.Controls.Add(this.simpleButtonПользователи);
            this.layoutControl2.Controls.Add(this.simpleButtonПодключения);
            this.layoutControl2.Dock = System.Windows.Forms.DockStyle.Left;
            this.layoutControl2.Location = new System.Drawing.Point(0, 33);
            this.layoutControl2.Margin = new System.Windows.Forms.Padding(0);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.Root = this.layoutControlGroup2;
            this.layoutControl2.Size = new System.Drawing.Size(291, 610);
            this.layoutControl2.TabIndex = 42;
            this.layoutControl2.Text = "layoutControl2";
            // 
            // labelНастройки
            // 
            this.labelНастройки.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelНастройки.Appearance.Options.UseFont = true;
            this.labelНастройки.Location = new System.Drawing.Point(32, 12);
            this.labelНастройки.Name = "labelНастройки";
            this.labelНастройки.Size = new System.Drawing.Size(89, 19);
            this.labelНастройки.StyleController = this.layoutControl2;
            this.labelНастройки.TabIndex = 10;
            this.labelНастройки.Text = "Настройки";
            // 
            // simpleButtonВыборФункций
            // 
            this.simpleButtonВыборФункций.Appearance.BackColor = System.Drawing.Color.White;
            this.simpleButtonВыборФункций.Appearance.BackColor2 = System.Drawing.Color.White;
            this.simpleButtonВыборФункций.Appearance.BorderColor = System.Drawing.Color.White;
            this.simpleButtonВыборФункций.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.simpleButtonВыборФункций.Appearance.Options.UseBackColor = true;
            this.simpleButtonВыборФункций.Appearance.Options.UseBorderColor = true;
            this.simpleButtonВыборФункций.Appearance.Options.UseTextOptions = true;
            this.simpleButtonВыборФункций.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.simpleButtonВыборФункций.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonВыборФункций.ImageOptions.Image")));
            this.simpleButtonВыборФункций.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButtonВыборФункций.ImageOptions.ImageToTextIndent = 11;
            this.simpleButtonВыборФункций.Location = new System.Drawing.Point(32, 48);
            this.simpleButtonВыборФункций.Name = "simpleButtonВыборФункций";
            this.simpleButtonВыборФункций.Size = new System.Drawing.Size(227, 38);
            this.simpleButtonВыборФункций.StyleController = this.layoutControl2;
            this.simpleButtonВыборФункций.TabIndex = 4;
            this.simpleButtonВыборФункций.Text = "Выбор используемых функций";
            this.simpleButtonВыборФункций.Click += new System.EventHandler(this.simpleButtonВыборФункций_Click);
            // 
            // simpleButtonЛицензия
            // 
            this.simpleButtonЛицензия.Appearance.BackColor = System.Drawing.Color.White;
            this.simpleButtonЛицензия.Appearance.BackColor2 = System.Drawing.Color.White;
            this.simpleButtonЛицензия.Appearance.BorderColor = System.Drawing.Color.White;
            this.simpleButtonЛицензия.Appearance.Options.UseBackColor = true;
            this.simpleButtonЛицензия.Appearance.Options.UseBorderColor = true;
            this.simpleButtonЛицензия.Appearance.Options.UseTextOptions = true;
            this.simpleButtonЛицензия.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.simpleButtonЛицензия.ImageOptions.Image = global::Costs.Presentation.Properties.Resources.лицензияLargeImage;
            this.simpleButtonЛицензия.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButtonЛицензия.ImageOptions.ImageToTextIndent = 11;
            this.simpleButtonЛицензия.Location = new System.Drawing.Point(32, 90);
            this.simpleButtonЛицензия.Name = "simpleButtonЛицензия";
            this.simpleButtonЛицензия.Size = new System.Drawing.Size(227, 38);
            this.simpleButtonЛицензия.StyleController = this.layoutControl2;
            this.simpleButtonЛицензия.TabIndex = 5;
            this.simpleButtonЛицензия.Text = "Лицензия";
            this.simpleButtonЛицензия.Click += new System.EventHandler(this.лицензия_Click);
            // 
            // simpleButtonПроверитьОбновления
            // 
            this.simpleButtonПроверитьОбновления.Appearance.BackColor = System.Drawing.Color.White;
            this.simpleButtonПроверитьОбновления.Appearance.BackColor2 = System.Drawing.Color.White;
            this.simpleButtonПроверитьОбновления.Appearance.BorderColor = System.Drawing.Color.White;
            this.simpleButtonПроверитьОбновления.Appearance.Options.UseBackColor = true;
            this.simpleButtonПроверитьОбновления.Appearance.Options.UseBorderColor = true;
            this.simpleButtonПроверитьОбновления.Appearance.Options.UseTextOptions = true;
            this.simpleButtonПроверитьОбновления.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.simpleButtonПроверитьОбновления.ImageOptions.Image = global::Costs.Presentation.Properties.Resources.refresh;
            this.simpleButtonПроверитьОбновления.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButtonПроверитьОбновления.ImageOptions.ImageToTextIndent = 11;
            this.simpleButtonПроверитьОбновления.Location = new System.Drawing.Point(32, 132);
            this.simpleButtonПроверитьОбновления.Name = "simpleButtonПроверитьОбновления";
            this.simpleButtonПроверитьОбновления.Size = new System.Drawing.Size(227, 38);
            this.simpleButtonПроверитьОбновления.StyleController = this.layoutControl2;
            this.simpleButtonПроверитьОбновления.TabIndex = 6;
            this.simpleButtonПроверитьОбновления.Text = "Проверить обновление";
            this.simpleButtonПроверитьОбновления.Click += new System.EventHandler(this.checkUpdate_Click_1);
            // 
            // simpleButtonНастройкаСети
            // 
            this.simpleButtonНастройкаСети.Appearance.BackColor = System.Drawing.Color.White;
            this.simpleButtonНастройкаСети.Appearance.BackColor2 = System.Drawing.Color.White;
            this.simpleButtonНастройкаСети.Appearance.BorderColor = System.Drawing.Color.White;
            this.simpleButtonНастройкаСети.Appearance.Options.UseBackColor = true;
            this.simpleButtonНастройкаСети.Appearance.Options.UseBorderColor = true;
            this.simpleButtonНастройкаСети.Appearance.Options.UseTextOptions = true;
            this.simpleButtonНастройкаСети.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.simpleButtonНастройкаСети.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonНастройкаСети.ImageOptions.Image")));
            this.simpleButtonНастройкаСети.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButtonНастройкаСети.ImageOptions.ImageToTextIndent = 11;
            this.simpleButtonНастройкаСети.Location = new System.Drawing.Point(32, 174);
            this.simpleButtonНастройкаСети.Name = "simpleButtonНастройкаСети";
            this.simpleButtonНастройкаСети.Size = new System.Drawing.Size(227, 38);
            this.simpleButtonНастройкаСети.StyleController = this.layoutControl2;
            this.simpleButtonНастройкаСети.TabIndex = 7;
            this.simpleButtonНастройкаСети.Text = "Настройки сети";
            this.simpleButtonНастройкаСети.Click += new System.EventHandler(this.simpleButtonНастройкаСети_Click);
            // 
            // simpleButtonПользователи
            // 
            this.simpleButtonПользователи.Appearance.BackColor = System.Drawing.Color.White;
            this.simpleButtonПользователи.Appearance.BackColor2 = System.Drawing.Color.White;
            this.simpleButtonПользователи.Appearance.BorderColor = System.Drawing.Color.White;
            this.simpleButtonПользователи.Appearance.Options.UseBackColor = true;
            this.simpleButtonПользователи.Appearance.Options.UseBorderColor = true;
            this.simpleButtonПользователи.Appearance.Options.UseTextOptions = true;
            this.simpleButtonПользователи.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.simpleButtonПользователи.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonПользователи.ImageOptions.Image")));
            this.simpleButtonПользователи.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButtonПользователи.ImageOptions.ImageToTextIndent = 11;
            this.simpleButtonПользователи.Location = new System.Drawing.Point(32, 216);
            this.simpleButtonПользователи.Name = "simpleButtonПользователи";
            this.simpleButtonПользователи.Size = new System.Drawing.Size(227, 38);
            this.simpleButtonПользователи.StyleController = this.layoutControl2;
            this.simpleButtonПользователи.TabIndex = 8;
            this.simpleButtonПользователи.Text = "Пользователи";
            this.simpleButtonПользователи.Click += new System.EventHandler(this.simpleButtonПользователи_Click);
            // 
            // simpleButtonПодключения
            // 
            this.simpleButtonПодключения.Appearance.BackColor = System.Drawing.Color.White;
            this.simpleButtonПодключения.Appearance.BackColor2 = System.Drawing.Color.White;
            this.simpleButtonПодключения.Appearance.BorderColor = System.Drawing.Color.White;
            this.simpleButtonПодключения.Appearance.Options.UseBackColor = true;
            this.simpleButtonПодключения.Appearance.Options.UseBorderColor = true;
            this.simpleButtonПодключения.Appearance.Options.UseTextOptions = true;
            this.simpleButtonПодключения.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.simpleButtonПодключения.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonПодключения.ImageOptions.Image")));
            this.simpleButtonПодключения.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButtonПодключения.ImageOptions.ImageToTextIndent = 11;
            this.simpleButtonПодключения.Location = new System.Drawing.Point(32, 258);
            this.simpleButtonПодключения.Name = "simpleButtonПодключения";
            this.simpleButtonПодключения.Size = new System.Drawing.Size(227, 38);
            this.simpleButtonПодключения.StyleController = this.layoutControl2;
            this.simpleButtonПодключения.TabIndex = 9;
            this.simpleButtonПодключения.Text = "Подключения";
            this.simpleButtonПодключения.Click += new System.EventHandler(this.подключения_Click);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.emptySpaceItem6,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItemПользователи,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.simpleSeparator2,
            this.emptySpaceItem8});
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(291, 610);
            this.layoutControlGroup2.Spacing = new DevExpress.XtraLayout.Utils.Padding(20, 20, 0, 20);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.simpleButtonВыборФункций;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 36);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(231, 42);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.simpleButtonЛицензия;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 78);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(231, 42);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // emptySpaceItem6
            // 
            this.emptySpaceItem6.AllowHotTrack = false;
            this.emptySpaceItem6.Location = new System.Drawing.Point(0, 288);
            this.emptySpaceItem6.Name = "emptySpaceItem6";
            this.emptySpaceItem6.Size = new System.Drawing.Size(231, 282);
            this.emptySpaceItem6.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.simpleButtonПроверитьОбновления;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(231, 42);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.simpleButtonНастройкаСети;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 162);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(231, 42);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItemПользователи
            // 
            this.layoutControlItemПользователи.Control = this.simpleButtonПользователи;
            this.layoutControlItemПользователи.Location = new System.Drawing.Point(0, 204);
            this.layoutControlItemПользователи.Name = "layoutControlItemПользователи";
            this.layoutControlItemПользователи.Size = new System.Drawing.Size(231, 42);
            this.layoutControlItemПользователи.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemПользователи.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.simpleButtonПодключения;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 246);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(231, 42);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.labelНастройки;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(231, 23);
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // simpleSeparator2
            // 
            this.simpleSeparator2.AllowHotTrack = false;
            this.simpleSeparator2.Location = new System.Drawing.Point(0, 23);
            this.simpleSeparator2.Name = "simpleSeparator2";
            this.simpleSeparator2.Size = new System.Drawing.Size(231, 2);
            // 
            // emptySpaceItem8
            // 
            this.emptySpaceItem8.AllowHotTrack = false;
            this.emptySpaceItem8.Location = new System.Drawing.Point(0, 25);
            this.emptySpaceItem8.MaxSize = new System.Drawing.Size(0, 11);
            this.emptySpaceItem8.MinSize = new System.Drawing.Size(10, 11);
            this.emptySpaceItem8.Name = "emptySpaceItem8";
            this.emptySpaceItem8.Size = new System.Drawing.Size(231, 11);
            this.emptySpaceItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem8.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControl5
            // 
            this.layoutControl5.Controls.Add(this.simpleButtonCloseSettings);
            this.layoutControl5.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutControl5.Location = new System.Drawing.Point(0, 0);
            this.layoutControl5.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.layoutControl5.LookAndFeel.UseDefaultLookAndFeel = false;
            this.layoutControl5.Name = "layoutControl5";
            this.layoutControl5.Root = this.layoutControlGroup5;
            this.layoutControl5.Size = new System.Drawing.Size(1467, 33);
            this.layoutControl5.TabIndex = 41;
            this.layoutControl5.Text = "layoutControl5";
            // 
            // simpleButtonCloseSettings
            // 
            this.simpleButtonCloseSettings.AutoWidthInLayoutControl = true;
            this.simpleButtonCloseSettings.ImageOptions.Image = global::Costs.Presentation.Properties.Resources.close_16x161;
            this.simpleButtonCloseSettings.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.simpleButtonCloseSettings.Location = new System.Drawing.Point(5, 5);
            this.simpleButtonCloseSettings.MaximumSize = new System.Drawing.Size(22, 22);
            this.simpleButtonCloseSettings.Name = "simpleButtonCloseSettings";
            this.simpleButtonCloseSettings.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.simpleButtonCloseSettings.Size = new System.Drawing.Size(22, 22);
            this.simpleButtonCloseSettings.StyleController = this.layoutControl5;
            this.simpleButtonCloseSettings.TabIndex = 4;
            this.simpleButtonCloseSettings.TabStop = false;
            this.simpleButtonCloseSettings.Click += new System.EventHandler(this.simpleButtonClose_Click);
            // 
            // layoutControlGroup5
            // 
            this.layoutControlGroup5.AllowDrawBackground = false;
            this.layoutControlGroup5.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup5.GroupBordersVisible = false;
            this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem19});
            this.layoutControlGroup5.Name = "Root";
            this.layoutControlGroup5.OptionsItemText.TextToControlDistance = 5;
            this.layoutControlGroup5.Size = new System.Drawing.Size(1467, 33);
            this.layoutControlGroup5.TextVisible = false;
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.simpleButtonCloseSettings;
            this.layoutControlItem19.FillControlToClientArea = false;
            this.layoutControlItem19.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem19.Name = "layoutControlItem18";
            this.layoutControlItem19.Size = new System.Drawing.Size(1467, 33);
            this.layoutControlItem19.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem19.TextVisible = false;
            this.layoutControlItem19.TrimClientAreaToControl = false;
            // 
            // backstageViewClientControlРабочееМесто
            // 
            this.backstageViewClientControlРабочееМесто.Controls.Add(this.layoutControlРМ);
            this.backstageViewClientControlРабочееМесто.Location = new System.Drawing.Point(168, 0);
            this.backstageViewClientControlРабочееМесто.Name = "backstageViewClientControlРабочееМесто";
            this.backstageViewClientControlРабочееМесто.Size = new System.Drawing.Size(1467, 643);
            this.backstageViewClientControlРабочееМесто.TabIndex = 3;
            // 
            // layoutControlРМ
            // 
            this.layoutControlРМ.Controls.Add(this.настройкиРабочегоМестаControl);
            this.layoutControlРМ.Controls.Add(this.simpleButtonCloseРМ);
            this.layoutControlРМ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlРМ.Location = new System.Drawing.Point(0, 0);
            this.layoutControlРМ.Name = "layoutControlРМ";
            this.layoutControlРМ.Root = this.layoutControlGroup4;
            this.layoutControlРМ.Size = new System.Drawing.Size(1467, 643);
            this.layoutControlРМ.TabIndex = 1;
            this.layoutControlРМ.Text = "layoutControl4";
            // 
            // настройкиРабочегоМестаControl
            // 
            this.настройкиРабочегоМестаControl.Location = new System.Drawing.Point(2, 34);
            this.настройкиРабочегоМестаControl.Name = "настройкиРабочегоМестаControl";
            this.настройкиРабочегоМестаControl.Size = new System.Drawing.Size(1463, 607);
            this.настройкиРабочегоМестаControl.TabIndex = 0;
            // 
            // simpleButtonCloseРМ
            // 
            this.simpleButtonCloseРМ.AutoWidthInLayoutControl = true;
            this.simpleButtonCloseРМ.ImageOptions.Image = global::Costs.Presentation.Properties.Resources.close_16x161;
            this.simpleButtonCloseРМ.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.simpleButtonCloseРМ.Location = new System.Drawing.Point(5, 5);
            this.simpleButtonCloseРМ.MaximumSize = new System.Drawing.Size(22, 22);
            this.simpleButtonCloseРМ.Name = "simpleButtonCloseРМ";
            this.simpleButtonCloseРМ.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.simpleButtonCloseРМ.Size = new System.Drawing.Size(22, 22);
            this.simpleButtonCloseРМ.StyleController = this.layoutControlРМ;
            this.simpleButtonCloseРМ.TabIndex = 4;
            this.simpleButtonCloseРМ.TabStop = false;
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup4.GroupBordersVisible = false;
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem10,
            this.layoutControlItem18});
            this.layoutControlGroup4.Name = "Root";
            this.layoutControlGroup4.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup4.Size = new System.Drawing.Size(1467, 643);
            this.layoutControlGroup4.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.настройкиРабочегоМестаControl;
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 32);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(1467, 611);
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.simpleButtonCloseРМ;
            this.layoutControlItem18.CustomizationFormText = "layoutControlItem18";
            this.layoutControlItem18.FillControlToClientArea = false;
            this.layoutControlItem18.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlItem18.Size = new System.Drawing.Size(1467, 32);
            this.layoutControlItem18.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem18.TextVisible = false;
            this.layoutControlItem18.TrimClientAreaToControl = false;
            // 
            // backstageViewClientControl2
            // 
            this.backstageViewClientControl2.Controls.Add(this.layoutControl1);
            this.backstageViewClientControl2.Location = new System.Drawing.Point(168, 0);
            this.backstageViewClientControl2.Name = "backstageViewClientControl2";
            this.backstageViewClientControl2.Size = new System.Drawing.Size(1467, 643);
            this.backstageViewClientControl2.TabIndex = 2;
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.simpleButtonCloseHelp);
            this.layoutControl1.Controls.Add(this.помощьControl);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroupПомощь;
            this.layoutControl1.Size = new System.Drawing.Size(1467, 643);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // simpleButtonCloseHelp
            // 
            this.simpleButtonCloseHelp.AutoWidthInLayoutControl = true;
            this.simpleButtonCloseHelp.ImageOptions.Image = global::Costs.Presentation.Properties.Resources.close_16x161;
            this.simpleButtonCloseHelp.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.simpleButtonCloseHelp.Location = new System.Drawing.Point(5, 5);
            this.simpleButtonCloseHelp.MaximumSize = new System.Drawing.Size(22, 22);
            this.simpleButtonCloseHelp.Name = "simpleButtonCloseHelp";
            this.simpleButtonCloseHelp.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.simpleButtonCloseHelp.Size = new System.Drawing.Size(22, 22);
            this.simpleButtonCloseHelp.StyleController = this.layoutControl1;
            this.simpleButtonCloseHelp.TabIndex = 5;
            this.simpleButtonCloseHelp.TabStop = false;
            this.simpleButtonCloseHelp.Click += new System.EventHandler(this.simpleButtonClose_Click);
            // 
            // помощьControl
            // 
            this.помощьControl.Location = new System.Drawing.Point(2, 34);
            this.помощьControl.Name = "помощьControl";
            this.помощьControl.Size = new System.Drawing.Size(1446, 728);
            this.помощьControl.TabIndex = 4;
            // 
            // layoutControlGroupПомощь
            // 
            this.layoutControlGroupПомощь.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupПомощь.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.layoutControlGroupПомощь.GroupBordersVisible = false;
            this.layoutControlGroupПомощь.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem6});
            this.layoutControlGroupПомощь.Name = "layoutControlGroupПомощь";
            this.layoutControlGroupПомощь.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroupПомощь.Size = new System.Drawing.Size(1450, 764);
            this.layoutControlGroupПомощь.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.помощьControl;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 32);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(1450, 732);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.simpleButtonCloseHelp;
            this.layoutControlItem6.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.layoutControlItem6.FillControlToClientArea = false;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlItem6.Size = new System.Drawing.Size(1450, 32);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            this.layoutControlItem6.TrimClientAreaToControl = false;
            // 
            // backstageViewTabItemНастройки
            // 
            this.backstageViewTabItemНастройки.Caption = "Настройки";
            this.backstageViewTabItemНастройки.ContentControl = this.backstageViewClientControl1;
            this.backstageViewTabItemНастройки.Glyph = ((System.Drawing.Image)(resources.GetObject("backstageViewTabItemНастройки.Glyph")));
            this.backstageViewTabItemНастройки.Name = "backstageViewTabItemНастройки";
            this.backstageViewTabItemНастройки.Selected = true;
            // 
            // backstageViewTabItemРабочееМесто
            // 
            this.backstageViewTabItemРабочееМесто.Caption = "Настройки РМ";
            this.backstageViewTabItemРабочееМесто.ContentControl = this.backstageViewClientControlРабочееМесто;
            this.backstageViewTabItemРабочееМесто.Glyph = ((System.Drawing.Image)(resources.GetObject("backstageViewTabItemРабочееМесто.Glyph")));
            this.backstageViewTabItemРабочееМесто.Name = "backstageViewTabItemРабочееМесто";
            // 
            // backstageViewItemSeparator1
            // 
            this.backstageViewItemSeparator1.Name = "backstageViewItemSeparator1";
            // 
            // backstageViewTabItem1
            // 
            this.backstageViewTabItem1.Caption = "Помощь";
            this.backstageViewTabItem1.ContentControl = this.backstageViewClientControl2;
            this.backstageViewTabItem1.Glyph = ((System.Drawing.Image)(resources.GetObject("backstageViewTabItem1.Glyph")));
            this.backstageViewTabItem1.Name = "backstageViewTabItem1";
            // 
            // поставщикиButtonItem
            // 
            this.поставщикиButtonItem.Caption = "Поставщики";
            this.поставщикиButtonItem.Id = 2;
            this.поставщикиButtonItem.ImageOptions.Image = global::Costs.Presentation.Properties.Resources.Content_16x16_lightgreen;
            this.поставщикиButtonItem.ImageOptions.LargeImage = global::Costs.Presentation.Properties.Resources.Content_32x32_lightgreen;
            this.поставщикиButtonItem.Name = "поставщикиButtonItem";
            this.поставщикиButtonItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipItem37.Text = "Просмотрите, добавьте или измените информацию о поставщиках";
            superToolTip37.Items.Add(toolTipItem37);
            this.поставщикиButtonItem.SuperTip = superToolTip37;
            this.поставщикиButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.поставщикиButtonItem_ItemClick);
            // 
            // источникиФинансированияButtonItem
            // 
            this.источникиФинансированияButtonItem.Caption = "Источники финансирования";
            this.источникиФинансированияButtonItem.Id = 3;
            this.источникиФинансированияButtonItem.ImageOptions.Image = global::Costs.Presentation.Properties.Resources.Content_16x16_lightgreen;
            this.источникиФинансированияButtonItem.Name = "источникиФинансированияButtonItem";
            this.источникиФинансированияButtonItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            toolTipItem38.Text = "Просмотрите, добавьте или измените информацию об источниках финансирования";
            superToolTip38.Items.Add(toolTipItem38);
            this.источникиФинансированияButtonItem.SuperTip = superToolTip38;
            this.источникиФинансированияButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.источникиФинансированияButtonItem_ItemClick);
            // 
            // категорииРасходовButtonItem
            // 
            this.категорииРасходовButtonItem.Caption = "Категории расходов";
            this.категорииРасходовButtonItem.Id = 4;
            this.категорииРасходовButtonItem.ImageOptions.Image = global::Costs.Presentation.Properties.Resources.Content_16x16_lightgreen;
            this.категорииРасходовButtonItem.Name = "категорииРасходовButtonItem";
            this.категорииРасходовButtonItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            toolTipItem39.Text = "Посмотрите дерево категорий расходов, добавьте, измените или удалите категорию; " +
    "измените зависимость категорий";
            superToolTip39.Items.Add(toolTipItem39);
            this.категорииРасходовButtonItem.SuperTip = superToolTip39;
            this.категорииРасходовButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.категорииРасходовButtonItem_ItemClick);
            // 
            // аналитикаПоОплатамButtonItem
            // 
            this.аналитикаПоОплатамButtonItem.Caption = "Оплаты";
            this.аналитикаПоОплатамButtonItem.Id = 8;
            this.аналитикаПоОплатамButtonItem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("аналитикаПоОплатамButtonItem.ImageOptions.Image")));
            this.аналитикаПоОплатамButtonItem.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("аналитикаПоОплатамButtonItem.ImageOptions.LargeImage")));
            this.аналитикаПоОплатамButtonItem.Name = "аналитикаПоОплатамButtonItem";
            this.аналитикаПоОплатамButtonItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            toolTipItem40.Text = "Проведите анализ планируемых и фактических платежей";
            superToolTip40.Items.Add(toolTipItem40);
            this.аналитикаПоОплатамButtonItem.SuperTip = superToolTip40;
            //
            // статьиButtonItem
            // 
            this.статьиButtonItem.Caption = "Статьи расходов";
            this.статьиButtonItem.Id = 10;
            this.статьиButtonItem.ImageOptions.Image = global::Costs.Presentation.Properties.Resources.Content_16x16_lightgreen;
            this.статьиButtonItem.Name = "статьиButtonItem";
            this.статьиButtonItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
        }
    }
}
