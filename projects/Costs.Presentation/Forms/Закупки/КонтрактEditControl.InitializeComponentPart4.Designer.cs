#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Costs.Domain.Контракты;
using Costs.Presentation;
using Costs.Presentation.Controls;
using Costs.Presentation.Properties;
using Costs.Presentation.UIMappings;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using Mirivex.Controls;
using Mirivex.Controls.DXGrid;
using Mirivex.UICommon;
using DevExpress.XtraBars;

#endregion

namespace Costs.Forms.Закупки
{
    public partial class КонтрактEditControl : XtraUserControl, IКонтрактEditorView, IКонтрактMappingView, IГарантииКачестваТРУMappingView
    {
        private void InitializeComponentPart4()
        {
            // 
            // универсальныеПлатежныеРеквизитыВКонтрактеListControl
            // 
            this.универсальныеПлатежныеРеквизитыВКонтрактеListControl.Size = new System.Drawing.Size(1024, 503);
            this.универсальныеПлатежныеРеквизитыВКонтрактеListControl.TabIndex = 0;
            this.универсальныеПлатежныеРеквизитыВКонтрактеListControl.УсловноеФорматированиеVisible = true;
            // 
            // генерироватьРегНомер
            //
            this.defaultToolTipController1.SetAllowHtmlText(this.генерироватьРегНомер,
                DevExpress.Utils.DefaultBoolean.Default);
            this.defaultToolTipController.SetAllowHtmlText(this.генерироватьРегНомер,
                DevExpress.Utils.DefaultBoolean.Default);
            this.генерироватьРегНомер.Anchor = (System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.генерироватьРегНомер.Location = new System.Drawing.Point(745, 12);
            this.генерироватьРегНомер.MaximumSize = new System.Drawing.Size(0, 20);
            this.генерироватьРегНомер.MinimumSize = new System.Drawing.Size(0, 20);
            this.генерироватьРегНомер.Name = "генерироватьРегНомер";
            this.генерироватьРегНомер.Size = new System.Drawing.Size(39, 20);
            this.генерироватьРегНомер.TabIndex = 2;
            this.генерироватьРегНомер.TabStop = false;
            this.генерироватьРегНомер.Text = "+";
            this.генерироватьРегНомер.UseVisualStyleBackColor = true;
            this.генерироватьРегНомер.Click += new System.EventHandler(this.генерироватьРегНомер_Click);
            // 
            // поставщикВКонтрактеLookupControl
            // 
            this.defaultToolTipController1.SetAllowHtmlText(this.поставщикВКонтрактеLookupControl,
                DevExpress.Utils.DefaultBoolean.Default);
            this.defaultToolTipController.SetAllowHtmlText(this.поставщикВКонтрактеLookupControl,
                DevExpress.Utils.DefaultBoolean.Default);
            this.поставщикВКонтрактеLookupControl.Location = new System.Drawing.Point(131, 12);
            this.поставщикВКонтрактеLookupControl.Name = "поставщикВКонтрактеLookupControl";
            this.поставщикВКонтрактеLookupControl.Size = new System.Drawing.Size(306, 22);
            this.поставщикВКонтрактеLookupControl.TabIndex = 28;
            this.поставщикВКонтрактеLookupControl.Value = null;
            // 
            // поставщикВКонтрактеSecondLookupControl
            // 
            this.defaultToolTipController1.SetAllowHtmlText(this.поставщикВКонтрактеSecondLookupControl,
                DevExpress.Utils.DefaultBoolean.Default);
            this.defaultToolTipController.SetAllowHtmlText(this.поставщикВКонтрактеSecondLookupControl,
                DevExpress.Utils.DefaultBoolean.Default);
            this.поставщикВКонтрактеSecondLookupControl.Location = new System.Drawing.Point(131, 38);
            this.поставщикВКонтрактеSecondLookupControl.Name = "поставщикВКонтрактеSecondLookupControl";
            this.поставщикВКонтрактеSecondLookupControl.Size = new System.Drawing.Size(306, 22);
            this.поставщикВКонтрактеSecondLookupControl.TabIndex = 29;
            this.поставщикВКонтрактеSecondLookupControl.Value = null;
            // 
            // датаЗаключенияDateTimePicker
            // 
            this.датаЗаключенияDateTimePicker.EditValue = null;
            this.датаЗаключенияDateTimePicker.Location = new System.Drawing.Point(131, 64);
            this.датаЗаключенияDateTimePicker.Name = "датаЗаключенияDateTimePicker";
            this.датаЗаключенияDateTimePicker.Properties.Buttons.AddRange(
                new DevExpress.XtraEditors.Controls.EditorButton[]
                {
                    new DevExpress.XtraEditors.Controls.EditorButton(
                        DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
                });
            this.датаЗаключенияDateTimePicker.Properties.CalendarTimeProperties.Buttons.AddRange(
                new DevExpress.XtraEditors.Controls.EditorButton[]
                {
                    new DevExpress.XtraEditors.Controls.EditorButton(
                        DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
                });
            this.датаЗаключенияDateTimePicker.Size = new System.Drawing.Size(268, 20);
            this.датаЗаключенияDateTimePicker.StyleController = this.megalayoutControl;
            this.датаЗаключенияDateTimePicker.TabIndex = 4;
            // 
            // megalayoutControl
            // 
            this.megalayoutControl.Controls.Add(this.textEditСтатусИсполнения);
            this.megalayoutControl.Controls.Add(this.simpleButtonAddПоставщик);
            this.megalayoutControl.Controls.Add(this.поставщикВКонтрактеSecondLookupControl);
            this.megalayoutControl.Controls.Add(this.поставщикВКонтрактеLookupControl);
            this.megalayoutControl.Controls.Add(this.xtraTabControl);
            this.megalayoutControl.Controls.Add(this.датаЗаключенияDateTimePicker);
            this.megalayoutControl.Controls.Add(this.икзTextEdit);
            this.megalayoutControl.Controls.Add(this.генерироватьРегНомер);
            this.megalayoutControl.Controls.Add(this.регНомерTextBox);
            this.megalayoutControl.Controls.Add(this.номерДоговораTextBox);
            this.megalayoutControl.Controls.Add(this.заключеноНаСуммуTextBox);
            this.megalayoutControl.Controls.Add(this.поставленоНаСуммуTextBox);
            this.megalayoutControl.Controls.Add(this.оплаченоНаСуммуTextBox);
            this.megalayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.megalayoutControl.Location = new System.Drawing.Point(0, 0);
            this.megalayoutControl.Name = "megalayoutControl";
            this.megalayoutControl.Root = this.megaLayoutControlGroup;
            this.megalayoutControl.Size = new System.Drawing.Size(1054, 682);
            this.megalayoutControl.TabIndex = 28;
            this.megalayoutControl.Text = "layoutControl3";
            // 
            // textEditСтатусИсполнения
            // 
            this.textEditСтатусИсполнения.Location = new System.Drawing.Point(896, 12);
            this.textEditСтатусИсполнения.MaximumSize = new System.Drawing.Size(150, 0);
            this.textEditСтатусИсполнения.MinimumSize = new System.Drawing.Size(100, 0);
            this.textEditСтатусИсполнения.Name = "textEditСтатусИсполнения";
            this.textEditСтатусИсполнения.Properties.ReadOnly = true;
            this.textEditСтатусИсполнения.Properties.UseReadOnlyAppearance = false;
            this.textEditСтатусИсполнения.Size = new System.Drawing.Size(130, 20);
            this.textEditСтатусИсполнения.StyleController = this.megalayoutControl;
            this.textEditСтатусИсполнения.TabIndex = 31;
            // 
            // simpleButtonAddПоставщик
            // 
            this.simpleButtonAddПоставщик.ImageOptions.Image = Costs.Presentation.Properties.Resources.add_16_2;
            this.simpleButtonAddПоставщик.Location = new System.Drawing.Point(441, 12);
            this.simpleButtonAddПоставщик.Name = "simpleButtonAddПоставщик";
            this.simpleButtonAddПоставщик.Size = new System.Drawing.Size(24, 22);
            this.simpleButtonAddПоставщик.StyleController = this.megalayoutControl;
            this.simpleButtonAddПоставщик.TabIndex = 30;
            // 
            // икзTextEdit
            // 
            this.икзTextEdit.EditValue = "";
            this.икзTextEdit.Location = new System.Drawing.Point(131, 88);
            this.икзTextEdit.Name = "икзTextEdit";
            this.икзTextEdit.Size = new System.Drawing.Size(268, 20);
            this.икзTextEdit.StyleController = this.megalayoutControl;
            this.икзTextEdit.TabIndex = 2;
            // 
            // megaLayoutControlGroup
            // 
            this.megaLayoutControlGroup.CustomizationFormText = "megaLayoutControlGroup";
            this.megaLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.megaLayoutControlGroup.GroupBordersVisible = false;
            this.megaLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[]
            {
                this.layoutControlItem2,
                this.икзEmptySpaceItem,
                this.layoutControlItem3,
                this.layoutControlItem5,
                this.layoutControlItem4,
                this.икзLayoutControlItem,
                this.emptySpaceItem7,
                this.emptySpaceItem11,
                this.layoutControlItem16,
                this.layoutControlItem12,
                this.layoutControlItem10,
                this.layoutControlItem8,
                this.emptySpaceItem3,
                this.emptySpaceItemПоставщикSecond,
                this.layoutControlItemПоставщикВКонтракте,
                this.layoutControlItemПоставщикВКонтрактеSecond,
                this.layoutControlItem7,
                this.emptySpaceItem8,
                this.emptySpaceItem10,
                this.layoutControlItemСтатусИсполнения,
                this.emptySpaceItem9,
                this.emptySpaceItem12
            });
            this.megaLayoutControlGroup.Name = "megaLayoutControlGroup";
            this.megaLayoutControlGroup.Size = new System.Drawing.Size(1054, 682);
            this.megaLayoutControlGroup.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F,
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
            this.layoutControlItem2.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem2.Control = this.датаЗаключенияDateTimePicker;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 52);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(391, 24);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(391, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(391, 24);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "Дата заключения";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(116, 13);
            // 
            // икзEmptySpaceItem
            // 
            this.икзEmptySpaceItem.AllowHotTrack = false;
            this.икзEmptySpaceItem.Location = new System.Drawing.Point(391, 76);
            this.икзEmptySpaceItem.MaxSize = new System.Drawing.Size(0, 27);
            this.икзEmptySpaceItem.MinSize = new System.Drawing.Size(10, 27);
            this.икзEmptySpaceItem.Name = "икзEmptySpaceItem";
            this.икзEmptySpaceItem.Size = new System.Drawing.Size(385, 27);
            this.икзEmptySpaceItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.икзEmptySpaceItem.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutControlItem3.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.layoutControlItem3.Control = this.регНомерTextBox;
            this.layoutControlItem3.ControlAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.layoutControlItem3.CustomizationFormText = "Внутренний номер:";
            this.layoutControlItem3.FillControlToClientArea = false;
            this.layoutControlItem3.Location = new System.Drawing.Point(469, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 4, 2);
            this.layoutControlItem3.Size = new System.Drawing.Size(264, 26);
            this.layoutControlItem3.Text = "Внутренний номер";
            this.layoutControlItem3.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(116, 13);
            this.layoutControlItem3.TextToControlDistance = 5;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.генерироватьРегНомер;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.FillControlToClientArea = false;
            this.layoutControlItem5.Location = new System.Drawing.Point(733, 0);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(43, 0);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(43, 24);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(43, 26);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            this.layoutControlItem5.TrimClientAreaToControl = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutControlItem4.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.layoutControlItem4.Control = this.номерДоговораTextBox;
            this.layoutControlItem4.ControlAlignment = System.Drawing.ContentAlignment.TopRight;
            this.layoutControlItem4.CustomizationFormText = "Номер контракта:";
            this.layoutControlItem4.FillControlToClientArea = false;
            this.layoutControlItem4.Location = new System.Drawing.Point(469, 26);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 4, 2);
            this.layoutControlItem4.Size = new System.Drawing.Size(264, 50);
            this.layoutControlItem4.Text = "Номер контракта";
            this.layoutControlItem4.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(116, 13);
            this.layoutControlItem4.TextToControlDistance = 5;
            this.layoutControlItem4.TrimClientAreaToControl = false;
            // 
            // икзLayoutControlItem
            // 
            this.икзLayoutControlItem.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F,
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
            this.икзLayoutControlItem.AppearanceItemCaption.Options.UseFont = true;
            this.икзLayoutControlItem.Control = this.икзTextEdit;
            this.икзLayoutControlItem.Location = new System.Drawing.Point(0, 76);
            this.икзLayoutControlItem.MaxSize = new System.Drawing.Size(391, 27);
            this.икзLayoutControlItem.MinSize = new System.Drawing.Size(391, 27);
            this.икзLayoutControlItem.Name = "икзLayoutControlItem";
            this.икзLayoutControlItem.Size = new System.Drawing.Size(391, 27);
            this.икзLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.икзLayoutControlItem.Text = "ИКЗ";
            this.икзLayoutControlItem.TextSize = new System.Drawing.Size(116, 13);
            // 
            // emptySpaceItem7
            // 
            this.emptySpaceItem7.AllowHotTrack = false;
            this.emptySpaceItem7.Location = new System.Drawing.Point(391, 52);
            this.emptySpaceItem7.Name = "emptySpaceItem7";
            this.emptySpaceItem7.Size = new System.Drawing.Size(66, 24);
            this.emptySpaceItem7.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem11
            // 
            this.emptySpaceItem11.AllowHotTrack = false;
            this.emptySpaceItem11.Location = new System.Drawing.Point(733, 26);
            this.emptySpaceItem11.MaxSize = new System.Drawing.Size(43, 0);
            this.emptySpaceItem11.MinSize = new System.Drawing.Size(43, 10);
            this.emptySpaceItem11.Name = "emptySpaceItem11";
            this.emptySpaceItem11.Size = new System.Drawing.Size(43, 50);
            this.emptySpaceItem11.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem11.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.xtraTabControl;
            this.layoutControlItem16.Location = new System.Drawing.Point(0, 103);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(1034, 535);
            this.layoutControlItem16.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem16.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.заключеноНаСуммуTextBox;
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 638);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(243, 24);
            this.layoutControlItem12.Text = "Цена контракта (руб):";
            this.layoutControlItem12.TextSize = new System.Drawing.Size(116, 13);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.поставленоНаСуммуTextBox;
            this.layoutControlItem10.Location = new System.Drawing.Point(243, 638);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(232, 24);
            this.layoutControlItem10.Spacing = new DevExpress.XtraLayout.Utils.Padding(10, 0, 0, 0);
            this.layoutControlItem10.Text = "Поставлено (руб):";
            this.layoutControlItem10.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem10.TextSize = new System.Drawing.Size(93, 13);
            this.layoutControlItem10.TextToControlDistance = 5;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.оплаченоНаСуммуTextBox;
            this.layoutControlItem8.Location = new System.Drawing.Point(475, 638);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(220, 24);
            this.layoutControlItem8.Spacing = new DevExpress.XtraLayout.Utils.Padding(10, 0, 0, 0);
            this.layoutControlItem8.Text = "Оплачено (руб):";
            this.layoutControlItem8.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem8.TextSize = new System.Drawing.Size(83, 13);
            this.layoutControlItem8.TextToControlDistance = 3;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(695, 638);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(339, 24);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItemПоставщикSecond
            // 
            this.emptySpaceItemПоставщикSecond.AllowHotTrack = false;
            this.emptySpaceItemПоставщикSecond.Location = new System.Drawing.Point(429, 26);
            this.emptySpaceItemПоставщикSecond.MaxSize = new System.Drawing.Size(28, 26);
            this.emptySpaceItemПоставщикSecond.MinSize = new System.Drawing.Size(28, 26);
            this.emptySpaceItemПоставщикSecond.Name = "emptySpaceItemПоставщикSecond";
            this.emptySpaceItemПоставщикSecond.Size = new System.Drawing.Size(28, 26);
            this.emptySpaceItemПоставщикSecond.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItemПоставщикSecond.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItemПоставщикВКонтракте
            // 
            this.layoutControlItemПоставщикВКонтракте.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma",
                8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
            this.layoutControlItemПоставщикВКонтракте.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItemПоставщикВКонтракте.Control = this.поставщикВКонтрактеLookupControl;
            this.layoutControlItemПоставщикВКонтракте.FillControlToClientArea = false;
            this.layoutControlItemПоставщикВКонтракте.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemПоставщикВКонтракте.MaxSize = new System.Drawing.Size(1000, 26);
            this.layoutControlItemПоставщикВКонтракте.MinSize = new System.Drawing.Size(163, 26);
            this.layoutControlItemПоставщикВКонтракте.Name = "layoutControlItemПоставщикВКонтракте";
            this.layoutControlItemПоставщикВКонтракте.Size = new System.Drawing.Size(429, 26);
            this.layoutControlItemПоставщикВКонтракте.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemПоставщикВКонтракте.Text = "Поставщик";
            this.layoutControlItemПоставщикВКонтракте.TextSize = new System.Drawing.Size(116, 13);
            this.layoutControlItemПоставщикВКонтракте.TrimClientAreaToControl = false;
            // 
            // layoutControlItemПоставщикВКонтрактеSecond
            // 
            this.layoutControlItemПоставщикВКонтрактеSecond.Control = this.поставщикВКонтрактеSecondLookupControl;
            this.layoutControlItemПоставщикВКонтрактеSecond.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItemПоставщикВКонтрактеSecond.Name = "layoutControlItemПоставщикВКонтрактеSecond";
            this.layoutControlItemПоставщикВКонтрактеSecond.ShowInCustomizationForm = false;
            this.layoutControlItemПоставщикВКонтрактеSecond.Size = new System.Drawing.Size(429, 26);
            this.layoutControlItemПоставщикВКонтрактеSecond.Text = " ";
            this.layoutControlItemПоставщикВКонтрактеSecond.TextSize = new System.Drawing.Size(116, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.simpleButtonAddПоставщик;
            this.layoutControlItem7.Location = new System.Drawing.Point(429, 0);
            this.layoutControlItem7.MaxSize = new System.Drawing.Size(28, 26);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(28, 26);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(28, 26);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // emptySpaceItem8
            // 
            this.emptySpaceItem8.AllowHotTrack = false;
            this.emptySpaceItem8.Location = new System.Drawing.Point(776, 0);
            this.emptySpaceItem8.MaxSize = new System.Drawing.Size(10, 0);
            this.emptySpaceItem8.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem8.Name = "emptySpaceItem8";
            this.emptySpaceItem8.Size = new System.Drawing.Size(10, 103);
            this.emptySpaceItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem8.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem10
            // 
            this.emptySpaceItem10.AllowHotTrack = false;
            this.emptySpaceItem10.Location = new System.Drawing.Point(457, 0);
            this.emptySpaceItem10.MaxSize = new System.Drawing.Size(12, 0);
            this.emptySpaceItem10.MinSize = new System.Drawing.Size(12, 10);
            this.emptySpaceItem10.Name = "emptySpaceItem10";
            this.emptySpaceItem10.Size = new System.Drawing.Size(12, 76);
            this.emptySpaceItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem10.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItemСтатусИсполнения
            // 
            this.layoutControlItemСтатусИсполнения.Control = this.textEditСтатусИсполнения;
            this.layoutControlItemСтатусИсполнения.Location = new System.Drawing.Point(786, 0);
            this.layoutControlItemСтатусИсполнения.Name = "layoutControlItemСтатусИсполнения";
            this.layoutControlItemСтатусИсполнения.Size = new System.Drawing.Size(232, 24);
            this.layoutControlItemСтатусИсполнения.Text = "Статус контракта";
            this.layoutControlItemСтатусИсполнения.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItemСтатусИсполнения.TextSize = new System.Drawing.Size(93, 13);
            this.layoutControlItemСтатусИсполнения.TextToControlDistance = 5;
            // 
            // emptySpaceItem9
            // 
            this.emptySpaceItem9.AllowHotTrack = false;
            this.emptySpaceItem9.Location = new System.Drawing.Point(786, 24);
            this.emptySpaceItem9.Name = "emptySpaceItem9";
            this.emptySpaceItem9.Size = new System.Drawing.Size(232, 79);
            this.emptySpaceItem9.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem12
            // 
            this.emptySpaceItem12.AllowHotTrack = false;
            this.emptySpaceItem12.Location = new System.Drawing.Point(1018, 0);
            this.emptySpaceItem12.Name = "emptySpaceItem12";
            this.emptySpaceItem12.Size = new System.Drawing.Size(16, 103);
            this.emptySpaceItem12.TextSize = new System.Drawing.Size(0, 0);
            this.defaultToolTipController.SetAllowHtmlText(this,
                DevExpress.Utils.DefaultBoolean.Default);
            this.defaultToolTipController1.SetAllowHtmlText(this,
                DevExpress.Utils.DefaultBoolean.Default);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.megalayoutControl);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MinimumSize = new System.Drawing.Size(927, 445);
            this.Name = "КонтрактEditControl";
            this.Size = new System.Drawing.Size(1054, 682);
            ((System.ComponentModel.ISupportInitialize) (this.xtraTabControl)).EndInit();
            this.xtraTabControl.ResumeLayout(false);
            this.спецификацииXtraTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (this.panel4)).EndInit();
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (this.layoutControl7)).EndInit();
            this.layoutControl7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (this.невозможноОпределитьКоличествоCheckEdit.Properties))
                .EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.максимальнаяИлиОриентировочнаяComboBox.Properties))
                .EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.формулаЦеныКонтрактаTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.layoutControlGroup7)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.layoutControlItemМаксимальнаяЦенаКонтракта)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.формулаЦеныКонтрактаLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.layoutControlItemТипЦены)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.layoutControlItemНеКоличествоCheckEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.layoutControlItemНеКоличествоLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.emptySpaceItemНеКоличество)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.emptySpaceItemНеколичество223)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.setMaxPriceWarnLayoutControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.layoutControlItem11)).EndInit();
            this.tpПериодИсполнення.ResumeLayout(false);
            this.tpПланОплаты.ResumeLayout(false);
            this.generalInfoTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (this.layoutControl4)).EndInit();
            this.layoutControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (this.textEditСуммаДоговоровССубподрядчикамиСМСП223ФЗ
                .Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.checkEditЕстьСубподрядчикиСМСП223ФЗ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.checkEditБанковскоеСопровождение.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.comboBoxEditКазначСопровождение.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.checkEditКазначСопровождение.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.checkEditЧ16С4223ФЗ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.comboBoxEditЧ16С4223ФЗ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.checkEditЗакупкаМедизделий.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.isUnilateralRefusalCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.checkEditВНацПроект.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.checkEditБезБумажногоДоговора.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.checkEditЗакрытНаСайтеГосЗакупок.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.checkEditУдержаниеНеустоек.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)
                (this.checkEditСуммыБудутУменьшеныНаРазмерНалогов.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)
                (this.textEditСуммаОбеспеченияБанковскойГарантииКонтракта.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.textEditРеестровыйНомерБГДляОбеспеченияГарантии
                .Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.textEditСуммаОбеспеченияГарантииТру.Properties))
                .EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.comboBoxОбеспечениеГарантии.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.checkEditВвестиСрокТекстом.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.textEditГарантияКачестваСрокТекстом.Properties))
                .EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.textEditТребованияКГарантииПроизводителяТовара
                .Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.textEditТребованияКГарантийномуОбслуживаниюТовара
                .Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.примечаниеTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.статусПоставщикаCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.textEditРеквизитыОтчета.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.textEditОснованиеЗаключения.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.comboBoxОбеспечениеКонтракта.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.textEditРазмерАванса.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.comboBoxEditЕдиницаИзмеренияРазмераАвансаКонтракт
                .Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.textEditРеестровыйНомерБанковскойГарантии.Properties))
                .EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.textEditСуммаОбеспеченияКонтракта.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.textEditПредметКонтракта.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.textEditНомерОборонногоКонтракта.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.checkEditТребуетсяОбеспечениеИсполненияОбязательств
                .Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.layoutGroupДополнительно)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.layoutControlItemПримечание)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.layoutControlItemНомерОборонногоКонтракта)).EndInit();
            ((System.ComponentModel.ISupportInitialize)
                (this.layoutControlItemСуммыБудутУменьшеныНаРазмерНалогов)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.layoutControlItemУдержаниеНеустоек)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.layoutControlItemЗакрытНаСайтеГосЗакупок)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.layoutControlItemБезБумажногоДоговора)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.layoutControlItemВНацПроект)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.isUnilateralRefusalLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.layoutControlItemComboBoxEditЧ16С4223ФЗ))
                .EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.layoutControlItemCheckBoxЧ16С4223ФЗ)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.layoutControlItemChkКазначСопровождение))
                .EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.layoutControlItemКазначСопровождение)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.layoutControlItemБанковскоеСопровождение)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.emptySpaceItemКазначСопровождение)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.layoutControlItem21)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.layoutControlItemЕстьСубподрядчикиСМСП223ФЗ))
                .EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.layoutControlItemСуммаДоговоровССубподрядчикамиСМСП223ФЗ))
                .EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.layoutControlGroupОбщаяИнформация)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.layoutControlItemОснованиеЗаключенияКонтракта))
                .EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.layoutControlItemБюджетФинансирования)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.layoutControlItemРазмерАванса)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.процентПривлеченияlayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.layoutControlGroupРеквизитыОтчета)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.layoutControlItemРеквизитыОтчетаHint)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.layoutControlItemРеквизитыОтчетаEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.layoutControlItem23)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)
                (this.layoutControlGroupУсловияГарантииКачестваТру)).EndInit();
            ((System.ComponentModel.ISupportInitialize)
                (this.layoutControlGroupПараметрыГарантииКачества)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.layoutControlItemСрокГарантииС)).EndInit();
            ((System.ComponentModel.ISupportInitialize)
                (this.layoutControlItemТребованияКГарантийномуОбслуживанию)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.layoutControlItemСрокГарантииПо)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.layoutСуммаОбеспеченияГарантии)).EndInit();
            ((System.ComponentModel.ISupportInitialize)
                (this.layoutРеестровыйНомерБГДляОбеспеченияГарантии)).EndInit();
            ((System.ComponentModel.ISupportInitialize)
                (this.layoutControlItemТребуетсяОбеспечениеИсполненияОбязательств)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.layoutControlGroupОбеспечениеИсполнения))
                .EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.layoutControlItemРеестровыйНомерГарантии))
                .EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.layoutControlItemСуммаОбеспечения)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.layoutControlItemСуммаОбеспеченияБанковскойГарантии))
                .EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.layoutControlItemГдеВзятьНомерБг)).EndInit();
            this.допСоглашенияTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (this.layoutControl8)).EndInit();
            this.layoutControl8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (this.начальнаяСуммаTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.layoutControlGroup8)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.simpleSeparator2)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.layoutControlItem18)).EndInit();
            this.TabPageПлатежныеРеквизиты.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (this.датаЗаключенияDateTimePicker.Properties
                .CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.датаЗаключенияDateTimePicker.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.megalayoutControl)).EndInit();
            this.megalayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (this.textEditСтатусИсполнения.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.икзTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.megaLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.икзEmptySpaceItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.икзLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.emptySpaceItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.emptySpaceItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.emptySpaceItemПоставщикSecond)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.layoutControlItemПоставщикВКонтракте)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.layoutControlItemПоставщикВКонтрактеSecond))
                .EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.emptySpaceItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.emptySpaceItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.layoutControlItemСтатусИсполнения)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.emptySpaceItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.emptySpaceItem12)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
