/*
 * Sets up part of the purchase edit form's layout: the plan-schedule link fields in
 * layoutControl2, the registry-number editors with their buttons, the tabs of the ЕИС group and
 * the top toolbar strip with the save and check buttons.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Costs.Controls;
using Costs.Domain;
using Costs.Presentation;
using Costs.Presentation.Forms.Закупки;
using System.Drawing;
using System.Windows.Forms;
using Mirivex.UICommon;
using Control = System.Windows.Forms.Control;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Mirivex.Domain;
using Mirivex.Presentation;
using Costs.Models;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraLayout;


using DevExpress.XtraEditors.Controls;


using DevExpress.Spreadsheet;

using Costs.Domain.Interfaces;
using Costs.Presentation.UIMappings;


namespace Costs.Forms.Закупки
{
    public partial class ЗакупкаEditView
    {

        #region Designer Generated Code
        /// <summary>
        /// Two plan-schedule number editors route their parsed input through
        /// удалятьПробелы_ParseEditValue. The button images are read from the form's resources, and
        /// the appearance objects are created up front so the EditorButton constructors can take
        /// them.
        /// </summary>
        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ЗакупкаEditView));
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions3 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            this.layoutControlGroup13.Text = "Связь с планом-графиком (требуется для выгрузки извещения)";
            this.layoutControlGroup13.TextVisible = false;
            this.emptySpaceItem48.AllowHotTrack = false;
            this.emptySpaceItem48.Location = new System.Drawing.Point(429, 0);
            this.emptySpaceItem48.MaxSize = new System.Drawing.Size(0, 48);
            this.emptySpaceItem48.MinSize = new System.Drawing.Size(10, 48);
            this.emptySpaceItem48.Name = "emptySpaceItem4";
            this.emptySpaceItem48.Size = new System.Drawing.Size(203, 48);
            this.emptySpaceItem48.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem48.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem69.Control = this.textEditНомерВРамкахППЗ;
            this.layoutControlItem69.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem69.MaxSize = new System.Drawing.Size(429, 24);
            this.layoutControlItem69.MinSize = new System.Drawing.Size(429, 24);
            this.layoutControlItem69.Name = "номерЗакупкиВРамказППГlayoutControlItem";
            this.layoutControlItem69.Size = new System.Drawing.Size(429, 24);
            this.layoutControlItem69.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem69.Spacing = new DevExpress.XtraLayout.Utils.Padding(20, 0, 0, 0);
            this.layoutControlItem69.Text = "Номер закупки в рамках позиции ПЗ";
            this.layoutControlItem69.TextSize = new System.Drawing.Size(183, 13);
            this.layoutControlItem70.Control = this.textEditНомерПз;
            this.layoutControlItem70.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem70.MaxSize = new System.Drawing.Size(429, 24);
            this.layoutControlItem70.MinSize = new System.Drawing.Size(429, 24);
            this.layoutControlItem70.Name = "layoutControlItem21";
            this.layoutControlItem70.Size = new System.Drawing.Size(429, 24);
            this.layoutControlItem70.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem70.Spacing = new DevExpress.XtraLayout.Utils.Padding(20, 0, 0, 0);
            this.layoutControlItem70.Text = "Уникальный номер ПЗ";
            this.layoutControlItem70.TextSize = new System.Drawing.Size(183, 13);
            this.emptySpaceItem51.AllowHotTrack = false;
            this.emptySpaceItem51.Location = new System.Drawing.Point(632, 0);
            this.emptySpaceItem51.Name = "emptySpaceItem33";
            this.emptySpaceItem51.Size = new System.Drawing.Size(947, 902);
            this.emptySpaceItem51.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem71.BestFitWeight = 1;
            this.layoutControlItem71.Control = this.labelControl7;
            this.layoutControlItem71.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem71.MaxSize = new System.Drawing.Size(141, 26);
            this.layoutControlItem71.MinSize = new System.Drawing.Size(141, 26);
            this.layoutControlItem71.Name = "layoutControlItem32";
            this.layoutControlItem71.Size = new System.Drawing.Size(141, 26);
            this.layoutControlItem71.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem71.Text = "Связь с планом-графиком (требуется для выгрузки извещения)";
            this.layoutControlItem71.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem71.TextVisible = false;
            this.layoutControlItem71.TrimClientAreaToControl = false;
            this.simpleSeparator2.AllowHotTrack = false;
            this.simpleSeparator2.Location = new System.Drawing.Point(0, 26);
            this.simpleSeparator2.Name = "simpleSeparator1";
            this.simpleSeparator2.Size = new System.Drawing.Size(632, 2);
            this.emptySpaceItem52.AllowHotTrack = false;
            this.emptySpaceItem52.BestFitWeight = 1;
            this.emptySpaceItem52.Location = new System.Drawing.Point(141, 0);
            this.emptySpaceItem52.MaxSize = new System.Drawing.Size(491, 10);
            this.emptySpaceItem52.MinSize = new System.Drawing.Size(491, 10);
            this.emptySpaceItem52.Name = "emptySpaceItem35";
            this.emptySpaceItem52.Size = new System.Drawing.Size(491, 26);
            this.emptySpaceItem52.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem52.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControl2
            // 
            this.layoutControl2.Controls.Add(this.номерВРамкахППГTextEdit);
            this.layoutControl2.Controls.Add(this.hintButton2);
            this.layoutControl2.Controls.Add(this.labelControl5);
            this.layoutControl2.Controls.Add(this.номерПозицииВПланГрафикеTextBox);
            this.layoutControl2.Controls.Add(this.textBoxНомерПГ);
            this.layoutControl2.Controls.Add(this.икзTextEdit);
            this.layoutControl2.Location = new System.Drawing.Point(24, 85);
            this.layoutControl2.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(96, 214, 650, 400);
            this.layoutControl2.Root = this.Root;
            this.layoutControl2.Size = new System.Drawing.Size(1599, 922);
            this.layoutControl2.TabIndex = 115;
            this.layoutControl2.Text = "layoutControl2";
            // 
            // номерВРамкахППГTextEdit
            // 
            this.номерВРамкахППГTextEdit.Location = new System.Drawing.Point(218, 88);
            this.номерВРамкахППГTextEdit.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.номерВРамкахППГTextEdit.MenuManager = this.barManager;
            this.номерВРамкахППГTextEdit.Name = "номерВРамкахППГTextEdit";
            this.номерВРамкахППГTextEdit.Size = new System.Drawing.Size(253, 20);
            this.номерВРамкахППГTextEdit.StyleController = this.layoutControl2;
            this.номерВРамкахППГTextEdit.TabIndex = 118;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(12, 12);
            this.labelControl5.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(137, 22);
            this.labelControl5.StyleController = this.layoutControl2;
            this.labelControl5.TabIndex = 116;
            this.labelControl5.Text = "Связь с планом-графиком";
            // 
            // номерПозицииВПланГрафикеTextBox
            // 
            this.номерПозицииВПланГрафикеTextBox.Location = new System.Drawing.Point(218, 64);
            this.номерПозицииВПланГрафикеTextBox.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.номерПозицииВПланГрафикеTextBox.Name = "номерПозицииВПланГрафикеTextBox";
            this.номерПозицииВПланГрафикеTextBox.Size = new System.Drawing.Size(253, 20);
            this.номерПозицииВПланГрафикеTextBox.StyleController = this.layoutControl2;
            this.номерПозицииВПланГрафикеTextBox.TabIndex = 106;
            this.номерПозицииВПланГрафикеTextBox.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.удалятьПробелы_ParseEditValue);
            // 
            // textBoxНомерПГ
            // 
            this.textBoxНомерПГ.Location = new System.Drawing.Point(218, 40);
            this.textBoxНомерПГ.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.textBoxНомерПГ.Name = "textBoxНомерПГ";
            this.textBoxНомерПГ.Size = new System.Drawing.Size(253, 20);
            this.textBoxНомерПГ.StyleController = this.layoutControl2;
            this.textBoxНомерПГ.TabIndex = 105;
            this.textBoxНомерПГ.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.удалятьПробелы_ParseEditValue);
            // 
            // икзTextEdit
            // 
            this.икзTextEdit.Location = new System.Drawing.Point(218, 112);
            this.икзTextEdit.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.икзTextEdit.Name = "икзTextEdit";
            this.икзTextEdit.Properties.MaxLength = 36;
            this.икзTextEdit.Size = new System.Drawing.Size(253, 20);
            this.икзTextEdit.StyleController = this.layoutControl2;
            this.икзTextEdit.TabIndex = 100;
            this.икзTextEdit.ToolTip = "Укажите, если не указан номер позиции плана-графика.";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem12,
            this.layoutControlGroupСвязьСПгг,
            this.emptySpaceItem33,
            this.layoutControlItem32,
            this.simpleSeparator1,
            this.layoutControlItem10,
            this.emptySpaceItem35});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(1599, 922);
            this.Root.TextVisible = false;
            // 
            // emptySpaceItem12
            // 
            this.emptySpaceItem12.AllowHotTrack = false;
            this.emptySpaceItem12.Location = new System.Drawing.Point(0, 124);
            this.emptySpaceItem12.MinSize = new System.Drawing.Size(104, 24);
            this.emptySpaceItem12.Name = "emptySpaceItem12";
            this.emptySpaceItem12.Size = new System.Drawing.Size(658, 778);
            this.emptySpaceItem12.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem12.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroupСвязьСПгг
            // 
            this.layoutControlGroupСвязьСПгг.ExpandOnDoubleClick = true;
            this.layoutControlGroupСвязьСПгг.GroupBordersVisible = false;
            this.layoutControlGroupСвязьСПгг.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem18,
            this.emptySpaceItem4,
            this.layoutControlItem22,
            this.emptySpaceItem32,
            this.номерЗакупкиВРамказППГlayoutControlItem,
            this.номерЗакупкиВРамкахППГemptySpaceItem,
            this.layoutControlItem21});
            this.layoutControlGroupСвязьСПгг.Location = new System.Drawing.Point(0, 28);
            this.layoutControlGroupСвязьСПгг.Name = "layoutControlGroupСвязьСПгг";
            this.layoutControlGroupСвязьСПгг.Size = new System.Drawing.Size(658, 96);
            this.layoutControlGroupСвязьСПгг.Text = "Связь с планом-графиком (требуется для выгрузки извещения)";
            this.layoutControlGroupСвязьСПгг.TextVisible = false;
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.номерПозицииВПланГрафикеTextBox;
            this.layoutControlItem18.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem18.MinSize = new System.Drawing.Size(1, 1);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(463, 24);
            this.layoutControlItem18.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem18.Spacing = new DevExpress.XtraLayout.Utils.Padding(20, 0, 0, 0);
            this.layoutControlItem18.Text = "Уникальный номер позиции ПГ";
            this.layoutControlItem18.TextSize = new System.Drawing.Size(183, 13);
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.Location = new System.Drawing.Point(463, 0);
            this.emptySpaceItem4.MaxSize = new System.Drawing.Size(0, 48);
            this.emptySpaceItem4.MinSize = new System.Drawing.Size(10, 48);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(195, 48);
            this.emptySpaceItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem22
            // 
            this.layoutControlItem22.Control = this.икзTextEdit;
            this.layoutControlItem22.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem22.MinSize = new System.Drawing.Size(1, 1);
            this.layoutControlItem22.Name = "layoutControlItem22";
            this.layoutControlItem22.Size = new System.Drawing.Size(463, 24);
            this.layoutControlItem22.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem22.Spacing = new DevExpress.XtraLayout.Utils.Padding(20, 0, 0, 0);
            this.layoutControlItem22.Text = "ИКЗ";
            this.layoutControlItem22.TextSize = new System.Drawing.Size(183, 13);
            // 
            // emptySpaceItem32
            // 
            this.emptySpaceItem32.AllowHotTrack = false;
            this.emptySpaceItem32.Location = new System.Drawing.Point(463, 72);
            this.emptySpaceItem32.MaxSize = new System.Drawing.Size(0, 24);
            this.emptySpaceItem32.MinSize = new System.Drawing.Size(10, 24);
            this.emptySpaceItem32.Name = "emptySpaceItem32";
            this.emptySpaceItem32.Size = new System.Drawing.Size(195, 24);
            this.emptySpaceItem32.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem32.TextSize = new System.Drawing.Size(0, 0);
            // 
            // номерЗакупкиВРамказППГlayoutControlItem
            // 
            this.номерЗакупкиВРамказППГlayoutControlItem.Control = this.номерВРамкахППГTextEdit;
            this.номерЗакупкиВРамказППГlayoutControlItem.Location = new System.Drawing.Point(0, 48);
            this.номерЗакупкиВРамказППГlayoutControlItem.MinSize = new System.Drawing.Size(1, 1);
            this.номерЗакупкиВРамказППГlayoutControlItem.Name = "номерЗакупкиВРамказППГlayoutControlItem";
            this.номерЗакупкиВРамказППГlayoutControlItem.Size = new System.Drawing.Size(463, 24);
            this.номерЗакупкиВРамказППГlayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.номерЗакупкиВРамказППГlayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(20, 0, 0, 0);
            this.номерЗакупкиВРамказППГlayoutControlItem.Text = "Номер закупки в рамках позиции ПГ";
            this.номерЗакупкиВРамказППГlayoutControlItem.TextSize = new System.Drawing.Size(183, 13);
            // 
            // номерЗакупкиВРамкахППГemptySpaceItem
            // 
            this.номерЗакупкиВРамкахППГemptySpaceItem.AllowHotTrack = false;
            this.номерЗакупкиВРамкахППГemptySpaceItem.Location = new System.Drawing.Point(463, 48);
            this.номерЗакупкиВРамкахППГemptySpaceItem.MaxSize = new System.Drawing.Size(0, 24);
            this.номерЗакупкиВРамкахППГemptySpaceItem.MinSize = new System.Drawing.Size(10, 24);
            this.номерЗакупкиВРамкахППГemptySpaceItem.Name = "номерЗакупкиВРамкахППГemptySpaceItem";
            this.номерЗакупкиВРамкахППГemptySpaceItem.Size = new System.Drawing.Size(195, 24);
            this.номерЗакупкиВРамкахППГemptySpaceItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.номерЗакупкиВРамкахППГemptySpaceItem.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem21
            // 
            this.layoutControlItem21.Control = this.textBoxНомерПГ;
            this.layoutControlItem21.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem21.MinSize = new System.Drawing.Size(1, 1);
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.Size = new System.Drawing.Size(463, 24);
            this.layoutControlItem21.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem21.Spacing = new DevExpress.XtraLayout.Utils.Padding(20, 0, 0, 0);
            this.layoutControlItem21.Text = "Уникальный номер ПГ";
            this.layoutControlItem21.TextSize = new System.Drawing.Size(183, 13);
            // 
            // emptySpaceItem33
            // 
            this.emptySpaceItem33.AllowHotTrack = false;
            this.emptySpaceItem33.Location = new System.Drawing.Point(658, 0);
            this.emptySpaceItem33.Name = "emptySpaceItem33";
            this.emptySpaceItem33.Size = new System.Drawing.Size(921, 902);
            this.emptySpaceItem33.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem32
            // 
            this.layoutControlItem32.BestFitWeight = 1;
            this.layoutControlItem32.Control = this.labelControl5;
            this.layoutControlItem32.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem32.MaxSize = new System.Drawing.Size(141, 26);
            this.layoutControlItem32.MinSize = new System.Drawing.Size(141, 26);
            this.layoutControlItem32.Name = "layoutControlItem32";
            this.layoutControlItem32.Size = new System.Drawing.Size(141, 26);
            this.layoutControlItem32.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem32.Text = "Связь с планом-графиком (требуется для выгрузки извещения)";
            this.layoutControlItem32.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem32.TextVisible = false;
            this.layoutControlItem32.TrimClientAreaToControl = false;
            // 
            // simpleSeparator1
            // 
            this.simpleSeparator1.AllowHotTrack = false;
            this.simpleSeparator1.Location = new System.Drawing.Point(0, 26);
            this.simpleSeparator1.Name = "simpleSeparator1";
            this.simpleSeparator1.Size = new System.Drawing.Size(658, 2);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.hintButton2;
            this.layoutControlItem10.Location = new System.Drawing.Point(141, 0);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(26, 26);
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // emptySpaceItem35
            // 
            this.emptySpaceItem35.AllowHotTrack = false;
            this.emptySpaceItem35.BestFitWeight = 1;
            this.emptySpaceItem35.Location = new System.Drawing.Point(167, 0);
            this.emptySpaceItem35.MaxSize = new System.Drawing.Size(491, 10);
            this.emptySpaceItem35.MinSize = new System.Drawing.Size(491, 10);
            this.emptySpaceItem35.Name = "emptySpaceItem35";
            this.emptySpaceItem35.Size = new System.Drawing.Size(491, 26);
            this.emptySpaceItem35.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem35.TextSize = new System.Drawing.Size(0, 0);
            // 
            // реестровыйНомерTextBox
            // 
            this.реестровыйНомерTextBox.Location = new System.Drawing.Point(333, 12);
            this.реестровыйНомерTextBox.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.реестровыйНомерTextBox.MaximumSize = new System.Drawing.Size(202, 0);
            this.реестровыйНомерTextBox.MenuManager = this.barManager;
            this.реестровыйНомерTextBox.MinimumSize = new System.Drawing.Size(202, 0);
            this.реестровыйНомерTextBox.Name = "реестровыйНомерTextBox";
            editorButtonImageOptions3.Image = ((System.Drawing.Image)(resources.GetObject("editorButtonImageOptions3.Image")));
            this.реестровыйНомерTextBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions3, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "Открыть в ЕИС", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.реестровыйНомерTextBox.Size = new System.Drawing.Size(202, 22);
            this.реестровыйНомерTextBox.StyleController = this.layoutControl4;
            this.реестровыйНомерTextBox.TabIndex = 115;
            // 
            // реестровыйНомерКонтрактаTextEdit
            // 
            this.реестровыйНомерКонтрактаTextEdit.EditValue = "";
            this.реестровыйНомерКонтрактаTextEdit.Location = new System.Drawing.Point(701, 12);
            this.реестровыйНомерКонтрактаTextEdit.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.реестровыйНомерКонтрактаTextEdit.MaximumSize = new System.Drawing.Size(202, 0);
            this.реестровыйНомерКонтрактаTextEdit.MinimumSize = new System.Drawing.Size(202, 0);
            this.реестровыйНомерКонтрактаTextEdit.Name = "реестровыйНомерКонтрактаTextEdit";
            editorButtonImageOptions1.Image = ((System.Drawing.Image)(resources.GetObject("editorButtonImageOptions1.Image")));
            this.реестровыйНомерКонтрактаTextEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "Открыть в ЕИС", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.реестровыйНомерКонтрактаTextEdit.Size = new System.Drawing.Size(202, 22);
            this.реестровыйНомерКонтрактаTextEdit.StyleController = this.layoutControl4;
            this.реестровыйНомерКонтрактаTextEdit.TabIndex = 112;
            // 
            // загрузитьButton
            // 
            this.загрузитьButton.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.загрузитьButton.Location = new System.Drawing.Point(24, 226);
            this.загрузитьButton.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.загрузитьButton.MaximumSize = new System.Drawing.Size(100, 0);
            this.загрузитьButton.Name = "загрузитьButton";
            this.загрузитьButton.Size = new System.Drawing.Size(100, 22);
            this.загрузитьButton.StyleController = this.layoutControl4;
            this.загрузитьButton.TabIndex = 0;
            this.загрузитьButton.Text = "Загрузить";
            this.загрузитьButton.Click += new System.EventHandler(this.загрузитьButton_Click);
            // 
            // layoutControlGroup7
            // 
            this.layoutControlGroup7.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup7.GroupBordersVisible = false;
            this.layoutControlGroup7.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.tabbedControlGroupЕисTabs,
            this.emptySpaceItem36,
            this.layoutControlItemРеестровыйНомерЗакупки,
            this.layoutControlItem27,
            this.layoutControlItemРеестровыйНомерЗакупкиHint,
            this.emptySpaceItem17});
            this.layoutControlGroup7.Name = "Root";
            this.layoutControlGroup7.Size = new System.Drawing.Size(1647, 1031);
            this.layoutControlGroup7.TextVisible = false;
            // 
            // tabbedControlGroupЕисTabs
            // 
            this.tabbedControlGroupЕисTabs.Location = new System.Drawing.Point(0, 36);
            this.tabbedControlGroupЕисTabs.Name = "tabbedControlGroupЕисTabs";
            this.tabbedControlGroupЕисTabs.SelectedTabPage = this.layoutControlGroupЗагрузкаИзЕис;
            this.tabbedControlGroupЕисTabs.SelectedTabPageIndex = 0;
            this.tabbedControlGroupЕисTabs.ShowTabHeader = DevExpress.Utils.DefaultBoolean.True;
            this.tabbedControlGroupЕисTabs.Size = new System.Drawing.Size(1627, 975);
            this.tabbedControlGroupЕисTabs.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroupЗагрузкаИзЕис,
            this.layoutControlGroupОтправкаВЕис,
            this.layoutControlGroupСвязьСПг,
            this.layoutControlGroupСвязьСПз});
            // 
            // layoutControlGroupСвязьСПз
            // 
            this.layoutControlGroupСвязьСПз.CaptionImageOptions.Image = global::Costs.Presentation.Properties.Resources.calendar_16x161;
            this.layoutControlGroupСвязьСПз.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem73});
            this.layoutControlGroupСвязьСПз.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupСвязьСПз.Name = "layoutControlGroupСвязьСПз";
            this.layoutControlGroupСвязьСПз.Size = new System.Drawing.Size(1603, 926);
            this.layoutControlGroupСвязьСПз.Text = "Связь с планом закупок";
            // 
            // layoutControlItem73
            // 
            this.layoutControlItem73.Control = this.layoutControl9;
            this.layoutControlItem73.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem73.Name = "layoutControlItem73";
            this.layoutControlItem73.Size = new System.Drawing.Size(1603, 926);
            this.layoutControlItem73.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem73.TextVisible = false;
            // 
            // layoutControlGroupЗагрузкаИзЕис
            // 
            this.layoutControlGroupЗагрузкаИзЕис.CaptionImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("layoutControlGroupЗагрузкаИзЕис.CaptionImageOptions.Image")));
            this.layoutControlGroupЗагрузкаИзЕис.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem5,
            this.layoutControlItem25,
            this.emptySpaceItemHint,
            this.layoutControlItem11,
            this.layoutControlItem19,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem7,
            this.layoutControlItem13});
            this.layoutControlGroupЗагрузкаИзЕис.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupЗагрузкаИзЕис.Name = "layoutControlGroupЗагрузкаИзЕис";
            this.layoutControlGroupЗагрузкаИзЕис.Size = new System.Drawing.Size(1603, 926);
            this.layoutControlGroupЗагрузкаИзЕис.Text = "Загрузка из ЕИС";
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.AllowHotTrack = false;
            this.emptySpaceItem5.Location = new System.Drawing.Point(0, 232);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(1603, 694);
            this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem25
            // 
            this.layoutControlItem25.Control = this.загрузитьButton;
            this.layoutControlItem25.CustomizationFormText = "layoutControlItem25";
            this.layoutControlItem25.Location = new System.Drawing.Point(0, 121);
            this.layoutControlItem25.Name = "layoutControlItem25";
            this.layoutControlItem25.Size = new System.Drawing.Size(1603, 46);
            this.layoutControlItem25.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 20, 0);
            this.layoutControlItem25.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem25.TextVisible = false;
            // 
            // emptySpaceItemHint
            // 
            this.emptySpaceItemHint.AllowHotTrack = false;
            this.emptySpaceItemHint.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.emptySpaceItemHint.AppearanceItemCaption.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.emptySpaceItemHint.AppearanceItemCaption.Options.UseFont = true;
            this.emptySpaceItemHint.AppearanceItemCaption.Options.UseForeColor = true;
            this.emptySpaceItemHint.CustomizationFormText = "Внимание! При загрузке введенная в программе информация по закупке будет заменен" +
    "а на данные из ЕИС.";
            this.emptySpaceItemHint.Location = new System.Drawing.Point(0, 167);
            this.emptySpaceItemHint.Name = "emptySpaceItemHint";
            this.emptySpaceItemHint.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 2, 2);
            this.emptySpaceItemHint.Size = new System.Drawing.Size(1603, 42);
            this.emptySpaceItemHint.Text = "Внимание! При загрузке введенная в программе информация по закупке будет заменен" +
    "а на данные из ЕИС.";
            this.emptySpaceItemHint.TextSize = new System.Drawing.Size(151, 0);
            this.emptySpaceItemHint.TextVisible = true;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.checkEditПриостановитьЗагрузку;
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 209);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(1603, 23);
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.checkBoxТолькоРеестровыеНомераИИдентификаторы;
            this.layoutControlItem19.Location = new System.Drawing.Point(0, 92);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(1603, 29);
            this.layoutControlItem19.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 5, 0);
            this.layoutControlItem19.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem19.TextVisible = false;
            // 
            // layoutControlGroupОтправкаВЕис
            // 
            this.layoutControlGroupОтправкаВЕис.CaptionImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("layoutControlGroupОтправкаВЕис.CaptionImageOptions.Image")));
            this.layoutControlGroupОтправкаВЕис.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem12,
            this.emptySpaceItem11,
            this.emptySpaceItem6});
            this.layoutControlGroupОтправкаВЕис.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupОтправкаВЕис.Name = "layoutControlGroupОтправкаВЕис";
            this.layoutControlGroupОтправкаВЕис.Size = new System.Drawing.Size(1603, 926);
            this.layoutControlGroupОтправкаВЕис.Text = "Отправка в ЕИС";
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.отправкаНаООСControl;
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem12.MinSize = new System.Drawing.Size(691, 313);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(1478, 807);
            this.layoutControlItem12.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextVisible = false;
            // 
            // emptySpaceItem11
            // 
            this.emptySpaceItem11.AllowHotTrack = false;
            this.emptySpaceItem11.Location = new System.Drawing.Point(0, 807);
            this.emptySpaceItem11.Name = "emptySpaceItem11";
            this.emptySpaceItem11.Size = new System.Drawing.Size(1478, 119);
            this.emptySpaceItem11.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem6
            // 
            this.emptySpaceItem6.AllowHotTrack = false;
            this.emptySpaceItem6.Location = new System.Drawing.Point(1478, 0);
            this.emptySpaceItem6.Name = "emptySpaceItem6";
            this.emptySpaceItem6.Size = new System.Drawing.Size(125, 926);
            this.emptySpaceItem6.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroupСвязьСПг
            // 
            this.layoutControlGroupСвязьСПг.CaptionImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("layoutControlGroupСвязьСПг.CaptionImageOptions.Image")));
            this.layoutControlGroupСвязьСПг.CustomizationFormText = "Связь с планом-графиком";
            this.layoutControlGroupСвязьСПг.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem14});
            this.layoutControlGroupСвязьСПг.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupСвязьСПг.Name = "layoutControlGroupСвязьСПг";
            this.layoutControlGroupСвязьСПг.Size = new System.Drawing.Size(1603, 926);
            this.layoutControlGroupСвязьСПг.Text = "Связь с планом-графиком";
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.layoutControl2;
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(1603, 926);
            this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem14.TextVisible = false;
            // 
            // emptySpaceItem36
            // 
            this.emptySpaceItem36.AllowHotTrack = false;
            this.emptySpaceItem36.Location = new System.Drawing.Point(0, 26);
            this.emptySpaceItem36.MaxSize = new System.Drawing.Size(0, 10);
            this.emptySpaceItem36.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem36.Name = "emptySpaceItem36";
            this.emptySpaceItem36.Size = new System.Drawing.Size(1627, 10);
            this.emptySpaceItem36.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem36.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItemРеестровыйНомерЗакупки
            // 
            this.layoutControlItemРеестровыйНомерЗакупки.Control = this.реестровыйНомерTextBox;
            this.layoutControlItemРеестровыйНомерЗакупки.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.layoutControlItemРеестровыйНомерЗакупки.Location = new System.Drawing.Point(167, 0);
            this.layoutControlItemРеестровыйНомерЗакупки.Name = "layoutControlItemРеестровыйНомерЗакупки";
            this.layoutControlItemРеестровыйНомерЗакупки.Size = new System.Drawing.Size(360, 26);
            this.layoutControlItemРеестровыйНомерЗакупки.Text = "Реестровый номер закупки";
            this.layoutControlItemРеестровыйНомерЗакупки.TextSize = new System.Drawing.Size(151, 13);
            this.layoutControlItemРеестровыйНомерЗакупки.TrimClientAreaToControl = false;
            // 
            // layoutControlItem27
            // 
            this.layoutControlItem27.BestFitWeight = 1000;
            this.layoutControlItem27.Control = this.реестровыйНомерКонтрактаTextEdit;
            this.layoutControlItem27.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.layoutControlItem27.FillControlToClientArea = false;
            this.layoutControlItem27.Location = new System.Drawing.Point(527, 0);
            this.layoutControlItem27.MinSize = new System.Drawing.Size(216, 24);
            this.layoutControlItem27.Name = "layoutControlItem27";
            this.layoutControlItem27.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 2, 2, 2);
            this.layoutControlItem27.Size = new System.Drawing.Size(847, 26);
            this.layoutControlItem27.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem27.Text = "Реестровый номер контракта";
            this.layoutControlItem27.TextSize = new System.Drawing.Size(151, 13);
            this.layoutControlItem27.TrimClientAreaToControl = false;
            // 
            // layoutControlItemРеестровыйНомерЗакупкиHint
            // 
            this.layoutControlItemРеестровыйНомерЗакупкиHint.BestFitWeight = 1;
            this.layoutControlItemРеестровыйНомерЗакупкиHint.Control = this.hintButtonРеестровыйНомерЗакупки;
            this.layoutControlItemРеестровыйНомерЗакупкиHint.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.layoutControlItemРеестровыйНомерЗакупкиHint.FillControlToClientArea = false;
            this.layoutControlItemРеестровыйНомерЗакупкиHint.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemРеестровыйНомерЗакупкиHint.MaxSize = new System.Drawing.Size(167, 0);
            this.layoutControlItemРеестровыйНомерЗакупкиHint.MinSize = new System.Drawing.Size(167, 26);
            this.layoutControlItemРеестровыйНомерЗакупкиHint.Name = "layoutControlItemРеестровыйНомерЗакупкиHint";
            this.layoutControlItemРеестровыйНомерЗакупкиHint.Size = new System.Drawing.Size(167, 26);
            this.layoutControlItemРеестровыйНомерЗакупкиHint.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemРеестровыйНомерЗакупкиHint.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 0, 0, 0);
            this.layoutControlItemРеестровыйНомерЗакупкиHint.Text = "Реестровый номер закупки";
            this.layoutControlItemРеестровыйНомерЗакупкиHint.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItemРеестровыйНомерЗакупкиHint.TextSize = new System.Drawing.Size(138, 13);
            this.layoutControlItemРеестровыйНомерЗакупкиHint.TextToControlDistance = 1;
            this.layoutControlItemРеестровыйНомерЗакупкиHint.TrimClientAreaToControl = false;
            // 
            // emptySpaceItem17
            // 
            this.emptySpaceItem17.AllowHotTrack = false;
            this.emptySpaceItem17.Location = new System.Drawing.Point(1374, 0);
            this.emptySpaceItem17.Name = "emptySpaceItem17";
            this.emptySpaceItem17.Size = new System.Drawing.Size(253, 26);
            this.emptySpaceItem17.TextSize = new System.Drawing.Size(0, 0);
            // 
            // xtraTabPageФк
            // 
            this.xtraTabPageФк.Controls.Add(this.выгрузкаФкПечатнаяФормаControl);
            this.xtraTabPageФк.Controls.Add(this.выгрузкаФкПереключательControl);
            this.xtraTabPageФк.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.xtraTabPageФк.Name = "xtraTabPageФк";
            this.xtraTabPageФк.Padding = new System.Windows.Forms.Padding(18, 10, 0, 0);
            this.xtraTabPageФк.Size = new System.Drawing.Size(1647, 1031);
            this.xtraTabPageФк.Text = "Выгрузка для ФК";
            // 
            // topLayoutControl
            // 
            this.topLayoutControl.AllowCustomization = false;
            this.topLayoutControl.AutoSize = true;
            this.topLayoutControl.Controls.Add(this.labelControlОтветственноеЛицо);
            this.topLayoutControl.Controls.Add(this.labelControlОснованиеЗаключения);
            this.topLayoutControl.Controls.Add(this.labelControlСпособЗакупки);
            this.topLayoutControl.Controls.Add(this.simpleButtonПроверить);
            this.topLayoutControl.Controls.Add(this.simpleButtonSaveЗакупка);
            this.topLayoutControl.Controls.Add(this.способРазмещенияComboTreeBox);
            this.topLayoutControl.Controls.Add(this.этапЗакупкиControl);
            this.topLayoutControl.Controls.Add(this.заказчикLookupControl);
            this.topLayoutControl.Controls.Add(this.ответственноеЛицоLookupControl);
            this.topLayoutControl.Controls.Add(this.simpleButtonЗакрыть);
            this.topLayoutControl.Controls.Add(this.comboBoxEditОснование);
            this.topLayoutControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.topLayoutControl.Location = new System.Drawing.Point(0, 0);
            this.topLayoutControl.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.topLayoutControl.Name = "topLayoutControl";
            this.topLayoutControl.OptionsView.UseParentAutoScaleFactor = true;
            this.topLayoutControl.Root = this.layoutControlGroupОсновныеСвойстваЗакупки;
            this.topLayoutControl.Size = new System.Drawing.Size(1770, 92);
            this.topLayoutControl.TabIndex = 144;
            this.topLayoutControl.Text = "layoutControl2";
            // 
            // labelControlОтветственноеЛицо
            // 
            this.labelControlОтветственноеЛицо.Location = new System.Drawing.Point(844, 63);
            this.labelControlОтветственноеЛицо.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.labelControlОтветственноеЛицо.Name = "labelControlОтветственноеЛицо";
            this.labelControlОтветственноеЛицо.Size = new System.Drawing.Size(106, 13);
            this.labelControlОтветственноеЛицо.StyleController = this.topLayoutControl;
            this.labelControlОтветственноеЛицо.TabIndex = 13;
            this.labelControlОтветственноеЛицо.Text = "Ответственное лицо";
            // 
            // labelControlОснованиеЗаключения
            // 
            this.labelControlОснованиеЗаключения.Location = new System.Drawing.Point(844, 39);
            this.labelControlОснованиеЗаключения.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.labelControlОснованиеЗаключения.Name = "labelControlОснованиеЗаключения";
            this.labelControlОснованиеЗаключения.Size = new System.Drawing.Size(177, 13);
            this.labelControlОснованиеЗаключения.StyleController = this.topLayoutControl;
            this.labelControlОснованиеЗаключения.TabIndex = 12;
            this.labelControlОснованиеЗаключения.Text = "Основание заключения контракта";
            // 
            // labelControlСпособЗакупки
            // 
            this.labelControlСпособЗакупки.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControlСпособЗакупки.Appearance.Options.UseFont = true;
            this.labelControlСпособЗакупки.Location = new System.Drawing.Point(844, 15);
            this.labelControlСпособЗакупки.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.labelControlСпособЗакупки.Name = "labelControlСпособЗакупки";
            this.labelControlСпособЗакупки.Size = new System.Drawing.Size(91, 13);
            this.labelControlСпособЗакупки.StyleController = this.topLayoutControl;
            this.labelControlСпособЗакупки.TabIndex = 11;
            this.labelControlСпособЗакупки.Text = "Способ закупки";
            // 
            // simpleButtonПроверить
            // 
            this.simpleButtonПроверить.AutoWidthInLayoutControl = true;
            this.simpleButtonПроверить.ImageOptions.Image = global::Costs.Presentation.Properties.Resources.forcetesting_32x32;
            this.simpleButtonПроверить.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.simpleButtonПроверить.Location = new System.Drawing.Point(1717, 12);
            this.simpleButtonПроверить.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.simpleButtonПроверить.Name = "simpleButtonПроверить";
            this.simpleButtonПроверить.Padding = new System.Windows.Forms.Padding(1);
            this.simpleButtonПроверить.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.simpleButtonПроверить.Size = new System.Drawing.Size(42, 40);
            this.simpleButtonПроверить.StyleController = this.topLayoutControl;
            this.simpleButtonПроверить.TabIndex = 10;
            this.simpleButtonПроверить.ToolTip = "Проверить";
            // 
            // simpleButtonSaveЗакупка
            // 
            this.simpleButtonSaveЗакупка.AutoWidthInLayoutControl = true;
            this.simpleButtonSaveЗакупка.ImageOptions.Image = global::Costs.Presentation.Properties.Resources.save_32x32;
            this.simpleButtonSaveЗакупка.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.simpleButtonSaveЗакупка.Location = new System.Drawing.Point(14, 12);
            this.simpleButtonSaveЗакупка.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.simpleButtonSaveЗакупка.Name = "simpleButtonSaveЗакупка";
            this.simpleButtonSaveЗакупка.Padding = new System.Windows.Forms.Padding(1);
            this.simpleButtonSaveЗакупка.Size = new System.Drawing.Size(42, 40);
            this.simpleButtonSaveЗакупка.StyleController = this.topLayoutControl;
            this.simpleButtonSaveЗакупка.TabIndex = 9;
        }
        #endregion Designer Generated Code
    }
}
