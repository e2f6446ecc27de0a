/*
 * Sets the position, size and caption of the DevExpress layout items and groups in the contract
 * editor, binds each item to an editor field, and fills the additional-agreements and
 * payment-details tab pages.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Costs.Decree.Dictionary;
using Costs.Presentation.UIMappings;
using Costs.Decree;
using Mirivex.UICommon;
using Costs.ClientApi.Interfaces;
using Costs.Decree.Dictionary.Interfaces;
using Costs.Domain;
using Costs.Domain.Services.Interfaces;
using Costs.LuceneSearch;
using Costs.Statistic;
using DevExpress.XtraEditors.DXErrorProvider;
using Mirivex.Controls;
using Mirivex.Controls.DXGrid;
using DevExpress.XtraGrid.Columns;
using Costs.Domain.Контракты;
using Costs.Forms.Закупки;
using Costs.KeyValueLib;
using DevExpress.Xpo;


namespace Costs.Forms.Закупки
{
	public partial class КонтрактEditControl
		: DevExpress.XtraEditors.XtraUserControl
		, IКонтрактEditorView
		, IКонтрактMappingView
		, IГарантииКачестваТРУMappingView
	{
		#region Designer

		/// <summary>
		/// Each item sits at an absolute Location inside its group, so rows must not overlap. For
		/// example, the full-width check boxes stack in 23-pixel steps: 232, 255, 278.
		/// </summary>
		private void InitializeComponentPart3()
		{

			this.layoutControlItemСуммыБудутУменьшеныНаРазмерНалогов.TextVisible = false;

			// 
			// layoutControlItemУдержаниеНеустоек
			// 
			this.layoutControlItemУдержаниеНеустоек.Control = this.checkEditУдержаниеНеустоек;
			this.layoutControlItemУдержаниеНеустоек.Location = new System.Drawing.Point(0, 324);
			this.layoutControlItemУдержаниеНеустоек.Name = "layoutControlItemУдержаниеНеустоек";
			this.layoutControlItemУдержаниеНеустоек.Size = new System.Drawing.Size(976, 23);
			this.layoutControlItemУдержаниеНеустоек.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemУдержаниеНеустоек.TextVisible = false;
			// 
			// layoutControlItemЗакрытНаСайтеГосЗакупок
			// 
			this.layoutControlItemЗакрытНаСайтеГосЗакупок.Control = this.checkEditЗакрытНаСайтеГосЗакупок;
			this.layoutControlItemЗакрытНаСайтеГосЗакупок.Location = new System.Drawing.Point(0, 232);
			this.layoutControlItemЗакрытНаСайтеГосЗакупок.Name = "layoutControlItemЗакрытНаСайтеГосЗакупок";
			this.layoutControlItemЗакрытНаСайтеГосЗакупок.Size = new System.Drawing.Size(976, 23);
			this.layoutControlItemЗакрытНаСайтеГосЗакупок.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemЗакрытНаСайтеГосЗакупок.TextVisible = false;
			// 
			// layoutControlItemБезБумажногоДоговора
			// 
			this.layoutControlItemБезБумажногоДоговора.Control = this.checkEditБезБумажногоДоговора;
			this.layoutControlItemБезБумажногоДоговора.Location = new System.Drawing.Point(0, 255);
			this.layoutControlItemБезБумажногоДоговора.Name = "layoutControlItemБезБумажногоДоговора";
			this.layoutControlItemБезБумажногоДоговора.Size = new System.Drawing.Size(976, 23);
			this.layoutControlItemБезБумажногоДоговора.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemБезБумажногоДоговора.TextVisible = false;
			// 
			// layoutControlItemВНацПроект
			// 
			this.layoutControlItemВНацПроект.Control = this.checkEditВНацПроект;
			this.layoutControlItemВНацПроект.Location = new System.Drawing.Point(0, 278);
			this.layoutControlItemВНацПроект.Name = "layoutControlItemВНацПроект";
			this.layoutControlItemВНацПроект.Size = new System.Drawing.Size(976, 23);
			this.layoutControlItemВНацПроект.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemВНацПроект.TextVisible = false;
			// 
			// isUnilateralRefusalLayoutControlItem
			// 
			this.isUnilateralRefusalLayoutControlItem.Control = this.isUnilateralRefusalCheckEdit;
			this.isUnilateralRefusalLayoutControlItem.Location = new System.Drawing.Point(0, 347);
			this.isUnilateralRefusalLayoutControlItem.Name = "isUnilateralRefusalLayoutControlItem";
			this.isUnilateralRefusalLayoutControlItem.Size = new System.Drawing.Size(976, 23);
			this.isUnilateralRefusalLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
			this.isUnilateralRefusalLayoutControlItem.TextVisible = false;
			// 
			// layoutControlItem1
			// 
			this.layoutControlItem1.Control = this.checkEditЗакупкаМедизделий;
			this.layoutControlItem1.Location = new System.Drawing.Point(0, 370);
			this.layoutControlItem1.Name = "layoutControlItem1";
			this.layoutControlItem1.Size = new System.Drawing.Size(976, 23);
			this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem1.TextVisible = false;

			// 
			// layoutControlItemComboBoxEditЧ16С4223ФЗ
			// 
			this.layoutControlItemComboBoxEditЧ16С4223ФЗ.Control = this.comboBoxEditЧ16С4223ФЗ;
			this.layoutControlItemComboBoxEditЧ16С4223ФЗ.Location = new System.Drawing.Point(400, 393);
			this.layoutControlItemComboBoxEditЧ16С4223ФЗ.Name = "layoutControlItemComboBoxEditЧ16С4223ФЗ";
			this.layoutControlItemComboBoxEditЧ16С4223ФЗ.Size = new System.Drawing.Size(576, 24);
			this.layoutControlItemComboBoxEditЧ16С4223ФЗ.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemComboBoxEditЧ16С4223ФЗ.TextVisible = false;
			// 
			// layoutControlItemCheckBoxЧ16С4223ФЗ
			// 
			this.layoutControlItemCheckBoxЧ16С4223ФЗ.BestFitWeight = 1;
			this.layoutControlItemCheckBoxЧ16С4223ФЗ.Control = this.checkEditЧ16С4223ФЗ;
			this.layoutControlItemCheckBoxЧ16С4223ФЗ.Location = new System.Drawing.Point(0, 393);
			this.layoutControlItemCheckBoxЧ16С4223ФЗ.Name = "layoutControlItemCheckBoxЧ16С4223ФЗ";
			this.layoutControlItemCheckBoxЧ16С4223ФЗ.Size = new System.Drawing.Size(400, 23);
			this.layoutControlItemCheckBoxЧ16С4223ФЗ.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemCheckBoxЧ16С4223ФЗ.TextVisible = false;
			this.layoutControlItemCheckBoxЧ16С4223ФЗ.TrimClientAreaToControl = false;
			// 
			// layoutControlItemChkКазначСопровождение
			// 
			this.layoutControlItemChkКазначСопровождение.BestFitWeight = 1;
			this.layoutControlItemChkКазначСопровождение.Control = this.checkEditКазначСопровождение;
			this.layoutControlItemChkКазначСопровождение.FillControlToClientArea = false;
			this.layoutControlItemChkКазначСопровождение.Location = new System.Drawing.Point(0, 416);
			this.layoutControlItemChkКазначСопровождение.MaxSize = new System.Drawing.Size(400, 23);
			this.layoutControlItemChkКазначСопровождение.MinSize = new System.Drawing.Size(292, 23);
			this.layoutControlItemChkКазначСопровождение.Name = "layoutControlItemChkКазначСопровождение";
			this.layoutControlItemChkКазначСопровождение.Size = new System.Drawing.Size(400, 25);
			this.layoutControlItemChkКазначСопровождение.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItemChkКазначСопровождение.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemChkКазначСопровождение.TextVisible = false;
			this.layoutControlItemChkКазначСопровождение.TrimClientAreaToControl = false;
			// 
			// layoutControlItemКазначСопровождение
			// 
			this.layoutControlItemКазначСопровождение.Control = this.comboBoxEditКазначСопровождение;
			this.layoutControlItemКазначСопровождение.Location = new System.Drawing.Point(400, 417);
			this.layoutControlItemКазначСопровождение.Name = "layoutControlItemКазначСопровождение";
			this.layoutControlItemКазначСопровождение.Size = new System.Drawing.Size(504, 24);
			this.layoutControlItemКазначСопровождение.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemКазначСопровождение.TextVisible = false;
			// 
			// layoutControlItemБанковскоеСопровождение
			// 
			this.layoutControlItemБанковскоеСопровождение.Control = this.checkEditБанковскоеСопровождение;
			this.layoutControlItemБанковскоеСопровождение.Location = new System.Drawing.Point(0, 441);
			this.layoutControlItemБанковскоеСопровождение.Name = "layoutControlItemБанковскоеСопровождение";
			this.layoutControlItemБанковскоеСопровождение.Size = new System.Drawing.Size(976, 23);
			this.layoutControlItemБанковскоеСопровождение.Text = "Требуется банковское сопровождение контракта";
			this.layoutControlItemБанковскоеСопровождение.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemБанковскоеСопровождение.TextVisible = false;
			// 
			// emptySpaceItemКазначСопровождение
			// 
			this.emptySpaceItemКазначСопровождение.AllowHotTrack = false;
			this.emptySpaceItemКазначСопровождение.Location = new System.Drawing.Point(904, 417);
			this.emptySpaceItemКазначСопровождение.Name = "emptySpaceItemКазначСопровождение";
			this.emptySpaceItemКазначСопровождение.Size = new System.Drawing.Size(72, 24);
			this.emptySpaceItemКазначСопровождение.TextSize = new System.Drawing.Size(0, 0);
			// 
			// layoutControlItem21
			// 
			this.layoutControlItem21.Control = this.местоПоставкиListControl;
			this.layoutControlItem21.Location = new System.Drawing.Point(0, 78);
			this.layoutControlItem21.Name = "layoutControlItem21";
			this.layoutControlItem21.Size = new System.Drawing.Size(976, 154);
			this.layoutControlItem21.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem21.TextVisible = false;
			//
			// layoutControlItemЕстьСубподрядчикиСМСП223ФЗ
			//
			this.layoutControlItemЕстьСубподрядчикиСМСП223ФЗ.Control = this.checkEditЕстьСубподрядчикиСМСП223ФЗ;
			this.layoutControlItemЕстьСубподрядчикиСМСП223ФЗ.Location = new System.Drawing.Point(0, 464);
			this.layoutControlItemЕстьСубподрядчикиСМСП223ФЗ.Name = "layoutControlItemЕстьСубподрядчикиСМСП223ФЗ";
			this.layoutControlItemЕстьСубподрядчикиСМСП223ФЗ.Size = new System.Drawing.Size(171, 24);
			this.layoutControlItemЕстьСубподрядчикиСМСП223ФЗ.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemЕстьСубподрядчикиСМСП223ФЗ.TextVisible = false;
			//
			// layoutControlItemСуммаДоговоровССубподрядчикамиСМСП223ФЗ
			//
			this.layoutControlItemСуммаДоговоровССубподрядчикамиСМСП223ФЗ.Control = this.textEditСуммаДоговоровССубподрядчикамиСМСП223ФЗ;
			this.layoutControlItemСуммаДоговоровССубподрядчикамиСМСП223ФЗ.Location = new System.Drawing.Point(171, 464);
			this.layoutControlItemСуммаДоговоровССубподрядчикамиСМСП223ФЗ.Name = "layoutControlItemСуммаДоговоровССубподрядчикамиСМСП223ФЗ";
			this.layoutControlItemСуммаДоговоровССубподрядчикамиСМСП223ФЗ.Size = new System.Drawing.Size(805, 24);
			this.layoutControlItemСуммаДоговоровССубподрядчикамиСМСП223ФЗ.Text = "Общая стоимость договоров";
			this.layoutControlItemСуммаДоговоровССубподрядчикамиСМСП223ФЗ.TextSize = new System.Drawing.Size(222, 13);
			//
			// layoutControlGroupОбщаяИнформация
			//
			this.layoutControlGroupОбщаяИнформация.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
																											this.layoutControlItem20,
																											this.layoutControlItemОснованиеЗаключенияКонтракта,
																											this.layoutControlItemБюджетФинансирования,
																											this.layoutControlItemРазмерАванса,
																											this.процентПривлеченияlayoutControlItem,
																											this.layoutControlGroupРеквизитыОтчета,
																											this.emptySpaceItem1,
																											this.layoutControlItem23,
																											this.layoutControlItem15});
			this.layoutControlGroupОбщаяИнформация.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroupОбщаяИнформация.Name = "layoutControlGroupОбщаяИнформация";
			this.layoutControlGroupОбщаяИнформация.Size = new System.Drawing.Size(1000, 208);
			this.layoutControlGroupОбщаяИнформация.Text = "Общая информация";
			// 
			// layoutControlItem20
			// 
			this.layoutControlItem20.Control = this.статусПоставщикаCombo;
			this.layoutControlItem20.CustomizationFormText = "Статус поставщика";
			this.layoutControlItem20.Location = new System.Drawing.Point(0, 94);
			this.layoutControlItem20.MaxSize = new System.Drawing.Size(683, 24);
			this.layoutControlItem20.MinSize = new System.Drawing.Size(683, 24);
			this.layoutControlItem20.Name = "layoutControlItem20";
			this.layoutControlItem20.Size = new System.Drawing.Size(683, 24);
			this.layoutControlItem20.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem20.Text = "Статус поставщика";
			this.layoutControlItem20.TextSize = new System.Drawing.Size(222, 13);
			// 
			// layoutControlItemОснованиеЗаключенияКонтракта
			// 
			this.layoutControlItemОснованиеЗаключенияКонтракта.Control = this.textEditОснованиеЗаключения;
			this.layoutControlItemОснованиеЗаключенияКонтракта.CustomizationFormText = "layoutControlItem6";
			this.layoutControlItemОснованиеЗаключенияКонтракта.Location = new System.Drawing.Point(0, 44);
			this.layoutControlItemОснованиеЗаключенияКонтракта.MaxSize = new System.Drawing.Size(0, 24);
			this.layoutControlItemОснованиеЗаключенияКонтракта.MinSize = new System.Drawing.Size(385, 24);
			this.layoutControlItemОснованиеЗаключенияКонтракта.Name = "layoutControlItemОснованиеЗаключенияКонтракта";
			this.layoutControlItemОснованиеЗаключенияКонтракта.Size = new System.Drawing.Size(976, 24);
			this.layoutControlItemОснованиеЗаключенияКонтракта.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItemОснованиеЗаключенияКонтракта.Text = "Основание заключения контракта";
			this.layoutControlItemОснованиеЗаключенияКонтракта.TextSize = new System.Drawing.Size(222, 13);
			// 
			// layoutControlItemБюджетФинансирования
			// 
			this.layoutControlItemБюджетФинансирования.Control = this.бюджетныеСредстваControl;
			this.layoutControlItemБюджетФинансирования.CustomizationFormText = "layoutControlItem9";
			this.layoutControlItemБюджетФинансирования.Location = new System.Drawing.Point(0, 118);
			this.layoutControlItemБюджетФинансирования.MaxSize = new System.Drawing.Size(0, 24);
			this.layoutControlItemБюджетФинансирования.MinSize = new System.Drawing.Size(24, 24);
			this.layoutControlItemБюджетФинансирования.Name = "layoutControlItemБюджетФинансирования";
			this.layoutControlItemБюджетФинансирования.Size = new System.Drawing.Size(976, 24);
			this.layoutControlItemБюджетФинансирования.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItemБюджетФинансирования.Text = "Бюджет финансирования";
			this.layoutControlItemБюджетФинансирования.TextSize = new System.Drawing.Size(222, 13);
			// 
			// layoutControlItemРазмерАванса
			// 
			this.layoutControlItemРазмерАванса.Control = this.textEditРазмерАванса;
			this.layoutControlItemРазмерАванса.CustomizationFormText = "Размер аванса";
			this.layoutControlItemРазмерАванса.Location = new System.Drawing.Point(0, 142);
			this.layoutControlItemРазмерАванса.Name = "layoutControlItemРазмерАванса";
			this.layoutControlItemРазмерАванса.Size = new System.Drawing.Size(429, 24);
			this.layoutControlItemРазмерАванса.Text = "Размер аванса";
			this.layoutControlItemРазмерАванса.TextSize = new System.Drawing.Size(222, 13);
			// 
			// процентПривлеченияlayoutControlItem
			// 
			this.процентПривлеченияlayoutControlItem.AppearanceItemCaption.Options.UseTextOptions = true;
			this.процентПривлеченияlayoutControlItem.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.процентПривлеченияlayoutControlItem.Control = this.процентРаботПоСубподрядуDecimalTextBox;
			this.процентПривлеченияlayoutControlItem.CustomizationFormText = "Процент работ по субподряду";
			this.процентПривлеченияlayoutControlItem.FillControlToClientArea = false;
			this.процентПривлеченияlayoutControlItem.Location = new System.Drawing.Point(683, 94);
			this.процентПривлеченияlayoutControlItem.MaxSize = new System.Drawing.Size(154, 24);
			this.процентПривлеченияlayoutControlItem.MinSize = new System.Drawing.Size(154, 24);
			this.процентПривлеченияlayoutControlItem.Name = "процентПривлеченияlayoutControlItem";
			this.процентПривлеченияlayoutControlItem.Size = new System.Drawing.Size(154, 24);
			this.процентПривлеченияlayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.процентПривлеченияlayoutControlItem.Text = "% привлечения";
			this.процентПривлеченияlayoutControlItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
			this.процентПривлеченияlayoutControlItem.TextLocation = DevExpress.Utils.Locations.Left;
			this.процентПривлеченияlayoutControlItem.TextSize = new System.Drawing.Size(80, 13);
			this.процентПривлеченияlayoutControlItem.TextToControlDistance = 5;
			this.процентПривлеченияlayoutControlItem.TrimClientAreaToControl = false;
			// 
			// layoutControlGroupРеквизитыОтчета
			// 
			this.layoutControlGroupРеквизитыОтчета.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
																											this.layoutControlItemРеквизитыОтчетаHint,
																											this.layoutControlItemРеквизитыОтчетаEdit});
			this.layoutControlGroupРеквизитыОтчета.GroupBordersVisible = false;
			this.layoutControlGroupРеквизитыОтчета.Location = new System.Drawing.Point(0, 68);
			this.layoutControlGroupРеквизитыОтчета.Name = "layoutControlGroupРеквизитыОтчета";
			this.layoutControlGroupРеквизитыОтчета.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.layoutControlGroupРеквизитыОтчета.Size = new System.Drawing.Size(976, 26);
			this.layoutControlGroupРеквизитыОтчета.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.layoutControlGroupРеквизитыОтчета.TextVisible = false;
			// 
			// layoutControlItemРеквизитыОтчетаHint
			// 
			this.layoutControlItemРеквизитыОтчетаHint.Control = this.hintButtonРеквизитыОтчета;
			this.layoutControlItemРеквизитыОтчетаHint.Location = new System.Drawing.Point(950, 0);
			this.layoutControlItemРеквизитыОтчетаHint.Name = "layoutControlItemРеквизитыОтчетаHint";
			this.layoutControlItemРеквизитыОтчетаHint.Size = new System.Drawing.Size(26, 26);
			this.layoutControlItemРеквизитыОтчетаHint.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemРеквизитыОтчетаHint.TextVisible = false;
			// 
			// layoutControlItemРеквизитыОтчетаEdit
			// 
			this.layoutControlItemРеквизитыОтчетаEdit.Control = this.textEditРеквизитыОтчета;
			this.layoutControlItemРеквизитыОтчетаEdit.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.layoutControlItemРеквизитыОтчетаEdit.CustomizationFormText = "layoutControlItem27";
			this.layoutControlItemРеквизитыОтчетаEdit.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItemРеквизитыОтчетаEdit.MaxSize = new System.Drawing.Size(0, 24);
			this.layoutControlItemРеквизитыОтчетаEdit.MinSize = new System.Drawing.Size(54, 24);
			this.layoutControlItemРеквизитыОтчетаEdit.Name = "layoutControlItemРеквизитыОтчетаEdit";
			this.layoutControlItemРеквизитыОтчетаEdit.Size = new System.Drawing.Size(950, 26);
			this.layoutControlItemРеквизитыОтчетаEdit.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItemРеквизитыОтчетаEdit.Text = "Отчет о выборе способа закупки";
			this.layoutControlItemРеквизитыОтчетаEdit.TextSize = new System.Drawing.Size(222, 13);
			// 
			// emptySpaceItem1
			// 
			this.emptySpaceItem1.AllowHotTrack = false;
			this.emptySpaceItem1.Location = new System.Drawing.Point(837, 94);
			this.emptySpaceItem1.Name = "emptySpaceItem1";
			this.emptySpaceItem1.Size = new System.Drawing.Size(139, 24);
			this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
			// 
			// layoutControlItem23
			// 
			this.layoutControlItem23.Control = this.comboBoxEditЕдиницаИзмеренияРазмераАвансаКонтракт;
			this.layoutControlItem23.CustomizationFormText = "Единица измерения аванса";
			this.layoutControlItem23.Location = new System.Drawing.Point(429, 142);
			this.layoutControlItem23.Name = "layoutControlItem23";
			this.layoutControlItem23.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 2, 2, 2);
			this.layoutControlItem23.Size = new System.Drawing.Size(547, 24);
			this.layoutControlItem23.Text = "Единица измерения аванса";
			this.layoutControlItem23.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem23.TextVisible = false;
			// 
			// layoutControlItem15
			// 
			this.layoutControlItem15.Control = this.textEditПредметКонтракта;
			this.layoutControlItem15.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem15.MaxSize = new System.Drawing.Size(0, 44);
			this.layoutControlItem15.MinSize = new System.Drawing.Size(1, 44);
			this.layoutControlItem15.Name = "layoutControlItem15";
			this.layoutControlItem15.Size = new System.Drawing.Size(976, 44);
			this.layoutControlItem15.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem15.Text = "Предмет контракта";
			this.layoutControlItem15.TextSize = new System.Drawing.Size(222, 13);
			// 
			// emptySpaceItem4
			// 
			this.emptySpaceItem4.AllowHotTrack = false;
			this.emptySpaceItem4.Location = new System.Drawing.Point(0, 903);
			this.emptySpaceItem4.Name = "emptySpaceItem4";
			this.emptySpaceItem4.Size = new System.Drawing.Size(1000, 10);
			this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
			// 
			// layoutControlGroupУсловияГарантииКачестваТру
			// 
			this.layoutControlGroupУсловияГарантииКачестваТру.ExpandButtonVisible = true;
			this.layoutControlGroupУсловияГарантииКачестваТру.Expanded = false;
			this.layoutControlGroupУсловияГарантииКачестваТру.ExpandOnDoubleClick = true;
			this.layoutControlGroupУсловияГарантииКачестваТру.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
																																					 this.layoutControlGroupПараметрыГарантииКачества});
			this.layoutControlGroupУсловияГарантииКачестваТру.Location = new System.Drawing.Point(0, 346);
			this.layoutControlGroupУсловияГарантииКачестваТру.Name = "layoutControlGroupУсловияГарантииКачестваТру";
			this.layoutControlGroupУсловияГарантииКачестваТру.Size = new System.Drawing.Size(1000, 27);
			this.layoutControlGroupУсловияГарантииКачестваТру.Text = "Условия гарантии качества ТРУ";
			// 
			// layoutControlGroupПараметрыГарантииКачества
			// 
			this.layoutControlGroupПараметрыГарантииКачества.GroupBordersVisible = false;
			this.layoutControlGroupПараметрыГарантииКачества.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
																															 this.layoutControlItemСрокГарантииС,
																															 this.layoutControlItemТребованияКГарантийномуОбслуживанию,
																															 this.layoutControlItemСрокГарантииПо,
																															 this.layoutControlItem6,
																															 this.layoutControlItem9,
																															 this.layoutControlItem14,
																															 this.emptySpaceItem5,
																															 this.layoutControlItem17,
																															 this.layoutСуммаОбеспеченияГарантии,
																															 this.layoutРеестровыйНомерБГДляОбеспеченияГарантии,
																															 this.layoutControlItemТребуетсяОбеспечениеИсполненияОбязательств,
																															 this.emptySpaceItem2});
			this.layoutControlGroupПараметрыГарантииКачества.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroupПараметрыГарантииКачества.Name = "layoutControlGroupПараметрыГарантииКачества";
			this.layoutControlGroupПараметрыГарантииКачества.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.layoutControlGroupПараметрыГарантииКачества.Size = new System.Drawing.Size(1006, 119);
			this.layoutControlGroupПараметрыГарантииКачества.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.layoutControlGroupПараметрыГарантииКачества.TextVisible = false;
			// 
			// layoutControlItemСрокГарантииС
			// 
			this.layoutControlItemСрокГарантииС.Control = this.dateTimeControlГарантияКачестваС;
			this.layoutControlItemСрокГарантииС.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItemСрокГарантииС.MaxSize = new System.Drawing.Size(332, 24);
			this.layoutControlItemСрокГарантииС.MinSize = new System.Drawing.Size(332, 24);
			this.layoutControlItemСрокГарантииС.Name = "layoutControlItemСрокГарантииС";
			this.layoutControlItemСрокГарантииС.Size = new System.Drawing.Size(332, 24);
			this.layoutControlItemСрокГарантииС.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItemСрокГарантииС.Text = "Срок гарантии";
			this.layoutControlItemСрокГарантииС.TextSize = new System.Drawing.Size(222, 13);
			// 
			// layoutControlItemТребованияКГарантийномуОбслуживанию
			// 
			this.layoutControlItemТребованияКГарантийномуОбслуживанию.Control = this.textEditТребованияКГарантийномуОбслуживаниюТовара;
			this.layoutControlItemТребованияКГарантийномуОбслуживанию.Location = new System.Drawing.Point(0, 24);
			this.layoutControlItemТребованияКГарантийномуОбслуживанию.Name = "layoutControlItemТребованияКГарантийномуОбслуживанию";
			this.layoutControlItemТребованияКГарантийномуОбслуживанию.Size = new System.Drawing.Size(1006, 24);
			this.layoutControlItemТребованияКГарантийномуОбслуживанию.Text = "Требования к гарантийному обслуживанию";
			this.layoutControlItemТребованияКГарантийномуОбслуживанию.TextSize = new System.Drawing.Size(222, 13);
			// 
			// layoutControlItemСрокГарантииПо
			// 
			this.layoutControlItemСрокГарантииПо.Control = this.dateTimeControlГарантияКачестваДо;
			this.layoutControlItemСрокГарантииПо.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.layoutControlItemСрокГарантииПо.Location = new System.Drawing.Point(332, 0);
			this.layoutControlItemСрокГарантииПо.MaxSize = new System.Drawing.Size(119, 24);
			this.layoutControlItemСрокГарантииПо.MinSize = new System.Drawing.Size(119, 24);
			this.layoutControlItemСрокГарантииПо.Name = "layoutControlItemСрокГарантииПо";
			this.layoutControlItemСрокГарантииПо.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 2, 2, 2);
			this.layoutControlItemСрокГарантииПо.Size = new System.Drawing.Size(119, 24);
			this.layoutControlItemСрокГарантииПо.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItemСрокГарантииПо.Text = "-";
			this.layoutControlItemСрокГарантииПо.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
			this.layoutControlItemСрокГарантииПо.TextLocation = DevExpress.Utils.Locations.Left;
			this.layoutControlItemСрокГарантииПо.TextSize = new System.Drawing.Size(4, 13);
			this.layoutControlItemСрокГарантииПо.TextToControlDistance = 3;
			this.layoutControlItemСрокГарантииПо.TrimClientAreaToControl = false;
			// 
			// layoutControlItem6
			// 
			this.layoutControlItem6.Control = this.textEditТребованияКГарантииПроизводителяТовара;
			this.layoutControlItem6.Location = new System.Drawing.Point(0, 48);
			this.layoutControlItem6.Name = "layoutControlItem6";
			this.layoutControlItem6.Size = new System.Drawing.Size(1006, 24);
			this.layoutControlItem6.Text = "Требования к гарантии производителя";
			this.layoutControlItem6.TextSize = new System.Drawing.Size(222, 13);
			// 
			// layoutControlItem9
			// 
			this.layoutControlItem9.Control = this.textEditГарантияКачестваСрокТекстом;
			this.layoutControlItem9.Location = new System.Drawing.Point(539, 0);
			this.layoutControlItem9.Name = "layoutControlItem9";
			this.layoutControlItem9.Size = new System.Drawing.Size(467, 24);
			this.layoutControlItem9.Text = "Ввести срок текстом";
			this.layoutControlItem9.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
			this.layoutControlItem9.TextSize = new System.Drawing.Size(105, 13);
			this.layoutControlItem9.TextToControlDistance = 5;
			// 
			// layoutControlItem14
			// 
			this.layoutControlItem14.Control = this.checkEditВвестиСрокТекстом;
			this.layoutControlItem14.Location = new System.Drawing.Point(516, 0);
			this.layoutControlItem14.MaxSize = new System.Drawing.Size(23, 24);
			this.layoutControlItem14.MinSize = new System.Drawing.Size(23, 24);
			this.layoutControlItem14.Name = "layoutControlItem14";
			this.layoutControlItem14.Size = new System.Drawing.Size(23, 24);
			this.layoutControlItem14.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem14.TextVisible = false;
			// 
			// emptySpaceItem5
			// 
			this.emptySpaceItem5.AllowHotTrack = false;
			this.emptySpaceItem5.Location = new System.Drawing.Point(451, 0);
			this.emptySpaceItem5.MaxSize = new System.Drawing.Size(65, 24);
			this.emptySpaceItem5.MinSize = new System.Drawing.Size(65, 24);
			this.emptySpaceItem5.Name = "emptySpaceItem5";
			this.emptySpaceItem5.Size = new System.Drawing.Size(65, 24);
			this.emptySpaceItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
			// 
			// layoutControlItem17
			// 
			this.layoutControlItem17.Control = this.comboBoxОбеспечениеГарантии;
			this.layoutControlItem17.Location = new System.Drawing.Point(0, 95);
			this.layoutControlItem17.MaxSize = new System.Drawing.Size(441, 24);
			this.layoutControlItem17.MinSize = new System.Drawing.Size(279, 24);
			this.layoutControlItem17.Name = "layoutControlItem17";
			this.layoutControlItem17.Size = new System.Drawing.Size(279, 24);
			this.layoutControlItem17.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem17.Text = "Способ обеспечения гарантии";
			this.layoutControlItem17.TextSize = new System.Drawing.Size(222, 13);
			// 
			// layoutСуммаОбеспеченияГарантии
			// 
			this.layoutСуммаОбеспеченияГарантии.Control = this.textEditСуммаОбеспеченияГарантииТру;
			this.layoutСуммаОбеспеченияГарантии.Location = new System.Drawing.Point(279, 95);
			this.layoutСуммаОбеспеченияГарантии.MaxSize = new System.Drawing.Size(308, 24);
			this.layoutСуммаОбеспеченияГарантии.MinSize = new System.Drawing.Size(308, 24);
			this.layoutСуммаОбеспеченияГарантии.Name = "layoutСуммаОбеспеченияГарантии";
			this.layoutСуммаОбеспеченияГарантии.Size = new System.Drawing.Size(308, 24);
			this.layoutСуммаОбеспеченияГарантии.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutСуммаОбеспеченияГарантии.Text = "Сумма обеспечения";
			this.layoutСуммаОбеспеченияГарантии.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
			this.layoutСуммаОбеспеченияГарантии.TextSize = new System.Drawing.Size(99, 13);
			this.layoutСуммаОбеспеченияГарантии.TextToControlDistance = 5;
			// 
			// layoutРеестровыйНомерБГДляОбеспеченияГарантии
			// 
			this.layoutРеестровыйНомерБГДляОбеспеченияГарантии.Control = this.textEditРеестровыйНомерБГДляОбеспеченияГарантии;
			this.layoutРеестровыйНомерБГДляОбеспеченияГарантии.Location = new System.Drawing.Point(587, 95);
			this.layoutРеестровыйНомерБГДляОбеспеченияГарантии.MaxSize = new System.Drawing.Size(419, 24);
			this.layoutРеестровыйНомерБГДляОбеспеченияГарантии.MinSize = new System.Drawing.Size(419, 24);
			this.layoutРеестровыйНомерБГДляОбеспеченияГарантии.Name = "layoutРеестровыйНомерБГДляОбеспеченияГарантии";
			this.layoutРеестровыйНомерБГДляОбеспеченияГарантии.Size = new System.Drawing.Size(419, 24);
			this.layoutРеестровыйНомерБГДляОбеспеченияГарантии.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutРеестровыйНомерБГДляОбеспеченияГарантии.Text = "Реестровый номер банковской гарантии";
			this.layoutРеестровыйНомерБГДляОбеспеченияГарантии.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
			this.layoutРеестровыйНомерБГДляОбеспеченияГарантии.TextSize = new System.Drawing.Size(206, 13);
			this.layoutРеестровыйНомерБГДляОбеспеченияГарантии.TextToControlDistance = 5;
			// 
			// layoutControlItemТребуетсяОбеспечениеИсполненияОбязательств
			// 
			this.layoutControlItemТребуетсяОбеспечениеИсполненияОбязательств.Control = this.checkEditТребуетсяОбеспечениеИсполненияОбязательств;
			this.layoutControlItemТребуетсяОбеспечениеИсполненияОбязательств.Location = new System.Drawing.Point(0, 72);
			this.layoutControlItemТребуетсяОбеспечениеИсполненияОбязательств.Name = "layoutControlItemТребуетсяОбеспечениеИсполненияОбязательств";
			this.layoutControlItemТребуетсяОбеспечениеИсполненияОбязательств.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 2, 2, 2);
			this.layoutControlItemТребуетсяОбеспечениеИсполненияОбязательств.Size = new System.Drawing.Size(460, 23);
			this.layoutControlItemТребуетсяОбеспечениеИсполненияОбязательств.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemТребуетсяОбеспечениеИсполненияОбязательств.TextVisible = false;
			// 
			// emptySpaceItem2
			// 
			this.emptySpaceItem2.AllowHotTrack = false;
			this.emptySpaceItem2.Location = new System.Drawing.Point(460, 72);
			this.emptySpaceItem2.Name = "emptySpaceItem2";
			this.emptySpaceItem2.Size = new System.Drawing.Size(546, 23);
			this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
			// 
			// layoutControlGroupОбеспечениеИсполнения
			// 
			this.layoutControlGroupОбеспечениеИсполнения.ExpandButtonVisible = true;
			this.layoutControlGroupОбеспечениеИсполнения.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
																																					layoutControlItem19,
																																					this.layoutControlItemРеестровыйНомерГарантии,
																																					this.layoutControlItemСуммаОбеспечения,
																																					this.layoutControlItemСуммаОбеспеченияБанковскойГарантии,
																																					this.layoutControlItemГдеВзятьНомерБг});
			this.layoutControlGroupОбеспечениеИсполнения.Location = new System.Drawing.Point(0, 208);
			this.layoutControlGroupОбеспечениеИсполнения.Name = "layoutControlGroupОбеспечениеИсполнения";
			this.layoutControlGroupОбеспечениеИсполнения.Size = new System.Drawing.Size(1000, 138);
			this.layoutControlGroupОбеспечениеИсполнения.Text = "Обеспечение исполнения";
			// 
			// layoutControlItem19
			// 
			this.layoutControlItem19.Control = this.comboBoxОбеспечениеКонтракта;
			this.layoutControlItem19.CustomizationFormText = "Обеспечение контракта";
			this.layoutControlItem19.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem19.MaxSize = new System.Drawing.Size(441, 24);
			this.layoutControlItem19.MinSize = new System.Drawing.Size(54, 24);
			this.layoutControlItem19.Name = "layoutControlItem19";
			this.layoutControlItem19.Size = new System.Drawing.Size(976, 24);
			this.layoutControlItem19.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem19.Text = "Способ обеспечения";
			this.layoutControlItem19.TextSize = new System.Drawing.Size(222, 13);
			// 
			// layoutControlItemРеестровыйНомерГарантии
			// 
			this.layoutControlItemРеестровыйНомерГарантии.Control = this.textEditРеестровыйНомерБанковскойГарантии;
			this.layoutControlItemРеестровыйНомерГарантии.CustomizationFormText = "layoutControlItemРеестровыйНомерГарантии";
			this.layoutControlItemРеестровыйНомерГарантии.Location = new System.Drawing.Point(0, 24);
			this.layoutControlItemРеестровыйНомерГарантии.MaxSize = new System.Drawing.Size(435, 24);
			this.layoutControlItemРеестровыйНомерГарантии.MinSize = new System.Drawing.Size(420, 24);
			this.layoutControlItemРеестровыйНомерГарантии.Name = "layoutControlItemРеестровыйНомерГарантии";
			this.layoutControlItemРеестровыйНомерГарантии.Size = new System.Drawing.Size(435, 24);
			this.layoutControlItemРеестровыйНомерГарантии.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItemРеестровыйНомерГарантии.Text = "Реестровый номер банковской гарантии";
			this.layoutControlItemРеестровыйНомерГарантии.TextSize = new System.Drawing.Size(222, 13);
			// 
			// layoutControlItemСуммаОбеспечения
			// 
			this.layoutControlItemСуммаОбеспечения.Control = this.textEditСуммаОбеспеченияКонтракта;
			this.layoutControlItemСуммаОбеспечения.CustomizationFormText = "layoutControlItemСуммаОбеспечения";
			this.layoutControlItemСуммаОбеспечения.Location = new System.Drawing.Point(0, 48);
			this.layoutControlItemСуммаОбеспечения.MaxSize = new System.Drawing.Size(308, 24);
			this.layoutControlItemСуммаОбеспечения.MinSize = new System.Drawing.Size(308, 24);
			this.layoutControlItemСуммаОбеспечения.Name = "layoutControlItemСуммаОбеспечения";
			this.layoutControlItemСуммаОбеспечения.Size = new System.Drawing.Size(976, 24);
			this.layoutControlItemСуммаОбеспечения.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItemСуммаОбеспечения.Text = "Сумма обеспечения";
			this.layoutControlItemСуммаОбеспечения.TextSize = new System.Drawing.Size(222, 13);
			// 
			// layoutControlItemСуммаОбеспеченияБанковскойГарантии
			// 
			this.layoutControlItemСуммаОбеспеченияБанковскойГарантии.Control = this.textEditСуммаОбеспеченияБанковскойГарантииКонтракта;
			this.layoutControlItemСуммаОбеспеченияБанковскойГарантии.CustomizationFormText = "Сумма обеспечения";
			this.layoutControlItemСуммаОбеспеченияБанковскойГарантии.Location = new System.Drawing.Point(0, 72);
			this.layoutControlItemСуммаОбеспеченияБанковскойГарантии.Name = "layoutControlItemСуммаОбеспеченияБанковскойГарантии";
			this.layoutControlItemСуммаОбеспеченияБанковскойГарантии.Size = new System.Drawing.Size(976, 24);
			this.layoutControlItemСуммаОбеспеченияБанковскойГарантии.Text = "Сумма обеспечения";
			this.layoutControlItemСуммаОбеспеченияБанковскойГарантии.TextSize = new System.Drawing.Size(222, 13);
			// 
			// layoutControlItemГдеВзятьНомерБг
			// 
			this.layoutControlItemГдеВзятьНомерБг.Control = this.linkГдеВзятьНомерБг;
			this.layoutControlItemГдеВзятьНомерБг.Location = new System.Drawing.Point(435, 24);
			this.layoutControlItemГдеВзятьНомерБг.Name = "layoutControlItemГдеВзятьНомерБг";
			this.layoutControlItemГдеВзятьНомерБг.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 2, 2, 2);
			this.layoutControlItemГдеВзятьНомерБг.Size = new System.Drawing.Size(541, 24);
			this.layoutControlItemГдеВзятьНомерБг.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemГдеВзятьНомерБг.TextVisible = false;
			// 
			// допСоглашенияTabPage
			// 
			this.допСоглашенияTabPage.Controls.Add(this.panelControl3);
			this.допСоглашенияTabPage.Name = "допСоглашенияTabPage";
			this.допСоглашенияTabPage.Size = new System.Drawing.Size(1024, 503);
			this.допСоглашенияTabPage.Text = "Доп. соглашения";
			this.defaultToolTipController.SetAllowHtmlText(this.panelControl3, DevExpress.Utils.DefaultBoolean.Default);
			this.defaultToolTipController1.SetAllowHtmlText(this.panelControl3, DevExpress.Utils.DefaultBoolean.Default);
			this.panelControl3.Controls.Add(this.layoutControl8);
			this.panelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelControl3.Location = new System.Drawing.Point(0, 0);
			this.panelControl3.Name = "panelControl3";
			this.panelControl3.Size = new System.Drawing.Size(1024, 503);
			this.panelControl3.TabIndex = 76;
			// 
			// layoutControl8
			// 
			this.layoutControl8.Controls.Add(this.начальнаяСуммаTextBox);
			this.layoutControl8.Controls.Add(this.допСоглашениеListControl1);
			this.layoutControl8.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl8.Location = new System.Drawing.Point(2, 2);
			this.layoutControl8.Name = "layoutControl8";
			this.layoutControl8.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1051, 239, 650, 400);
			this.layoutControl8.Root = this.layoutControlGroup8;
			this.layoutControl8.Size = new System.Drawing.Size(1020, 499);
			this.layoutControl8.TabIndex = 64;
			this.layoutControl8.Text = "layoutControl8";
			// 
			// начальнаяСуммаTextBox
			// 
			this.начальнаяСуммаTextBox.Location = new System.Drawing.Point(163, 12);
			this.начальнаяСуммаTextBox.MaximumSize = new System.Drawing.Size(200, 20);
			this.начальнаяСуммаTextBox.Name = "начальнаяСуммаTextBox";
			this.начальнаяСуммаTextBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																															new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});

			this.начальнаяСуммаTextBox.Size = new System.Drawing.Size(200, 20);
			this.начальнаяСуммаTextBox.StyleController = this.layoutControl8;
			this.начальнаяСуммаTextBox.TabIndex = 4;

			// 
			// допСоглашениеListControl1
			// 
			this.допСоглашениеListControl1.AddActionSupported = true;
			this.допСоглашениеListControl1.AddCopyActionSupported = true;
			this.defaultToolTipController.SetAllowHtmlText(this.допСоглашениеListControl1, DevExpress.Utils.DefaultBoolean.Default);
			this.defaultToolTipController1.SetAllowHtmlText(this.допСоглашениеListControl1, DevExpress.Utils.DefaultBoolean.Default);
			this.допСоглашениеListControl1.AllowRowsReorder = false;
			this.допСоглашениеListControl1.DeleteActionSupported = true;
			this.допСоглашениеListControl1.Location = new System.Drawing.Point(12, 46);
			this.допСоглашениеListControl1.Margin = new System.Windows.Forms.Padding(4);
			this.допСоглашениеListControl1.MinimumSize = new System.Drawing.Size(303, 65);
			this.допСоглашениеListControl1.Name = "допСоглашениеListControl1";
			this.допСоглашениеListControl1.OpenActionSupported = true;
			this.допСоглашениеListControl1.Size = new System.Drawing.Size(996, 441);
			this.допСоглашениеListControl1.TabIndex = 0;
			this.допСоглашениеListControl1.TabStop = false;
			this.допСоглашениеListControl1.УсловноеФорматированиеVisible = true;
			// 
			// layoutControlGroup8
			// 
			this.layoutControlGroup8.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutControlGroup8.GroupBordersVisible = false;
			this.layoutControlGroup8.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
																											this.layoutControlItem13,
																											this.simpleSeparator2,
																											this.layoutControlItem18});
			this.layoutControlGroup8.Name = "Root";
			this.layoutControlGroup8.Size = new System.Drawing.Size(1020, 499);
			this.layoutControlGroup8.TextVisible = false;
			// 
			// layoutControlItem13
			// 
			this.layoutControlItem13.Control = this.допСоглашениеListControl1;
			this.layoutControlItem13.Location = new System.Drawing.Point(0, 34);
			this.layoutControlItem13.Name = "layoutControlItem13";
			this.layoutControlItem13.Size = new System.Drawing.Size(1000, 445);
			this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem13.TextVisible = false;
			// 
			// simpleSeparator2
			// 
			this.simpleSeparator2.AllowHotTrack = false;
			this.simpleSeparator2.Location = new System.Drawing.Point(0, 32);
			this.simpleSeparator2.Name = "simpleSeparator2";
			this.simpleSeparator2.Size = new System.Drawing.Size(1000, 2);
			// 
			// layoutControlItem18
			// 
			this.layoutControlItem18.Control = this.начальнаяСуммаTextBox;
			this.layoutControlItem18.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem18.Name = "layoutControlItem18";
			this.layoutControlItem18.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 10);
			this.layoutControlItem18.Size = new System.Drawing.Size(1000, 32);
			this.layoutControlItem18.Text = "Начальная сумма контракта:";
			this.layoutControlItem18.TextSize = new System.Drawing.Size(148, 13);
			// 
			// TabPageПлатежныеРеквизиты
			// 
			this.TabPageПлатежныеРеквизиты.Controls.Add(this.универсальныеПлатежныеРеквизитыВКонтрактеListControl);
			this.TabPageПлатежныеРеквизиты.Name = "TabPageПлатежныеРеквизиты";
			this.TabPageПлатежныеРеквизиты.Size = new System.Drawing.Size(1024, 503);
			this.TabPageПлатежныеРеквизиты.Text = "Платежные реквизиты";
			// 
			// универсальныеПлатежныеРеквизитыВКонтрактеListControl
			// 
			this.универсальныеПлатежныеРеквизитыВКонтрактеListControl.AddActionSupported = true;
			this.универсальныеПлатежныеРеквизитыВКонтрактеListControl.AddCopyActionSupported = true;
			this.defaultToolTipController1.SetAllowHtmlText(this.универсальныеПлатежныеРеквизитыВКонтрактеListControl, DevExpress.Utils.DefaultBoolean.Default);
			this.defaultToolTipController.SetAllowHtmlText(this.универсальныеПлатежныеРеквизитыВКонтрактеListControl, DevExpress.Utils.DefaultBoolean.Default);
			this.универсальныеПлатежныеРеквизитыВКонтрактеListControl.AllowRowsReorder = false;
			this.универсальныеПлатежныеРеквизитыВКонтрактеListControl.DeleteActionSupported = true;
			this.универсальныеПлатежныеРеквизитыВКонтрактеListControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.универсальныеПлатежныеРеквизитыВКонтрактеListControl.Location = new System.Drawing.Point(0, 0);
			this.универсальныеПлатежныеРеквизитыВКонтрактеListControl.MinimumSize = new System.Drawing.Size(303, 65);
			this.универсальныеПлатежныеРеквизитыВКонтрактеListControl.Name = "универсальныеПлатежныеРеквизитыВКонтрактеListControl";
			this.универсальныеПлатежныеРеквизитыВКонтрактеListControl.OpenActionSupported = true;
		}
		#endregion Designer
	}
}
