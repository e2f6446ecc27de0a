namespace Costs.Presentation {
    partial class MainForm {
        private void InitializeComponentPart5() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.licenceExpiringBarStaticItem.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInCustomizing;
            
            this.requestProlongationBarButtonItem.Caption = "Запросить продление";
            this.requestProlongationBarButtonItem.Id = 61;
            this.requestProlongationBarButtonItem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("requestProlongationBarButtonItem.ImageOptions.Image")));
            this.requestProlongationBarButtonItem.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("requestProlongationBarButtonItem.ImageOptions.LargeImage")));
            this.requestProlongationBarButtonItem.Name = "requestProlongationBarButtonItem";
            this.requestProlongationBarButtonItem.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInCustomizing;
            this.requestProlongationBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.requestProlongationBarButtonItem_ItemClick);

            this.wellDoneDevExpress.Caption = "                ";
            this.wellDoneDevExpress.Id = 63;
            this.wellDoneDevExpress.Name = "wellDoneDevExpress";
            this.wellDoneDevExpress.ShowImageInToolbar = false;


            // 
            // barButtonItemПланированиеЗакупок
            // 
            this.barButtonItemПланированиеЗакупок.Caption = "Формирование закупок";
            this.barButtonItemПланированиеЗакупок.Id = 65;
            this.barButtonItemПланированиеЗакупок.ImageOptions.Image = global::Costs.Presentation.Properties.Resources.report_16x16;
            this.barButtonItemПланированиеЗакупок.ImageOptions.LargeImage = global::Costs.Presentation.Properties.Resources.report_32x32;
            this.barButtonItemПланированиеЗакупок.Name = "barButtonItemПланированиеЗакупок";
            this.barButtonItemПланированиеЗакупок.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemПланированиеЗакупки_ItemClick);
            // 
            // barButtonПроверкаКонтрагента
            // 
            this.barButtonПроверкаКонтрагента.Caption = "Проверка контрагента";
            this.barButtonПроверкаКонтрагента.Id = 67;
            this.barButtonПроверкаКонтрагента.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonПроверкаКонтрагента.ImageOptions.Image")));
            this.barButtonПроверкаКонтрагента.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonПроверкаКонтрагента.ImageOptions.LargeImage")));
            this.barButtonПроверкаКонтрагента.Name = "barButtonПроверкаКонтрагента";
            this.barButtonПроверкаКонтрагента.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText)));
            this.barButtonПроверкаКонтрагента.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonПроверкаКонтрагента_ItemClick);
            // 
            // barButtonСуммаПрописьюИндс
            // 
            this.barButtonСуммаПрописьюИндс.Caption = "Сумма прописью и НДС";
            this.barButtonСуммаПрописьюИндс.Id = 78;
            this.barButtonСуммаПрописьюИндс.ImageOptions.Image = global::Costs.Presentation.Properties.Resources.event_calculator_16x16;
            this.barButtonСуммаПрописьюИндс.ImageOptions.LargeImage = global::Costs.Presentation.Properties.Resources.event_calculator_32x32;
            this.barButtonСуммаПрописьюИндс.Name = "barButtonСуммаПрописьюИндс";
            this.barButtonСуммаПрописьюИндс.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText)));
            this.barButtonСуммаПрописьюИндс.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonСуммаПрописьюИндс_ItemClick);
            // 
            // barButtonItemUpdateClient
            // 
            this.barButtonItemUpdateClient.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
            this.barButtonItemUpdateClient.AllowRightClickInMenu = false;
            this.barButtonItemUpdateClient.Caption = "Обновить клиент";
            this.barButtonItemUpdateClient.DropDownEnabled = false;
            this.barButtonItemUpdateClient.Id = 69;
            this.barButtonItemUpdateClient.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.barButtonItemUpdateClient.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItemUpdateClient.ImageOptions.Image")));
            this.barButtonItemUpdateClient.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItemUpdateClient.ImageOptions.LargeImage")));
            this.barButtonItemUpdateClient.ItemAppearance.Disabled.BackColor = System.Drawing.Color.Red;
            this.barButtonItemUpdateClient.ItemAppearance.Disabled.ForeColor = System.Drawing.Color.Black;
            this.barButtonItemUpdateClient.ItemAppearance.Disabled.Options.UseBackColor = true;
            this.barButtonItemUpdateClient.ItemAppearance.Disabled.Options.UseForeColor = true;
            this.barButtonItemUpdateClient.ItemAppearance.Hovered.BackColor = System.Drawing.Color.White;
            this.barButtonItemUpdateClient.ItemAppearance.Hovered.ForeColor = System.Drawing.Color.Red;
            this.barButtonItemUpdateClient.ItemAppearance.Hovered.Options.UseBackColor = true;
            this.barButtonItemUpdateClient.ItemAppearance.Hovered.Options.UseForeColor = true;
            this.barButtonItemUpdateClient.ItemAppearance.Normal.BackColor = System.Drawing.Color.Red;
            this.barButtonItemUpdateClient.ItemAppearance.Normal.ForeColor = System.Drawing.Color.Black;
            this.barButtonItemUpdateClient.ItemAppearance.Normal.Options.UseBackColor = true;
            this.barButtonItemUpdateClient.ItemAppearance.Normal.Options.UseForeColor = true;
            this.barButtonItemUpdateClient.ItemAppearance.Pressed.BackColor = System.Drawing.Color.Red;
            this.barButtonItemUpdateClient.ItemAppearance.Pressed.ForeColor = System.Drawing.Color.Black;
            this.barButtonItemUpdateClient.ItemAppearance.Pressed.Options.UseBackColor = true;
            this.barButtonItemUpdateClient.ItemAppearance.Pressed.Options.UseForeColor = true;
            this.barButtonItemUpdateClient.Name = "barButtonItemUpdateClient";
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            toolTipItem3.Text = "Сервер обновлен. Требуется обновить клиент!";
            superToolTip3.Items.Add(toolTipItem3);
            this.barButtonItemUpdateClient.SuperTip = superToolTip3;
            this.barButtonItemUpdateClient.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // barButtonItem6
            // 
            this.barButtonItem6.Caption = "Поставки + Оплаты";
            this.barButtonItem6.Id = 71;
            this.barButtonItem6.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItem6.ImageOptions.Image")));
            this.barButtonItem6.Name = "barButtonItem6";
            // 
            // barButtonItemПоставкиИОплаты
            // 
            this.barButtonItemПоставкиИОплаты.Caption = "Поставки и оплаты";
            this.barButtonItemПоставкиИОплаты.Id = 72;
            this.barButtonItemПоставкиИОплаты.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItemПоставкиИОплаты.ImageOptions.Image")));
            this.barButtonItemПоставкиИОплаты.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItemПоставкиИОплаты.ImageOptions.LargeImage")));
            this.barButtonItemПоставкиИОплаты.Name = "barButtonItemПоставкиИОплаты";
            // 
            // barButtonItemИИЭкспертПоЗакону
            // 
            this.barButtonItemИИЭкспертПоЗакону.Caption = "ИИ Эксперт по закону";
            this.barButtonItemИИЭкспертПоЗакону.Id = 73;
            this.barButtonItemИИЭкспертПоЗакону.ImageOptions.Image = global::Costs.Presentation.Properties.Resources.ИИЭкспертПоЗакону;
            this.barButtonItemИИЭкспертПоЗакону.Name = "barButtonItemИИЭкспертПоЗакону";
            this.barButtonItemИИЭкспертПоЗакону.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            this.barButtonItemИИЭкспертПоЗакону.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemИИЭкспертПоЗакону_ItemClick);
            // 
            // barButtonItemЗапросЦен
            // 
            this.barButtonItemЗапросЦен.Caption = "Запрос цен";
            this.barButtonItemЗапросЦен.Id = 74;
            this.barButtonItemЗапросЦен.ImageOptions.Image = global::Costs.Presentation.Properties.Resources.boreport2_16x16;
            this.barButtonItemЗапросЦен.ImageOptions.LargeImage = global::Costs.Presentation.Properties.Resources.boreport2_32x32;
            this.barButtonItemЗапросЦен.Name = "barButtonItemЗапросЦен";
            // 
            // ribbonPageПланирование
            // 
            this.ribbonPageПланирование.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupПланирование,
            this.ribbonPageGroupИнструменты});
            this.ribbonPageПланирование.Name = "ribbonPageПланирование";
            this.ribbonPageПланирование.Text = "Планирование";
            this.ribbonPageGroupПланирование.ItemLinks.Add(this.ПланыЗакупок223Button);
            this.ribbonPageGroupПланирование.ItemLinks.Add(this.barButtonItemПГна2021);
            this.ribbonPageGroupПланирование.ItemLinks.Add(this.barButtonItemArchive);
            
            this.ribbonPageGroupПланирование.ItemLinks.Add(this.barButtonItemПланированиеЗакупок);
            this.ribbonPageGroupПланирование.Name = "ribbonPageGroupПланирование";
            this.ribbonPageGroupПланирование.ShowCaptionButton = false;
            this.ribbonPageGroupПланирование.Text = "Планирование";
            // 
            // ribbonPageGroupИнструменты
            // 
            this.ribbonPageGroupИнструменты.ItemLinks.Add(this.окпд2кпес2008ButtonItem);
            this.ribbonPageGroupИнструменты.ItemLinks.Add(this.оквэд2ВПланированииbarButtonItem);
            this.ribbonPageGroupИнструменты.ItemLinks.Add(this.barButtonItemЛимиты);
            this.ribbonPageGroupИнструменты.Name = "ribbonPageGroupИнструменты";
            this.ribbonPageGroupИнструменты.ShowCaptionButton = false;
            this.ribbonPageGroupИнструменты.Text = "Планирование";
            // 
            // ribbonPageРаботаСЗакупками
            // 
            this.ribbonPageРаботаСЗакупками.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup4,
            this.ribbonPageGroup3,
            this.ribbonPageGroup2,
            this.ribbonPageGroup10,
            this.ribbonPageGroup13});
            this.ribbonPageРаботаСЗакупками.KeyTip = "ПРОВЕДЕНИЕ ЗАКУПОК";
            this.ribbonPageРаботаСЗакупками.Name = "ribbonPageРаботаСЗакупками";
            this.ribbonPageРаботаСЗакупками.Text = "Закупки";
            // 
            // ribbonPageGroup4
            // 
            this.ribbonPageGroup4.ItemLinks.Add(this.извещенияИКонтрактыButtonItem);
            this.ribbonPageGroup4.ItemLinks.Add(this.barButtonItemЗапросЦен);
            this.ribbonPageGroup4.ItemLinks.Add(this.barButtonItemЗапланированыКПроведению);
            this.ribbonPageGroup4.ItemLinks.Add(this.barButtonItemПроведены);
            this.ribbonPageGroup4.Name = "ribbonPageGroup4";
            this.ribbonPageGroup4.Text = "Реестр закупок";
            // 
            // ribbonPageGroup3
            // 
            this.ribbonPageGroup3.ItemLinks.Add(this.barButtonItemНМЦКGroupКонтракт);
            this.ribbonPageGroup3.ItemLinks.Add(this.barButtonItemРасчетНМЦКАнализРынка);
            this.ribbonPageGroup3.ItemLinks.Add(this.btnРасчетСроков);
            this.ribbonPageGroup3.ItemLinks.Add(this.окпд2кпес2008ВЗакупкиButtonItem);
            this.ribbonPageGroup3.ItemLinks.Add(this.barButtonItemПоискКТРУ);
            this.ribbonPageGroup3.Name = "ribbonPageGroup3";
            this.ribbonPageGroup3.ShowCaptionButton = false;
            this.ribbonPageGroup3.Text = "Планирование";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItemПоискПоставщиковвЕИС);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItemПоискТЗвЕИС);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "Поиск в ЕИС";
            // 
            // ribbonPageGroup10
            // 
            this.ribbonPageGroup10.AllowTextClipping = false;
            this.ribbonPageGroup10.ItemLinks.Add(this.barButtonПроверкаКонтрагента);
            this.ribbonPageGroup10.ItemLinks.Add(this.barButtonСуммаПрописьюИндс);
            this.ribbonPageGroup10.Name = "ribbonPageGroup10";
            this.ribbonPageGroup10.ShowCaptionButton = false;
            this.ribbonPageGroup10.Text = "ribbonPageGroup10";
            // 
            // ribbonPageGroup13
            // 
            this.ribbonPageGroup13.ItemLinks.Add(this.barButtonItemИИЭкспертПоЗакону);
            this.ribbonPageGroup13.Name = "ribbonPageGroup13";
            this.ribbonPageGroup13.Text = "ribbonPageGroup13";
            // 
            // ribbonPageКонтракты
            // 
            this.ribbonPageКонтракты.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupКонтракты,
            this.ribbonPageGroup5,
            this.ribbonPageGroup6,
            this.ribbonPageGroup1,
            this.ribbonPageGroup7});
            this.ribbonPageКонтракты.Name = "ribbonPageКонтракты";
            this.ribbonPageКонтракты.Text = "Контракты";
            // 
            // ribbonPageGroupКонтракты
            // 
            this.ribbonPageGroupКонтракты.ItemLinks.Add(this.barButtonItemЗаключеныКонтракты);
            this.ribbonPageGroupКонтракты.ItemLinks.Add(this.barButtonItemНаИсполнении);
            this.ribbonPageGroupКонтракты.ItemLinks.Add(this.barButtonItemПрямыеДоговоры);
            this.ribbonPageGroupКонтракты.Name = "ribbonPageGroupКонтракты";
            this.ribbonPageGroupКонтракты.Text = "Реестр контрактов";
            // 
            // ribbonPageGroup5
            // 
            this.ribbonPageGroup5.ItemLinks.Add(this.barButtonItemНМЦКGroupКонтракт);
            this.ribbonPageGroup5.ItemLinks.Add(this.barButtonItemНМЦКАнализРынкаКонтракт);
            this.ribbonPageGroup5.ItemLinks.Add(this.окпд2кпес2008ButtonItem);
            this.ribbonPageGroup5.ItemLinks.Add(this.barButtonItemПоискКТРУ);
            this.ribbonPageGroup5.Name = "ribbonPageGroup5";
            // 
            // ribbonPageGroup6
            // 
            this.ribbonPageGroup6.ItemLinks.Add(this.barSubItem3);
            this.ribbonPageGroup6.Name = "ribbonPageGroup6";
            
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("ribbonPageGroup1.ImageOptions.Image")));
            this.ribbonPageGroup1.ItemLinks.Add(this.аналитикаПоЛимитам2ButtonItem);
            this.ribbonPageGroup1.ItemLinks.Add(this.аналитикаПоОплатамButtonItem);
            this.ribbonPageGroup1.ItemLinks.Add(this.аналитикаПоставкиButtonItem);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItemПоставкиИОплаты);
            this.ribbonPageGroup1.ItemLinks.Add(this.фз44ButtonItem);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "Аналитика";
            // 
            // ribbonPageGroup7
            // 
            this.ribbonPageGroup7.ItemLinks.Add(this.barButtonItemРасчетПеней);
            this.ribbonPageGroup7.ItemsLayout = DevExpress.XtraBars.Ribbon.RibbonPageGroupItemsLayout.OneRow;
            this.ribbonPageGroup7.Name = "ribbonPageGroup7";
            this.ribbonPageGroup7.ShowCaptionButton = false;
            // 
            // ribbonPageПрочее
            // 
            this.ribbonPageПрочее.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupВыгрузкиВЕис,
            this.ribbonPageGroupЗаказчики,
            this.ribbonPageGroupСправочники,
            this.ribbonPageGroupForDemoInOther,
            this.browserPageGroup});
            this.ribbonPageПрочее.Name = "ribbonPageПрочее";
            this.ribbonPageПрочее.Text = "Прочее";
            // 
            // ribbonPageGroupВыгрузкиВЕис
            // 
            this.ribbonPageGroupВыгрузкиВЕис.ItemLinks.Add(this.uploadLogButton);
            this.ribbonPageGroupВыгрузкиВЕис.Name = "ribbonPageGroupВыгрузкиВЕис";
            this.ribbonPageGroupВыгрузкиВЕис.Text = "Выгрузки в ЕИС";
            // 
            // ribbonPageGroupЗаказчики
            // 
            this.ribbonPageGroupЗаказчики.ItemLinks.Add(this.информацияОбОрганизацииButtonItem);
            this.ribbonPageGroupЗаказчики.ItemLinks.Add(this.заказчикиButtonItem);
            this.ribbonPageGroupЗаказчики.Name = "ribbonPageGroupЗаказчики";
            this.ribbonPageGroupЗаказчики.Text = "Заказчики";
            // 
            // ribbonPageGroupСправочники
            // 
            this.ribbonPageGroupСправочники.ItemLinks.Add(this.barSubItem2);
            this.ribbonPageGroupСправочники.ItemLinks.Add(this.оквэд2barButtonItem);
            this.ribbonPageGroupСправочники.ItemLinks.Add(this.barButtonItemПоискЛекарственныхПрепаратов);
            this.ribbonPageGroupСправочники.Name = "ribbonPageGroupСправочники";
            this.ribbonPageGroupСправочники.Text = "Справочники";
            // 
            // ribbonPageGroupForDemoInOther
            // 
            this.ribbonPageGroupForDemoInOther.ItemLinks.Add(this.barButtonItemDemoArchive);
            this.ribbonPageGroupForDemoInOther.Name = "ribbonPageGroupForDemoInOther";
            this.ribbonPageGroupForDemoInOther.Visible = false;
            // 
            // browserPageGroup
            // 
            this.browserPageGroup.ItemLinks.Add(this.barButtonItemBrowser);
            this.browserPageGroup.Name = "browserPageGroup";
            this.browserPageGroup.Text = "Misc";
            // 
            // barButtonItem11
            // 
            this.barButtonItem11.Caption = "Пользователи";
            this.barButtonItem11.Id = 11;
            this.barButtonItem11.Name = "barButtonItem11";
            // 
            // dockManager1
            // 
            this.dockManager1.AutoHideContainers.AddRange(new DevExpress.XtraBars.Docking.AutoHideContainer[] {
            this.hideContainerRight});
            this.dockManager1.Controller = this.barAndDockingController1;
            this.dockManager1.DockingOptions.FloatOnDblClick = false;
            this.dockManager1.DockingOptions.ShowCaptionImage = true;
            this.dockManager1.DockingOptions.ShowMaximizeButton = false;
            this.dockManager1.Form = this;
            this.dockManager1.HiddenPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.уведомленияDockPanel});
            this.dockManager1.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "System.Windows.Forms.MenuStrip",
            "System.Windows.Forms.StatusStrip",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"});
            // 
            // hideContainerRight
            // 
            this.hideContainerRight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.hideContainerRight.Controls.Add(this.dockPanelУведомления);
            this.hideContainerRight.Controls.Add(this.errorsDockPanel);
            this.hideContainerRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.hideContainerRight.Location = new System.Drawing.Point(1635, 132);
            this.hideContainerRight.Name = "hideContainerRight";
            this.hideContainerRight.Size = new System.Drawing.Size(19, 643);
            // 
            // dockPanelУведомления
            // 
            this.dockPanelУведомления.Controls.Add(this.dockPanel1_Container);
            this.dockPanelУведомления.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.dockPanelУведомления.ID = new System.Guid("3fbe58ad-80df-4676-a26a-acca978ea77e");
            this.dockPanelУведомления.Location = new System.Drawing.Point(0, 0);
            this.dockPanelУведомления.Name = "dockPanelУведомления";
            this.dockPanelУведомления.Options.AllowFloating = false;
            this.dockPanelУведомления.Options.ShowCloseButton = false;
            this.dockPanelУведомления.OriginalSize = new System.Drawing.Size(297, 200);
            this.dockPanelУведомления.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.dockPanelУведомления.SavedIndex = 0;
            this.dockPanelУведомления.Size = new System.Drawing.Size(297, 624);
            this.dockPanelУведомления.Text = "Уведомления";
            this.dockPanelУведомления.Visibility = DevExpress.XtraBars.Docking.DockVisibility.AutoHide;
            // 
            // dockPanel1_Container
            // 
            this.dockPanel1_Container.Controls.Add(this.уведомленияViewControl);
            this.dockPanel1_Container.Location = new System.Drawing.Point(5, 23);
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            this.dockPanel1_Container.Size = new System.Drawing.Size(288, 597);
            this.dockPanel1_Container.TabIndex = 0;
            // 
            // уведомленияViewControl
            // 
            this.уведомленияViewControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.уведомленияViewControl.Location = new System.Drawing.Point(0, 0);
            this.уведомленияViewControl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.уведомленияViewControl.Name = "уведомленияViewControl";
            this.уведомленияViewControl.Refreshing = false;
            this.уведомленияViewControl.Size = new System.Drawing.Size(288, 597);
            this.уведомленияViewControl.TabIndex = 0;
            // 
            // errorsDockPanel
            // 
            this.errorsDockPanel.Controls.Add(this.controlContainer2);
            this.errorsDockPanel.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.errorsDockPanel.FloatVertical = true;
            this.errorsDockPanel.ID = new System.Guid("3ef85ec4-aa40-4ca5-9e9e-c9c96521410a");
            this.errorsDockPanel.Location = new System.Drawing.Point(0, 0);
            this.errorsDockPanel.Name = "errorsDockPanel";
            this.errorsDockPanel.Options.AllowFloating = false;
            this.errorsDockPanel.Options.ShowCloseButton = false;
            this.errorsDockPanel.OriginalSize = new System.Drawing.Size(322, 289);
            this.errorsDockPanel.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.errorsDockPanel.SavedIndex = 0;
            this.errorsDockPanel.Size = new System.Drawing.Size(322, 643);
            this.errorsDockPanel.Text = "Ошибки и предупреждения";
            this.errorsDockPanel.Visibility = DevExpress.XtraBars.Docking.DockVisibility.AutoHide;
            // 
            // controlContainer2
            // 
            this.controlContainer2.Controls.Add(this.validationFailsView1);
            this.controlContainer2.Location = new System.Drawing.Point(5, 23);
            this.controlContainer2.Name = "controlContainer2";
            this.controlContainer2.Size = new System.Drawing.Size(313, 616);
            this.controlContainer2.TabIndex = 0;
            // 
            // validationFailsView1
            // 
            this.validationFailsView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.validationFailsView1.Location = new System.Drawing.Point(0, 0);
            this.validationFailsView1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.validationFailsView1.Name = "validationFailsView1";
            this.validationFailsView1.Size = new System.Drawing.Size(313, 616);
            this.validationFailsView1.TabIndex = 2;
            // 
            // уведомленияDockPanel
            // 
            this.уведомленияDockPanel.Controls.Add(this.controlContainer1);
            DevExpress.XtraBars.Docking.CustomHeaderButtonImageOptions customHeaderButtonImageOptions1 = new DevExpress.XtraBars.Docking.CustomHeaderButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraBars.Docking.CustomHeaderButtonImageOptions customHeaderButtonImageOptions2 = new DevExpress.XtraBars.Docking.CustomHeaderButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            customHeaderButtonImageOptions1.ImageUri.Uri = "Delete;Size16x16;GrayScaled";
            customHeaderButtonImageOptions2.ImageUri.Uri = "Refresh;Size16x16";
            this.уведомленияDockPanel.CustomHeaderButtons.AddRange(new DevExpress.XtraBars.Docking2010.IButton[] {
            new DevExpress.XtraBars.Docking.CustomHeaderButton("", false, customHeaderButtonImageOptions1, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "Скрыть", -1, true, null, true, false, true, serializableAppearanceObject1, null, -1),
            new DevExpress.XtraBars.Docking.CustomHeaderButton("Обновить", false, customHeaderButtonImageOptions2, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "", -1, true, null, true, false, true, serializableAppearanceObject2, null, -1)});
            this.уведомленияDockPanel.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.уведомленияDockPanel.FloatSize = new System.Drawing.Size(322, 279);
            this.уведомленияDockPanel.FloatVertical = true;
            this.уведомленияDockPanel.ID = new System.Guid("6c4d4800-e5c6-497d-ab52-bd39070746ec");
            this.уведомленияDockPanel.Location = new System.Drawing.Point(912, 143);
            this.уведомленияDockPanel.Name = "уведомленияDockPanel";
            this.уведомленияDockPanel.Options.AllowDockAsTabbedDocument = false;
            this.уведомленияDockPanel.Options.AllowDockBottom = false;
            this.уведомленияDockPanel.Options.AllowDockFill = false;
            this.уведомленияDockPanel.Options.AllowDockLeft = false;
            this.уведомленияDockPanel.Options.AllowDockTop = false;
            this.уведомленияDockPanel.Options.AllowFloating = false;
            this.уведомленияDockPanel.Options.ShowAutoHideButton = false;
            this.уведомленияDockPanel.Options.ShowCloseButton = false;
            this.уведомленияDockPanel.OriginalSize = new System.Drawing.Size(367, 200);
            this.уведомленияDockPanel.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.уведомленияDockPanel.SavedIndex = 0;
            this.уведомленияDockPanel.Size = new System.Drawing.Size(367, 673);
            this.уведомленияDockPanel.Text = "Уведомления";
            this.уведомленияDockPanel.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
            // 
            // controlContainer1
            // 
            this.controlContainer1.Controls.Add(this.xtraScrollableControl1);
            this.controlContainer1.Controls.Add(this.showHidenCheckEdit);
            this.controlContainer1.Location = new System.Drawing.Point(5, 28);
            this.controlContainer1.Name = "controlContainer1";
            this.controlContainer1.Size = new System.Drawing.Size(358, 641);
            this.controlContainer1.TabIndex = 0;
            // 
            // xtraScrollableControl1
            // 
            this.xtraScrollableControl1.Controls.Add(this.notificationGridControl);
            this.xtraScrollableControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollableControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            this.xtraScrollableControl1.Size = new System.Drawing.Size(358, 622);
            this.xtraScrollableControl1.TabIndex = 9;
            // 
            // showHidenCheckEdit
            // 
            this.showHidenCheckEdit.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.showHidenCheckEdit.Location = new System.Drawing.Point(0, 622);
            this.showHidenCheckEdit.MenuManager = this.ribbonControl1;
            this.showHidenCheckEdit.Name = "showHidenCheckEdit";
            this.showHidenCheckEdit.Properties.Caption = "Показывать скрытые";
            this.showHidenCheckEdit.Size = new System.Drawing.Size(358, 19);
            this.showHidenCheckEdit.TabIndex = 5;
            // 
            // layoutControlGroup7
            // 
            this.layoutControlGroup7.CustomizationFormText = "layoutControlGroup7";
            this.layoutControlGroup7.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.simpleLabelItem1});
            this.layoutControlGroup7.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup7.Name = "layoutControlGroup7";
            this.layoutControlGroup7.OptionsItemText.TextToControlDistance = 5;
            this.layoutControlGroup7.Size = new System.Drawing.Size(308, 60);
            // 
            // simpleLabelItem1
            // 
            this.simpleLabelItem1.AllowHotTrack = false;
            this.simpleLabelItem1.CustomizationFormText = "LabelsimpleLabelItem1";
            this.simpleLabelItem1.Location = new System.Drawing.Point(0, 0);
            this.simpleLabelItem1.Name = "simpleLabelItem1";
            this.simpleLabelItem1.Size = new System.Drawing.Size(284, 17);
            this.simpleLabelItem1.TextSize = new System.Drawing.Size(0, 13);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 60);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(308, 562);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);

            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "По заявкам";
            this.barButtonItem1.Id = 18;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // barButtonItem4
            // 
            this.barButtonItem4.Caption = "Информация об организации";
            this.barButtonItem4.Id = 9;
            this.barButtonItem4.Name = "barButtonItem4";
            // 
            // написатьРазработчикамButtonItem
            // 
            this.написатьРазработчикамButtonItem.Caption = "Написать разработчикам";
            this.написатьРазработчикамButtonItem.Id = 13;
            this.написатьРазработчикамButtonItem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("написатьРазработчикамButtonItem.ImageOptions.Image")));
            this.написатьРазработчикамButtonItem.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("написатьРазработчикамButtonItem.ImageOptions.LargeImage")));
            this.написатьРазработчикамButtonItem.Name = "написатьРазработчикамButtonItem";
            // 
            // barButtonItem10
            // 
            this.barButtonItem10.Id = -1;
            this.barButtonItem10.Name = "barButtonItem10";
            // 
            // notifyIcon
            // 
            this.notifyIcon.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.notifyIcon.ContextMenuStrip = this.contextMenuStrip4NotifyIcon;
            this.notifyIcon.Text = "Эконом-Эксперт";
            this.notifyIcon.Visible = true;
            // 
            // contextMenuStrip4NotifyIcon
            // 
            this.contextMenuStrip4NotifyIcon.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip4NotifyIcon.Name = "contextMenuStrip4NotifyIcon";
            this.contextMenuStrip4NotifyIcon.Size = new System.Drawing.Size(61, 4);
            // 
            // ribbonPageGroup16
            // 
            this.ribbonPageGroup16.Name = "ribbonPageGroup16";
            this.ribbonPageGroup16.Text = "ribbonPageGroup16";
            this.barButtonItem85.Caption = "План закупок (223-ФЗ)";
            this.barButtonItem85.Id = 82;
            
            this.barButtonItem85.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItem85.ImageOptions.LargeImage")));
            this.barButtonItem85.Name = "barButtonItem85";
            // 
            // ribbonPageGroup9
            // 
            this.ribbonPageGroup9.ItemLinks.Add(this.barButtonGroup1);
            this.ribbonPageGroup9.ItemsLayout = DevExpress.XtraBars.Ribbon.RibbonPageGroupItemsLayout.OneRow;
            this.ribbonPageGroup9.Name = "ribbonPageGroup9";
            this.ribbonPageGroup9.Text = "ribbonPageGroup9";
            // ribbonPageGroup11
            // 
            this.ribbonPageGroup11.ItemLinks.Add(this.barButtonGroup1);
            this.ribbonPageGroup11.ItemsLayout = DevExpress.XtraBars.Ribbon.RibbonPageGroupItemsLayout.OneRow;
            this.ribbonPageGroup11.Name = "ribbonPageGroup11";
            this.ribbonPageGroup11.Text = "ribbonPageGroup9";
            // ribbonPageGroup12
            // 
            this.ribbonPageGroup12.ItemLinks.Add(this.barButtonGroup1);
            this.ribbonPageGroup12.ItemsLayout = DevExpress.XtraBars.Ribbon.RibbonPageGroupItemsLayout.OneRow;
            this.ribbonPageGroup12.Name = "ribbonPageGroup12";
            this.ribbonPageGroup12.Text = "ribbonPageGroup9";
            // 
            // barButtonItem13
            // 
            this.barButtonItem13.Caption = "План-график 2020";
            this.barButtonItem13.Id = 8;
            this.barButtonItem13.ImageOptions.Image = global::Costs.Presentation.Properties.Resources.calendar_32x32;
            this.barButtonItem13.ImageOptions.LargeImage = global::Costs.Presentation.Properties.Resources.calendar_32x32;
            this.barButtonItem13.Name = "barButtonItem13";
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            toolTipItem4.Text = "Создайте новый план-график или внесите изменения в существующий";
            superToolTip4.Items.Add(toolTipItem4);
            this.barButtonItem13.SuperTip = superToolTip4;
            // 
            // barButtonItem16
            // 
            this.barButtonItem16.Caption = "План-график 2020";
            this.barButtonItem16.Id = 8;
            this.barButtonItem16.ImageOptions.Image = global::Costs.Presentation.Properties.Resources.calendar_32x32;
            this.barButtonItem16.ImageOptions.LargeImage = global::Costs.Presentation.Properties.Resources.calendar_32x32;
            this.barButtonItem16.Name = "barButtonItem16";
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            toolTipItem5.Text = "Создайте новый план-график или внесите изменения в существующий";
            superToolTip5.Items.Add(toolTipItem5);
            this.barButtonItem16.SuperTip = superToolTip5;
            // 
            // MainForm
            // 
            this.AllowFormGlass = DevExpress.Utils.DefaultBoolean.True;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1654, 775);
            this.Controls.Add(this.backstageViewControl1);
            this.Controls.Add(this.hideContainerRight);
            this.Controls.Add(this.ribbonControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.Name = "MainForm";
            this.Ribbon = this.ribbonControl1;
            this.Text = "Эконом-Эксперт";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.layoutView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_layoutViewColumn1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_layoutViewColumn2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_layoutViewColumn3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.notificationGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.notificationTypesGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewCard1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.documentManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.backstageViewControl1)).EndInit();
            this.backstageViewControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController2)).EndInit();
            this.backstageViewClientControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).EndInit();
            this.layoutControl3.ResumeLayout(false);
            this.layoutControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemПользователи)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl5)).EndInit();
            this.layoutControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            this.backstageViewClientControlРабочееМесто.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlРМ)).EndInit();
            this.layoutControlРМ.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            this.backstageViewClientControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupПомощь)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuВсеЗакупки)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupCalculations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupClasssificators)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuПГ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuАрхив)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHypertextLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemFontEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
            this.hideContainerRight.ResumeLayout(false);
            this.dockPanelУведомления.ResumeLayout(false);
            this.dockPanel1_Container.ResumeLayout(false);
            this.errorsDockPanel.ResumeLayout(false);
            this.controlContainer2.ResumeLayout(false);
            this.уведомленияDockPanel.ResumeLayout(false);
            this.controlContainer1.ResumeLayout(false);
            this.xtraScrollableControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.showHidenCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();


        }
    }
}
