/*
 * Configures part of the editor form's layout: the save and close buttons, a five-column,
 * three-row table group of lookup, combo and label items, a bar manager with four dock controls,
 * and four default-checked checkboxes, then adds the top-level controls to the form.
 */
#region #using

using System.Collections.Generic;
using System.Windows.Forms;
using Costs.Decree.Dictionary;
using Costs.Domain;
using Costs.Domain.Services.Interfaces;
using Costs.Models;
using Costs.Presentation.Forms.Закупки;
using Costs.Presentation.Presenters.Editors;
using Costs.Presentation.UIMappings;
using Costs.ClientApi.Core;
using Costs.ClientApi.Interfaces;
using Mirivex.Controls;
using Mirivex.Domain;
using Mirivex.Presentation;
using Mirivex.Presentation.DataSources;
using Mirivex.UICommon;
using DevExpress.XtraEditors.Controls;

#endregion

namespace Costs.Forms.Закупки
{
    using Costs.Controls;

    public partial class ЗакупкаEditView : EditorViewBase, IЗакупкаEditView
    {
        /// <summary>
        /// Column and row definitions are created first so they can be attached to
        /// layoutControlGroupGrid below. Items are placed by ColumnIndex, RowIndex and spans; for
        /// example, layoutControlItemПроверить sits in column 4 and spans all three 24-pixel rows
        /// (72 high).
        /// </summary>
        private void InitializeComponentPart4()
        {
            DevExpress.XtraLayout.ColumnDefinition columnDefinition1 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition2 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition3 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition4 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition5 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition1 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition2 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition3 = new DevExpress.XtraLayout.RowDefinition();
            // 
            // simpleButtonSaveЗакупка
            // 
            this.simpleButtonSaveЗакупка.ToolTip = "Сохранить закупку";
            // 
            // simpleButtonЗакрыть
            // 
            this.simpleButtonЗакрыть.AutoWidthInLayoutControl = true;
            this.simpleButtonЗакрыть.ImageOptions.Image = global::Costs.Presentation.Properties.Resources.delete_32x32;
            this.simpleButtonЗакрыть.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButtonЗакрыть.Location = new System.Drawing.Point(62, 12);
            this.simpleButtonЗакрыть.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.simpleButtonЗакрыть.Name = "simpleButtonЗакрыть";
            this.simpleButtonЗакрыть.Padding = new System.Windows.Forms.Padding(1);
            this.simpleButtonЗакрыть.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.simpleButtonЗакрыть.Size = new System.Drawing.Size(42, 40);
            this.simpleButtonЗакрыть.StyleController = this.topLayoutControl;
            this.simpleButtonЗакрыть.TabIndex = 10;
            this.simpleButtonЗакрыть.ToolTip = "Закрыть без сохранения";
            // 
            // comboBoxEditОснование
            // 
            this.comboBoxEditОснование.Location = new System.Drawing.Point(1024, 36);
            this.comboBoxEditОснование.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.comboBoxEditОснование.MinimumSize = new System.Drawing.Size(100, 0);
            this.comboBoxEditОснование.Name = "comboBoxEditОснование";
            this.comboBoxEditОснование.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditОснование.Properties.DropDownRows = 20;
            this.comboBoxEditОснование.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEditОснование.Size = new System.Drawing.Size(682, 20);
            this.comboBoxEditОснование.StyleController = this.topLayoutControl;
            this.comboBoxEditОснование.TabIndex = 3;
            // 
            // layoutControlGroupОсновныеСвойстваЗакупки
            // 
            this.layoutControlGroupОсновныеСвойстваЗакупки.CustomizationFormText = "layoutControlGroupОсновныеСвойстваЗакупки";
            this.layoutControlGroupОсновныеСвойстваЗакупки.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupОсновныеСвойстваЗакупки.GroupBordersVisible = false;
            this.layoutControlGroupОсновныеСвойстваЗакупки.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroupGrid,
            this.layoutControlItem1,
            this.layoutControlItem6});
            this.layoutControlGroupОсновныеСвойстваЗакупки.Name = "Root";
            this.layoutControlGroupОсновныеСвойстваЗакупки.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 1, 10, 10);
            this.layoutControlGroupОсновныеСвойстваЗакупки.Size = new System.Drawing.Size(1770, 92);
            this.layoutControlGroupОсновныеСвойстваЗакупки.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 1, 0, 0);
            this.layoutControlGroupОсновныеСвойстваЗакупки.TextVisible = false;
            // 
            // layoutControlGroupGrid
            // 
            this.layoutControlGroupGrid.GroupBordersVisible = false;
            this.layoutControlGroupGrid.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.заказчикLayoutItem,
            this.layoutControlItemСпособЗакупки,
            this.layoutControlItemПроверить,
            this.layoutControlItem16,
            this.ответственноеЛицоLayoutItem,
            this.основаниеЗаключенияLayoutItem,
            this.layoutControlItemСпособLabel,
            this.layoutControlItemОснованиеЗаключенияLabel,
            this.layoutControlItemОтветственноеЛицоLabel});
            this.layoutControlGroupGrid.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            this.layoutControlGroupGrid.Location = new System.Drawing.Point(118, 0);
            this.layoutControlGroupGrid.Name = "layoutControlGroupGrid";
            this.layoutControlGroupGrid.OptionsTableLayoutGroup.AutoSizeDefaultDefinitionLength = 5;
            columnDefinition1.SizeType = System.Windows.Forms.SizeType.AutoSize;
            columnDefinition1.Width = 249D;
            columnDefinition2.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition2.Width = 40D;
            columnDefinition3.SizeType = System.Windows.Forms.SizeType.AutoSize;
            columnDefinition3.Width = 197D;
            columnDefinition4.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition4.Width = 60D;
            columnDefinition5.SizeType = System.Windows.Forms.SizeType.AutoSize;
            columnDefinition5.Width = 60D;
            this.layoutControlGroupGrid.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            columnDefinition1,
            columnDefinition2,
            columnDefinition3,
            columnDefinition4,
            columnDefinition5});
            rowDefinition1.Height = 24D;
            rowDefinition1.SizeType = System.Windows.Forms.SizeType.AutoSize;
            rowDefinition2.Height = 24D;
            rowDefinition2.SizeType = System.Windows.Forms.SizeType.AutoSize;
            rowDefinition3.Height = 24D;
            rowDefinition3.SizeType = System.Windows.Forms.SizeType.AutoSize;
            this.layoutControlGroupGrid.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            rowDefinition1,
            rowDefinition2,
            rowDefinition3});
            this.layoutControlGroupGrid.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroupGrid.Size = new System.Drawing.Size(1650, 72);
            this.layoutControlGroupGrid.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            // 
            // заказчикLayoutItem
            // 
            this.заказчикLayoutItem.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.заказчикLayoutItem.AppearanceItemCaption.Options.UseFont = true;
            this.заказчикLayoutItem.Control = this.заказчикLookupControl;
            this.заказчикLayoutItem.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.заказчикLayoutItem.CustomizationFormText = "Заказчик:";
            this.заказчикLayoutItem.FillControlToClientArea = false;
            this.заказчикLayoutItem.Location = new System.Drawing.Point(0, 0);
            this.заказчикLayoutItem.Name = "заказчикLayoutItem";
            this.заказчикLayoutItem.OptionsTableLayoutItem.ColumnSpan = 2;
            this.заказчикLayoutItem.Size = new System.Drawing.Size(707, 24);
            this.заказчикLayoutItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(13, 0, 0, 0);
            this.заказчикLayoutItem.Text = "Заказчик";
            this.заказчикLayoutItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.заказчикLayoutItem.TextLocation = DevExpress.Utils.Locations.Left;
            this.заказчикLayoutItem.TextSize = new System.Drawing.Size(54, 13);
            this.заказчикLayoutItem.TextToControlDistance = 5;
            this.заказчикLayoutItem.TrimClientAreaToControl = false;
            // 
            // layoutControlItemСпособЗакупки
            // 
            this.layoutControlItemСпособЗакупки.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlItemСпособЗакупки.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItemСпособЗакупки.Control = this.способРазмещенияComboTreeBox;
            this.layoutControlItemСпособЗакупки.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.layoutControlItemСпособЗакупки.FillControlToClientArea = false;
            this.layoutControlItemСпособЗакупки.Location = new System.Drawing.Point(904, 0);
            this.layoutControlItemСпособЗакупки.Name = "layoutControlItemСпособЗакупки";
            this.layoutControlItemСпособЗакупки.OptionsTableLayoutItem.ColumnIndex = 3;
            this.layoutControlItemСпособЗакупки.Size = new System.Drawing.Size(686, 24);
            this.layoutControlItemСпособЗакупки.Text = "Способ закупки";
            this.layoutControlItemСпособЗакупки.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItemСпособЗакупки.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemСпособЗакупки.TextToControlDistance = 0;
            this.layoutControlItemСпособЗакупки.TextVisible = false;
            this.layoutControlItemСпособЗакупки.TrimClientAreaToControl = false;
            // 
            // layoutControlItemПроверить
            // 
            this.layoutControlItemПроверить.Control = this.simpleButtonПроверить;
            this.layoutControlItemПроверить.ControlAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.layoutControlItemПроверить.Location = new System.Drawing.Point(1590, 0);
            this.layoutControlItemПроверить.Name = "layoutControlItemПроверить";
            this.layoutControlItemПроверить.OptionsTableLayoutItem.ColumnIndex = 4;
            this.layoutControlItemПроверить.OptionsTableLayoutItem.RowSpan = 3;
            this.layoutControlItemПроверить.Size = new System.Drawing.Size(60, 72);
            this.layoutControlItemПроверить.Spacing = new DevExpress.XtraLayout.Utils.Padding(7, 7, 0, 0);
            this.layoutControlItemПроверить.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemПроверить.TextVisible = false;
            this.layoutControlItemПроверить.TrimClientAreaToControl = false;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlItem16.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem16.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutControlItem16.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.layoutControlItem16.Control = this.этапЗакупкиControl;
            this.layoutControlItem16.ControlAlignment = System.Drawing.ContentAlignment.BottomLeft;
            this.layoutControlItem16.CustomizationFormText = "Этапы закупки:";
            this.layoutControlItem16.FillControlToClientArea = false;
            this.layoutControlItem16.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.OptionsTableLayoutItem.ColumnSpan = 2;
            this.layoutControlItem16.OptionsTableLayoutItem.RowIndex = 2;
            this.layoutControlItem16.Size = new System.Drawing.Size(707, 24);
            this.layoutControlItem16.Spacing = new DevExpress.XtraLayout.Utils.Padding(19, 0, 0, 0);
            this.layoutControlItem16.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem16.TextVisible = false;
            this.layoutControlItem16.TrimClientAreaToControl = false;
            // 
            // ответственноеЛицоLayoutItem
            // 
            this.ответственноеЛицоLayoutItem.Control = this.ответственноеЛицоLookupControl;
            this.ответственноеЛицоLayoutItem.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.ответственноеЛицоLayoutItem.CustomizationFormText = "Ответственное лицо:";
            this.ответственноеЛицоLayoutItem.FillControlToClientArea = false;
            this.ответственноеЛицоLayoutItem.Location = new System.Drawing.Point(904, 48);
            this.ответственноеЛицоLayoutItem.Name = "ответственноеЛицоLayoutItem";
            this.ответственноеЛицоLayoutItem.OptionsTableLayoutItem.ColumnIndex = 3;
            this.ответственноеЛицоLayoutItem.OptionsTableLayoutItem.RowIndex = 2;
            this.ответственноеЛицоLayoutItem.Size = new System.Drawing.Size(686, 24);
            this.ответственноеЛицоLayoutItem.Text = "Ответственное лицо";
            this.ответственноеЛицоLayoutItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.ответственноеЛицоLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.ответственноеЛицоLayoutItem.TextToControlDistance = 0;
            this.ответственноеЛицоLayoutItem.TextVisible = false;
            this.ответственноеЛицоLayoutItem.TrimClientAreaToControl = false;
            // 
            // основаниеЗаключенияLayoutItem
            // 
            this.основаниеЗаключенияLayoutItem.Control = this.comboBoxEditОснование;
            this.основаниеЗаключенияLayoutItem.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.основаниеЗаключенияLayoutItem.CustomizationFormText = "Основание заключения контракта:";
            this.основаниеЗаключенияLayoutItem.Location = new System.Drawing.Point(904, 24);
            this.основаниеЗаключенияLayoutItem.Name = "основаниеЗаключенияLayoutItem";
            this.основаниеЗаключенияLayoutItem.OptionsTableLayoutItem.ColumnIndex = 3;
            this.основаниеЗаключенияLayoutItem.OptionsTableLayoutItem.RowIndex = 1;
            this.основаниеЗаключенияLayoutItem.Size = new System.Drawing.Size(686, 24);
            this.основаниеЗаключенияLayoutItem.Text = "Основание заключения контракта";
            this.основаниеЗаключенияLayoutItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.основаниеЗаключенияLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this.основаниеЗаключенияLayoutItem.TextToControlDistance = 0;
            this.основаниеЗаключенияLayoutItem.TextVisible = false;
            this.основаниеЗаключенияLayoutItem.TrimClientAreaToControl = false;
            // 
            // layoutControlItemСпособLabel
            // 
            this.layoutControlItemСпособLabel.Control = this.labelControlСпособЗакупки;
            this.layoutControlItemСпособLabel.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.layoutControlItemСпособLabel.FillControlToClientArea = false;
            this.layoutControlItemСпособLabel.Location = new System.Drawing.Point(707, 0);
            this.layoutControlItemСпособLabel.Name = "layoutControlItemСпособLabel";
            this.layoutControlItemСпособLabel.OptionsTableLayoutItem.ColumnIndex = 2;
            this.layoutControlItemСпособLabel.Padding = new DevExpress.XtraLayout.Utils.Padding(19, 1, 2, 2);
            this.layoutControlItemСпособLabel.Size = new System.Drawing.Size(197, 24);
            this.layoutControlItemСпособLabel.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemСпособLabel.TextVisible = false;
            this.layoutControlItemСпособLabel.TrimClientAreaToControl = false;
            // 
            // layoutControlItemОснованиеЗаключенияLabel
            // 
            this.layoutControlItemОснованиеЗаключенияLabel.Control = this.labelControlОснованиеЗаключения;
            this.layoutControlItemОснованиеЗаключенияLabel.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.layoutControlItemОснованиеЗаключенияLabel.FillControlToClientArea = false;
            this.layoutControlItemОснованиеЗаключенияLabel.Location = new System.Drawing.Point(707, 24);
            this.layoutControlItemОснованиеЗаключенияLabel.Name = "layoutControlItemОснованиеЗаключенияLabel";
            this.layoutControlItemОснованиеЗаключенияLabel.OptionsTableLayoutItem.ColumnIndex = 2;
            this.layoutControlItemОснованиеЗаключенияLabel.OptionsTableLayoutItem.RowIndex = 1;
            this.layoutControlItemОснованиеЗаключенияLabel.Padding = new DevExpress.XtraLayout.Utils.Padding(19, 1, 2, 2);
            this.layoutControlItemОснованиеЗаключенияLabel.Size = new System.Drawing.Size(197, 24);
            this.layoutControlItemОснованиеЗаключенияLabel.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemОснованиеЗаключенияLabel.TextVisible = false;
            this.layoutControlItemОснованиеЗаключенияLabel.TrimClientAreaToControl = false;
            // 
            // layoutControlItemОтветственноеЛицоLabel
            // 
            this.layoutControlItemОтветственноеЛицоLabel.Control = this.labelControlОтветственноеЛицо;
            this.layoutControlItemОтветственноеЛицоLabel.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.layoutControlItemОтветственноеЛицоLabel.FillControlToClientArea = false;
            this.layoutControlItemОтветственноеЛицоLabel.Location = new System.Drawing.Point(707, 48);
            this.layoutControlItemОтветственноеЛицоLabel.Name = "layoutControlItemОтветственноеЛицоLabel";
            this.layoutControlItemОтветственноеЛицоLabel.OptionsTableLayoutItem.ColumnIndex = 2;
            this.layoutControlItemОтветственноеЛицоLabel.OptionsTableLayoutItem.RowIndex = 2;
            this.layoutControlItemОтветственноеЛицоLabel.Padding = new DevExpress.XtraLayout.Utils.Padding(19, 1, 2, 2);
            this.layoutControlItemОтветственноеЛицоLabel.Size = new System.Drawing.Size(197, 24);
            this.layoutControlItemОтветственноеЛицоLabel.Text = "Ответственное лицо";
            this.layoutControlItemОтветственноеЛицоLabel.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemОтветственноеЛицоLabel.TextVisible = false;
            this.layoutControlItemОтветственноеЛицоLabel.TrimClientAreaToControl = false;

            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.simpleButtonSaveЗакупка;
            this.layoutControlItem1.ControlAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(58, 72);
            this.layoutControlItem1.Spacing = new DevExpress.XtraLayout.Utils.Padding(12, 0, 0, 0);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            this.layoutControlItem1.TrimClientAreaToControl = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.simpleButtonЗакрыть;
            this.layoutControlItem6.ControlAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.layoutControlItem6.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem6.Location = new System.Drawing.Point(58, 0);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(60, 72);
            this.layoutControlItem6.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 12, 0, 0);
            this.layoutControlItem6.Text = "layoutControlItem4";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            this.layoutControlItem6.TrimClientAreaToControl = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(50, 20);
            // 
            // emptySpaceItem3
            // 
            emptySpaceItem3.AllowHotTrack = false;
            emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
            emptySpaceItem3.Location = new System.Drawing.Point(598, 0);
            emptySpaceItem3.Name = "emptySpaceItem3";
            emptySpaceItem3.Size = new System.Drawing.Size(739, 25);
            emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem9.MaxSize = new System.Drawing.Size(0, 25);
            this.layoutControlItem9.MinSize = new System.Drawing.Size(178, 25);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(1337, 25);
            this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem9.Text = "Организатор совместных торгов:";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(182, 13);
            // 
            // emptySpaceItem8
            // 
            this.emptySpaceItem8.AllowHotTrack = false;
            this.emptySpaceItem8.CustomizationFormText = "emptySpaceItem8";
            this.emptySpaceItem8.Location = new System.Drawing.Point(1028, 96);
            this.emptySpaceItem8.MinSize = new System.Drawing.Size(1, 74);
            this.emptySpaceItem8.Name = "emptySpaceItem8";
            this.emptySpaceItem8.Size = new System.Drawing.Size(309, 297);
            this.emptySpaceItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem8.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem9
            // 
            emptySpaceItem9.AllowHotTrack = false;
            emptySpaceItem9.CustomizationFormText = "emptySpaceItem9";
            emptySpaceItem9.Location = new System.Drawing.Point(663, 25);
            emptySpaceItem9.Name = "emptySpaceItem9";
            emptySpaceItem9.Size = new System.Drawing.Size(674, 25);
            emptySpaceItem9.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem10
            // 
            emptySpaceItem10.AllowHotTrack = false;
            emptySpaceItem10.CustomizationFormText = "emptySpaceItem10";
            emptySpaceItem10.Location = new System.Drawing.Point(390, 120);
            emptySpaceItem10.Name = "emptySpaceItem10";
            emptySpaceItem10.Size = new System.Drawing.Size(638, 24);
            emptySpaceItem10.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem14
            // 
            emptySpaceItem14.AllowHotTrack = false;
            emptySpaceItem14.CustomizationFormText = "emptySpaceItem14";
            emptySpaceItem14.Location = new System.Drawing.Point(0, 75);
            emptySpaceItem14.MaxSize = new System.Drawing.Size(0, 21);
            emptySpaceItem14.MinSize = new System.Drawing.Size(10, 21);
            emptySpaceItem14.Name = "emptySpaceItem14";
            emptySpaceItem14.Size = new System.Drawing.Size(1337, 21);
            emptySpaceItem14.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            emptySpaceItem14.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem15
            // 
            emptySpaceItem15.AllowHotTrack = false;
            emptySpaceItem15.CustomizationFormText = "emptySpaceItem15";
            emptySpaceItem15.Location = new System.Drawing.Point(0, 192);
            emptySpaceItem15.MaxSize = new System.Drawing.Size(0, 21);
            emptySpaceItem15.MinSize = new System.Drawing.Size(10, 21);
            emptySpaceItem15.Name = "emptySpaceItem15";
            emptySpaceItem15.Size = new System.Drawing.Size(1028, 21);
            emptySpaceItem15.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            emptySpaceItem15.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem26
            // 
            emptySpaceItem26.AllowHotTrack = false;
            emptySpaceItem26.Location = new System.Drawing.Point(0, 369);
            emptySpaceItem26.MaxSize = new System.Drawing.Size(175, 24);
            emptySpaceItem26.MinSize = new System.Drawing.Size(175, 24);
            emptySpaceItem26.Name = "emptySpaceItem26";
            emptySpaceItem26.Size = new System.Drawing.Size(175, 24);
            emptySpaceItem26.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            emptySpaceItem26.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem30
            // 
            emptySpaceItem30.AllowHotTrack = false;
            emptySpaceItem30.Location = new System.Drawing.Point(0, 393);
            emptySpaceItem30.MaxSize = new System.Drawing.Size(175, 25);
            emptySpaceItem30.MinSize = new System.Drawing.Size(175, 25);
            emptySpaceItem30.Name = "emptySpaceItem30";
            emptySpaceItem30.Size = new System.Drawing.Size(175, 25);
            emptySpaceItem30.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            emptySpaceItem30.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem31
            // 
            emptySpaceItem31.AllowHotTrack = false;
            emptySpaceItem31.Location = new System.Drawing.Point(0, 562);
            emptySpaceItem31.Name = "emptySpaceItem31";
            emptySpaceItem31.Size = new System.Drawing.Size(1337, 38);
            emptySpaceItem31.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem29
            // 
            emptySpaceItem29.AllowHotTrack = false;
            emptySpaceItem29.Location = new System.Drawing.Point(0, 0);
            emptySpaceItem29.Name = "emptySpaceItem29";
            emptySpaceItem29.Size = new System.Drawing.Size(0, 0);
            emptySpaceItem29.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem38
            // 
            emptySpaceItem38.AllowHotTrack = false;
            emptySpaceItem38.Location = new System.Drawing.Point(1002, 168);
            emptySpaceItem38.MaxSize = new System.Drawing.Size(0, 24);
            emptySpaceItem38.MinSize = new System.Drawing.Size(10, 24);
            emptySpaceItem38.Name = "emptySpaceItem38";
            emptySpaceItem38.Size = new System.Drawing.Size(26, 24);
            emptySpaceItem38.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            emptySpaceItem38.TextSize = new System.Drawing.Size(0, 0);
            // 
            // barCheckItemОтправлятьВнешнийНомер
            // 
            this.barCheckItemОтправлятьВнешнийНомер.Caption = "Отправлять внешний номер";
            this.barCheckItemОтправлятьВнешнийНомер.Id = 1;
            this.barCheckItemОтправлятьВнешнийНомер.Name = "barCheckItemОтправлятьВнешнийНомер";
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControl1);
            this.barManager1.DockControls.Add(this.barDockControl2);
            this.barManager1.DockControls.Add(this.barDockControl3);
            this.barManager1.DockControls.Add(this.barDockControl4);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barCheckItem1,
            this.barCheckItemОтправлятьВнешнийНомер});
            this.barManager1.MaxItemId = 2;
            // 
            // barDockControl1
            // 
            this.barDockControl1.CausesValidation = false;
            this.barDockControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControl1.Location = new System.Drawing.Point(0, 0);
            this.barDockControl1.Manager = this.barManager1;
            this.barDockControl1.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.barDockControl1.Size = new System.Drawing.Size(1770, 0);
            // 
            // barDockControl2
            // 
            this.barDockControl2.CausesValidation = false;
            this.barDockControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControl2.Location = new System.Drawing.Point(0, 1129);
            this.barDockControl2.Manager = this.barManager1;
            this.barDockControl2.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.barDockControl2.Size = new System.Drawing.Size(1770, 0);
            // 
            // barDockControl3
            // 
            this.barDockControl3.CausesValidation = false;
            this.barDockControl3.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControl3.Location = new System.Drawing.Point(0, 0);
            this.barDockControl3.Manager = this.barManager1;
            this.barDockControl3.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.barDockControl3.Size = new System.Drawing.Size(0, 1129);
            // 
            // barDockControl4
            // 
            this.barDockControl4.CausesValidation = false;
            this.barDockControl4.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControl4.Location = new System.Drawing.Point(1770, 0);
            this.barDockControl4.Manager = this.barManager1;
            this.barDockControl4.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.barDockControl4.Size = new System.Drawing.Size(0, 1129);
            // 
            // barCheckItem1
            // 
            this.barCheckItem1.Caption = "barCheckItem1";
            this.barCheckItem1.Id = 0;
            this.barCheckItem1.Name = "barCheckItem1";
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelControl4.Appearance.Options.UseFont = true;
            this.labelControl4.Location = new System.Drawing.Point(123, 128);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(539, 23);
            this.labelControl4.TabIndex = 141;
            this.labelControl4.Text = "Выберите какие данные закупки Вы будете заполнять";
            // 
            // navBarChecker
            // 
            this.navBarChecker.ExpandOnHeaderClick = true;
            // 
            // emptySpaceItem7
            // 
            emptySpaceItem7.AllowHotTrack = false;
            emptySpaceItem7.CustomizationFormText = "emptySpaceItem7";
            emptySpaceItem7.Location = new System.Drawing.Point(0, 545);
            emptySpaceItem7.Name = "emptySpaceItem7";
            emptySpaceItem7.Size = new System.Drawing.Size(860, 24);
            emptySpaceItem7.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem16
            // 
            emptySpaceItem16.AllowHotTrack = false;
            emptySpaceItem16.CustomizationFormText = "emptySpaceItem1";
            emptySpaceItem16.Location = new System.Drawing.Point(0, 167);
            emptySpaceItem16.Name = "emptySpaceItem1";
            emptySpaceItem16.Size = new System.Drawing.Size(844, 13);
            emptySpaceItem16.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem18
            // 
            emptySpaceItem18.AllowHotTrack = false;
            emptySpaceItem18.CustomizationFormText = "emptySpaceItem1";
            emptySpaceItem18.Location = new System.Drawing.Point(0, 167);
            emptySpaceItem18.Name = "emptySpaceItem1";
            emptySpaceItem18.Size = new System.Drawing.Size(844, 13);
            emptySpaceItem18.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem20
            // 
            emptySpaceItem20.AllowHotTrack = false;
            emptySpaceItem20.CustomizationFormText = "emptySpaceItem19";
            emptySpaceItem20.Location = new System.Drawing.Point(452, 95);
            emptySpaceItem20.Name = "emptySpaceItem19";
            emptySpaceItem20.Size = new System.Drawing.Size(392, 30);
            emptySpaceItem20.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem24
            // 
            emptySpaceItem24.AllowHotTrack = false;
            emptySpaceItem24.CustomizationFormText = "emptySpaceItem23";
            emptySpaceItem24.Location = new System.Drawing.Point(0, 275);
            emptySpaceItem24.Name = "emptySpaceItem23";
            emptySpaceItem24.Size = new System.Drawing.Size(844, 63);
            emptySpaceItem24.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem28
            // 
            this.layoutControlItem28.CustomizationFormText = "layoutControlItem28";
            this.layoutControlItem28.Location = new System.Drawing.Point(464, 24);
            this.layoutControlItem28.MaxSize = new System.Drawing.Size(26, 24);
            this.layoutControlItem28.MinSize = new System.Drawing.Size(26, 24);
            this.layoutControlItem28.Name = "layoutControlItem28";
            this.layoutControlItem28.Size = new System.Drawing.Size(26, 30);
            this.layoutControlItem28.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem28.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem28.TextVisible = false;
            //
            // emptySpaceItem19
            //
            emptySpaceItem19.AllowHotTrack = false;
            emptySpaceItem19.CustomizationFormText = "emptySpaceItem19";
            emptySpaceItem19.Location = new System.Drawing.Point(0, 277);
            emptySpaceItem19.Name = "emptySpaceItem19";
            emptySpaceItem19.Size = new System.Drawing.Size(490, 21);
            emptySpaceItem19.TextSize = new System.Drawing.Size(0, 0);

            // 
            // checkBoxЗагрузитьИзвещение
            // 
            this.checkBoxЗагрузитьИзвещение.EditValue = true;
            this.checkBoxЗагрузитьИзвещение.Location = new System.Drawing.Point(24, 85);
            this.checkBoxЗагрузитьИзвещение.MenuManager = this.barManager;
            this.checkBoxЗагрузитьИзвещение.Name = "checkBoxЗагрузитьИзвещение";
            this.checkBoxЗагрузитьИзвещение.Properties.Caption = "Извещение";
            this.checkBoxЗагрузитьИзвещение.Size = new System.Drawing.Size(1599, 19);
            this.checkBoxЗагрузитьИзвещение.StyleController = this.layoutControl4;
            this.checkBoxЗагрузитьИзвещение.TabIndex = 122;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.checkBoxЗагрузитьИзвещение;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(1603, 23);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;

            // 
            // checkBoxЗагрузитьПроведение
            // 
            this.checkBoxЗагрузитьПроведение.EditValue = true;
            this.checkBoxЗагрузитьПроведение.Location = new System.Drawing.Point(24, 108);
            this.checkBoxЗагрузитьПроведение.MenuManager = this.barManager;
            this.checkBoxЗагрузитьПроведение.Name = "checkBoxЗагрузитьПроведение";
            this.checkBoxЗагрузитьПроведение.Properties.Caption = "Результат проведения";
            this.checkBoxЗагрузитьПроведение.Size = new System.Drawing.Size(1599, 19);
            this.checkBoxЗагрузитьПроведение.StyleController = this.layoutControl4;
            this.checkBoxЗагрузитьПроведение.TabIndex = 123;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.checkBoxЗагрузитьПроведение;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 23);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(1603, 23);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // checkBoxЗагрузитьКонтракт
            // 
            this.checkBoxЗагрузитьКонтракт.EditValue = true;
            this.checkBoxЗагрузитьКонтракт.Location = new System.Drawing.Point(24, 131);
            this.checkBoxЗагрузитьКонтракт.MenuManager = this.barManager;
            this.checkBoxЗагрузитьКонтракт.Name = "checkBoxЗагрузитьКонтракт";
            this.checkBoxЗагрузитьКонтракт.Properties.Caption = "Контракт";
            this.checkBoxЗагрузитьКонтракт.Size = new System.Drawing.Size(1599, 19);
            this.checkBoxЗагрузитьКонтракт.StyleController = this.layoutControl4;
            this.checkBoxЗагрузитьКонтракт.TabIndex = 124;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.checkBoxЗагрузитьКонтракт;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 46);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(1603, 23);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // checkBoxЗагрузитьИсполнение
            // 
            this.checkBoxЗагрузитьИсполнение.EditValue = true;
            this.checkBoxЗагрузитьИсполнение.Location = new System.Drawing.Point(24, 154);
            this.checkBoxЗагрузитьИсполнение.MenuManager = this.barManager;
            this.checkBoxЗагрузитьИсполнение.Name = "checkBoxЗагрузитьИсполнение";
            this.checkBoxЗагрузитьИсполнение.Properties.Caption = "Информация об исполнении";
            this.checkBoxЗагрузитьИсполнение.Size = new System.Drawing.Size(1599, 19);
            this.checkBoxЗагрузитьИсполнение.StyleController = this.layoutControl4;
            this.checkBoxЗагрузитьИсполнение.TabIndex = 125;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.checkBoxЗагрузитьИсполнение;
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 69);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(1603, 23);
            this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem13.TextVisible = false;
            // 
            // ЗакупкаEditView
            // 
            this.defaultToolTipController.SetAllowHtmlText(this, DevExpress.Utils.DefaultBoolean.Default);
            this.defaultToolTipController1.SetAllowHtmlText(this, DevExpress.Utils.DefaultBoolean.Default);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1787, 863);
            this.Controls.Add(this.закупкаToolTipsPanel1);
            this.Controls.Add(this.mainTabControl);
            this.Controls.Add(this.topLayoutControl);
            this.Controls.Add(this.autoCompleteControl);
        }
    }
}
