namespace Costs.Forms.Закупки
{
	partial class КонтрактEditControl
	{
		/// <region>---------------------------------------------------------------ДИЗАЙНЕРО СОЗДАННЫЙ КОД

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.номерДоговораTextBox = new System.Windows.Forms.TextBox();
			this.регНомерTextBox = new System.Windows.Forms.TextBox();
			this.заключеноНаСуммуTextBox = new Mirivex.Controls.MirivexTextBox();
			this.оплаченоНаСуммуTextBox = new Mirivex.Controls.MirivexTextBox();
			this.поставленоНаСуммуTextBox = new Mirivex.Controls.MirivexTextBox();
			this.xtraTabControl = new DevExpress.XtraTab.XtraTabControl();
			this.спецификацииXtraTabPage = new DevExpress.XtraTab.XtraTabPage();
			this.panel4 = new DevExpress.XtraEditors.PanelControl();
			this.layoutControl7 = new DevExpress.XtraLayout.LayoutControl();
			this.спецификацияКонтрактаListControl1 = new Costs.Presentation.View.ListControls.СпецификацияКонтрактаListControl();
			this.labelSetMaxPriceWarn = new System.Windows.Forms.Label();
			this.невозможноОпределитьКоличествоCheckEdit = new DevExpress.XtraEditors.CheckEdit();
			this.НеКоличествоLinkLabel = new DevExpress.XtraEditors.HyperlinkLabelControl();
			this.максимальнаяИлиОриентировочнаяComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
			this.формулаЦеныКонтрактаTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.ценаКонтрактаDecimalTextBox = new Mirivex.Controls.DecimalTextBox();
			this.layoutControlGroup7 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItemМаксимальнаяЦенаКонтракта = new DevExpress.XtraLayout.LayoutControlItem();
			this.формулаЦеныКонтрактаLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemТипЦены = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemНеКоличествоCheckEdit = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemНеКоличествоLabel = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItemНеКоличество = new DevExpress.XtraLayout.EmptySpaceItem();
			this.emptySpaceItemНеколичество223 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.setMaxPriceWarnLayoutControl = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
			this.tpПериодИсполнення = new DevExpress.XtraTab.XtraTabPage();
			this.периодИсполненияControl = new Costs.Presentation.Forms.Закупки.Контракты.ЭтапыВКонтрактеControl();
			this.tpПланОплаты = new DevExpress.XtraTab.XtraTabPage();
			this.планОплатыКонтрактаListControl = new Costs.Presentation.View.ListControls.ПланОплатыКонтрактаListControl();
			this.generalInfoTabPage = new DevExpress.XtraTab.XtraTabPage();
			this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
			this.layoutControl4 = new DevExpress.XtraLayout.LayoutControl();
			this.textEditСуммаДоговоровССубподрядчикамиСМСП223ФЗ = new DevExpress.XtraEditors.TextEdit();
			this.checkEditЕстьСубподрядчикиСМСП223ФЗ = new DevExpress.XtraEditors.CheckEdit();
			this.местоПоставкиListControl = new Costs.Presentation.Forms.Закупки.Shared.МестоПоставки.МестоПоставкиListControl();
			this.checkEditБанковскоеСопровождение = new DevExpress.XtraEditors.CheckEdit();
			this.comboBoxEditКазначСопровождение = new DevExpress.XtraEditors.ComboBoxEdit();
			this.checkEditКазначСопровождение = new DevExpress.XtraEditors.CheckEdit();
			this.checkEditЧ16С4223ФЗ = new DevExpress.XtraEditors.CheckEdit();
			this.comboBoxEditЧ16С4223ФЗ = new DevExpress.XtraEditors.ComboBoxEdit();
			this.checkEditЗакупкаМедизделий = new DevExpress.XtraEditors.CheckEdit();
			this.isUnilateralRefusalCheckEdit = new DevExpress.XtraEditors.CheckEdit();
			this.checkEditВНацПроект = new DevExpress.XtraEditors.CheckEdit();
			this.checkEditБезБумажногоДоговора = new DevExpress.XtraEditors.CheckEdit();
			this.checkEditЗакрытНаСайтеГосЗакупок = new DevExpress.XtraEditors.CheckEdit();
			this.checkEditУдержаниеНеустоек = new DevExpress.XtraEditors.CheckEdit();
			this.checkEditСуммыБудутУменьшеныНаРазмерНалогов = new DevExpress.XtraEditors.CheckEdit();
			this.linkГдеВзятьНомерБг = new DevExpress.XtraEditors.HyperlinkLabelControl();
			this.textEditСуммаОбеспеченияБанковскойГарантииКонтракта = new DevExpress.XtraEditors.CalcEdit();
			this.textEditРеестровыйНомерБГДляОбеспеченияГарантии = new DevExpress.XtraEditors.TextEdit();
			this.textEditСуммаОбеспеченияГарантииТру = new DevExpress.XtraEditors.CalcEdit();
			this.comboBoxОбеспечениеГарантии = new DevExpress.XtraEditors.ComboBoxEdit();
			this.checkEditВвестиСрокТекстом = new DevExpress.XtraEditors.CheckEdit();
			this.textEditГарантияКачестваСрокТекстом = new DevExpress.XtraEditors.TextEdit();
			this.hintButtonРеквизитыОтчета = new Mirivex.Controls.HintButton();
			this.textEditТребованияКГарантииПроизводителяТовара = new DevExpress.XtraEditors.TextEdit();
			this.dateTimeControlГарантияКачестваДо = new Mirivex.Controls.DateTimeControl();
			this.textEditТребованияКГарантийномуОбслуживаниюТовара = new DevExpress.XtraEditors.TextEdit();
			this.примечаниеTextBox = new DevExpress.XtraEditors.MemoEdit();
			this.dateTimeControlГарантияКачестваС = new Mirivex.Controls.DateTimeControl();
			this.процентРаботПоСубподрядуDecimalTextBox = new Mirivex.Controls.DecimalTextBox();
			this.статусПоставщикаCombo = new DevExpress.XtraEditors.ComboBoxEdit();
			this.textEditРеквизитыОтчета = new DevExpress.XtraEditors.TextEdit();
			this.textEditОснованиеЗаключения = new DevExpress.XtraEditors.TextEdit();
			this.бюджетныеСредстваControl = new Costs.Presentation.View.Controls.ComboBoxWithButtonControl();
			this.comboBoxОбеспечениеКонтракта = new DevExpress.XtraEditors.ComboBoxEdit();
			this.textEditРазмерАванса = new DevExpress.XtraEditors.TextEdit();
			this.comboBoxEditЕдиницаИзмеренияРазмераАвансаКонтракт = new DevExpress.XtraEditors.ComboBoxEdit();
			this.textEditРеестровыйНомерБанковскойГарантии = new DevExpress.XtraEditors.TextEdit();
			this.textEditСуммаОбеспеченияКонтракта = new DevExpress.XtraEditors.CalcEdit();
			this.textEditПредметКонтракта = new DevExpress.XtraEditors.MemoEdit();
			this.textEditНомерОборонногоКонтракта = new DevExpress.XtraEditors.TextEdit();
			this.checkEditТребуетсяОбеспечениеИсполненияОбязательств = new DevExpress.XtraEditors.CheckEdit();
			this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutGroupДополнительно = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItemПримечание = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemНомерОборонногоКонтракта = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemСуммыБудутУменьшеныНаРазмерНалогов = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemУдержаниеНеустоек = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemЗакрытНаСайтеГосЗакупок = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemБезБумажногоДоговора = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemВНацПроект = new DevExpress.XtraLayout.LayoutControlItem();
			this.isUnilateralRefusalLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemComboBoxEditЧ16С4223ФЗ = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemCheckBoxЧ16С4223ФЗ = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemChkКазначСопровождение = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemКазначСопровождение = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemБанковскоеСопровождение = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItemКазначСопровождение = new DevExpress.XtraLayout.EmptySpaceItem();
			this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemЕстьСубподрядчикиСМСП223ФЗ = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemСуммаДоговоровССубподрядчикамиСМСП223ФЗ = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlGroupОбщаяИнформация = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemОснованиеЗаключенияКонтракта = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemБюджетФинансирования = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemРазмерАванса = new DevExpress.XtraLayout.LayoutControlItem();
			this.процентПривлеченияlayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlGroupРеквизитыОтчета = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItemРеквизитыОтчетаHint = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemРеквизитыОтчетаEdit = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.layoutControlGroupУсловияГарантииКачестваТру = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlGroupПараметрыГарантииКачества = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItemСрокГарантииС = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemТребованияКГарантийномуОбслуживанию = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemСрокГарантииПо = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutСуммаОбеспеченияГарантии = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutРеестровыйНомерБГДляОбеспеченияГарантии = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemТребуетсяОбеспечениеИсполненияОбязательств = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.layoutControlGroupОбеспечениеИсполнения = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemРеестровыйНомерГарантии = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemСуммаОбеспечения = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemСуммаОбеспеченияБанковскойГарантии = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemГдеВзятьНомерБг = new DevExpress.XtraLayout.LayoutControlItem();
			this.допСоглашенияTabPage = new DevExpress.XtraTab.XtraTabPage();
			this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
			this.layoutControl8 = new DevExpress.XtraLayout.LayoutControl();
			this.начальнаяСуммаTextBox = new DevExpress.XtraEditors.CalcEdit();
			this.допСоглашениеListControl1 = new Costs.Presentation.View.ListControls.ДопСоглашениеListControl();
			this.layoutControlGroup8 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
			this.simpleSeparator2 = new DevExpress.XtraLayout.SimpleSeparator();
			this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
			this.TabPageПлатежныеРеквизиты = new DevExpress.XtraTab.XtraTabPage();
			this.универсальныеПлатежныеРеквизитыВКонтрактеListControl = new Costs.Presentation.View.ListControls.УниверсальныеПлатежныеРеквизитыВКонтрактеListControl();
			this.defaultToolTipController = new DevExpress.Utils.DefaultToolTipController(this.components);
			this.генерироватьРегНомер = new System.Windows.Forms.Button();
			this.поставщикВКонтрактеLookupControl = new Costs.Presentation.Forms.Закупки.Контракты.Поставщики.ПоставщикВКонтрактеLookupControl();
			this.поставщикВКонтрактеSecondLookupControl = new Costs.Presentation.Forms.Закупки.Контракты.Поставщики.ПоставщикВКонтрактеLookupControl();
			this.датаЗаключенияDateTimePicker = new DevExpress.XtraEditors.DateEdit();
			this.megalayoutControl = new DevExpress.XtraLayout.LayoutControl();
			this.textEditСтатусИсполнения = new DevExpress.XtraEditors.TextEdit();
			this.simpleButtonAddПоставщик = new DevExpress.XtraEditors.SimpleButton();
			this.икзTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.megaLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
			this.икзEmptySpaceItem = new DevExpress.XtraLayout.EmptySpaceItem();
			this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
			this.икзLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem7 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.emptySpaceItem11 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.emptySpaceItemПоставщикSecond = new DevExpress.XtraLayout.EmptySpaceItem();
			this.layoutControlItemПоставщикВКонтракте = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemПоставщикВКонтрактеSecond = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem8 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.emptySpaceItem10 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.layoutControlItemСтатусИсполнения = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem9 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.emptySpaceItem12 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.navBarChecker = new Mirivex.Controls.NavBarChecker();
			this.defaultToolTipController1 = new DevExpress.Utils.DefaultToolTipController(this.components);
			this.navBarChecker1 = new Mirivex.Controls.NavBarChecker();
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).BeginInit();
			this.xtraTabControl.SuspendLayout();
			this.спецификацииXtraTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panel4)).BeginInit();
			this.panel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl7)).BeginInit();
			this.layoutControl7.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.невозможноОпределитьКоличествоCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.максимальнаяИлиОриентировочнаяComboBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.формулаЦеныКонтрактаTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemМаксимальнаяЦенаКонтракта)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.формулаЦеныКонтрактаLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemТипЦены)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemНеКоличествоCheckEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemНеКоличествоLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemНеКоличество)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemНеколичество223)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.setMaxPriceWarnLayoutControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
			this.tpПериодИсполнення.SuspendLayout();
			this.tpПланОплаты.SuspendLayout();
			this.generalInfoTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
			this.panelControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl4)).BeginInit();
			this.layoutControl4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textEditСуммаДоговоровССубподрядчикамиСМСП223ФЗ.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditЕстьСубподрядчикиСМСП223ФЗ.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditБанковскоеСопровождение.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditКазначСопровождение.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditКазначСопровождение.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditЧ16С4223ФЗ.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditЧ16С4223ФЗ.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditЗакупкаМедизделий.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.isUnilateralRefusalCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditВНацПроект.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditБезБумажногоДоговора.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditЗакрытНаСайтеГосЗакупок.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditУдержаниеНеустоек.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditСуммыБудутУменьшеныНаРазмерНалогов.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditСуммаОбеспеченияБанковскойГарантииКонтракта.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditРеестровыйНомерБГДляОбеспеченияГарантии.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditСуммаОбеспеченияГарантииТру.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxОбеспечениеГарантии.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditВвестиСрокТекстом.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditГарантияКачестваСрокТекстом.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditТребованияКГарантииПроизводителяТовара.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditТребованияКГарантийномуОбслуживаниюТовара.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.примечаниеTextBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.статусПоставщикаCombo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditРеквизитыОтчета.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditОснованиеЗаключения.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxОбеспечениеКонтракта.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditРазмерАванса.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditЕдиницаИзмеренияРазмераАвансаКонтракт.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditРеестровыйНомерБанковскойГарантии.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditСуммаОбеспеченияКонтракта.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditПредметКонтракта.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditНомерОборонногоКонтракта.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditТребуетсяОбеспечениеИсполненияОбязательств.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutGroupДополнительно)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemПримечание)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemНомерОборонногоКонтракта)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemСуммыБудутУменьшеныНаРазмерНалогов)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemУдержаниеНеустоек)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemЗакрытНаСайтеГосЗакупок)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemБезБумажногоДоговора)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemВНацПроект)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.isUnilateralRefusalLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemComboBoxEditЧ16С4223ФЗ)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCheckBoxЧ16С4223ФЗ)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemChkКазначСопровождение)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemКазначСопровождение)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemБанковскоеСопровождение)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemКазначСопровождение)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemЕстьСубподрядчикиСМСП223ФЗ)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemСуммаДоговоровССубподрядчикамиСМСП223ФЗ)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupОбщаяИнформация)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemОснованиеЗаключенияКонтракта)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemБюджетФинансирования)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemРазмерАванса)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.процентПривлеченияlayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupРеквизитыОтчета)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemРеквизитыОтчетаHint)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemРеквизитыОтчетаEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupУсловияГарантииКачестваТру)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupПараметрыГарантииКачества)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemСрокГарантииС)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemТребованияКГарантийномуОбслуживанию)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemСрокГарантииПо)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutСуммаОбеспеченияГарантии)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutРеестровыйНомерБГДляОбеспеченияГарантии)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemТребуетсяОбеспечениеИсполненияОбязательств)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupОбеспечениеИсполнения)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemРеестровыйНомерГарантии)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemСуммаОбеспечения)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemСуммаОбеспеченияБанковскойГарантии)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemГдеВзятьНомерБг)).BeginInit();
			this.допСоглашенияTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
			this.panelControl3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl8)).BeginInit();
			this.layoutControl8.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.начальнаяСуммаTextBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.simpleSeparator2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
			this.TabPageПлатежныеРеквизиты.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.датаЗаключенияDateTimePicker.Properties.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.датаЗаключенияDateTimePicker.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.megalayoutControl)).BeginInit();
			this.megalayoutControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textEditСтатусИсполнения.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.икзTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.megaLayoutControlGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.икзEmptySpaceItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.икзLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemПоставщикSecond)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemПоставщикВКонтракте)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemПоставщикВКонтрактеSecond)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemСтатусИсполнения)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem12)).BeginInit();
			this.SuspendLayout();
			// 
			// номерДоговораTextBox
			// 
			this.defaultToolTipController1.SetAllowHtmlText(this.номерДоговораTextBox, DevExpress.Utils.DefaultBoolean.Default);
			this.defaultToolTipController.SetAllowHtmlText(this.номерДоговораTextBox, DevExpress.Utils.DefaultBoolean.Default);
			this.номерДоговораTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.номерДоговораTextBox.Location = new System.Drawing.Point(602, 40);
			this.номерДоговораTextBox.MaximumSize = new System.Drawing.Size(179, 20);
			this.номерДоговораTextBox.MaxLength = 255;
			this.номерДоговораTextBox.MinimumSize = new System.Drawing.Size(100, 4);
			this.номерДоговораTextBox.Name = "номерДоговораTextBox";
			this.номерДоговораTextBox.Size = new System.Drawing.Size(139, 20);
			this.номерДоговораTextBox.TabIndex = 1;
			// 
			// регНомерTextBox
			// 
			this.defaultToolTipController1.SetAllowHtmlText(this.регНомерTextBox, DevExpress.Utils.DefaultBoolean.Default);
			this.defaultToolTipController.SetAllowHtmlText(this.регНомерTextBox, DevExpress.Utils.DefaultBoolean.Default);
			this.регНомерTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.регНомерTextBox.Location = new System.Drawing.Point(602, 14);
			this.регНомерTextBox.MaximumSize = new System.Drawing.Size(179, 20);
			this.регНомерTextBox.MinimumSize = new System.Drawing.Size(100, 4);
			this.регНомерTextBox.Name = "регНомерTextBox";
			this.регНомерTextBox.Size = new System.Drawing.Size(139, 20);
			this.регНомерTextBox.TabIndex = 0;
			// 
			// заключеноНаСуммуTextBox
			// 
			this.defaultToolTipController1.SetAllowHtmlText(this.заключеноНаСуммуTextBox, DevExpress.Utils.DefaultBoolean.Default);
			this.defaultToolTipController.SetAllowHtmlText(this.заключеноНаСуммуTextBox, DevExpress.Utils.DefaultBoolean.Default);
			this.заключеноНаСуммуTextBox.GroupSeparatorSymbol = null;
			this.заключеноНаСуммуTextBox.Location = new System.Drawing.Point(131, 650);
			this.заключеноНаСуммуTextBox.MaximumSize = new System.Drawing.Size(120, 4);
			this.заключеноНаСуммуTextBox.MinimumSize = new System.Drawing.Size(120, 20);
			this.заключеноНаСуммуTextBox.Name = "заключеноНаСуммуTextBox";
			this.заключеноНаСуммуTextBox.ReadOnly = true;
			this.заключеноНаСуммуTextBox.Size = new System.Drawing.Size(120, 20);
			this.заключеноНаСуммуTextBox.TabIndex = 22;
			this.заключеноНаСуммуTextBox.TabStop = false;
			this.заключеноНаСуммуTextBox.TextBoxType = Mirivex.Controls.MirivexTextBox.MirivexTextBoxType.Text;
			// 
			// оплаченоНаСуммуTextBox
			// 
			this.defaultToolTipController1.SetAllowHtmlText(this.оплаченоНаСуммуTextBox, DevExpress.Utils.DefaultBoolean.Default);
			this.defaultToolTipController.SetAllowHtmlText(this.оплаченоНаСуммуTextBox, DevExpress.Utils.DefaultBoolean.Default);
			this.оплаченоНаСуммуTextBox.GroupSeparatorSymbol = null;
			this.оплаченоНаСуммуTextBox.Location = new System.Drawing.Point(583, 650);
			this.оплаченоНаСуммуTextBox.MaximumSize = new System.Drawing.Size(120, 4);
			this.оплаченоНаСуммуTextBox.MinimumSize = new System.Drawing.Size(120, 20);
			this.оплаченоНаСуммуTextBox.Name = "оплаченоНаСуммуTextBox";
			this.оплаченоНаСуммуTextBox.ReadOnly = true;
			this.оплаченоНаСуммуTextBox.Size = new System.Drawing.Size(120, 20);
			this.оплаченоНаСуммуTextBox.TabIndex = 23;
			this.оплаченоНаСуммуTextBox.TabStop = false;
			this.оплаченоНаСуммуTextBox.TextBoxType = Mirivex.Controls.MirivexTextBox.MirivexTextBoxType.Text;
			// 
			// поставленоНаСуммуTextBox
			// 
			this.defaultToolTipController1.SetAllowHtmlText(this.поставленоНаСуммуTextBox, DevExpress.Utils.DefaultBoolean.Default);
			this.defaultToolTipController.SetAllowHtmlText(this.поставленоНаСуммуTextBox, DevExpress.Utils.DefaultBoolean.Default);
			this.поставленоНаСуммуTextBox.GroupSeparatorSymbol = null;
			this.поставленоНаСуммуTextBox.Location = new System.Drawing.Point(363, 650);
			this.поставленоНаСуммуTextBox.MaximumSize = new System.Drawing.Size(120, 4);
			this.поставленоНаСуммуTextBox.MinimumSize = new System.Drawing.Size(120, 20);
			this.поставленоНаСуммуTextBox.Name = "поставленоНаСуммуTextBox";
			this.поставленоНаСуммуTextBox.ReadOnly = true;
			this.поставленоНаСуммуTextBox.Size = new System.Drawing.Size(120, 20);
			this.поставленоНаСуммуTextBox.TabIndex = 24;
			this.поставленоНаСуммуTextBox.TabStop = false;
			this.поставленоНаСуммуTextBox.TextBoxType = Mirivex.Controls.MirivexTextBox.MirivexTextBoxType.Text;
			// 
			// xtraTabControl
			// 
			this.xtraTabControl.Location = new System.Drawing.Point(12, 115);
			this.xtraTabControl.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.xtraTabControl.Name = "xtraTabControl";
			this.xtraTabControl.SelectedTabPage = this.спецификацииXtraTabPage;
			this.xtraTabControl.Size = new System.Drawing.Size(1030, 531);
			this.xtraTabControl.TabIndex = 0;
			this.xtraTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.спецификацииXtraTabPage,
            this.tpПериодИсполнення,
            this.tpПланОплаты,
            this.generalInfoTabPage,
            this.допСоглашенияTabPage,
            this.TabPageПлатежныеРеквизиты});
			// 
			// спецификацииXtraTabPage
			// 
			this.спецификацииXtraTabPage.Controls.Add(this.panel4);
			this.спецификацииXtraTabPage.Name = "спецификацииXtraTabPage";
			this.спецификацииXtraTabPage.Size = new System.Drawing.Size(1024, 503);
			this.спецификацииXtraTabPage.Text = "Спецификация";
			// 
			// panel4
			// 
			this.defaultToolTipController.SetAllowHtmlText(this.panel4, DevExpress.Utils.DefaultBoolean.Default);
			this.defaultToolTipController1.SetAllowHtmlText(this.panel4, DevExpress.Utils.DefaultBoolean.Default);
			this.panel4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panel4.Controls.Add(this.layoutControl7);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel4.Location = new System.Drawing.Point(0, 0);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(1024, 503);
			this.panel4.TabIndex = 2;
			// 
			// layoutControl7
			// 
			this.layoutControl7.AllowCustomization = false;
			this.layoutControl7.Controls.Add(this.спецификацияКонтрактаListControl1);
			this.layoutControl7.Controls.Add(this.labelSetMaxPriceWarn);
			this.layoutControl7.Controls.Add(this.невозможноОпределитьКоличествоCheckEdit);
			this.layoutControl7.Controls.Add(this.НеКоличествоLinkLabel);
			this.layoutControl7.Controls.Add(this.максимальнаяИлиОриентировочнаяComboBox);
			this.layoutControl7.Controls.Add(this.формулаЦеныКонтрактаTextEdit);
			this.layoutControl7.Controls.Add(this.ценаКонтрактаDecimalTextBox);
			this.layoutControl7.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl7.Location = new System.Drawing.Point(0, 0);
			this.layoutControl7.Name = "layoutControl7";
			this.layoutControl7.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(2875, 389, 650, 511);
			this.layoutControl7.Root = this.layoutControlGroup7;
			this.layoutControl7.Size = new System.Drawing.Size(1024, 503);
			this.layoutControl7.TabIndex = 3;
			this.layoutControl7.Text = "layoutControl7";
			// 
			// спецификацияКонтрактаListControl1
			// 
			this.спецификацияКонтрактаListControl1.AddActionSupported = true;
			this.спецификацияКонтрактаListControl1.AddCopyActionSupported = true;
			this.defaultToolTipController.SetAllowHtmlText(this.спецификацияКонтрактаListControl1, DevExpress.Utils.DefaultBoolean.Default);
			this.defaultToolTipController1.SetAllowHtmlText(this.спецификацияКонтрактаListControl1, DevExpress.Utils.DefaultBoolean.Default);
			this.спецификацияКонтрактаListControl1.AllowRowsReorder = false;
			this.спецификацияКонтрактаListControl1.DeleteActionSupported = false;
			this.спецификацияКонтрактаListControl1.Location = new System.Drawing.Point(2, 104);
			this.спецификацияКонтрактаListControl1.MinimumSize = new System.Drawing.Size(303, 65);
			this.спецификацияКонтрактаListControl1.Name = "спецификацияКонтрактаListControl1";
			this.спецификацияКонтрактаListControl1.OpenActionSupported = true;
			this.спецификацияКонтрактаListControl1.Size = new System.Drawing.Size(1020, 397);
			this.спецификацияКонтрактаListControl1.TabIndex = 23;
			this.спецификацияКонтрактаListControl1.УсловноеФорматированиеVisible = true;
			// 
			// labelSetMaxPriceWarn
			// 
			this.defaultToolTipController1.SetAllowHtmlText(this.labelSetMaxPriceWarn, DevExpress.Utils.DefaultBoolean.Default);
			this.defaultToolTipController.SetAllowHtmlText(this.labelSetMaxPriceWarn, DevExpress.Utils.DefaultBoolean.Default);
			this.labelSetMaxPriceWarn.ForeColor = System.Drawing.Color.Red;
			this.labelSetMaxPriceWarn.Location = new System.Drawing.Point(550, 41);
			this.labelSetMaxPriceWarn.MaximumSize = new System.Drawing.Size(325, 0);
			this.labelSetMaxPriceWarn.Name = "labelSetMaxPriceWarn";
			this.labelSetMaxPriceWarn.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
			this.labelSetMaxPriceWarn.Size = new System.Drawing.Size(325, 25);
			this.labelSetMaxPriceWarn.TabIndex = 22;
			this.labelSetMaxPriceWarn.Text = "Необходимо задать тип цены \'Максимальная цена контракта\'";
			// 
			// невозможноОпределитьКоличествоCheckEdit
			// 
			this.невозможноОпределитьКоличествоCheckEdit.Location = new System.Drawing.Point(498, 10);
			this.невозможноОпределитьКоличествоCheckEdit.Name = "невозможноОпределитьКоличествоCheckEdit";
			this.невозможноОпределитьКоличествоCheckEdit.Properties.Caption = "";
			this.невозможноОпределитьКоличествоCheckEdit.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.невозможноОпределитьКоличествоCheckEdit.Size = new System.Drawing.Size(19, 19);
			this.невозможноОпределитьКоличествоCheckEdit.StyleController = this.layoutControl7;
			this.невозможноОпределитьКоличествоCheckEdit.TabIndex = 20;
			// 
			// НеКоличествоLinkLabel
			// 
			this.НеКоличествоLinkLabel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.НеКоличествоLinkLabel.Location = new System.Drawing.Point(201, 2);
			this.НеКоличествоLinkLabel.Name = "НеКоличествоLinkLabel";
			this.НеКоличествоLinkLabel.Padding = new System.Windows.Forms.Padding(0, 11, 0, 11);
			this.НеКоличествоLinkLabel.Size = new System.Drawing.Size(93, 35);
			this.НеКоличествоLinkLabel.StyleController = this.layoutControl7;
			this.НеКоличествоLinkLabel.TabIndex = 21;
			this.НеКоличествоLinkLabel.TabStop = true;
			this.НеКоличествоLinkLabel.Tag = "ст.42 44-ФЗ";
			this.НеКоличествоLinkLabel.Text = "(ч.24 ст.22 44-ФЗ)";
			// 
			// максимальнаяИлиОриентировочнаяComboBox
			// 
			this.максимальнаяИлиОриентировочнаяComboBox.EditValue = "Ориентировочная цена контракта";
			this.максимальнаяИлиОриентировочнаяComboBox.Location = new System.Drawing.Point(6, 43);
			this.максимальнаяИлиОриентировочнаяComboBox.Name = "максимальнаяИлиОриентировочнаяComboBox";
			this.максимальнаяИлиОриентировочнаяComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.максимальнаяИлиОриентировочнаяComboBox.Size = new System.Drawing.Size(214, 20);
			this.максимальнаяИлиОриентировочнаяComboBox.StyleController = this.layoutControl7;
			this.максимальнаяИлиОриентировочнаяComboBox.TabIndex = 5;
			// 
			// формулаЦеныКонтрактаTextEdit
			// 
			this.формулаЦеныКонтрактаTextEdit.Location = new System.Drawing.Point(199, 72);
			this.формулаЦеныКонтрактаTextEdit.MaximumSize = new System.Drawing.Size(800, 0);
			this.формулаЦеныКонтрактаTextEdit.Name = "формулаЦеныКонтрактаTextEdit";
			this.формулаЦеныКонтрактаTextEdit.Size = new System.Drawing.Size(800, 20);
			this.формулаЦеныКонтрактаTextEdit.StyleController = this.layoutControl7;
			this.формулаЦеныКонтрактаTextEdit.TabIndex = 4;
			// 
			// ценаКонтрактаDecimalTextBox
			// 
			this.defaultToolTipController1.SetAllowHtmlText(this.ценаКонтрактаDecimalTextBox, DevExpress.Utils.DefaultBoolean.Default);
			this.defaultToolTipController.SetAllowHtmlText(this.ценаКонтрактаDecimalTextBox, DevExpress.Utils.DefaultBoolean.Default);
			this.ценаКонтрактаDecimalTextBox.GroupSeparatorSymbol = null;
			this.ценаКонтрактаDecimalTextBox.Location = new System.Drawing.Point(390, 43);
			this.ценаКонтрактаDecimalTextBox.MaximumSize = new System.Drawing.Size(150, 20);
			this.ценаКонтрактаDecimalTextBox.Name = "ценаКонтрактаDecimalTextBox";
			this.ценаКонтрактаDecimalTextBox.Size = new System.Drawing.Size(150, 20);
			this.ценаКонтрактаDecimalTextBox.TabIndex = 2;
			this.ценаКонтрактаDecimalTextBox.TextBoxType = Mirivex.Controls.MirivexTextBox.MirivexTextBoxType.Text;
			this.ценаКонтрактаDecimalTextBox.РазмерДробнойЧасти = 2;
			// 
			// layoutControlGroup7
			// 
			this.layoutControlGroup7.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutControlGroup7.GroupBordersVisible = false;
			this.layoutControlGroup7.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemМаксимальнаяЦенаКонтракта,
            this.формулаЦеныКонтрактаLayoutControlItem,
            this.layoutControlItemТипЦены,
            this.layoutControlItemНеКоличествоCheckEdit,
            this.layoutControlItemНеКоличествоLabel,
            this.emptySpaceItemНеКоличество,
            this.emptySpaceItemНеколичество223,
            this.setMaxPriceWarnLayoutControl,
            this.layoutControlItem11});
			this.layoutControlGroup7.Name = "Root";
			this.layoutControlGroup7.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.layoutControlGroup7.Size = new System.Drawing.Size(1024, 503);
			this.layoutControlGroup7.TextVisible = false;
			// 
			// layoutControlItemМаксимальнаяЦенаКонтракта
			// 
			this.layoutControlItemМаксимальнаяЦенаКонтракта.Control = this.ценаКонтрактаDecimalTextBox;
			this.layoutControlItemМаксимальнаяЦенаКонтракта.Location = new System.Drawing.Point(222, 39);
			this.layoutControlItemМаксимальнаяЦенаКонтракта.Name = "layoutControlItemМаксимальнаяЦенаКонтракта";
			this.layoutControlItemМаксимальнаяЦенаКонтракта.Padding = new DevExpress.XtraLayout.Utils.Padding(8, 8, 4, 4);
			this.layoutControlItemМаксимальнаяЦенаКонтракта.Size = new System.Drawing.Size(326, 29);
			this.layoutControlItemМаксимальнаяЦенаКонтракта.Text = "Максимальная цена контракта";
			this.layoutControlItemМаксимальнаяЦенаКонтракта.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
			this.layoutControlItemМаксимальнаяЦенаКонтракта.TextSize = new System.Drawing.Size(157, 13);
			this.layoutControlItemМаксимальнаяЦенаКонтракта.TextToControlDistance = 3;
			// 
			// формулаЦеныКонтрактаLayoutControlItem
			// 
			this.формулаЦеныКонтрактаLayoutControlItem.Control = this.формулаЦеныКонтрактаTextEdit;
			this.формулаЦеныКонтрактаLayoutControlItem.Location = new System.Drawing.Point(0, 68);
			this.формулаЦеныКонтрактаLayoutControlItem.MaxSize = new System.Drawing.Size(0, 34);
			this.формулаЦеныКонтрактаLayoutControlItem.MinSize = new System.Drawing.Size(1, 34);
			this.формулаЦеныКонтрактаLayoutControlItem.Name = "формулаЦеныКонтрактаLayoutControlItem";
			this.формулаЦеныКонтрактаLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(8, 8, 4, 10);
			this.формулаЦеныКонтрактаLayoutControlItem.Size = new System.Drawing.Size(1024, 34);
			this.формулаЦеныКонтрактаLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.формулаЦеныКонтрактаLayoutControlItem.Text = "Формула цены контракта";
			this.формулаЦеныКонтрактаLayoutControlItem.TextSize = new System.Drawing.Size(188, 13);
			// 
			// layoutControlItemТипЦены
			// 
			this.layoutControlItemТипЦены.Control = this.максимальнаяИлиОриентировочнаяComboBox;
			this.layoutControlItemТипЦены.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.layoutControlItemТипЦены.Location = new System.Drawing.Point(0, 39);
			this.layoutControlItemТипЦены.MaxSize = new System.Drawing.Size(222, 29);
			this.layoutControlItemТипЦены.MinSize = new System.Drawing.Size(222, 29);
			this.layoutControlItemТипЦены.Name = "layoutControlItemТипЦены";
			this.layoutControlItemТипЦены.Padding = new DevExpress.XtraLayout.Utils.Padding(6, 2, 4, 4);
			this.layoutControlItemТипЦены.Size = new System.Drawing.Size(222, 29);
			this.layoutControlItemТипЦены.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItemТипЦены.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
			this.layoutControlItemТипЦены.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemТипЦены.TextToControlDistance = 0;
			this.layoutControlItemТипЦены.TextVisible = false;
			// 
			// layoutControlItemНеКоличествоCheckEdit
			// 
			this.layoutControlItemНеКоличествоCheckEdit.Control = this.невозможноОпределитьКоличествоCheckEdit;
			this.layoutControlItemНеКоличествоCheckEdit.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.layoutControlItemНеКоличествоCheckEdit.FillControlToClientArea = false;
			this.layoutControlItemНеКоличествоCheckEdit.Location = new System.Drawing.Point(496, 0);
			this.layoutControlItemНеКоличествоCheckEdit.MaxSize = new System.Drawing.Size(23, 23);
			this.layoutControlItemНеКоличествоCheckEdit.MinSize = new System.Drawing.Size(23, 23);
			this.layoutControlItemНеКоличествоCheckEdit.Name = "layoutControlItemНеКоличествоCheckEdit";
			this.layoutControlItemНеКоличествоCheckEdit.Size = new System.Drawing.Size(23, 39);
			this.layoutControlItemНеКоличествоCheckEdit.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItemНеКоличествоCheckEdit.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemНеКоличествоCheckEdit.TextVisible = false;
			this.layoutControlItemНеКоличествоCheckEdit.TrimClientAreaToControl = false;
			// 
			// layoutControlItemНеКоличествоLabel
			// 
			this.layoutControlItemНеКоличествоLabel.Control = this.НеКоличествоLinkLabel;
			this.layoutControlItemНеКоличествоLabel.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItemНеКоличествоLabel.Name = "layoutControlItemНеКоличествоLabel";
			this.layoutControlItemНеКоличествоLabel.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 2, 2, 2);
			this.layoutControlItemНеКоличествоLabel.Size = new System.Drawing.Size(296, 39);
			this.layoutControlItemНеКоличествоLabel.Text = "Невозможно определить количество";
			this.layoutControlItemНеКоличествоLabel.TextSize = new System.Drawing.Size(188, 13);
			// 
			// emptySpaceItemНеКоличество
			// 
			this.emptySpaceItemНеКоличество.AllowHotTrack = false;
			this.emptySpaceItemНеКоличество.Location = new System.Drawing.Point(519, 0);
			this.emptySpaceItemНеКоличество.Name = "emptySpaceItemНеКоличество";
			this.emptySpaceItemНеКоличество.Size = new System.Drawing.Size(505, 39);
			this.emptySpaceItemНеКоличество.TextSize = new System.Drawing.Size(0, 0);
			// 
			// emptySpaceItemНеколичество223
			// 
			this.emptySpaceItemНеколичество223.AllowHotTrack = false;
			this.emptySpaceItemНеколичество223.Location = new System.Drawing.Point(296, 0);
			this.emptySpaceItemНеколичество223.MaxSize = new System.Drawing.Size(200, 0);
			this.emptySpaceItemНеколичество223.MinSize = new System.Drawing.Size(200, 24);
			this.emptySpaceItemНеколичество223.Name = "emptySpaceItemНеколичество223";
			this.emptySpaceItemНеколичество223.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 2, 2, 2);
			this.emptySpaceItemНеколичество223.Size = new System.Drawing.Size(200, 39);
			this.emptySpaceItemНеколичество223.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.emptySpaceItemНеколичество223.Text = "Невозможно определить количество";
			this.emptySpaceItemНеколичество223.TextSize = new System.Drawing.Size(188, 0);
			this.emptySpaceItemНеколичество223.TextVisible = true;
			// 
			// setMaxPriceWarnLayoutControl
			// 
			this.setMaxPriceWarnLayoutControl.Control = this.labelSetMaxPriceWarn;
			this.setMaxPriceWarnLayoutControl.Location = new System.Drawing.Point(548, 39);
			this.setMaxPriceWarnLayoutControl.MaxSize = new System.Drawing.Size(329, 29);
			this.setMaxPriceWarnLayoutControl.MinSize = new System.Drawing.Size(24, 29);
			this.setMaxPriceWarnLayoutControl.Name = "setMaxPriceWarnLayoutControl";
			this.setMaxPriceWarnLayoutControl.Size = new System.Drawing.Size(476, 29);
			this.setMaxPriceWarnLayoutControl.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.setMaxPriceWarnLayoutControl.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
			this.setMaxPriceWarnLayoutControl.TextSize = new System.Drawing.Size(0, 0);
			this.setMaxPriceWarnLayoutControl.TextToControlDistance = 0;
			this.setMaxPriceWarnLayoutControl.TextVisible = false;
			this.InitializeComponentPart2();
			this.InitializeComponentPart3();
			this.InitializeComponentPart4();
		}
	}
}
