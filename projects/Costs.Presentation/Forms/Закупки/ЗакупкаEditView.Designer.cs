namespace Costs.Forms.Закупки
{
    partial class ЗакупкаEditView
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Mirivex.UICommon.DummyDataSource<long?> dummyDataSource1 = new Mirivex.UICommon.DummyDataSource<long?>();
            Mirivex.UICommon.DummyDataSource<string> dummyDataSource2 = new Mirivex.UICommon.DummyDataSource<string>();
            Mirivex.UICommon.DummyDataSource<long?> dummyDataSource3 = new Mirivex.UICommon.DummyDataSource<long?>();
            Mirivex.UICommon.DummyDataSource<string> dummyDataSource4 = new Mirivex.UICommon.DummyDataSource<string>();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ЗакупкаEditView));
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            this.заказчикLookupControl = new Mirivex.Controls.DXLookupControls.DXLookupControlЗаказчик();
            this.ответственноеЛицоLookupControl = new Mirivex.Controls.DXLookupControls.DXLookupControlОтветственноеЛицо();
            this.defaultToolTipController = new DevExpress.Utils.DefaultToolTipController(this.components);
            this.запросЦенControl = new Costs.Presentation.Forms.Закупки.Извещения.ЗапросЦенControl();
            this.инфоОЗакупкеPageControl1 = new Costs.Presentation.Forms.Закупки.ИнфаОЗакупке.ИнфоОЗакупкеPageControl();
            this.извещениеControl1 = new Costs.Presentation.Forms.Закупки.Извещения.ИзвещениеControl();
            this.контрактEditControl = new Costs.Forms.Закупки.КонтрактEditControl();
            this.контрактУпрощенныйEditControl = new Costs.Forms.Закупки.КонтрактУпрощенныйEditControl();
            this.документыИсполненияControl = new Costs.Presentation.Forms.Закупки.Контракты.Исполнение.ДокументыИсполненияControl();
            this.прикрепленныеФайлыListControl = new Costs.Presentation.View.Editors.ФайлыListControl();
            this.пользовательскоеУведомлениеListControl = new Costs.Presentation.View.ListControls.ПользовательскоеУведомлениеListControl();
            this.checkBoxТолькоРеестровыеНомераИИдентификаторы = new System.Windows.Forms.CheckBox();
            this.hintButtonРеестровыйНомерЗакупки = new Mirivex.Controls.HintButton();
            this.hintButton2 = new Mirivex.Controls.HintButton();
            this.отправкаНаООСControl = new Costs.Presentation.View.ОтправкаНаООС.ОтправкаНаООСControl();
            this.выгрузкаФкПечатнаяФормаControl = new Costs.Presentation.Forms.Закупки.ВыгрузкаФк.ВыгрузкаФкControl();
            this.выгрузкаФкПереключательControl = new Costs.Presentation.Forms.Закупки.ВыгрузкаФк.ВыгрузкаФкControl();
            this.этапЗакупкиControl = new Costs.Presentation.View.Controls.ЭтапЗакупкиControl();
            this.способРазмещенияComboTreeBox = new Mirivex.Controls.TreeComboLookupControls.СпособЗакупкиTreeComboControl();
            this.autoCompleteControl = new Mirivex.Controls.AutoComplete.AutoCompleteControl();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.закупкаToolTipsPanel1 = new Costs.Presentation.View.Editors.ЗакупкаToolTipsPanel();
            this.mainTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.запросЦенTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPageИнфоОЗакупке = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPageИзвещение = new DevExpress.XtraTab.XtraTabPage();
            this.контрактTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControl5 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.контрактУпрощенныйTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPageИсполнение = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControlИсполнениеTab = new DevExpress.XtraLayout.LayoutControl();
            this.textEditИспВнутрНомер = new DevExpress.XtraEditors.TextEdit();
            this.textEditИспРегНом = new DevExpress.XtraEditors.TextEdit();
            this.textEditИспДатаКонтракта = new DevExpress.XtraEditors.TextEdit();
            this.textEditСтатусИсполнения = new DevExpress.XtraEditors.TextEdit();
            this.textEditИспИнн = new DevExpress.XtraEditors.TextEdit();
            this.textEditИспНомерКонтракта = new DevExpress.XtraEditors.TextEdit();
            this.textEditИспПоставщик = new DevExpress.XtraEditors.TextEdit();
            this.textEditОплачено = new DevExpress.XtraEditors.TextEdit();
            this.textEditПоставлено = new DevExpress.XtraEditors.TextEdit();
            this.textEditЗаключено = new DevExpress.XtraEditors.TextEdit();
            this.textEditОплаченоСУчетомВозвратов = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup9 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem58 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem59 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem60 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem61 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem43 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem62 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem63 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem57 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem44 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem45 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem64 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem65 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemИспВнутрНомер = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem46 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItemОплаченоСУчетомВозвратов = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemСтатусИсполнения = new DevExpress.XtraLayout.LayoutControlItem();
            this.файлыXtraTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPageУведомления = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPageЕИС = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControl4 = new DevExpress.XtraLayout.LayoutControl();
            this.checkEditПриостановитьЗагрузку = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControl9 = new DevExpress.XtraLayout.LayoutControl();
            this.textEditНомерВРамкахППЗ = new DevExpress.XtraEditors.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.textEditНомерПз = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup12 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem47 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup13 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem48 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem69 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem70 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem51 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem71 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleSeparator2 = new DevExpress.XtraLayout.SimpleSeparator();
            this.emptySpaceItem52 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.номерВРамкахППГTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.номерПозицииВПланГрафикеTextBox = new DevExpress.XtraEditors.TextEdit();
            this.textBoxНомерПГ = new DevExpress.XtraEditors.TextEdit();
            this.икзTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem12 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroupСвязьСПгг = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem32 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.номерЗакупкиВРамказППГlayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.номерЗакупкиВРамкахППГemptySpaceItem = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem33 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem32 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem35 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.реестровыйНомерTextBox = new DevExpress.XtraEditors.ButtonEdit();
            this.реестровыйНомерКонтрактаTextEdit = new DevExpress.XtraEditors.ButtonEdit();
            this.загрузитьButton = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup7 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.tabbedControlGroupЕисTabs = new DevExpress.XtraLayout.TabbedControlGroup();
            this.layoutControlGroupСвязьСПз = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem73 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupЗагрузкаИзЕис = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem25 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItemHint = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupОтправкаВЕис = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem11 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroupСвязьСПг = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem36 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItemРеестровыйНомерЗакупки = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem27 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemРеестровыйНомерЗакупкиHint = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem17 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.xtraTabPageФк = new DevExpress.XtraTab.XtraTabPage();
            this.topLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.labelControlОтветственноеЛицо = new DevExpress.XtraEditors.LabelControl();
            this.labelControlОснованиеЗаключения = new DevExpress.XtraEditors.LabelControl();
            this.labelControlСпособЗакупки = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonПроверить = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonSaveЗакупка = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonЗакрыть = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEditОснование = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlGroupОсновныеСвойстваЗакупки = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroupGrid = new DevExpress.XtraLayout.LayoutControlGroup();
            this.заказчикLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemСпособЗакупки = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemПроверить = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.ответственноеЛицоLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.основаниеЗаключенияLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemСпособLabel = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemОснованиеЗаключенияLabel = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemОтветственноеЛицоLabel = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem8 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem9 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem10 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem14 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem15 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem26 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem30 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem31 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem29 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem38 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.barCheckItemОтправлятьВнешнийНомер = new DevExpress.XtraBars.BarCheckItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControl1 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl2 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl3 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl4 = new DevExpress.XtraBars.BarDockControl();
            this.barCheckItem1 = new DevExpress.XtraBars.BarCheckItem();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.navBarChecker = new Mirivex.Controls.NavBarChecker();
            this.emptySpaceItem7 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem16 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem18 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem20 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem24 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem28 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem19 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutConverter1 = new DevExpress.XtraLayout.Converter.LayoutConverter(this.components);
            this.defaultToolTipController1 = new DevExpress.Utils.DefaultToolTipController(this.components);
            this.checkBoxЗагрузитьИзвещение = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkBoxЗагрузитьПроведение = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkBoxЗагрузитьКонтракт = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkBoxЗагрузитьИсполнение = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.autoCompleteControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainTabControl)).BeginInit();
            this.mainTabControl.SuspendLayout();
            this.запросЦенTabPage.SuspendLayout();
            this.xtraTabPageИнфоОЗакупке.SuspendLayout();
            this.xtraTabPageИзвещение.SuspendLayout();
            this.контрактTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl5)).BeginInit();
            this.layoutControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            this.контрактУпрощенныйTabPage.SuspendLayout();
            this.xtraTabPageИсполнение.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlИсполнениеTab)).BeginInit();
            this.layoutControlИсполнениеTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditИспВнутрНомер.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditИспРегНом.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditИспДатаКонтракта.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditСтатусИсполнения.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditИспИнн.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditИспНомерКонтракта.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditИспПоставщик.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditОплачено.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditПоставлено.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditЗаключено.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditОплаченоСУчетомВозвратов.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem58)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem59)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem60)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem61)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem62)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem63)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem57)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem45)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem64)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem65)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemИспВнутрНомер)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem46)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemОплаченоСУчетомВозвратов)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemСтатусИсполнения)).BeginInit();
            this.файлыXtraTabPage.SuspendLayout();
            this.xtraTabPageУведомления.SuspendLayout();
            this.xtraTabPageЕИС.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl4)).BeginInit();
            this.layoutControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditПриостановитьЗагрузку.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl9)).BeginInit();
            this.layoutControl9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditНомерВРамкахППЗ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditНомерПз.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem47)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem48)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem69)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem70)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem51)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem71)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem52)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.номерВРамкахППГTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.номерПозицииВПланГрафикеTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxНомерПГ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.икзTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupСвязьСПгг)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.номерЗакупкиВРамказППГlayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.номерЗакупкиВРамкахППГemptySpaceItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.реестровыйНомерTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.реестровыйНомерКонтрактаTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroupЕисTabs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupСвязьСПз)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem73)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupЗагрузкаИзЕис)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemHint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupОтправкаВЕис)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupСвязьСПг)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemРеестровыйНомерЗакупки)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemРеестровыйНомерЗакупкиHint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem17)).BeginInit();
            this.xtraTabPageФк.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.topLayoutControl)).BeginInit();
            this.topLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditОснование.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupОсновныеСвойстваЗакупки)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.заказчикLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemСпособЗакупки)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemПроверить)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ответственноеЛицоLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.основаниеЗаключенияLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemСпособLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemОснованиеЗаключенияLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemОтветственноеЛицоLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxЗагрузитьИзвещение.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxЗагрузитьПроведение.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxЗагрузитьКонтракт.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxЗагрузитьИсполнение.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            this.SuspendLayout();
            // 
            // заказчикLookupControl
            // 
            this.defaultToolTipController1.SetAllowHtmlText(this.заказчикLookupControl, DevExpress.Utils.DefaultBoolean.Default);
            this.defaultToolTipController.SetAllowHtmlText(this.заказчикLookupControl, DevExpress.Utils.DefaultBoolean.Default);
            this.заказчикLookupControl.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.заказчикLookupControl.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.заказчикLookupControl.Appearance.Options.UseFont = true;
            this.заказчикLookupControl.Location = new System.Drawing.Point(192, 12);
            this.заказчикLookupControl.Margin = new System.Windows.Forms.Padding(0);
            this.заказчикLookupControl.MinimumSize = new System.Drawing.Size(100, 0);
            this.заказчикLookupControl.Name = "заказчикLookupControl";
            this.заказчикLookupControl.SelectedItem = null;
            this.заказчикLookupControl.ShowToolTips = true;
            this.заказчикLookupControl.Size = new System.Drawing.Size(631, 20);
            this.заказчикLookupControl.SupressChangeEventOnAssign = false;
            this.заказчикLookupControl.SupressRedundantEventOnSelect = false;
            this.заказчикLookupControl.TabIndex = 1;
            this.заказчикLookupControl.ToolTipController = null;
            // 
            // ответственноеЛицоLookupControl
            // 
            this.defaultToolTipController1.SetAllowHtmlText(this.ответственноеЛицоLookupControl, DevExpress.Utils.DefaultBoolean.Default);
            this.defaultToolTipController.SetAllowHtmlText(this.ответственноеЛицоLookupControl, DevExpress.Utils.DefaultBoolean.Default);
            this.ответственноеЛицоLookupControl.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ответственноеЛицоLookupControl.Appearance.Options.UseFont = true;
            this.ответственноеЛицоLookupControl.Location = new System.Drawing.Point(1024, 60);
            this.ответственноеЛицоLookupControl.Margin = new System.Windows.Forms.Padding(0);
            this.ответственноеЛицоLookupControl.MinimumSize = new System.Drawing.Size(100, 0);
            this.ответственноеЛицоLookupControl.Name = "ответственноеЛицоLookupControl";
            this.ответственноеЛицоLookupControl.SelectedItem = null;
            this.ответственноеЛицоLookupControl.ShowToolTips = true;
            this.ответственноеЛицоLookupControl.Size = new System.Drawing.Size(682, 20);
            this.ответственноеЛицоLookupControl.SupressChangeEventOnAssign = false;
            this.ответственноеЛицоLookupControl.SupressRedundantEventOnSelect = false;
            this.ответственноеЛицоLookupControl.TabIndex = 4;
            this.ответственноеЛицоLookupControl.ToolTipController = null;
            // 
            // запросЦенControl
            // 
            this.defaultToolTipController.SetAllowHtmlText(this.запросЦенControl, DevExpress.Utils.DefaultBoolean.Default);
            this.defaultToolTipController1.SetAllowHtmlText(this.запросЦенControl, DevExpress.Utils.DefaultBoolean.Default);
            this.запросЦенControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.запросЦенControl.Location = new System.Drawing.Point(0, 0);
            this.запросЦенControl.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.запросЦенControl.Name = "запросЦенControl";
            this.запросЦенControl.Size = new System.Drawing.Size(1647, 1031);
            this.запросЦенControl.TabIndex = 0;
            // 
            // инфоОЗакупкеPageControl1
            // 
            this.defaultToolTipController.SetAllowHtmlText(this.инфоОЗакупкеPageControl1, DevExpress.Utils.DefaultBoolean.Default);
            this.defaultToolTipController1.SetAllowHtmlText(this.инфоОЗакупкеPageControl1, DevExpress.Utils.DefaultBoolean.Default);
            this.инфоОЗакупкеPageControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.инфоОЗакупкеPageControl1.Location = new System.Drawing.Point(0, 0);
            this.инфоОЗакупкеPageControl1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.инфоОЗакупкеPageControl1.Name = "инфоОЗакупкеPageControl1";
            this.инфоОЗакупкеPageControl1.Size = new System.Drawing.Size(1647, 1031);
            this.инфоОЗакупкеPageControl1.TabIndex = 0;
            // 
            // извещениеControl1
            // 
            this.defaultToolTipController.SetAllowHtmlText(this.извещениеControl1, DevExpress.Utils.DefaultBoolean.Default);
            this.defaultToolTipController1.SetAllowHtmlText(this.извещениеControl1, DevExpress.Utils.DefaultBoolean.Default);
            this.извещениеControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.извещениеControl1.Location = new System.Drawing.Point(0, 0);
            this.извещениеControl1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.извещениеControl1.Name = "извещениеControl1";
            this.извещениеControl1.Size = new System.Drawing.Size(1647, 1031);
            this.извещениеControl1.TabIndex = 0;
            // 
            // контрактEditControl
            // 
            this.defaultToolTipController.SetAllowHtmlText(this.контрактEditControl, DevExpress.Utils.DefaultBoolean.Default);
            this.defaultToolTipController1.SetAllowHtmlText(this.контрактEditControl, DevExpress.Utils.DefaultBoolean.Default);
            this.контрактEditControl.AutoScroll = true;
            dummyDataSource1.Value = null;
            this.контрактEditControl.EisXmlId = dummyDataSource1;
            this.контрактEditControl.Location = new System.Drawing.Point(12, 12);
            this.контрактEditControl.Margin = new System.Windows.Forms.Padding(4);
            this.контрактEditControl.MinimumSize = new System.Drawing.Size(1296, 0);
            this.контрактEditControl.Name = "контрактEditControl";
            this.контрактEditControl.Size = new System.Drawing.Size(1623, 1007);
            this.контрактEditControl.TabIndex = 4;
            dummyDataSource2.Value = null;
            this.контрактEditControl.UrlEis223 = dummyDataSource2;
            // 
            // контрактУпрощенныйEditControl
            // 
            this.defaultToolTipController1.SetAllowHtmlText(this.контрактУпрощенныйEditControl, DevExpress.Utils.DefaultBoolean.Default);
            this.defaultToolTipController.SetAllowHtmlText(this.контрактУпрощенныйEditControl, DevExpress.Utils.DefaultBoolean.Default);
            this.контрактУпрощенныйEditControl.Dock = System.Windows.Forms.DockStyle.Fill;
            dummyDataSource3.Value = null;
            this.контрактУпрощенныйEditControl.EisXmlId = dummyDataSource3;
            this.контрактУпрощенныйEditControl.Location = new System.Drawing.Point(0, 0);
            this.контрактУпрощенныйEditControl.Margin = new System.Windows.Forms.Padding(1, 4, 1, 4);
            this.контрактУпрощенныйEditControl.Name = "контрактУпрощенныйEditControl";
            this.контрактУпрощенныйEditControl.Size = new System.Drawing.Size(1647, 1031);
            this.контрактУпрощенныйEditControl.TabIndex = 0;
            dummyDataSource4.Value = null;
            this.контрактУпрощенныйEditControl.UrlEis223 = dummyDataSource4;
            // 
            // документыИсполненияControl
            // 
            this.defaultToolTipController1.SetAllowHtmlText(this.документыИсполненияControl, DevExpress.Utils.DefaultBoolean.Default);
            this.defaultToolTipController.SetAllowHtmlText(this.документыИсполненияControl, DevExpress.Utils.DefaultBoolean.Default);
            this.документыИсполненияControl.Location = new System.Drawing.Point(12, 84);
            this.документыИсполненияControl.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.документыИсполненияControl.Name = "документыИсполненияControl";
            this.документыИсполненияControl.Size = new System.Drawing.Size(1623, 911);
            this.документыИсполненияControl.TabIndex = 5;
            // 
            // прикрепленныеФайлыListControl
            // 
            this.прикрепленныеФайлыListControl.AddActionSupported = true;
            this.прикрепленныеФайлыListControl.AddCopyActionSupported = true;
            this.defaultToolTipController.SetAllowHtmlText(this.прикрепленныеФайлыListControl, DevExpress.Utils.DefaultBoolean.Default);
            this.defaultToolTipController1.SetAllowHtmlText(this.прикрепленныеФайлыListControl, DevExpress.Utils.DefaultBoolean.Default);
            this.прикрепленныеФайлыListControl.AllowRowsReorder = false;
            this.прикрепленныеФайлыListControl.DeleteActionSupported = true;
            this.прикрепленныеФайлыListControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.прикрепленныеФайлыListControl.Location = new System.Drawing.Point(0, 0);
            this.прикрепленныеФайлыListControl.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.прикрепленныеФайлыListControl.MinimumSize = new System.Drawing.Size(353, 65);
            this.прикрепленныеФайлыListControl.Name = "прикрепленныеФайлыListControl";
            this.прикрепленныеФайлыListControl.OpenActionSupported = true;
            this.прикрепленныеФайлыListControl.Size = new System.Drawing.Size(1647, 1031);
            this.прикрепленныеФайлыListControl.TabIndex = 2;
            this.прикрепленныеФайлыListControl.УсловноеФорматированиеVisible = true;
            // 
            // пользовательскоеУведомлениеListControl
            // 
            this.пользовательскоеУведомлениеListControl.AddActionSupported = true;
            this.пользовательскоеУведомлениеListControl.AddCopyActionSupported = true;
            this.defaultToolTipController.SetAllowHtmlText(this.пользовательскоеУведомлениеListControl, DevExpress.Utils.DefaultBoolean.Default);
            this.defaultToolTipController1.SetAllowHtmlText(this.пользовательскоеУведомлениеListControl, DevExpress.Utils.DefaultBoolean.Default);
            this.пользовательскоеУведомлениеListControl.AllowRowsReorder = false;
            this.пользовательскоеУведомлениеListControl.DeleteActionSupported = true;
            this.пользовательскоеУведомлениеListControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.пользовательскоеУведомлениеListControl.Location = new System.Drawing.Point(0, 0);
            this.пользовательскоеУведомлениеListControl.Margin = new System.Windows.Forms.Padding(1, 4, 1, 4);
            this.пользовательскоеУведомлениеListControl.MinimumSize = new System.Drawing.Size(301, 65);
            this.пользовательскоеУведомлениеListControl.Name = "пользовательскоеУведомлениеListControl";
            this.пользовательскоеУведомлениеListControl.OpenActionSupported = true;
            this.пользовательскоеУведомлениеListControl.Size = new System.Drawing.Size(1647, 1031);
            this.пользовательскоеУведомлениеListControl.TabIndex = 0;
            this.пользовательскоеУведомлениеListControl.УсловноеФорматированиеVisible = true;
            // 
            // checkBoxТолькоРеестровыеНомераИИдентификаторы
            // 
            this.defaultToolTipController.SetAllowHtmlText(this.checkBoxТолькоРеестровыеНомераИИдентификаторы, DevExpress.Utils.DefaultBoolean.Default);
            this.defaultToolTipController1.SetAllowHtmlText(this.checkBoxТолькоРеестровыеНомераИИдентификаторы, DevExpress.Utils.DefaultBoolean.Default);
            this.checkBoxТолькоРеестровыеНомераИИдентификаторы.Location = new System.Drawing.Point(24, 182);
            this.checkBoxТолькоРеестровыеНомераИИдентификаторы.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.checkBoxТолькоРеестровыеНомераИИдентификаторы.Name = "checkBoxТолькоРеестровыеНомераИИдентификаторы";
            this.checkBoxТолькоРеестровыеНомераИИдентификаторы.Size = new System.Drawing.Size(1599, 20);
            this.checkBoxТолькоРеестровыеНомераИИдентификаторы.TabIndex = 121;
            this.checkBoxТолькоРеестровыеНомераИИдентификаторы.Text = "Только реестровые номера и идентификаторы";
            this.checkBoxТолькоРеестровыеНомераИИдентификаторы.UseVisualStyleBackColor = true;
            // 
            // hintButtonРеестровыйНомерЗакупки
            // 
            this.defaultToolTipController1.SetAllowHtmlText(this.hintButtonРеестровыйНомерЗакупки, DevExpress.Utils.DefaultBoolean.Default);
            this.defaultToolTipController.SetAllowHtmlText(this.hintButtonРеестровыйНомерЗакупки, DevExpress.Utils.DefaultBoolean.Default);
            this.hintButtonРеестровыйНомерЗакупки.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("hintButtonРеестровыйНомерЗакупки.BackgroundImage")));
            this.hintButtonРеестровыйНомерЗакупки.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.hintButtonРеестровыйНомерЗакупки.Location = new System.Drawing.Point(153, 12);
            this.hintButtonРеестровыйНомерЗакупки.Margin = new System.Windows.Forms.Padding(0, 3, 1, 3);
            this.hintButtonРеестровыйНомерЗакупки.MaximumSize = new System.Drawing.Size(22, 22);
            this.hintButtonРеестровыйНомерЗакупки.MinimumSize = new System.Drawing.Size(22, 22);
            this.hintButtonРеестровыйНомерЗакупки.Name = "hintButtonРеестровыйНомерЗакупки";
            this.hintButtonРеестровыйНомерЗакупки.Size = new System.Drawing.Size(22, 22);
            toolTipItem1.Text = "Требуется для выгрузки контракта, изменения извещения,отмены определения поставщи" +
    "ка";
            superToolTip1.Items.Add(toolTipItem1);
            this.hintButtonРеестровыйНомерЗакупки.SuperTip = superToolTip1;
            this.hintButtonРеестровыйНомерЗакупки.TabIndex = 116;
            // 
            // hintButton2
            // 
            this.defaultToolTipController1.SetAllowHtmlText(this.hintButton2, DevExpress.Utils.DefaultBoolean.Default);
            this.defaultToolTipController.SetAllowHtmlText(this.hintButton2, DevExpress.Utils.DefaultBoolean.Default);
            this.hintButton2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("hintButton2.BackgroundImage")));
            this.hintButton2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.hintButton2.Location = new System.Drawing.Point(153, 12);
            this.hintButton2.Margin = new System.Windows.Forms.Padding(1, 4, 1, 4);
            this.hintButton2.MaximumSize = new System.Drawing.Size(22, 22);
            this.hintButton2.MinimumSize = new System.Drawing.Size(22, 22);
            this.hintButton2.Name = "hintButton2";
            this.hintButton2.Size = new System.Drawing.Size(22, 22);
            toolTipItem2.Text = "Требуется для выгрузки извещения";
            superToolTip2.Items.Add(toolTipItem2);
            this.hintButton2.SuperTip = superToolTip2;
            this.hintButton2.TabIndex = 117;
            // 
            // отправкаНаООСControl
            // 
            this.defaultToolTipController.SetAllowHtmlText(this.отправкаНаООСControl, DevExpress.Utils.DefaultBoolean.Default);
            this.defaultToolTipController1.SetAllowHtmlText(this.отправкаНаООСControl, DevExpress.Utils.DefaultBoolean.Default);
            this.отправкаНаООСControl.Location = new System.Drawing.Point(24, 85);
            this.отправкаНаООСControl.Margin = new System.Windows.Forms.Padding(18, 20, 18, 20);
            this.отправкаНаООСControl.Name = "отправкаНаООСControl";
            this.отправкаНаООСControl.Size = new System.Drawing.Size(1474, 803);
            this.отправкаНаООСControl.TabIndex = 113;
            this.отправкаНаООСControl.ВерсияНеПрошедшаяКонтроль = false;
            // 
            // выгрузкаФкПечатнаяФормаControl
            // 
            this.defaultToolTipController1.SetAllowHtmlText(this.выгрузкаФкПечатнаяФормаControl, DevExpress.Utils.DefaultBoolean.Default);
            this.defaultToolTipController.SetAllowHtmlText(this.выгрузкаФкПечатнаяФормаControl, DevExpress.Utils.DefaultBoolean.Default);
            this.выгрузкаФкПечатнаяФормаControl.Caption = "Печатная форма";
            this.выгрузкаФкПечатнаяФормаControl.CheckedKind = Costs.Presentation.Forms.Закупки.ВыгрузкаФк.ВыгрузкаФкControl.ВыгрузкаKind.Исполнение;
            this.выгрузкаФкПечатнаяФормаControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.выгрузкаФкПечатнаяФормаControl.Location = new System.Drawing.Point(271, 10);
            this.выгрузкаФкПечатнаяФормаControl.Margin = new System.Windows.Forms.Padding(1, 4, 1, 4);
            this.выгрузкаФкПечатнаяФормаControl.Name = "выгрузкаФкПечатнаяФормаControl";
            this.выгрузкаФкПечатнаяФормаControl.Size = new System.Drawing.Size(1376, 1021);
            this.выгрузкаФкПечатнаяФормаControl.TabIndex = 1;
            this.выгрузкаФкПечатнаяФормаControl.ИсполнениеEnabled = true;
            this.выгрузкаФкПечатнаяФормаControl.КонтрактEnabled = false;
            // 
            // выгрузкаФкПереключательControl
            // 
            this.defaultToolTipController1.SetAllowHtmlText(this.выгрузкаФкПереключательControl, DevExpress.Utils.DefaultBoolean.Default);
            this.defaultToolTipController.SetAllowHtmlText(this.выгрузкаФкПереключательControl, DevExpress.Utils.DefaultBoolean.Default);
            this.выгрузкаФкПереключательControl.Caption = "Переключатель";
            this.выгрузкаФкПереключательControl.CheckedKind = Costs.Presentation.Forms.Закупки.ВыгрузкаФк.ВыгрузкаФкControl.ВыгрузкаKind.Контракт;
            this.выгрузкаФкПереключательControl.Dock = System.Windows.Forms.DockStyle.Left;
            this.выгрузкаФкПереключательControl.Location = new System.Drawing.Point(18, 10);
            this.выгрузкаФкПереключательControl.Margin = new System.Windows.Forms.Padding(1, 4, 1, 4);
            this.выгрузкаФкПереключательControl.Name = "выгрузкаФкПереключательControl";
            this.выгрузкаФкПереключательControl.Size = new System.Drawing.Size(253, 1021);
            this.выгрузкаФкПереключательControl.TabIndex = 0;
            this.выгрузкаФкПереключательControl.ИсполнениеEnabled = true;
            this.выгрузкаФкПереключательControl.КонтрактEnabled = true;
            // 
            // этапЗакупкиControl
            // 
            this.defaultToolTipController1.SetAllowHtmlText(this.этапЗакупкиControl, DevExpress.Utils.DefaultBoolean.Default);
            this.defaultToolTipController.SetAllowHtmlText(this.этапЗакупкиControl, DevExpress.Utils.DefaultBoolean.Default);
            this.этапЗакупкиControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.этапЗакупкиControl.Location = new System.Drawing.Point(139, 60);
            this.этапЗакупкиControl.Margin = new System.Windows.Forms.Padding(0);
            this.этапЗакупкиControl.MaximumSize = new System.Drawing.Size(475, 20);
            this.этапЗакупкиControl.MinimumSize = new System.Drawing.Size(475, 20);
            this.этапЗакупкиControl.Name = "этапЗакупкиControl";
            this.этапЗакупкиControl.Size = new System.Drawing.Size(475, 20);
            this.этапЗакупкиControl.SkipQuestions = false;
            this.этапЗакупкиControl.TabIndex = 0;
            this.этапЗакупкиControl.TabStop = false;
            this.этапЗакупкиControl.ThrowException = false;
            this.этапЗакупкиControl.VisibleЭтапЗакупкиЗапросЦен = false;
            // 
            // способРазмещенияComboTreeBox
            // 
            this.defaultToolTipController1.SetAllowHtmlText(this.способРазмещенияComboTreeBox, DevExpress.Utils.DefaultBoolean.Default);
            this.defaultToolTipController.SetAllowHtmlText(this.способРазмещенияComboTreeBox, DevExpress.Utils.DefaultBoolean.Default);
            this.способРазмещенияComboTreeBox.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.способРазмещенияComboTreeBox.CanSelectParents = false;
            this.способРазмещенияComboTreeBox.Location = new System.Drawing.Point(1024, 12);
            this.способРазмещенияComboTreeBox.Margin = new System.Windows.Forms.Padding(4);
            this.способРазмещенияComboTreeBox.MinimumSize = new System.Drawing.Size(100, 0);
            this.способРазмещенияComboTreeBox.Name = "способРазмещенияComboTreeBox";
            this.способРазмещенияComboTreeBox.NodeEqualityComparer = null;
            this.способРазмещенияComboTreeBox.PopupFormSize = new System.Drawing.Size(0, 0);
            this.способРазмещенияComboTreeBox.SelectedValue = null;
            this.способРазмещенияComboTreeBox.Size = new System.Drawing.Size(682, 20);
            this.способРазмещенияComboTreeBox.TabIndex = 8;
            this.способРазмещенияComboTreeBox.TreeNodesEmbedder = null;
            // 
            // autoCompleteControl
            // 
            this.defaultToolTipController1.SetAllowHtmlText(this.autoCompleteControl, DevExpress.Utils.DefaultBoolean.Default);
            this.defaultToolTipController.SetAllowHtmlText(this.autoCompleteControl, DevExpress.Utils.DefaultBoolean.Default);
            this.autoCompleteControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.autoCompleteControl.FormMinimumSize = new System.Drawing.Size(30, 20);
            this.autoCompleteControl.Location = new System.Drawing.Point(23, 675);
            this.autoCompleteControl.Manager = this.barManager;
            this.autoCompleteControl.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.autoCompleteControl.MinimumSize = new System.Drawing.Size(10, 10);
            this.autoCompleteControl.Name = "autoCompleteControl";
            this.autoCompleteControl.Size = new System.Drawing.Size(29, 50);
            this.autoCompleteControl.TabIndex = 7;
            this.autoCompleteControl.Visible = false;
            // 
            // barManager
            // 
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.MaxItemId = 0;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager;
            this.barDockControlTop.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.barDockControlTop.Size = new System.Drawing.Size(1770, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 1129);
            this.barDockControlBottom.Manager = this.barManager;
            this.barDockControlBottom.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.barDockControlBottom.Size = new System.Drawing.Size(1770, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }
    }
}
