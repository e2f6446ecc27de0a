/*
 * Lays out part of the contract editor: the execution-stage and payment-plan tabs, then the
 * description tab, whose layout control hosts the contract, guarantee and security fields grouped
 * into collapsible layout groups.
 */
using Costs.Decree;

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Costs.Models;
using DevExpress.Data;
using DevExpress.Images;

using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using Mirivex.Controls;
using Mirivex.Domain;
using Mirivex.Helpers;
using Mirivex.UICommon;
using Costs.ClientApi;
using NLog;

namespace Costs.Forms.Закупки
{
	public partial class КонтрактEditControl : XtraUserControl, IКонтрактEditorView, Costs.Presentation.UIMappings.IКонтрактMappingView, Costs.Presentation.UIMappings.IГарантииКачестваТРУMappingView
	{
		/// <summary>
		/// Only assigns properties on existing fields, so every referenced control must already be
		/// constructed before this runs, or the first assignment throws.
		/// </summary>
		private void InitializeComponentPart2()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(КонтрактEditControl));
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            this.setMaxPriceWarnLayoutControl.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.layoutControlItem11.Control = this.спецификацияКонтрактаListControl1;
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 102);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(1024, 401);
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            this.tpПериодИсполнення.Controls.Add(this.периодИсполненияControl);
            this.tpПериодИсполнення.Name = "tpПериодИсполнення";
            this.tpПериодИсполнення.Size = new System.Drawing.Size(1024, 503);
            this.tpПериодИсполнення.Text = "Этапы исполнения";
            this.defaultToolTipController1.SetAllowHtmlText(this.периодИсполненияControl, DevExpress.Utils.DefaultBoolean.Default);
            this.defaultToolTipController.SetAllowHtmlText(this.периодИсполненияControl, DevExpress.Utils.DefaultBoolean.Default);
            this.периодИсполненияControl.AutoScroll = true;
            this.периодИсполненияControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.периодИсполненияControl.Location = new System.Drawing.Point(0, 0);
            this.периодИсполненияControl.Name = "периодИсполненияControl";
            this.периодИсполненияControl.Size = new System.Drawing.Size(1024, 503);
            this.периодИсполненияControl.TabIndex = 0;
            this.tpПланОплаты.Controls.Add(this.планОплатыКонтрактаListControl);
            this.tpПланОплаты.Name = "tpПланОплаты";
            this.tpПланОплаты.Size = new System.Drawing.Size(1024, 503);
            this.tpПланОплаты.Text = "План оплаты";
            this.планОплатыКонтрактаListControl.AddActionSupported = true;
            this.планОплатыКонтрактаListControl.AddCopyActionSupported = true;
            this.defaultToolTipController1.SetAllowHtmlText(this.планОплатыКонтрактаListControl, DevExpress.Utils.DefaultBoolean.Default);
            this.defaultToolTipController.SetAllowHtmlText(this.планОплатыКонтрактаListControl, DevExpress.Utils.DefaultBoolean.Default);
            this.планОплатыКонтрактаListControl.AllowRowsReorder = false;
            this.планОплатыКонтрактаListControl.DeleteActionSupported = true;
            this.планОплатыКонтрактаListControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.планОплатыКонтрактаListControl.Location = new System.Drawing.Point(0, 0);
            this.планОплатыКонтрактаListControl.Margin = new System.Windows.Forms.Padding(0);
            this.планОплатыКонтрактаListControl.MinimumSize = new System.Drawing.Size(303, 65);
            this.планОплатыКонтрактаListControl.Name = "планОплатыКонтрактаListControl";
            this.планОплатыКонтрактаListControl.OpenActionSupported = true;
            this.планОплатыКонтрактаListControl.Size = new System.Drawing.Size(1024, 503);
            this.планОплатыКонтрактаListControl.TabIndex = 0;
            this.планОплатыКонтрактаListControl.УсловноеФорматированиеVisible = true;
            // 
            // generalInfoTabPage
            // 
            this.generalInfoTabPage.AutoScroll = true;
            this.generalInfoTabPage.Controls.Add(this.panelControl2);
            this.generalInfoTabPage.Name = "generalInfoTabPage";
            this.generalInfoTabPage.Size = new System.Drawing.Size(1024, 503);
            this.generalInfoTabPage.Text = "Описание";
            // 
            // panelControl2
            // 
            this.defaultToolTipController.SetAllowHtmlText(this.panelControl2, DevExpress.Utils.DefaultBoolean.Default);
            this.defaultToolTipController1.SetAllowHtmlText(this.panelControl2, DevExpress.Utils.DefaultBoolean.Default);
            this.panelControl2.Controls.Add(this.layoutControl4);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(1024, 503);
            this.panelControl2.TabIndex = 143;
            // 
            // layoutControl4
            // 
            this.layoutControl4.Controls.Add(this.textEditСуммаДоговоровССубподрядчикамиСМСП223ФЗ);
            this.layoutControl4.Controls.Add(this.checkEditЕстьСубподрядчикиСМСП223ФЗ);
            this.layoutControl4.Controls.Add(this.местоПоставкиListControl);
            this.layoutControl4.Controls.Add(this.checkEditБанковскоеСопровождение);
            this.layoutControl4.Controls.Add(this.comboBoxEditКазначСопровождение);
            this.layoutControl4.Controls.Add(this.checkEditКазначСопровождение);
            this.layoutControl4.Controls.Add(this.checkEditЧ16С4223ФЗ);
            this.layoutControl4.Controls.Add(this.comboBoxEditЧ16С4223ФЗ);
            this.layoutControl4.Controls.Add(this.checkEditЗакупкаМедизделий);
            this.layoutControl4.Controls.Add(this.isUnilateralRefusalCheckEdit);
            this.layoutControl4.Controls.Add(this.checkEditВНацПроект);
            this.layoutControl4.Controls.Add(this.checkEditБезБумажногоДоговора);
            this.layoutControl4.Controls.Add(this.checkEditЗакрытНаСайтеГосЗакупок);
            this.layoutControl4.Controls.Add(this.checkEditУдержаниеНеустоек);
            this.layoutControl4.Controls.Add(this.checkEditСуммыБудутУменьшеныНаРазмерНалогов);
            this.layoutControl4.Controls.Add(this.linkГдеВзятьНомерБг);
            this.layoutControl4.Controls.Add(this.textEditСуммаОбеспеченияБанковскойГарантииКонтракта);
            this.layoutControl4.Controls.Add(this.textEditРеестровыйНомерБГДляОбеспеченияГарантии);
            this.layoutControl4.Controls.Add(this.textEditСуммаОбеспеченияГарантииТру);
            this.layoutControl4.Controls.Add(this.comboBoxОбеспечениеГарантии);
            this.layoutControl4.Controls.Add(this.checkEditВвестиСрокТекстом);
            this.layoutControl4.Controls.Add(this.textEditГарантияКачестваСрокТекстом);
            this.layoutControl4.Controls.Add(this.hintButtonРеквизитыОтчета);
            this.layoutControl4.Controls.Add(this.textEditТребованияКГарантииПроизводителяТовара);
            this.layoutControl4.Controls.Add(this.dateTimeControlГарантияКачестваДо);
            this.layoutControl4.Controls.Add(this.textEditТребованияКГарантийномуОбслуживаниюТовара);
            this.layoutControl4.Controls.Add(this.примечаниеTextBox);
            this.layoutControl4.Controls.Add(this.dateTimeControlГарантияКачестваС);
            this.layoutControl4.Controls.Add(this.процентРаботПоСубподрядуDecimalTextBox);
            this.layoutControl4.Controls.Add(this.статусПоставщикаCombo);
            this.layoutControl4.Controls.Add(this.textEditРеквизитыОтчета);
            this.layoutControl4.Controls.Add(this.textEditОснованиеЗаключения);
            this.layoutControl4.Controls.Add(this.бюджетныеСредстваControl);
            this.layoutControl4.Controls.Add(this.comboBoxОбеспечениеКонтракта);
            this.layoutControl4.Controls.Add(this.textEditРазмерАванса);
            this.layoutControl4.Controls.Add(this.comboBoxEditЕдиницаИзмеренияРазмераАвансаКонтракт);
            this.layoutControl4.Controls.Add(this.textEditРеестровыйНомерБанковскойГарантии);
            this.layoutControl4.Controls.Add(this.textEditСуммаОбеспеченияКонтракта);
            this.layoutControl4.Controls.Add(this.textEditПредметКонтракта);
            this.layoutControl4.Controls.Add(this.textEditНомерОборонногоКонтракта);
            this.layoutControl4.Controls.Add(this.checkEditТребуетсяОбеспечениеИсполненияОбязательств);
            this.layoutControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl4.Location = new System.Drawing.Point(2, 2);
            this.layoutControl4.Name = "layoutControl4";
            this.layoutControl4.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(2132, 74, 725, 949);
            this.layoutControl4.Root = this.layoutControlGroup4;
            this.layoutControl4.Size = new System.Drawing.Size(1020, 499);
            this.layoutControl4.TabIndex = 142;
            this.layoutControl4.Text = "layoutControl4";
            // 
            // textEditСуммаДоговоровССубподрядчикамиСМСП223ФЗ
            // 
            this.textEditСуммаДоговоровССубподрядчикамиСМСП223ФЗ.Location = new System.Drawing.Point(420, 859);
            this.textEditСуммаДоговоровССубподрядчикамиСМСП223ФЗ.Name = "textEditСуммаДоговоровССубподрядчикамиСМСП223ФЗ";
            this.textEditСуммаДоговоровССубподрядчикамиСМСП223ФЗ.Size = new System.Drawing.Size(576, 20);
            this.textEditСуммаДоговоровССубподрядчикамиСМСП223ФЗ.StyleController = this.layoutControl4;
            this.textEditСуммаДоговоровССубподрядчикамиСМСП223ФЗ.TabIndex = 1024;
            // 
            // checkEditЕстьСубподрядчикиСМСП223ФЗ
            // 
            this.checkEditЕстьСубподрядчикиСМСП223ФЗ.Location = new System.Drawing.Point(24, 859);
            this.checkEditЕстьСубподрядчикиСМСП223ФЗ.Name = "checkEditЕстьСубподрядчикиСМСП223ФЗ";
            this.checkEditЕстьСубподрядчикиСМСП223ФЗ.Properties.Caption = "Субподрядчики СМСП";
            this.checkEditЕстьСубподрядчикиСМСП223ФЗ.Size = new System.Drawing.Size(167, 19);
            this.checkEditЕстьСубподрядчикиСМСП223ФЗ.StyleController = this.layoutControl4;
            this.checkEditЕстьСубподрядчикиСМСП223ФЗ.TabIndex = 1023;
            // 
            // местоПоставкиListControl
            // 
            this.местоПоставкиListControl.AddActionSupported = true;
            this.местоПоставкиListControl.AddCopyActionSupported = true;
            this.defaultToolTipController1.SetAllowHtmlText(this.местоПоставкиListControl, DevExpress.Utils.DefaultBoolean.Default);
            this.defaultToolTipController.SetAllowHtmlText(this.местоПоставкиListControl, DevExpress.Utils.DefaultBoolean.Default);
            this.местоПоставкиListControl.AllowRowsReorder = false;
            this.местоПоставкиListControl.DeleteActionSupported = true;
            this.местоПоставкиListControl.Location = new System.Drawing.Point(24, 473);
            this.местоПоставкиListControl.MinimumSize = new System.Drawing.Size(303, 150);
            this.местоПоставкиListControl.Name = "местоПоставкиListControl";
            this.местоПоставкиListControl.OpenActionSupported = true;
            this.местоПоставкиListControl.Size = new System.Drawing.Size(972, 150);
            this.местоПоставкиListControl.TabIndex = 1022;
            this.местоПоставкиListControl.UseГар = false;
            this.местоПоставкиListControl.UseОктмо = false;
            this.местоПоставкиListControl.UseПоставкаНеВРФ = false;
            this.местоПоставкиListControl.УсловноеФорматированиеVisible = true;
            // 
            // checkEditБанковскоеСопровождение
            // 
            this.checkEditБанковскоеСопровождение.Location = new System.Drawing.Point(24, 836);
            this.checkEditБанковскоеСопровождение.Name = "checkEditБанковскоеСопровождение";
            this.checkEditБанковскоеСопровождение.Properties.Caption = "Требуется банковское сопровождение контракта";
            this.checkEditБанковскоеСопровождение.Size = new System.Drawing.Size(972, 19);
            this.checkEditБанковскоеСопровождение.StyleController = this.layoutControl4;
            this.checkEditБанковскоеСопровождение.TabIndex = 1021;
            // 
            // comboBoxEditКазначСопровождение
            // 
            this.comboBoxEditКазначСопровождение.Location = new System.Drawing.Point(424, 812);
            this.comboBoxEditКазначСопровождение.MaximumSize = new System.Drawing.Size(500, 0);
            this.comboBoxEditКазначСопровождение.MinimumSize = new System.Drawing.Size(500, 0);
            this.comboBoxEditКазначСопровождение.Name = "comboBoxEditКазначСопровождение";
            this.comboBoxEditКазначСопровождение.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditКазначСопровождение.Size = new System.Drawing.Size(500, 20);
            this.comboBoxEditКазначСопровождение.StyleController = this.layoutControl4;
            this.comboBoxEditКазначСопровождение.TabIndex = 1020;
            // 
            // checkEditКазначСопровождение
            // 
            this.checkEditКазначСопровождение.Location = new System.Drawing.Point(24, 811);
            this.checkEditКазначСопровождение.Name = "checkEditКазначСопровождение";
            this.checkEditКазначСопровождение.Properties.AutoWidth = true;
            this.checkEditКазначСопровождение.Properties.Caption = "Требуется казначейское сопровождение контракта";
            this.checkEditКазначСопровождение.Size = new System.Drawing.Size(288, 19);
            this.checkEditКазначСопровождение.StyleController = this.layoutControl4;
            this.checkEditКазначСопровождение.TabIndex = 1019;
            // 
            // checkEditЧ16С4223ФЗ
            // 
            this.checkEditЧ16С4223ФЗ.Location = new System.Drawing.Point(24, 788);
            this.checkEditЧ16С4223ФЗ.Name = "checkEditЧ16С4223ФЗ";
            this.checkEditЧ16С4223ФЗ.Properties.Caption = "Закупка в соответствии с ч.16 с.4 223-ФЗ";
            this.checkEditЧ16С4223ФЗ.Size = new System.Drawing.Size(396, 19);
            this.checkEditЧ16С4223ФЗ.StyleController = this.layoutControl4;
            this.checkEditЧ16С4223ФЗ.TabIndex = 1018;
            // 
            // comboBoxEditЧ16С4223ФЗ
            // 
            this.comboBoxEditЧ16С4223ФЗ.Location = new System.Drawing.Point(424, 788);
            this.comboBoxEditЧ16С4223ФЗ.Name = "comboBoxEditЧ16С4223ФЗ";
            this.comboBoxEditЧ16С4223ФЗ.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditЧ16С4223ФЗ.Size = new System.Drawing.Size(572, 20);
            this.comboBoxEditЧ16С4223ФЗ.StyleController = this.layoutControl4;
            this.comboBoxEditЧ16С4223ФЗ.TabIndex = 1017;
            // 
            // checkEditЗакупкаМедизделий
            // 
            this.checkEditЗакупкаМедизделий.Location = new System.Drawing.Point(24, 765);
            this.checkEditЗакупкаМедизделий.Name = "checkEditЗакупкаМедизделий";
            this.checkEditЗакупкаМедизделий.Properties.Caption = "Закупка медизделий";
            this.checkEditЗакупкаМедизделий.Size = new System.Drawing.Size(972, 19);
            this.checkEditЗакупкаМедизделий.StyleController = this.layoutControl4;
            this.checkEditЗакупкаМедизделий.TabIndex = 188;
            // 
            // isUnilateralRefusalCheckEdit
            // 
            this.isUnilateralRefusalCheckEdit.Location = new System.Drawing.Point(24, 742);
            this.isUnilateralRefusalCheckEdit.Name = "isUnilateralRefusalCheckEdit";
            this.isUnilateralRefusalCheckEdit.Properties.Caption = "Предусмотрена возможность одностороннего отказа от исполнения контракта";
            this.isUnilateralRefusalCheckEdit.Size = new System.Drawing.Size(972, 19);
            this.isUnilateralRefusalCheckEdit.StyleController = this.layoutControl4;
            this.isUnilateralRefusalCheckEdit.TabIndex = 187;
            // 
            // checkEditВНацПроект
            // 
            this.checkEditВНацПроект.Location = new System.Drawing.Point(24, 673);
            this.checkEditВНацПроект.Name = "checkEditВНацПроект";
            this.checkEditВНацПроект.Properties.Caption = "Закупка в рамках нац. проекта";
            this.checkEditВНацПроект.Size = new System.Drawing.Size(972, 19);
            this.checkEditВНацПроект.StyleController = this.layoutControl4;
            this.checkEditВНацПроект.TabIndex = 182;
            // 
            // checkEditБезБумажногоДоговора
            // 
            this.checkEditБезБумажногоДоговора.Location = new System.Drawing.Point(24, 650);
            this.checkEditБезБумажногоДоговора.Name = "checkEditБезБумажногоДоговора";
            this.checkEditБезБумажногоДоговора.Properties.Caption = "Без бумажного договора";
            this.checkEditБезБумажногоДоговора.Size = new System.Drawing.Size(972, 19);
            this.checkEditБезБумажногоДоговора.StyleController = this.layoutControl4;
            this.checkEditБезБумажногоДоговора.TabIndex = 181;
            // 
            // checkEditЗакрытНаСайтеГосЗакупок
            // 
            this.checkEditЗакрытНаСайтеГосЗакупок.Location = new System.Drawing.Point(24, 627);
            this.checkEditЗакрытНаСайтеГосЗакупок.Name = "checkEditЗакрытНаСайтеГосЗакупок";
            this.checkEditЗакрытНаСайтеГосЗакупок.Properties.Caption = "Закрыт в ЕИС";
            this.checkEditЗакрытНаСайтеГосЗакупок.Size = new System.Drawing.Size(972, 19);
            this.checkEditЗакрытНаСайтеГосЗакупок.StyleController = this.layoutControl4;
            this.checkEditЗакрытНаСайтеГосЗакупок.TabIndex = 180;
            // 
            // checkEditУдержаниеНеустоек
            // 
            this.checkEditУдержаниеНеустоек.Location = new System.Drawing.Point(24, 719);
            this.checkEditУдержаниеНеустоек.Name = "checkEditУдержаниеНеустоек";
            this.checkEditУдержаниеНеустоек.Properties.Caption = "Предусмотрено удержание суммы неисполненных требований об уплате неустоек (штраф" +
    "ов, пеней) из суммы, подлежащей оплате поставщику";
            this.checkEditУдержаниеНеустоек.Size = new System.Drawing.Size(972, 19);
            this.checkEditУдержаниеНеустоек.StyleController = this.layoutControl4;
            this.checkEditУдержаниеНеустоек.TabIndex = 179;
            // 
            // checkEditСуммыБудутУменьшеныНаРазмерНалогов
            // 
            this.checkEditСуммыБудутУменьшеныНаРазмерНалогов.Location = new System.Drawing.Point(24, 696);
            this.checkEditСуммыБудутУменьшеныНаРазмерНалогов.Name = "checkEditСуммыБудутУменьшеныНаРазмерНалогов";
            this.checkEditСуммыБудутУменьшеныНаРазмерНалогов.Properties.Caption = "Суммы, уплачиваемые заказчиком поставщику (подрядчику, исполнителю), будут умень" +
    "шены на размер налогов, сборов и иных обязательных платежей";
            this.checkEditСуммыБудутУменьшеныНаРазмерНалогов.Size = new System.Drawing.Size(972, 19);
            this.checkEditСуммыБудутУменьшеныНаРазмерНалогов.StyleController = this.layoutControl4;
            this.checkEditСуммыБудутУменьшеныНаРазмерНалогов.TabIndex = 178;
            // 
            // linkГдеВзятьНомерБг
            // 
            this.linkГдеВзятьНомерБг.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkГдеВзятьНомерБг.Location = new System.Drawing.Point(461, 254);
            this.linkГдеВзятьНомерБг.Name = "linkГдеВзятьНомерБг";
            this.linkГдеВзятьНомерБг.Size = new System.Drawing.Size(104, 13);
            this.linkГдеВзятьНомерБг.StyleController = this.layoutControl4;
            this.linkГдеВзятьНомерБг.TabIndex = 175;
            this.linkГдеВзятьНомерБг.TabStop = true;
            this.linkГдеВзятьНомерБг.Text = "Где взять номер БГ?";
            // 
            // textEditСуммаОбеспеченияБанковскойГарантииКонтракта
            // 
            this.textEditСуммаОбеспеченияБанковскойГарантииКонтракта.Location = new System.Drawing.Point(249, 302);
            this.textEditСуммаОбеспеченияБанковскойГарантииКонтракта.MaximumSize = new System.Drawing.Size(200, 0);
            this.textEditСуммаОбеспеченияБанковскойГарантииКонтракта.MinimumSize = new System.Drawing.Size(200, 0);
            this.textEditСуммаОбеспеченияБанковскойГарантииКонтракта.Name = "textEditСуммаОбеспеченияБанковскойГарантииКонтракта";
            this.textEditСуммаОбеспеченияБанковскойГарантииКонтракта.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.textEditСуммаОбеспеченияБанковскойГарантииКонтракта.Size = new System.Drawing.Size(200, 20);
            this.textEditСуммаОбеспеченияБанковскойГарантииКонтракта.StyleController = this.layoutControl4;
            this.textEditСуммаОбеспеченияБанковскойГарантииКонтракта.TabIndex = 174;
            // 
            // textEditРеестровыйНомерБГДляОбеспеченияГарантии
            // 
            this.textEditРеестровыйНомерБГДляОбеспеченияГарантии.Location = new System.Drawing.Point(810, 433);
            this.textEditРеестровыйНомерБГДляОбеспеченияГарантии.MaximumSize = new System.Drawing.Size(200, 20);
            this.textEditРеестровыйНомерБГДляОбеспеченияГарантии.MinimumSize = new System.Drawing.Size(200, 20);
            this.textEditРеестровыйНомерБГДляОбеспеченияГарантии.Name = "textEditРеестровыйНомерБГДляОбеспеченияГарантии";
            this.textEditРеестровыйНомерБГДляОбеспеченияГарантии.Size = new System.Drawing.Size(200, 20);
            this.textEditРеестровыйНомерБГДляОбеспеченияГарантии.StyleController = this.layoutControl4;
            this.textEditРеестровыйНомерБГДляОбеспеченияГарантии.TabIndex = 173;
            // 
            // textEditСуммаОбеспеченияГарантииТру
            // 
            this.textEditСуммаОбеспеченияГарантииТру.Location = new System.Drawing.Point(395, 433);
            this.textEditСуммаОбеспеченияГарантииТру.MaximumSize = new System.Drawing.Size(200, 20);
            this.textEditСуммаОбеспеченияГарантииТру.MinimumSize = new System.Drawing.Size(200, 20);
            this.textEditСуммаОбеспеченияГарантииТру.Name = "textEditСуммаОбеспеченияГарантииТру";
            this.textEditСуммаОбеспеченияГарантииТру.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.textEditСуммаОбеспеченияГарантииТру.Size = new System.Drawing.Size(200, 20);
            this.textEditСуммаОбеспеченияГарантииТру.StyleController = this.layoutControl4;
            this.textEditСуммаОбеспеченияГарантииТру.TabIndex = 172;
            // 
            // comboBoxОбеспечениеГарантии
            // 
            this.comboBoxОбеспечениеГарантии.Location = new System.Drawing.Point(237, 433);
            this.comboBoxОбеспечениеГарантии.MaximumSize = new System.Drawing.Size(200, 0);
            this.comboBoxОбеспечениеГарантии.Name = "comboBoxОбеспечениеГарантии";
            this.comboBoxОбеспечениеГарантии.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxОбеспечениеГарантии.Size = new System.Drawing.Size(50, 20);
            this.comboBoxОбеспечениеГарантии.StyleController = this.layoutControl4;
            this.comboBoxОбеспечениеГарантии.TabIndex = 171;
            // 
            // checkEditВвестиСрокТекстом
            // 
            this.checkEditВвестиСрокТекстом.Location = new System.Drawing.Point(528, 338);
            this.checkEditВвестиСрокТекстом.Name = "checkEditВвестиСрокТекстом";
            this.checkEditВвестиСрокТекстом.Properties.Caption = "";
            this.checkEditВвестиСрокТекстом.Size = new System.Drawing.Size(19, 19);
            this.checkEditВвестиСрокТекстом.StyleController = this.layoutControl4;
            this.checkEditВвестиСрокТекстом.TabIndex = 167;
            this.checkEditВвестиСрокТекстом.CheckedChanged += new System.EventHandler(this.checkEditВвестиСрокТекстом_CheckedChanged);
            // 
            // textEditГарантияКачестваСрокТекстом
            // 
            this.textEditГарантияКачестваСрокТекстом.Location = new System.Drawing.Point(661, 338);
            this.textEditГарантияКачестваСрокТекстом.Name = "textEditГарантияКачестваСрокТекстом";
            this.textEditГарантияКачестваСрокТекстом.Size = new System.Drawing.Size(353, 20);
            this.textEditГарантияКачестваСрокТекстом.StyleController = this.layoutControl4;
            this.textEditГарантияКачестваСрокТекстом.TabIndex = 166;
            // 
            // hintButtonРеквизитыОтчета
            // 
            this.defaultToolTipController1.SetAllowHtmlText(this.hintButtonРеквизитыОтчета, DevExpress.Utils.DefaultBoolean.Default);
            this.defaultToolTipController.SetAllowHtmlText(this.hintButtonРеквизитыОтчета, DevExpress.Utils.DefaultBoolean.Default);
            this.hintButtonРеквизитыОтчета.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("hintButtonРеквизитыОтчета.BackgroundImage")));
            this.hintButtonРеквизитыОтчета.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.hintButtonРеквизитыОтчета.Location = new System.Drawing.Point(974, 90);
            this.hintButtonРеквизитыОтчета.MaximumSize = new System.Drawing.Size(22, 22);
            this.hintButtonРеквизитыОтчета.MinimumSize = new System.Drawing.Size(22, 22);
            this.hintButtonРеквизитыОтчета.Name = "hintButtonРеквизитыОтчета";
            this.hintButtonРеквизитыОтчета.Size = new System.Drawing.Size(22, 22);
            toolTipItem2.Text = "Реквизиты отчёта о невозможности выбора иных способов закупки в соответствии с ч." +
    " 3 ст. 93 закона 44-ФЗ";
            superToolTip2.Items.Add(toolTipItem2);
            this.hintButtonРеквизитыОтчета.SuperTip = superToolTip2;
            this.hintButtonРеквизитыОтчета.TabIndex = 165;
            // 
            // textEditТребованияКГарантииПроизводителяТовара
            // 
            this.textEditТребованияКГарантииПроизводителяТовара.Location = new System.Drawing.Point(237, 386);
            this.textEditТребованияКГарантииПроизводителяТовара.Name = "textEditТребованияКГарантииПроизводителяТовара";
            this.textEditТребованияКГарантииПроизводителяТовара.Size = new System.Drawing.Size(777, 20);
            this.textEditТребованияКГарантииПроизводителяТовара.StyleController = this.layoutControl4;
            this.textEditТребованияКГарантииПроизводителяТовара.TabIndex = 8;
            // 
            // dateTimeControlГарантияКачестваДо
            // 
            this.defaultToolTipController.SetAllowHtmlText(this.dateTimeControlГарантияКачестваДо, DevExpress.Utils.DefaultBoolean.Default);
            this.defaultToolTipController1.SetAllowHtmlText(this.dateTimeControlГарантияКачестваДо, DevExpress.Utils.DefaultBoolean.Default);
            this.dateTimeControlГарантияКачестваДо.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dateTimeControlГарантияКачестваДо.Location = new System.Drawing.Point(354, 338);
            this.dateTimeControlГарантияКачестваДо.MaximumSize = new System.Drawing.Size(105, 20);
            this.dateTimeControlГарантияКачестваДо.MinimumSize = new System.Drawing.Size(105, 20);
            this.dateTimeControlГарантияКачестваДо.MinValue = new System.DateTime(0L);
            this.dateTimeControlГарантияКачестваДо.Name = "dateTimeControlГарантияКачестваДо";
            this.dateTimeControlГарантияКачестваДо.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.dateTimeControlГарантияКачестваДо.Size = new System.Drawing.Size(105, 20);
            this.dateTimeControlГарантияКачестваДо.TabIndex = 10;
            this.dateTimeControlГарантияКачестваДо.Value = new System.Nullable<System.DateTime>();
            // 
            // textEditТребованияКГарантийномуОбслуживаниюТовара
            // 
            this.textEditТребованияКГарантийномуОбслуживаниюТовара.Location = new System.Drawing.Point(237, 362);
            this.textEditТребованияКГарантийномуОбслуживаниюТовара.Name = "textEditТребованияКГарантийномуОбслуживаниюТовара";
            this.textEditТребованияКГарантийномуОбслуживаниюТовара.Size = new System.Drawing.Size(777, 20);
            this.textEditТребованияКГарантийномуОбслуживаниюТовара.StyleController = this.layoutControl4;
            this.textEditТребованияКГарантийномуОбслуживаниюТовара.TabIndex = 7;
            // 
            // примечаниеTextBox
            // 
            this.примечаниеTextBox.Location = new System.Drawing.Point(249, 395);
            this.примечаниеTextBox.Name = "примечаниеTextBox";
            this.примечаниеTextBox.Size = new System.Drawing.Size(747, 50);
            this.примечаниеTextBox.StyleController = this.layoutControl4;
            this.примечаниеTextBox.TabIndex = 129;
            // 
            // dateTimeControlГарантияКачестваС
            // 
            this.defaultToolTipController.SetAllowHtmlText(this.dateTimeControlГарантияКачестваС, DevExpress.Utils.DefaultBoolean.Default);
            this.defaultToolTipController1.SetAllowHtmlText(this.dateTimeControlГарантияКачестваС, DevExpress.Utils.DefaultBoolean.Default);
            this.dateTimeControlГарантияКачестваС.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dateTimeControlГарантияКачестваС.Location = new System.Drawing.Point(237, 338);
            this.dateTimeControlГарантияКачестваС.MaximumSize = new System.Drawing.Size(103, 20);
            this.dateTimeControlГарантияКачестваС.MinimumSize = new System.Drawing.Size(103, 20);
            this.dateTimeControlГарантияКачестваС.MinValue = new System.DateTime(0L);
            this.dateTimeControlГарантияКачестваС.Name = "dateTimeControlГарантияКачестваС";
            this.dateTimeControlГарантияКачестваС.Size = new System.Drawing.Size(103, 20);
            this.dateTimeControlГарантияКачестваС.TabIndex = 9;
            this.dateTimeControlГарантияКачестваС.Value = new System.Nullable<System.DateTime>();
            // 
            // процентРаботПоСубподрядуDecimalTextBox
            // 
            this.defaultToolTipController1.SetAllowHtmlText(this.процентРаботПоСубподрядуDecimalTextBox, DevExpress.Utils.DefaultBoolean.Default);
            this.defaultToolTipController.SetAllowHtmlText(this.процентРаботПоСубподрядуDecimalTextBox, DevExpress.Utils.DefaultBoolean.Default);
            this.процентРаботПоСубподрядуDecimalTextBox.GroupSeparatorSymbol = null;
            this.процентРаботПоСубподрядуDecimalTextBox.Location = new System.Drawing.Point(792, 116);
            this.процентРаботПоСубподрядуDecimalTextBox.MaxLength = 5;
            this.процентРаботПоСубподрядуDecimalTextBox.Name = "процентРаботПоСубподрядуDecimalTextBox";
            this.процентРаботПоСубподрядуDecimalTextBox.Size = new System.Drawing.Size(65, 20);
            this.процентРаботПоСубподрядуDecimalTextBox.TabIndex = 7;
            this.процентРаботПоСубподрядуDecimalTextBox.TextBoxType = Mirivex.Controls.MirivexTextBox.MirivexTextBoxType.Индекс;
            this.процентРаботПоСубподрядуDecimalTextBox.WordWrap = false;
            this.процентРаботПоСубподрядуDecimalTextBox.РазмерДробнойЧасти = 2;
            // 
            // статусПоставщикаCombo
            // 
            this.статусПоставщикаCombo.Location = new System.Drawing.Point(249, 116);
            this.статусПоставщикаCombo.Name = "статусПоставщикаCombo";
            this.статусПоставщикаCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.статусПоставщикаCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.статусПоставщикаCombo.Size = new System.Drawing.Size(454, 20);
            this.статусПоставщикаCombo.StyleController = this.layoutControl4;
            this.статусПоставщикаCombo.TabIndex = 4;
            // 
            // textEditРеквизитыОтчета
            // 
            this.textEditРеквизитыОтчета.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textEditРеквизитыОтчета.Location = new System.Drawing.Point(249, 90);
            this.textEditРеквизитыОтчета.Name = "textEditРеквизитыОтчета";
            this.textEditРеквизитыОтчета.Properties.AutoHeight = false;
            this.textEditРеквизитыОтчета.Size = new System.Drawing.Size(721, 20);
            this.textEditРеквизитыОтчета.StyleController = this.layoutControl4;
            this.textEditРеквизитыОтчета.TabIndex = 162;
            // 
            // textEditОснованиеЗаключения
            // 
            this.textEditОснованиеЗаключения.Location = new System.Drawing.Point(249, 66);
            this.textEditОснованиеЗаключения.Name = "textEditОснованиеЗаключения";
            this.textEditОснованиеЗаключения.Properties.AutoHeight = false;
            this.textEditОснованиеЗаключения.Properties.NullValuePrompt = "Укажите реквизиты документа, подтверждающего основание заключения контракта";
            this.textEditОснованиеЗаключения.Properties.NullValuePromptShowForEmptyValue = true;
            this.textEditОснованиеЗаключения.Size = new System.Drawing.Size(747, 20);
            this.textEditОснованиеЗаключения.StyleController = this.layoutControl4;
            this.textEditОснованиеЗаключения.TabIndex = 163;
            // 
            // бюджетныеСредстваControl
            // 
            this.defaultToolTipController.SetAllowHtmlText(this.бюджетныеСредстваControl, DevExpress.Utils.DefaultBoolean.Default);
            this.defaultToolTipController1.SetAllowHtmlText(this.бюджетныеСредстваControl, DevExpress.Utils.DefaultBoolean.Default);
            this.бюджетныеСредстваControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.бюджетныеСредстваControl.Location = new System.Drawing.Point(249, 140);
            this.бюджетныеСредстваControl.MaximumSize = new System.Drawing.Size(200, 20);
            this.бюджетныеСредстваControl.MinimumSize = new System.Drawing.Size(40, 20);
            this.бюджетныеСредстваControl.Name = "бюджетныеСредстваControl";
            this.бюджетныеСредстваControl.Size = new System.Drawing.Size(200, 20);
            this.бюджетныеСредстваControl.TabIndex = 3;
            this.бюджетныеСредстваControl.TooltipContent = "Для выгрузки контракта необходимо указать бюджетные средства.\r\nДля этого в свойств" +
    "ах заказчика подгрузите бюджеты по кнопке \"Заполнить по ИНН из ЕИС\" или введите и" +
    "х вручную";
            // 
            // comboBoxОбеспечениеКонтракта
            // 
            this.comboBoxОбеспечениеКонтракта.Location = new System.Drawing.Point(249, 230);
            this.comboBoxОбеспечениеКонтракта.MaximumSize = new System.Drawing.Size(200, 0);
            this.comboBoxОбеспечениеКонтракта.Name = "comboBoxОбеспечениеКонтракта";
            this.comboBoxОбеспечениеКонтракта.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxОбеспечениеКонтракта.Size = new System.Drawing.Size(200, 20);
            this.comboBoxОбеспечениеКонтракта.StyleController = this.layoutControl4;
            this.comboBoxОбеспечениеКонтракта.TabIndex = 4;
            // 
            // textEditРазмерАванса
            // 
            this.textEditРазмерАванса.EditValue = "";
            this.textEditРазмерАванса.Location = new System.Drawing.Point(249, 164);
            this.textEditРазмерАванса.MaximumSize = new System.Drawing.Size(200, 0);
            this.textEditРазмерАванса.Name = "textEditРазмерАванса";
            this.textEditРазмерАванса.Properties.Appearance.Options.UseTextOptions = true;
            this.textEditРазмерАванса.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEditРазмерАванса.Size = new System.Drawing.Size(200, 20);
            this.textEditРазмерАванса.StyleController = this.layoutControl4;
            this.textEditРазмерАванса.TabIndex = 158;
            // 
            // comboBoxEditЕдиницаИзмеренияРазмераАвансаКонтракт
            // 
            this.comboBoxEditЕдиницаИзмеренияРазмераАвансаКонтракт.Location = new System.Drawing.Point(461, 164);
            this.comboBoxEditЕдиницаИзмеренияРазмераАвансаКонтракт.MaximumSize = new System.Drawing.Size(100, 0);
            this.comboBoxEditЕдиницаИзмеренияРазмераАвансаКонтракт.Name = "comboBoxEditЕдиницаИзмеренияРазмераАвансаКонтракт";
            this.comboBoxEditЕдиницаИзмеренияРазмераАвансаКонтракт.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditЕдиницаИзмеренияРазмераАвансаКонтракт.Size = new System.Drawing.Size(100, 20);
            this.comboBoxEditЕдиницаИзмеренияРазмераАвансаКонтракт.StyleController = this.layoutControl4;
            this.comboBoxEditЕдиницаИзмеренияРазмераАвансаКонтракт.TabIndex = 159;
            // 
            // textEditРеестровыйНомерБанковскойГарантии
            // 
            this.textEditРеестровыйНомерБанковскойГарантии.EditValue = "";
            this.textEditРеестровыйНомерБанковскойГарантии.Location = new System.Drawing.Point(249, 254);
            this.textEditРеестровыйНомерБанковскойГарантии.MaximumSize = new System.Drawing.Size(200, 0);
            this.textEditРеестровыйНомерБанковскойГарантии.MinimumSize = new System.Drawing.Size(200, 0);
            this.textEditРеестровыйНомерБанковскойГарантии.Name = "textEditРеестровыйНомерБанковскойГарантии";
            this.textEditРеестровыйНомерБанковскойГарантии.Size = new System.Drawing.Size(200, 20);
            this.textEditРеестровыйНомерБанковскойГарантии.StyleController = this.layoutControl4;
            this.textEditРеестровыйНомерБанковскойГарантии.TabIndex = 0;
            // 
            // textEditСуммаОбеспеченияКонтракта
            // 
            this.textEditСуммаОбеспеченияКонтракта.Location = new System.Drawing.Point(249, 278);
            this.textEditСуммаОбеспеченияКонтракта.MaximumSize = new System.Drawing.Size(200, 0);
            this.textEditСуммаОбеспеченияКонтракта.MinimumSize = new System.Drawing.Size(200, 0);
            this.textEditСуммаОбеспеченияКонтракта.Name = "textEditСуммаОбеспеченияКонтракта";
            this.textEditСуммаОбеспеченияКонтракта.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.textEditСуммаОбеспеченияКонтракта.Size = new System.Drawing.Size(200, 20);
            this.textEditСуммаОбеспеченияКонтракта.StyleController = this.layoutControl4;
            this.textEditСуммаОбеспеченияКонтракта.TabIndex = 0;
            // 
            // textEditПредметКонтракта
            // 
            this.textEditПредметКонтракта.Location = new System.Drawing.Point(249, 22);
            this.textEditПредметКонтракта.Name = "textEditПредметКонтракта";
            this.textEditПредметКонтракта.Properties.MaxLength = 2000;
            this.textEditПредметКонтракта.Size = new System.Drawing.Size(747, 40);
            this.textEditПредметКонтракта.StyleController = this.layoutControl4;
            this.textEditПредметКонтракта.TabIndex = 169;
            // 
            // textEditНомерОборонногоКонтракта
            // 
            this.textEditНомерОборонногоКонтракта.Location = new System.Drawing.Point(249, 449);
            this.textEditНомерОборонногоКонтракта.MaximumSize = new System.Drawing.Size(200, 0);
            this.textEditНомерОборонногоКонтракта.Name = "textEditНомерОборонногоКонтракта";
            this.textEditНомерОборонногоКонтракта.Size = new System.Drawing.Size(200, 20);
            this.textEditНомерОборонногоКонтракта.StyleController = this.layoutControl4;
            this.textEditНомерОборонногоКонтракта.TabIndex = 176;
            // 
            // checkEditТребуетсяОбеспечениеИсполненияОбязательств
            // 
            this.checkEditТребуетсяОбеспечениеИсполненияОбязательств.Location = new System.Drawing.Point(10, 410);
            this.checkEditТребуетсяОбеспечениеИсполненияОбязательств.MaximumSize = new System.Drawing.Size(458, 19);
            this.checkEditТребуетсяОбеспечениеИсполненияОбязательств.Name = "checkEditТребуетсяОбеспечениеИсполненияОбязательств";
            this.checkEditТребуетсяОбеспечениеИсполненияОбязательств.Properties.Caption = "Требуется обеспечение исполнения обязательств по предоставленной гарантии ТРУ";
            this.checkEditТребуетсяОбеспечениеИсполненияОбязательств.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkEditТребуетсяОбеспечениеИсполненияОбязательств.Size = new System.Drawing.Size(458, 19);
            this.checkEditТребуетсяОбеспечениеИсполненияОбязательств.StyleController = this.layoutControl4;
            this.checkEditТребуетсяОбеспечениеИсполненияОбязательств.TabIndex = 183;
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.CustomizationFormText = "Root";
            this.layoutControlGroup4.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup4.GroupBordersVisible = false;
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutGroupДополнительно,
            this.layoutControlGroupОбщаяИнформация,
            this.emptySpaceItem4,
            this.layoutControlGroupУсловияГарантииКачестваТру,
            this.layoutControlGroupОбеспечениеИсполнения});
            this.layoutControlGroup4.Name = "Root";
            this.layoutControlGroup4.Size = new System.Drawing.Size(1020, 933);
            this.layoutControlGroup4.TextVisible = false;
            // 
            // layoutGroupДополнительно
            // 
            this.layoutGroupДополнительно.CustomizationFormText = "Дополнительно";
            this.layoutGroupДополнительно.ExpandButtonVisible = true;
            this.layoutGroupДополнительно.ExpandOnDoubleClick = true;
            this.layoutGroupДополнительно.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemПримечание,
            this.layoutControlItemНомерОборонногоКонтракта,
            this.layoutControlItemСуммыБудутУменьшеныНаРазмерНалогов,
            this.layoutControlItemУдержаниеНеустоек,
            this.layoutControlItemЗакрытНаСайтеГосЗакупок,
            this.layoutControlItemБезБумажногоДоговора,
            this.layoutControlItemВНацПроект,
            this.isUnilateralRefusalLayoutControlItem,
            this.layoutControlItem1,
            this.layoutControlItemComboBoxEditЧ16С4223ФЗ,
            this.layoutControlItemCheckBoxЧ16С4223ФЗ,
            this.layoutControlItemChkКазначСопровождение,
            this.layoutControlItemКазначСопровождение,
            this.layoutControlItemБанковскоеСопровождение,
            this.emptySpaceItemКазначСопровождение,
            this.layoutControlItem21,
            this.layoutControlItemЕстьСубподрядчикиСМСП223ФЗ,
            this.layoutControlItemСуммаДоговоровССубподрядчикамиСМСП223ФЗ});
            this.layoutGroupДополнительно.Location = new System.Drawing.Point(0, 373);
            this.layoutGroupДополнительно.Name = "layoutGroupДополнительно";
            this.layoutGroupДополнительно.Size = new System.Drawing.Size(1000, 530);
            this.layoutGroupДополнительно.Text = "Дополнительно";
            // 
            // layoutControlItemПримечание
            // 
            this.layoutControlItemПримечание.AllowHtmlStringInCaption = true;
            this.layoutControlItemПримечание.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutControlItemПримечание.AppearanceItemCaption.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.layoutControlItemПримечание.Control = this.примечаниеTextBox;
            this.layoutControlItemПримечание.CustomizationFormText = "Описание";
            this.layoutControlItemПримечание.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemПримечание.MaxSize = new System.Drawing.Size(0, 54);
            this.layoutControlItemПримечание.MinSize = new System.Drawing.Size(175, 54);
            this.layoutControlItemПримечание.Name = "layoutControlItemПримечание";
            this.layoutControlItemПримечание.Size = new System.Drawing.Size(976, 54);
            this.layoutControlItemПримечание.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemПримечание.Text = "Примечание<br><i>(не выгружается в ЕИС)</i>";
            this.layoutControlItemПримечание.TextSize = new System.Drawing.Size(222, 26);
            // 
            // layoutControlItemНомерОборонногоКонтракта
            // 
            this.layoutControlItemНомерОборонногоКонтракта.Control = this.textEditНомерОборонногоКонтракта;
            this.layoutControlItemНомерОборонногоКонтракта.CustomizationFormText = "Номер контракта по гос.оборонзаказу";
            this.layoutControlItemНомерОборонногоКонтракта.Location = new System.Drawing.Point(0, 54);
            this.layoutControlItemНомерОборонногоКонтракта.Name = "layoutControlItemНомерОборонногоКонтракта";
            this.layoutControlItemНомерОборонногоКонтракта.Size = new System.Drawing.Size(976, 24);
            this.layoutControlItemНомерОборонногоКонтракта.Text = "Номер контракта по гос.оборонзаказу";
            this.layoutControlItemНомерОборонногоКонтракта.TextSize = new System.Drawing.Size(222, 13);
            // 
            // layoutControlItemСуммыБудутУменьшеныНаРазмерНалогов
            // 
            this.layoutControlItemСуммыБудутУменьшеныНаРазмерНалогов.Control = this.checkEditСуммыБудутУменьшеныНаРазмерНалогов;
            this.layoutControlItemСуммыБудутУменьшеныНаРазмерНалогов.Location = new System.Drawing.Point(0, 301);
            this.layoutControlItemСуммыБудутУменьшеныНаРазмерНалогов.Name = "layoutControlItemСуммыБудутУменьшеныНаРазмерНалогов";
            this.layoutControlItemСуммыБудутУменьшеныНаРазмерНалогов.Size = new System.Drawing.Size(976, 23);
            this.layoutControlItemСуммыБудутУменьшеныНаРазмерНалогов.TextSize = new System.Drawing.Size(0, 0);
        }

	}
}
