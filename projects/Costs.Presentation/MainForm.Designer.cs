using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraCharts;
using DevExpress.XtraGrid;
using DevExpress.XtraSplashScreen;
using Costs.Presentation.Properties;

namespace Costs.Presentation
{
    public partial class MainForm : DevExpress.XtraBars.Ribbon.RibbonForm, Costs.Presentation.Presenters.IMainView, Mirivex.UICommon.IView
    {

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode3 = new DevExpress.XtraGrid.GridLevelNode();
            this.layoutView1 = new DevExpress.XtraGrid.Views.Layout.LayoutView();
            this.messageColumn = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_layoutViewColumn1 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.entityColumn = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.repositoryItemHyperLinkEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.layoutViewField_layoutViewColumn2 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.isShownColumn = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.layoutViewField_layoutViewColumn3 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.notificationGridControl = new DevExpress.XtraGrid.GridControl();
            this.notificationTypesGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.notificationTypeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.isShownNotificationTypeGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.layoutView2 = new DevExpress.XtraGrid.Views.Layout.LayoutView();
            this.layoutViewCard1 = new DevExpress.XtraGrid.Views.Layout.LayoutViewCard();
            this.окдпButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.оквэдButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.ОКПДButton = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemПоискОКПД2ПоОКПД = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemПоискОКВЭД2ПоОКВЭД = new DevExpress.XtraBars.BarButtonItem();
            this.documentManager1 = new DevExpress.XtraBars.Docking2010.DocumentManager(this.components);
            this.barAndDockingController1 = new DevExpress.XtraBars.BarAndDockingController(this.components);
            this.tabbedView1 = new DevExpress.XtraBars.Docking2010.Views.Tabbed.TabbedView(this.components);
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.backstageViewControl1 = new DevExpress.XtraBars.Ribbon.BackstageViewControl();
            this.barAndDockingController2 = new DevExpress.XtraBars.BarAndDockingController(this.components);
            this.backstageViewClientControl1 = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            this.layoutControl3 = new DevExpress.XtraLayout.LayoutControl();
            this.ribbonControl2 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.skinRibbonGalleryBarItem1 = new DevExpress.XtraBars.SkinRibbonGalleryBarItem();
            this.ribbonPage5 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup26 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            this.emptySpaceItem9 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem7 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.labelНастройки = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonВыборФункций = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonЛицензия = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonПроверитьОбновления = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonНастройкаСети = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonПользователи = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonПодключения = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemПользователи = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleSeparator2 = new DevExpress.XtraLayout.SimpleSeparator();
            this.emptySpaceItem8 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControl5 = new DevExpress.XtraLayout.LayoutControl();
            this.simpleButtonCloseSettings = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.backstageViewClientControlРабочееМесто = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            this.layoutControlРМ = new DevExpress.XtraLayout.LayoutControl();
            this.настройкиРабочегоМестаControl = new Costs.Presentation.Forms.MainForm.НастройкиРабочегоМестаControl();
            this.simpleButtonCloseРМ = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.backstageViewClientControl2 = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.simpleButtonCloseHelp = new DevExpress.XtraEditors.SimpleButton();
            this.помощьControl = new Costs.Presentation.Forms.MainForm.ПомощьControl();
            this.layoutControlGroupПомощь = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.backstageViewTabItemНастройки = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            this.backstageViewTabItemРабочееМесто = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            this.backstageViewItemSeparator1 = new DevExpress.XtraBars.Ribbon.BackstageViewItemSeparator();
            this.backstageViewTabItem1 = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            this.поставщикиButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.источникиФинансированияButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.категорииРасходовButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.аналитикаПоОплатамButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.статьиButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.извещенияИКонтрактыButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenuВсеЗакупки = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barButtonItemВсеЗакупкиУпрощенный = new DevExpress.XtraBars.BarButtonItem();
            this.лимитыButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.аналитикаПоставкиButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.реестрЗакупокButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.выборИспользуемыхФункцийButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.пользователиButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.инструкцияButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.лицензияButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.подсказкиButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.печатнаяФормаПз223ButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this._1ЗакупкиButton = new DevExpress.XtraBars.BarButtonItem();
            this.фз44ButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.BarButtonItemКвартальныйОтчет = new DevExpress.XtraBars.BarButtonItem();
            this.CheckUpdateButton = new DevExpress.XtraBars.BarButtonItem();
            this.информацияОбОрганизацииButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.заказчикиButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.ответственныеЛицаButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.подразделенияButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemНМЦКGroupКонтракт = new DevExpress.XtraBars.BarButtonItem();
            this.popupCalculations = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barButtonItemРасчетНМЦКВеб = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemРасчетНМЦКДляЛекарств = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem17 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemНМЦКОхрана = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemРасчетНМЦКГсм = new DevExpress.XtraBars.BarButtonItem();
            this.справочноПравоваяСистемаButton = new DevExpress.XtraBars.BarButtonItem();
            this.btnРасчетСроков = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.кбкBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.отчетСМПBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.окпд2кпес2008ButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.uploadLogButton = new DevExpress.XtraBars.BarButtonItem();
            this.оквэд2barButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.аналитикаПоЛимитам2ButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemОрганизаторы = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItemEmpty = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItemEmail = new DevExpress.XtraBars.BarStaticItem();
            this.newsButton = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemНастройкиСети = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemАктСверкиИсполнения = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemМоиПредставления = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemЗапланированыКПроведению = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemПроведены = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemЗаключеныКонтракты = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemПоискТЗвЕИС = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemПоискПоставщиковвЕИС = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItemPhone2 = new DevExpress.XtraBars.BarStaticItem();
            this.barButtonOthers = new DevExpress.XtraBars.BarButtonItem();
            this.popupClasssificators = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barButtonItemПоискКТРУ = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem14 = new DevExpress.XtraBars.BarButtonItem();
            this.skinRibbonGalleryBarItem = new DevExpress.XtraBars.SkinRibbonGalleryBarItem();
            this.barButtonItemПодключения = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemСпроситьЭксперта = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemНаИсполнении = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemПрямыеДоговоры = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemПоискЛекарственныхПрепаратов = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemЕжемесячныйОтчет223ФЗ = new DevExpress.XtraBars.BarButtonItem();
            this.ПланыЗакупок223Button = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem2 = new DevExpress.XtraBars.BarSubItem();
            this.barLinkContainerItem2 = new DevExpress.XtraBars.BarLinkContainerItem();
            this.способыЗакупкиButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemПлатежныеРеквизитыЗаказчиков = new DevExpress.XtraBars.BarButtonItem();
            this.barLinkContainerItem1 = new DevExpress.XtraBars.BarLinkContainerItem();
            this.barStaticItemТелефон8800 = new DevExpress.XtraBars.BarStaticItem();
            this.barSubItem3 = new DevExpress.XtraBars.BarSubItem();
            this.отчетСМП223BarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemДоляРос = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem5 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemЗадатьВопросВЧатеInHeader = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemРасчетПеней = new DevExpress.XtraBars.BarButtonItem();
            this.btnПГ = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenuПГ = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barButtonItemПГ21 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDemoПГнаНовыйГод = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemArchive = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenuАрхив = new DevExpress.XtraBars.PopupMenu(this.components);
            this.tenderplanButton = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemЛимиты = new DevExpress.XtraBars.BarButtonItem();
            this.barLinkContainerItem3 = new DevExpress.XtraBars.BarLinkContainerItem();
            this.barButtonItem12 = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.skinRibbonGalleryBarItem2 = new DevExpress.XtraBars.SkinRibbonGalleryBarItem();
            this.barEditItem1 = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.barEditItem2 = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemHypertextLabel1 = new DevExpress.XtraEditors.Repository.RepositoryItemHypertextLabel();
            this.barEditItem3 = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemFontEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemFontEdit();
            this.barStaticItem2 = new DevExpress.XtraBars.BarStaticItem();
            this.barEditItem4 = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemButtonEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.barMdiChildrenListItem1 = new DevExpress.XtraBars.BarMdiChildrenListItem();
            this.barDockingMenuItem1 = new DevExpress.XtraBars.BarDockingMenuItem();
            this.barStaticItem3 = new DevExpress.XtraBars.BarStaticItem();
            this.barSubItem4 = new DevExpress.XtraBars.BarSubItem();
            this.barHeaderItem1 = new DevExpress.XtraBars.BarHeaderItem();
            this.barLinkContainerItem4 = new DevExpress.XtraBars.BarLinkContainerItem();
            this.barButtonGroup1 = new DevExpress.XtraBars.BarButtonGroup();
            this.barButtonItem15 = new DevExpress.XtraBars.BarButtonItem();
            this.barWorkspaceMenuItem1 = new DevExpress.XtraBars.BarWorkspaceMenuItem();
            this.workspaceManager1 = new DevExpress.Utils.WorkspaceManager();
            this.barButtonItemПГна2021 = new DevExpress.XtraBars.BarButtonItem();
            this.оквэд2ВПланированииbarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemРасчетНМЦКАнализРынка = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemНМЦКАнализРынкаКонтракт = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDemoArchive = new DevExpress.XtraBars.BarButtonItem();
            this.окпд2кпес2008ВЗакупкиButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemПГнаНовыйГод = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemBrowser = new DevExpress.XtraBars.BarButtonItem();
            this.licenceExpiringBarStaticItem = new DevExpress.XtraBars.BarStaticItem();
            this.requestProlongationBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.wellDoneDevExpress = new DevExpress.XtraBars.BarStaticItem();
            this.barButtonItemПланированиеЗакупок = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonПроверкаКонтрагента = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonСуммаПрописьюИндс = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemUpdateClient = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem6 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemПоставкиИОплаты = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemИИЭкспертПоЗакону = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemЗапросЦен = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageПланирование = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupПланирование = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupИнструменты = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageРаботаСЗакупками = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup4 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup10 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup13 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageКонтракты = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupКонтракты = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup5 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup6 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup7 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageПрочее = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupВыгрузкиВЕис = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupЗаказчики = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupСправочники = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupForDemoInOther = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.browserPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.barButtonItem11 = new DevExpress.XtraBars.BarButtonItem();
            this.dockManager1 = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.hideContainerRight = new DevExpress.XtraBars.Docking.AutoHideContainer();
            this.dockPanelУведомления = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.уведомленияViewControl = new Costs.Presentation.View.Уведомления.УведомленияViewControl();
            this.errorsDockPanel = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer2 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.validationFailsView1 = new Costs.Presentation.Forms.MainForm.ОшибкиИПредупреждения.ValidationMessagesControl();
            this.уведомленияDockPanel = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer1 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.showHidenCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlGroup7 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.simpleLabelItem1 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
            this.написатьРазработчикамButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem10 = new DevExpress.XtraBars.BarButtonItem();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip4NotifyIcon = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ribbonPageGroup16 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.barButtonItem85 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageGroup9 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup11 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup12 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.barButtonItem13 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem16 = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_layoutViewColumn1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_layoutViewColumn2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_layoutViewColumn3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.notificationGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.notificationTypesGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewCard1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.documentManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.backstageViewControl1)).BeginInit();
            this.backstageViewControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController2)).BeginInit();
            this.backstageViewClientControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).BeginInit();
            this.layoutControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemПользователи)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl5)).BeginInit();
            this.layoutControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            this.backstageViewClientControlРабочееМесто.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlРМ)).BeginInit();
            this.layoutControlРМ.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            this.backstageViewClientControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupПомощь)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuВсеЗакупки)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupCalculations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupClasssificators)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuПГ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuАрхив)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHypertextLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemFontEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
            this.hideContainerRight.SuspendLayout();
            this.dockPanelУведомления.SuspendLayout();
            this.dockPanel1_Container.SuspendLayout();
            this.errorsDockPanel.SuspendLayout();
            this.controlContainer2.SuspendLayout();
            this.уведомленияDockPanel.SuspendLayout();
            this.controlContainer1.SuspendLayout();
            this.xtraScrollableControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.showHidenCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutView1
            // 
            this.layoutView1.CardHorzInterval = 0;
            this.layoutView1.CardMinSize = new System.Drawing.Size(72, 40);
            this.layoutView1.CardVertInterval = 0;
            this.layoutView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.LayoutViewColumn[] {
            this.messageColumn,
            this.entityColumn,
            this.isShownColumn});
            this.layoutView1.DetailHeight = 999999;
            this.layoutView1.GridControl = this.notificationGridControl;
            this.layoutView1.Name = "layoutView1";
            this.layoutView1.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.layoutView1.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.layoutView1.OptionsBehavior.AllowExpandCollapse = false;
            this.layoutView1.OptionsBehavior.AllowRuntimeCustomization = false;
            this.layoutView1.OptionsBehavior.ScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            this.layoutView1.OptionsCustomization.AllowFilter = false;
            this.layoutView1.OptionsCustomization.AllowSort = false;
            this.layoutView1.OptionsFilter.AllowColumnMRUFilterList = false;
            this.layoutView1.OptionsFilter.AllowFilterEditor = false;
            this.layoutView1.OptionsFilter.AllowFilterIncrementalSearch = false;
            this.layoutView1.OptionsFilter.AllowMRUFilterList = false;
            this.layoutView1.OptionsFilter.AllowMultiSelectInCheckedFilterPopup = false;
            this.layoutView1.OptionsItemText.AlignMode = DevExpress.XtraGrid.Views.Layout.FieldTextAlignMode.AutoSize;
            this.layoutView1.OptionsItemText.TextToControlDistance = 0;
            this.layoutView1.OptionsMultiRecordMode.StretchCardToViewWidth = true;
            this.layoutView1.OptionsView.CardArrangeRule = DevExpress.XtraGrid.Views.Layout.LayoutCardArrangeRule.AllowPartialCards;
            this.layoutView1.OptionsView.ShowCardCaption = false;
            this.layoutView1.OptionsView.ShowCardExpandButton = false;
            this.layoutView1.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.layoutView1.OptionsView.ShowHeaderPanel = false;
            this.layoutView1.OptionsView.ViewMode = DevExpress.XtraGrid.Views.Layout.LayoutViewMode.Column;
            this.layoutView1.TemplateCard = this.layoutViewCard1;
            // 
            // messageColumn
            // 
            this.messageColumn.Caption = "Message";
            this.messageColumn.LayoutViewField = this.layoutViewField_layoutViewColumn1;
            this.messageColumn.Name = "messageColumn";
            this.messageColumn.OptionsColumn.AllowEdit = false;
            this.messageColumn.OptionsColumn.AllowFocus = false;
            this.messageColumn.OptionsColumn.ShowCaption = false;
            // 
            // layoutViewField_layoutViewColumn1
            // 
            this.layoutViewField_layoutViewColumn1.EditorPreferredWidth = 50;
            this.layoutViewField_layoutViewColumn1.Location = new System.Drawing.Point(0, 0);
            this.layoutViewField_layoutViewColumn1.Name = "layoutViewField_layoutViewColumn1";
            this.layoutViewField_layoutViewColumn1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutViewField_layoutViewColumn1.Size = new System.Drawing.Size(50, 20);
            this.layoutViewField_layoutViewColumn1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.SupportHorzAlignment;
            this.layoutViewField_layoutViewColumn1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutViewField_layoutViewColumn1.TextVisible = false;
            // 
            // entityColumn
            // 
            this.entityColumn.Caption = "Entity";
            this.entityColumn.ColumnEdit = this.repositoryItemHyperLinkEdit1;
            this.entityColumn.LayoutViewField = this.layoutViewField_layoutViewColumn2;
            this.entityColumn.Name = "entityColumn";
            this.entityColumn.OptionsColumn.ShowCaption = false;
            // 
            // repositoryItemHyperLinkEdit1
            // 
            this.repositoryItemHyperLinkEdit1.AutoHeight = false;
            this.repositoryItemHyperLinkEdit1.Name = "repositoryItemHyperLinkEdit1";
            // 
            // layoutViewField_layoutViewColumn2
            // 
            this.layoutViewField_layoutViewColumn2.EditorPreferredWidth = 50;
            this.layoutViewField_layoutViewColumn2.Location = new System.Drawing.Point(0, 20);
            this.layoutViewField_layoutViewColumn2.Name = "layoutViewField_layoutViewColumn2";
            this.layoutViewField_layoutViewColumn2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutViewField_layoutViewColumn2.Size = new System.Drawing.Size(50, 20);
            this.layoutViewField_layoutViewColumn2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.SupportHorzAlignment;
            this.layoutViewField_layoutViewColumn2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutViewField_layoutViewColumn2.TextVisible = false;
            // 
            // isShownColumn
            // 
            this.isShownColumn.Caption = "Shown";
            this.isShownColumn.ColumnEdit = this.repositoryItemCheckEdit1;
            this.isShownColumn.LayoutViewField = this.layoutViewField_layoutViewColumn3;
            this.isShownColumn.Name = "isShownColumn";
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Caption = "Check";
            this.repositoryItemCheckEdit1.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Style16;
            this.repositoryItemCheckEdit1.ImageOptions.ImageChecked = Costs.Presentation.Properties.Resources.eye;
            this.repositoryItemCheckEdit1.ImageOptions.ImageUnchecked = Costs.Presentation.Properties.Resources.crossed_eye;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // layoutViewField_layoutViewColumn3
            // 
            this.layoutViewField_layoutViewColumn3.EditorPreferredWidth = 22;
            this.layoutViewField_layoutViewColumn3.Location = new System.Drawing.Point(50, 0);
            this.layoutViewField_layoutViewColumn3.MaxSize = new System.Drawing.Size(22, 0);
            this.layoutViewField_layoutViewColumn3.MinSize = new System.Drawing.Size(22, 1);
            this.layoutViewField_layoutViewColumn3.Name = "layoutViewField_layoutViewColumn3";
            this.layoutViewField_layoutViewColumn3.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutViewField_layoutViewColumn3.Size = new System.Drawing.Size(22, 40);
            this.layoutViewField_layoutViewColumn3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutViewField_layoutViewColumn3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutViewField_layoutViewColumn3.TextVisible = false;
            // 
            // notificationGridControl
            // 
            this.notificationGridControl.Cursor = System.Windows.Forms.Cursors.Default;
            gridLevelNode3.LevelTemplate = this.layoutView1;
            gridLevelNode3.RelationName = "Notifications";
            this.notificationGridControl.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode3});
            this.notificationGridControl.Location = new System.Drawing.Point(0, 0);
            this.notificationGridControl.MainView = this.notificationTypesGridView;
            this.notificationGridControl.Name = "notificationGridControl";
            this.notificationGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1,
            this.repositoryItemButtonEdit1,
            this.repositoryItemHyperLinkEdit1,
            this.repositoryItemCheckEdit2});
            this.notificationGridControl.Size = new System.Drawing.Size(359, 300);
            this.notificationGridControl.TabIndex = 6;
            this.notificationGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.notificationTypesGridView,
            this.layoutView2,
            this.layoutView1});
            // 
            // notificationTypesGridView
            // 
            this.notificationTypesGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.notificationTypeColumn,
            this.isShownNotificationTypeGridColumn});
            this.notificationTypesGridView.GridControl = this.notificationGridControl;
            this.notificationTypesGridView.LevelIndent = 3;
            this.notificationTypesGridView.Name = "notificationTypesGridView";
            this.notificationTypesGridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.notificationTypesGridView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.notificationTypesGridView.OptionsBehavior.AllowFixedGroups = DevExpress.Utils.DefaultBoolean.False;
            this.notificationTypesGridView.OptionsCustomization.AllowColumnMoving = false;
            this.notificationTypesGridView.OptionsCustomization.AllowColumnResizing = false;
            this.notificationTypesGridView.OptionsCustomization.AllowFilter = false;
            this.notificationTypesGridView.OptionsCustomization.AllowGroup = false;
            this.notificationTypesGridView.OptionsCustomization.AllowQuickHideColumns = false;
            this.notificationTypesGridView.OptionsCustomization.AllowRowSizing = true;
            this.notificationTypesGridView.OptionsCustomization.AllowSort = false;
            this.notificationTypesGridView.OptionsDetail.AllowZoomDetail = false;
            this.notificationTypesGridView.OptionsDetail.ShowDetailTabs = false;
            this.notificationTypesGridView.OptionsDetail.SmartDetailExpand = false;
            this.notificationTypesGridView.OptionsMenu.EnableColumnMenu = false;
            this.notificationTypesGridView.OptionsMenu.EnableFooterMenu = false;
            this.notificationTypesGridView.OptionsMenu.EnableGroupPanelMenu = false;
            this.notificationTypesGridView.OptionsNavigation.AutoMoveRowFocus = false;
            this.notificationTypesGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.notificationTypesGridView.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.notificationTypesGridView.OptionsView.ShowColumnHeaders = false;
            this.notificationTypesGridView.OptionsView.ShowGroupPanel = false;
            this.notificationTypesGridView.OptionsView.ShowIndicator = false;
            this.notificationTypesGridView.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            // 
            // notificationTypeColumn
            // 
            this.notificationTypeColumn.Caption = "Тип уведомлений";
            this.notificationTypeColumn.Name = "notificationTypeColumn";
            this.notificationTypeColumn.OptionsColumn.AllowEdit = false;
            this.notificationTypeColumn.OptionsColumn.AllowFocus = false;
            this.notificationTypeColumn.Visible = true;
            this.notificationTypeColumn.VisibleIndex = 0;
            // 
            // isShownNotificationTypeGridColumn
            // 
            this.isShownNotificationTypeGridColumn.Caption = "Показывать";
            this.isShownNotificationTypeGridColumn.ColumnEdit = this.repositoryItemCheckEdit2;
            this.isShownNotificationTypeGridColumn.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Right;
            this.isShownNotificationTypeGridColumn.MaxWidth = 22;
            this.isShownNotificationTypeGridColumn.MinWidth = 22;
            this.isShownNotificationTypeGridColumn.Name = "isShownNotificationTypeGridColumn";
            this.isShownNotificationTypeGridColumn.Visible = true;
            this.isShownNotificationTypeGridColumn.VisibleIndex = 1;
            this.isShownNotificationTypeGridColumn.Width = 22;
            // 
            // repositoryItemCheckEdit2
            // 
            this.repositoryItemCheckEdit2.AutoHeight = false;
            this.repositoryItemCheckEdit2.Caption = "Check";
            this.repositoryItemCheckEdit2.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Style16;
            this.repositoryItemCheckEdit2.ImageOptions.ImageChecked = Costs.Presentation.Properties.Resources.eye;
            this.repositoryItemCheckEdit2.ImageOptions.ImageUnchecked = Costs.Presentation.Properties.Resources.crossed_eye;
            this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
            // 
            // repositoryItemButtonEdit1
            // 
            this.repositoryItemButtonEdit1.AutoHeight = false;
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            this.repositoryItemButtonEdit1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // layoutView2
            // 
            this.layoutView2.GridControl = this.notificationGridControl;
            this.layoutView2.Name = "layoutView2";
            this.layoutView2.TemplateCard = null;
            // 
            // layoutViewCard1
            // 
            this.layoutViewCard1.CustomizationFormText = "TemplateCard";
            this.layoutViewCard1.GroupBordersVisible = false;
            this.layoutViewCard1.HeaderButtonsLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            this.layoutViewCard1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutViewField_layoutViewColumn1,
            this.layoutViewField_layoutViewColumn2,
            this.layoutViewField_layoutViewColumn3});
            this.layoutViewCard1.Name = "layoutViewCard1";
            this.layoutViewCard1.OptionsItemText.TextToControlDistance = 0;
            this.layoutViewCard1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutViewCard1.Text = "TemplateCard";
            // 
            // окдпButtonItem
            // 
            this.окдпButtonItem.Caption = "ОКДП";
            this.окдпButtonItem.Id = 6;
            this.окдпButtonItem.ImageOptions.Image = Costs.Presentation.Properties.Resources.классификатор;
            this.окдпButtonItem.Name = "окдпButtonItem";
            this.окдпButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.окдпButtonItem_ItemClick);
            // 
            // оквэдButtonItem
            // 
            this.оквэдButtonItem.Caption = "ОКВЭД";
            this.оквэдButtonItem.Id = 7;
            this.оквэдButtonItem.ImageOptions.Image = Costs.Presentation.Properties.Resources.классификатор;
            this.оквэдButtonItem.Name = "оквэдButtonItem";
            this.оквэдButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.оквэдButtonItem_ItemClick);
            // 
            // ОКПДButton
            // 
            this.ОКПДButton.Caption = "ОКПД";
            this.ОКПДButton.Id = 47;
            this.ОКПДButton.ImageOptions.Image = Costs.Presentation.Properties.Resources.классификатор;
            this.ОКПДButton.Name = "ОКПДButton";
            this.ОКПДButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ОКПДButtonItemClick);
            // 
            // barButtonItemПоискОКПД2ПоОКПД
            // 
            this.barButtonItemПоискОКПД2ПоОКПД.Caption = @"Поиск ОКПД2 по ОКПД";
            this.barButtonItemПоискОКПД2ПоОКПД.Id = 10;
            this.barButtonItemПоискОКПД2ПоОКПД.ImageOptions.Image = Costs.Presentation.Properties.Resources.классификатор;
            this.barButtonItemПоискОКПД2ПоОКПД.Name = "barButtonItemПоискОКПД2ПоОКПД";
            this.barButtonItemПоискОКПД2ПоОКПД.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemПоискОКПД2ПоОКПД_ItemClick);
            // 
            // barButtonItemПоискОКВЭД2ПоОКВЭД
            // 
            this.barButtonItemПоискОКВЭД2ПоОКВЭД.Caption = @"Поиск ОКВЭД2 по ОКВЭД";
            this.barButtonItemПоискОКВЭД2ПоОКВЭД.Id = 11;
            this.barButtonItemПоискОКВЭД2ПоОКВЭД.ImageOptions.Image = Costs.Presentation.Properties.Resources.классификатор;
            this.barButtonItemПоискОКВЭД2ПоОКВЭД.Name = "barButtonItemПоискОКВЭД2ПоОКВЭД";
            this.barButtonItemПоискОКВЭД2ПоОКВЭД.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemПоискОКВЭД2ПоОКВЭД_ItemClick);
            // 
            // documentManager1
            // 
            this.documentManager1.BarAndDockingController = this.barAndDockingController1;
            this.documentManager1.MdiParent = this;
            this.documentManager1.View = this.tabbedView1;
            this.documentManager1.ViewCollection.AddRange(new DevExpress.XtraBars.Docking2010.Views.BaseView[] {
            this.tabbedView1});
            // 
            // barAndDockingController1
            // 
            this.barAndDockingController1.AppearancesRibbon.Item.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)( 204)));
            this.barAndDockingController1.AppearancesRibbon.Item.Options.UseFont = true;
            this.barAndDockingController1.AppearancesRibbon.ItemHovered.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)( 204)));
            this.barAndDockingController1.AppearancesRibbon.ItemHovered.Options.UseFont = true;
            this.barAndDockingController1.AppearancesRibbon.ItemPressed.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)( 204)));
            this.barAndDockingController1.AppearancesRibbon.ItemPressed.Options.UseFont = true;
            this.barAndDockingController1.AppearancesRibbon.PageHeader.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)( 204)));
            this.barAndDockingController1.AppearancesRibbon.PageHeader.Options.UseFont = true;
            this.barAndDockingController1.PropertiesBar.AllowLinkLighting = false;
            this.barAndDockingController1.PropertiesBar.DefaultGlyphSize = new Size(16, 16);
            this.barAndDockingController1.PropertiesBar.DefaultLargeGlyphSize = new Size(32, 32);
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.AllowTrimPageText = false;
            this.ribbonControl1.ApplicationButtonDropDownControl = this.backstageViewControl1;
            this.ribbonControl1.AutoSizeItems = true;
            this.ribbonControl1.Controller = this.barAndDockingController1;
            this.ribbonControl1.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)( 204)));
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl1.ExpandCollapseItem,
            this.поставщикиButtonItem,
            this.источникиФинансированияButtonItem,
            this.категорииРасходовButtonItem,
            this.окдпButtonItem,
            this.оквэдButtonItem,
            this.ОКПДButton,
            this.barButtonItemПоискОКПД2ПоОКПД,
            this.barButtonItemПоискОКВЭД2ПоОКВЭД,
            this.аналитикаПоОплатамButtonItem,
            this.статьиButtonItem,
            this.извещенияИКонтрактыButtonItem,
            this.лимитыButtonItem,
            this.аналитикаПоставкиButtonItem,
            this.реестрЗакупокButtonItem,
            this.выборИспользуемыхФункцийButtonItem,
            this.пользователиButtonItem,
            this.инструкцияButtonItem,
            this.лицензияButtonItem,
            this.подсказкиButtonItem,
            this.печатнаяФормаПз223ButtonItem,
            this._1ЗакупкиButton,
            this.фз44ButtonItem,
            this.BarButtonItemКвартальныйОтчет,
            this.CheckUpdateButton,
            this.информацияОбОрганизацииButtonItem,
            this.заказчикиButtonItem,
            this.ответственныеЛицаButtonItem,
            this.подразделенияButtonItem,
            this.barButtonItemНМЦКGroupКонтракт,
            this.справочноПравоваяСистемаButton,
            this.btnРасчетСроков,
            this.barButtonItem2,
            this.кбкBarButtonItem,
            this.отчетСМПBarButtonItem,
            this.окпд2кпес2008ButtonItem,
            this.uploadLogButton,
            this.оквэд2barButtonItem,
            this.аналитикаПоЛимитам2ButtonItem,
            this.barButtonItemОрганизаторы,
            this.barStaticItemEmpty,
            this.barStaticItemEmail,
            this.newsButton,
            this.barButtonItemНастройкиСети,
            this.barButtonItemАктСверкиИсполнения,
            this.barButtonItemМоиПредставления,
            this.barButtonItemЗапланированыКПроведению,
            this.barButtonItemПроведены,
            this.barButtonItemЗаключеныКонтракты,
            this.barButtonItemПоискТЗвЕИС,
            this.barButtonItemПоискПоставщиковвЕИС,
            this.barStaticItemPhone2,
            this.barButtonOthers,
            this.barButtonItemПоискКТРУ,
            this.barButtonItemРасчетНМЦКВеб,
            this.barButtonItemРасчетНМЦКДляЛекарств,
            this.barButtonItemРасчетНМЦКГсм,
            this.barButtonItem14,
            this.skinRibbonGalleryBarItem,
            this.barButtonItemПодключения,
            this.barButtonItemСпроситьЭксперта,
            this.barButtonItemНаИсполнении,
            this.barButtonItemПрямыеДоговоры,
            this.barButtonItemПоискЛекарственныхПрепаратов,
            this.barButtonItemЕжемесячныйОтчет223ФЗ,
            this.barButtonItemВсеЗакупкиУпрощенный,
            this.ПланыЗакупок223Button,
            this.barSubItem2,
            this.barLinkContainerItem1,
            this.barLinkContainerItem2,
            this.barStaticItemТелефон8800,
            this.barSubItem3,
            this.barButtonItem5,
            this.barButtonItemЗадатьВопросВЧатеInHeader,
            this.barButtonItemРасчетПеней,
            this.btnПГ,
            this.barButtonItemArchive,
            this.tenderplanButton,
            this.barButtonItemЛимиты,
            this.barLinkContainerItem3,
            this.barButtonItem12,
            this.barStaticItem1,
            this.skinRibbonGalleryBarItem2,
            this.barEditItem1,
            this.barEditItem2,
            this.barEditItem3,
            this.barStaticItem2,
            this.barEditItem4,
            this.barMdiChildrenListItem1,
            this.barDockingMenuItem1,
            this.barStaticItem3,
            this.barSubItem4,
            this.barHeaderItem1,
            this.barLinkContainerItem4,
            this.barButtonGroup1,
            this.barButtonItem15,
            this.barWorkspaceMenuItem1,
            this.barButtonItemПГна2021,
            this.barButtonItemПГ21,
            this.barButtonItem17,
            this.оквэд2ВПланированииbarButtonItem,
            this.barButtonItemРасчетНМЦКАнализРынка,
            this.barButtonItemНМЦКАнализРынкаКонтракт,
            this.barButtonItemDemoArchive,
            this.barButtonItemDemoПГнаНовыйГод,
            this.окпд2кпес2008ВЗакупкиButtonItem,
            this.способыЗакупкиButtonItem,
            this.barButtonItemДоляРос,
            this.barButtonItemПГнаНовыйГод,
            this.barButtonItem3,
            this.barButtonItemBrowser,
            this.licenceExpiringBarStaticItem,
            this.requestProlongationBarButtonItem,
            this.wellDoneDevExpress,
            this.barButtonItemНМЦКОхрана,
            this.barButtonItemПланированиеЗакупок,
            this.barButtonItemПлатежныеРеквизитыЗаказчиков,
            this.barButtonПроверкаКонтрагента,
            this.barButtonСуммаПрописьюИндс,
            this.barButtonItemUpdateClient,
            this.barButtonItem6,
            this.barButtonItemПоставкиИОплаты,
            this.barButtonItemИИЭкспертПоЗакону,
            this.barButtonItemЗапросЦен,
            this.отчетСМП223BarButtonItem});
            this.ribbonControl1.ItemsVertAlign = DevExpress.Utils.VertAlignment.Center;
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.MaxItemId = 78;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.PageHeaderItemLinks.Add(this.barButtonItemUpdateClient);
            this.ribbonControl1.PageHeaderItemLinks.Add(this.licenceExpiringBarStaticItem, true);
            this.ribbonControl1.PageHeaderItemLinks.Add(this.requestProlongationBarButtonItem);
            this.ribbonControl1.PageHeaderItemLinks.Add(this.wellDoneDevExpress);
            this.ribbonControl1.PageHeaderItemLinks.Add(this.barStaticItemТелефон8800);
            this.ribbonControl1.PageHeaderItemLinks.Add(this.barButtonItemЗадатьВопросВЧатеInHeader);
            this.ribbonControl1.PageHeaderItemLinks.Add(this.инструкцияButtonItem);
            this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPageПланирование,
            this.ribbonPageРаботаСЗакупками,
            this.ribbonPageКонтракты,
            this.ribbonPageПрочее});
            this.ribbonControl1.QuickToolbarItemLinks.Add(this.barButtonItem5);
            this.ribbonControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1,
            this.repositoryItemHypertextLabel1,
            this.repositoryItemFontEdit1,
            this.repositoryItemButtonEdit2});
            this.ribbonControl1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2010;
            this.ribbonControl1.ShowCategoryInCaption = false;
            this.ribbonControl1.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl1.ShowItemCaptionsInPageHeader = true;
            this.ribbonControl1.ShowQatLocationSelector = false;
            this.ribbonControl1.ShowToolbarCustomizeItem = false;
            this.ribbonControl1.Size = new System.Drawing.Size(1654, 132);
            this.ribbonControl1.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl1.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Above;
            this.ribbonControl1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ribbonControl1_ItemClick);
            // 
            // backstageViewControl1
            // 
            this.backstageViewControl1.Controller = this.barAndDockingController2;
            this.backstageViewControl1.Controls.Add(this.backstageViewClientControl1);
            this.backstageViewControl1.Controls.Add(this.backstageViewClientControlРабочееМесто);
            this.backstageViewControl1.Controls.Add(this.backstageViewClientControl2);
            this.backstageViewControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }
    }
}
