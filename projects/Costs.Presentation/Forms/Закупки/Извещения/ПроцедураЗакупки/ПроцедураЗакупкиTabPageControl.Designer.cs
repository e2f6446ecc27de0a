namespace Costs.Presentation.Forms.Закупки.Извещения.ПроцедураЗакупки
{
	partial class ПроцедураЗакупкиTabPageControl
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.layoutControlИнформацияОПроцедуреЗакупки = new DevExpress.XtraLayout.LayoutControl();
			this.информацияОПроцедуреButtonPanel = new DevExpress.XtraEditors.PanelControl();
			this.расчетСКПButton = new DevExpress.XtraEditors.SimpleButton();
			this.информацияОПроцедуреЗакупкиViewControl = new ИнформацияОПроцедуреЗакупкиViewControl();
			this.обоснованиеНачальнойЦеныText = new DevExpress.XtraEditors.MemoEdit();
			this.информацияОКонтрактнойСлужбеText = new DevExpress.XtraEditors.MemoEdit();
			this.датаРазмещенияDateTime = new Mirivex.Controls.DateTimeControl();
			this.процедураЗакупкиLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this.информацияОКонтрактнойСлужбеItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.обоснованиеНачальнойЦеныItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.информацияОПроцедуреЗакупкиLayoutGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.датаРазмещенияLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlИнформацияОПроцедуреЗакупки)).BeginInit();
			this.layoutControlИнформацияОПроцедуреЗакупки.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.информацияОПроцедуреButtonPanel)).BeginInit();
			this.информацияОПроцедуреButtonPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.обоснованиеНачальнойЦеныText.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.информацияОКонтрактнойСлужбеText.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.процедураЗакупкиLayoutControlGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.информацияОКонтрактнойСлужбеItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.обоснованиеНачальнойЦеныItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.информацияОПроцедуреЗакупкиLayoutGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.датаРазмещенияLayoutControlItem)).BeginInit();
			this.SuspendLayout();
			// 
			// layoutControlИнформацияОПроцедуреЗакупки
			// 
			this.layoutControlИнформацияОПроцедуреЗакупки.Controls.Add(this.информацияОПроцедуреButtonPanel);
			this.layoutControlИнформацияОПроцедуреЗакупки.Controls.Add(this.информацияОПроцедуреЗакупкиViewControl);
			this.layoutControlИнформацияОПроцедуреЗакупки.Controls.Add(this.обоснованиеНачальнойЦеныText);
			this.layoutControlИнформацияОПроцедуреЗакупки.Controls.Add(this.информацияОКонтрактнойСлужбеText);
			this.layoutControlИнформацияОПроцедуреЗакупки.Controls.Add(this.датаРазмещенияDateTime);
			this.layoutControlИнформацияОПроцедуреЗакупки.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControlИнформацияОПроцедуреЗакупки.Location = new System.Drawing.Point(0, 0);
			this.layoutControlИнформацияОПроцедуреЗакупки.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.layoutControlИнформацияОПроцедуреЗакупки.Name = "layoutControlИнформацияОПроцедуреЗакупки";
			this.layoutControlИнформацияОПроцедуреЗакупки.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1041, 439, 250, 350);
			this.layoutControlИнформацияОПроцедуреЗакупки.Root = this.процедураЗакупкиLayoutControlGroup;
			this.layoutControlИнформацияОПроцедуреЗакупки.Size = new System.Drawing.Size(1437, 744);
			this.layoutControlИнформацияОПроцедуреЗакупки.TabIndex = 1;
			this.layoutControlИнформацияОПроцедуреЗакупки.Text = "layoutControl1";
			// 
			// информацияОПроцедуреButtonPanel
			// 
			this.информацияОПроцедуреButtonPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.информацияОПроцедуреButtonPanel.Controls.Add(this.расчетСКПButton);
			this.информацияОПроцедуреButtonPanel.Location = new System.Drawing.Point(12, 176);
			this.информацияОПроцедуреButtonPanel.Margin = new System.Windows.Forms.Padding(0);
			this.информацияОПроцедуреButtonPanel.Name = "информацияОПроцедуреButtonPanel";
			this.информацияОПроцедуреButtonPanel.Size = new System.Drawing.Size(945, 32);
			this.информацияОПроцедуреButtonPanel.TabIndex = 147;
			// 
			// расчетСКПButton
			// 
			this.расчетСКПButton.AutoWidthInLayoutControl = true;
			this.расчетСКПButton.Dock = System.Windows.Forms.DockStyle.Left;
			this.расчетСКПButton.ImageOptions.Image = global::Costs.Presentation.Properties.Resources.event_calculator_16x16;
			this.расчетСКПButton.Location = new System.Drawing.Point(0, 0);
			this.расчетСКПButton.Margin = new System.Windows.Forms.Padding(0);
			this.расчетСКПButton.Name = "расчетСКПButton";
			this.расчетСКПButton.Size = new System.Drawing.Size(306, 32);
			this.расчетСКПButton.TabIndex = 146;
			this.расчетСКПButton.Text = "Расчет сроков конкурентных процедур";
			// 
			// информацияОПроцедуреЗакупкиViewControl
			// 
			this.информацияОПроцедуреЗакупкиViewControl.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.информацияОПроцедуреЗакупкиViewControl.Location = new System.Drawing.Point(15, 215);
			this.информацияОПроцедуреЗакупкиViewControl.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.информацияОПроцедуреЗакупкиViewControl.Name = "информацияОПроцедуреЗакупкиViewControl";
			this.информацияОПроцедуреЗакупкиViewControl.Size = new System.Drawing.Size(1407, 514);
			this.информацияОПроцедуреЗакупкиViewControl.TabIndex = 145;
			this.информацияОПроцедуреЗакупкиViewControl.ВскрытиеЗаявокVisisble = true;
			this.информацияОПроцедуреЗакупкиViewControl.ДатаВскрытияКонвертовVisible = true;
			this.информацияОПроцедуреЗакупкиViewControl.ДатаПодачиОкончательныхПредложенийVisible = false;
			this.информацияОПроцедуреЗакупкиViewControl.ДатаРассмотренияВторыхЧастейVisible = false;
			this.информацияОПроцедуреЗакупкиViewControl.ЗапросКотировокVisisble = false;
			this.информацияОПроцедуреЗакупкиViewControl.ПодведениеИтоговVisible = true;
			this.информацияОПроцедуреЗакупкиViewControl.ПредквалификационныйОтборVisible = false;
			this.информацияОПроцедуреЗакупкиViewControl.ПредоставлениеРазъясненийVisisble = true;
			this.информацияОПроцедуреЗакупкиViewControl.ПроведениеАукционаVisible = false;
			this.информацияОПроцедуреЗакупкиViewControl.ФинальноеВскрытиеVisible = false;
			// 
			// обоснованиеНачальнойЦеныText
			// 
			this.обоснованиеНачальнойЦеныText.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.обоснованиеНачальнойЦеныText.Location = new System.Drawing.Point(12, 122);
			this.обоснованиеНачальнойЦеныText.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.обоснованиеНачальнойЦеныText.Name = "обоснованиеНачальнойЦеныText";
			this.обоснованиеНачальнойЦеныText.Size = new System.Drawing.Size(1413, 50);
			this.обоснованиеНачальнойЦеныText.StyleController = this.layoutControlИнформацияОПроцедуреЗакупки;
			this.обоснованиеНачальнойЦеныText.TabIndex = 145;
			// 
			// информацияОКонтрактнойСлужбеText
			// 
			this.информацияОКонтрактнойСлужбеText.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.информацияОКонтрактнойСлужбеText.Location = new System.Drawing.Point(12, 52);
			this.информацияОКонтрактнойСлужбеText.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.информацияОКонтрактнойСлужбеText.Name = "информацияОКонтрактнойСлужбеText";
			this.информацияОКонтрактнойСлужбеText.Size = new System.Drawing.Size(1413, 50);
			this.информацияОКонтрактнойСлужбеText.StyleController = this.layoutControlИнформацияОПроцедуреЗакупки;
			this.информацияОКонтрактнойСлужбеText.TabIndex = 145;
			// 
			// датаРазмещенияDateTime
			// 
			this.датаРазмещенияDateTime.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.датаРазмещенияDateTime.Location = new System.Drawing.Point(110, 12);
			this.датаРазмещенияDateTime.Margin = new System.Windows.Forms.Padding(4);
			this.датаРазмещенияDateTime.MinimumSize = new System.Drawing.Size(96, 20);
			this.датаРазмещенияDateTime.MinValue = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
			this.датаРазмещенияDateTime.Name = "датаРазмещенияDateTime";
			this.датаРазмещенияDateTime.Size = new System.Drawing.Size(1315, 20);
			this.датаРазмещенияDateTime.TabIndex = 3;
			this.датаРазмещенияDateTime.Value = null;
			// 
			// процедураЗакупкиLayoutControlGroup
			// 
			this.процедураЗакупкиLayoutControlGroup.CustomizationFormText = "layoutControlGroup1";
			this.процедураЗакупкиLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.процедураЗакупкиLayoutControlGroup.GroupBordersVisible = false;
			this.процедураЗакупкиLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.информацияОКонтрактнойСлужбеItem,
			this.обоснованиеНачальнойЦеныItem,
			this.emptySpaceItem2,
			this.информацияОПроцедуреЗакупкиLayoutGroup,
			this.layoutControlItem1,
			this.датаРазмещенияLayoutControlItem});
			this.процедураЗакупкиLayoutControlGroup.Name = "процедураЗакупкиLayoutControlGroup";
			this.процедураЗакупкиLayoutControlGroup.Size = new System.Drawing.Size(1437, 744);
			this.процедураЗакупкиLayoutControlGroup.TextVisible = false;
			// 
			// информацияОКонтрактнойСлужбеItem
			// 
			this.информацияОКонтрактнойСлужбеItem.Control = this.информацияОКонтрактнойСлужбеText;
			this.информацияОКонтрактнойСлужбеItem.CustomizationFormText = "Информация о контрактной службе, контрактном управляющем :";
			this.информацияОКонтрактнойСлужбеItem.Location = new System.Drawing.Point(0, 24);
			this.информацияОКонтрактнойСлужбеItem.MaxSize = new System.Drawing.Size(0, 70);
			this.информацияОКонтрактнойСлужбеItem.MinSize = new System.Drawing.Size(407, 70);
			this.информацияОКонтрактнойСлужбеItem.Name = "информацияОКонтрактнойСлужбеItem";
			this.информацияОКонтрактнойСлужбеItem.Size = new System.Drawing.Size(1417, 70);
			this.информацияОКонтрактнойСлужбеItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.информацияОКонтрактнойСлужбеItem.Text = "Информация о контрактной службе, контрактном управляющем:";
			this.информацияОКонтрактнойСлужбеItem.TextLocation = DevExpress.Utils.Locations.Top;
			this.информацияОКонтрактнойСлужбеItem.TextSize = new System.Drawing.Size(333, 13);
			// 
			// обоснованиеНачальнойЦеныItem
			// 
			this.обоснованиеНачальнойЦеныItem.Control = this.обоснованиеНачальнойЦеныText;
			this.обоснованиеНачальнойЦеныItem.CustomizationFormText = "обоснованиеНачальнойЦеныItem";
			this.обоснованиеНачальнойЦеныItem.Location = new System.Drawing.Point(0, 94);
			this.обоснованиеНачальнойЦеныItem.MaxSize = new System.Drawing.Size(0, 70);
			this.обоснованиеНачальнойЦеныItem.MinSize = new System.Drawing.Size(407, 70);
			this.обоснованиеНачальнойЦеныItem.Name = "обоснованиеНачальнойЦеныItem";
			this.обоснованиеНачальнойЦеныItem.Size = new System.Drawing.Size(1417, 70);
			this.обоснованиеНачальнойЦеныItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.обоснованиеНачальнойЦеныItem.Text = "Обоснование начальной (максимальной) цены контракта:";
			this.обоснованиеНачальнойЦеныItem.TextLocation = DevExpress.Utils.Locations.Top;
			this.обоснованиеНачальнойЦеныItem.TextSize = new System.Drawing.Size(333, 13);
			// 
			// emptySpaceItem2
			// 
			this.emptySpaceItem2.AllowHotTrack = false;
			this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
			this.emptySpaceItem2.Location = new System.Drawing.Point(949, 164);
			this.emptySpaceItem2.Name = "emptySpaceItem2";
			this.emptySpaceItem2.Size = new System.Drawing.Size(468, 36);
			this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
			// 
			// информацияОПроцедуреЗакупкиLayoutGroup
			// 
			this.информацияОПроцедуреЗакупкиLayoutGroup.CustomizationFormText = "информацияОЗакупкеLayoutGroup";
			this.информацияОПроцедуреЗакупкиLayoutGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem6});
			this.информацияОПроцедуреЗакупкиLayoutGroup.Location = new System.Drawing.Point(0, 200);
			this.информацияОПроцедуреЗакупкиLayoutGroup.Name = "информацияОПроцедуреЗакупкиLayoutGroup";
			this.информацияОПроцедуреЗакупкиLayoutGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.информацияОПроцедуреЗакупкиLayoutGroup.Size = new System.Drawing.Size(1417, 524);
			this.информацияОПроцедуреЗакупкиLayoutGroup.Text = "информацияОЗакупкеLayoutGroup";
			this.информацияОПроцедуреЗакупкиLayoutGroup.TextVisible = false;
			// 
			// layoutControlItem6
			// 
			this.layoutControlItem6.Control = this.информацияОПроцедуреЗакупкиViewControl;
			this.layoutControlItem6.CustomizationFormText = "layoutControlItem6";
			this.layoutControlItem6.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem6.MinSize = new System.Drawing.Size(60, 81);
			this.layoutControlItem6.Name = "layoutControlItem6";
			this.layoutControlItem6.Size = new System.Drawing.Size(1411, 518);
			this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem6.TextVisible = false;
			// 
			// layoutControlItem1
			// 
			this.layoutControlItem1.Control = this.информацияОПроцедуреButtonPanel;
			this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
			this.layoutControlItem1.Location = new System.Drawing.Point(0, 164);
			this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 36);
			this.layoutControlItem1.MinSize = new System.Drawing.Size(104, 24);
			this.layoutControlItem1.Name = "layoutControlItem1";
			this.layoutControlItem1.Size = new System.Drawing.Size(949, 36);
			this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem1.TextVisible = false;
			// 
			// датаРазмещенияLayoutControlItem
			// 
			this.датаРазмещенияLayoutControlItem.Control = this.датаРазмещенияDateTime;
			this.датаРазмещенияLayoutControlItem.CustomizationFormText = "Дата публикации:";
			this.датаРазмещенияLayoutControlItem.Location = new System.Drawing.Point(0, 0);
			this.датаРазмещенияLayoutControlItem.MaxSize = new System.Drawing.Size(0, 24);
			this.датаРазмещенияLayoutControlItem.MinSize = new System.Drawing.Size(280, 24);
			this.датаРазмещенияLayoutControlItem.Name = "датаРазмещенияLayoutControlItem";
			this.датаРазмещенияLayoutControlItem.Size = new System.Drawing.Size(1417, 24);
			this.датаРазмещенияLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.датаРазмещенияLayoutControlItem.Text = "Дата публикации:";
			this.датаРазмещенияLayoutControlItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
			this.датаРазмещенияLayoutControlItem.TextSize = new System.Drawing.Size(93, 13);
			this.датаРазмещенияLayoutControlItem.TextToControlDistance = 5;
			// 
			// ПроцедураЗакупкиTabPageControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.layoutControlИнформацияОПроцедуреЗакупки);
			this.Name = "ПроцедураЗакупкиTabPageControl";
			this.Size = new System.Drawing.Size(1437, 744);
			((System.ComponentModel.ISupportInitialize)(this.layoutControlИнформацияОПроцедуреЗакупки)).EndInit();
			this.layoutControlИнформацияОПроцедуреЗакупки.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.информацияОПроцедуреButtonPanel)).EndInit();
			this.информацияОПроцедуреButtonPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.обоснованиеНачальнойЦеныText.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.информацияОКонтрактнойСлужбеText.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.процедураЗакупкиLayoutControlGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.информацияОКонтрактнойСлужбеItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.обоснованиеНачальнойЦеныItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.информацияОПроцедуреЗакупкиLayoutGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.датаРазмещенияLayoutControlItem)).EndInit();
			this.ResumeLayout(false);

		}

		private DevExpress.XtraLayout.LayoutControl layoutControlИнформацияОПроцедуреЗакупки;
		private DevExpress.XtraEditors.PanelControl информацияОПроцедуреButtonPanel;
		private DevExpress.XtraEditors.SimpleButton расчетСКПButton;
		private ИнформацияОПроцедуреЗакупкиViewControl информацияОПроцедуреЗакупкиViewControl;
		private DevExpress.XtraEditors.MemoEdit обоснованиеНачальнойЦеныText;
		private DevExpress.XtraEditors.MemoEdit информацияОКонтрактнойСлужбеText;
		private Mirivex.Controls.DateTimeControl датаРазмещенияDateTime;
		private DevExpress.XtraLayout.LayoutControlGroup процедураЗакупкиLayoutControlGroup;
		private DevExpress.XtraLayout.LayoutControlItem информацияОКонтрактнойСлужбеItem;
		private DevExpress.XtraLayout.LayoutControlItem обоснованиеНачальнойЦеныItem;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
		private DevExpress.XtraLayout.LayoutControlGroup информацияОПроцедуреЗакупкиLayoutGroup;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
		private DevExpress.XtraLayout.LayoutControlItem датаРазмещенияLayoutControlItem;
	}
}
