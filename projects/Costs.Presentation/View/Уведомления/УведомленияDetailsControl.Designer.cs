namespace Costs.Presentation.View.Уведомления
{
	partial class УведомленияDetailsControl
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

		#region Component Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(УведомленияDetailsControl));
			this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
			this.dxGridViewСрокОтчетности = new Mirivex.Controls.DXGrid.DXGridView();
			this.labelControlСрокОтчетности = new DevExpress.XtraEditors.LabelControl();
			this.labelControlЭтапПроведения = new DevExpress.XtraEditors.LabelControl();
			this.dxGridViewЭтапПроведения = new Mirivex.Controls.DXGrid.DXGridView();
			this.labelControlНужноЗакрытьЭтап = new DevExpress.XtraEditors.LabelControl();
			this.dxGridViewНужноЗакрытьЭтап = new Mirivex.Controls.DXGrid.DXGridView();
			this.dxGridViewРазместитьИзвещение = new Mirivex.Controls.DXGrid.DXGridView();
			this.labelControlНужноРазместитьИзвещение = new DevExpress.XtraEditors.LabelControl();
			this.labelControlЛицензия = new DevExpress.XtraEditors.LabelControl();
			this.labelControlПользовательскоеУведомление = new DevExpress.XtraEditors.LabelControl();
			this.dxGridViewПользовательские = new Mirivex.Controls.DXGrid.DXGridView();
			this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.tabbedControlGroup1 = new DevExpress.XtraLayout.TabbedControlGroup();
			this.layoutControlGroupСрокиОтчетности = new DevExpress.XtraLayout.LayoutControlGroup();
			this.simpleSeparator5 = new DevExpress.XtraLayout.SimpleSeparator();
			this.layoutControlItemСрокОтчетностиLabel = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlGroupПользовательские = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItemПодробно = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemПользовательскоеУведомлениеLabel = new DevExpress.XtraLayout.LayoutControlItem();
			this.simpleSeparator2 = new DevExpress.XtraLayout.SimpleSeparator();
			this.layoutControlGroupЛицензия = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlGroupРазместитьИзвещение = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItemРазместитьИзвещениеLabel = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
			this.simpleSeparator4 = new DevExpress.XtraLayout.SimpleSeparator();
			this.layoutControlGroupНужноЗакрытьКонтракт = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemЗакрытьЭтапLabel = new DevExpress.XtraLayout.LayoutControlItem();
			this.simpleSeparator3 = new DevExpress.XtraLayout.SimpleSeparator();
			this.layoutControlGroupЭтапПроведения = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemЭтапПроведенияLabel = new DevExpress.XtraLayout.LayoutControlItem();
			this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
			this.layoutControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupСрокиОтчетности)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.simpleSeparator5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemСрокОтчетностиLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupПользовательские)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemПодробно)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemПользовательскоеУведомлениеLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.simpleSeparator2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupЛицензия)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupРазместитьИзвещение)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemРазместитьИзвещениеLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.simpleSeparator4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupНужноЗакрытьКонтракт)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemЗакрытьЭтапLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.simpleSeparator3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupЭтапПроведения)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemЭтапПроведенияLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
			this.SuspendLayout();
			// 
			// layoutControl1
			// 
			this.layoutControl1.Controls.Add(this.dxGridViewСрокОтчетности);
			this.layoutControl1.Controls.Add(this.labelControlСрокОтчетности);
			this.layoutControl1.Controls.Add(this.labelControlЭтапПроведения);
			this.layoutControl1.Controls.Add(this.dxGridViewЭтапПроведения);
			this.layoutControl1.Controls.Add(this.labelControlНужноЗакрытьЭтап);
			this.layoutControl1.Controls.Add(this.dxGridViewНужноЗакрытьЭтап);
			this.layoutControl1.Controls.Add(this.dxGridViewРазместитьИзвещение);
			this.layoutControl1.Controls.Add(this.labelControlНужноРазместитьИзвещение);
			this.layoutControl1.Controls.Add(this.labelControlЛицензия);
			this.layoutControl1.Controls.Add(this.labelControlПользовательскоеУведомление);
			this.layoutControl1.Controls.Add(this.dxGridViewПользовательские);
			this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl1.Location = new System.Drawing.Point(0, 0);
			this.layoutControl1.Name = "layoutControl1";
			this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(796, 483, 650, 400);
			this.layoutControl1.Root = this.layoutControlGroup1;
			this.layoutControl1.Size = new System.Drawing.Size(447, 390);
			this.layoutControl1.TabIndex = 0;
			this.layoutControl1.Text = "layoutControl1";
			// 
			// dxGridViewСрокОтчетности
			// 
			this.dxGridViewСрокОтчетности.DrawFocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
			this.dxGridViewСрокОтчетности.ExportToExcelEnabled = true;
			this.dxGridViewСрокОтчетности.FocusedRowSourceIndex = null;
			this.dxGridViewСрокОтчетности.Location = new System.Drawing.Point(14, 99);
			this.dxGridViewСрокОтчетности.Multiselect = false;
			this.dxGridViewСрокОтчетности.Name = "dxGridViewСрокОтчетности";
			this.dxGridViewСрокОтчетности.RowPopupMenu = null;
			this.dxGridViewСрокОтчетности.ShowCheckBoxSelectorInColumnHeader = DevExpress.Utils.DefaultBoolean.Default;
			this.dxGridViewСрокОтчетности.ShowIndicator = true;
			this.dxGridViewСрокОтчетности.Size = new System.Drawing.Size(419, 277);
			this.dxGridViewСрокОтчетности.TabIndex = 14;
			this.dxGridViewСрокОтчетности.TopBarVisible = false;
			this.dxGridViewСрокОтчетности.УсловноеФорматированиеVisible = true;
			// 
			// labelControlСрокОтчетности
			// 
			this.labelControlСрокОтчетности.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlСрокОтчетности.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
			this.labelControlСрокОтчетности.IndentBetweenImageAndText = 10;
			this.labelControlСрокОтчетности.Location = new System.Drawing.Point(14, 82);
			this.labelControlСрокОтчетности.Name = "labelControlСрокОтчетности";
			this.labelControlСрокОтчетности.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.labelControlСрокОтчетности.Size = new System.Drawing.Size(419, 13);
			this.labelControlСрокОтчетности.StyleController = this.layoutControl1;
			this.labelControlСрокОтчетности.TabIndex = 13;
			this.labelControlСрокОтчетности.Text = "Сроки отчетности:";
			// 
			// labelControlЭтапПроведения
			// 
			this.labelControlЭтапПроведения.Appearance.Image = global::Costs.Presentation.Properties.Resources.auction_32x32;
			this.labelControlЭтапПроведения.Appearance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelControlЭтапПроведения.Appearance.Options.UseImage = true;
			this.labelControlЭтапПроведения.Appearance.Options.UseImageAlign = true;
			this.labelControlЭтапПроведения.Appearance.Options.UseTextOptions = true;
			this.labelControlЭтапПроведения.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisWord;
			this.labelControlЭтапПроведения.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.labelControlЭтапПроведения.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlЭтапПроведения.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
			this.labelControlЭтапПроведения.IndentBetweenImageAndText = 10;
			this.labelControlЭтапПроведения.Location = new System.Drawing.Point(14, 82);
			this.labelControlЭтапПроведения.Name = "labelControlЭтапПроведения";
			this.labelControlЭтапПроведения.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.labelControlЭтапПроведения.Size = new System.Drawing.Size(419, 50);
			this.labelControlЭтапПроведения.StyleController = this.layoutControl1;
			this.labelControlЭтапПроведения.TabIndex = 12;
			this.labelControlЭтапПроведения.Text = "На этот день запланированы этапы проведения следующих закупок:";
			// 
			// dxGridViewЭтапПроведения
			// 
			this.dxGridViewЭтапПроведения.DrawFocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
			this.dxGridViewЭтапПроведения.ExportToExcelEnabled = true;
			this.dxGridViewЭтапПроведения.FocusedRowSourceIndex = null;
			this.dxGridViewЭтапПроведения.Location = new System.Drawing.Point(14, 136);
			this.dxGridViewЭтапПроведения.Multiselect = false;
			this.dxGridViewЭтапПроведения.Name = "dxGridViewЭтапПроведения";
			this.dxGridViewЭтапПроведения.RowPopupMenu = null;
			this.dxGridViewЭтапПроведения.ShowCheckBoxSelectorInColumnHeader = DevExpress.Utils.DefaultBoolean.Default;
			this.dxGridViewЭтапПроведения.ShowIndicator = true;
			this.dxGridViewЭтапПроведения.Size = new System.Drawing.Size(419, 240);
			this.dxGridViewЭтапПроведения.TabIndex = 11;
			this.dxGridViewЭтапПроведения.TopBarVisible = false;
			this.dxGridViewЭтапПроведения.УсловноеФорматированиеVisible = true;
			// 
			// labelControlНужноЗакрытьЭтап
			// 
			this.labelControlНужноЗакрытьЭтап.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControlНужноЗакрытьЭтап.Appearance.Image")));
			this.labelControlНужноЗакрытьЭтап.Appearance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelControlНужноЗакрытьЭтап.Appearance.Options.UseImage = true;
			this.labelControlНужноЗакрытьЭтап.Appearance.Options.UseImageAlign = true;
			this.labelControlНужноЗакрытьЭтап.Appearance.Options.UseTextOptions = true;
			this.labelControlНужноЗакрытьЭтап.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisWord;
			this.labelControlНужноЗакрытьЭтап.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.labelControlНужноЗакрытьЭтап.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlНужноЗакрытьЭтап.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
			this.labelControlНужноЗакрытьЭтап.IndentBetweenImageAndText = 10;
			this.labelControlНужноЗакрытьЭтап.Location = new System.Drawing.Point(14, 82);
			this.labelControlНужноЗакрытьЭтап.Name = "labelControlНужноЗакрытьЭтап";
			this.labelControlНужноЗакрытьЭтап.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.labelControlНужноЗакрытьЭтап.Size = new System.Drawing.Size(419, 50);
			this.labelControlНужноЗакрытьЭтап.StyleController = this.layoutControl1;
			this.labelControlНужноЗакрытьЭтап.TabIndex = 10;
			this.labelControlНужноЗакрытьЭтап.Text = "У перечисленных ниже закупок есть этап с датой окончания в указанный день, но пока отсутствует исполнение с пометкой \"Этап завершен\" (опция \"Закрыт на ЕИС\" тоже не установлена).";
			// 
			// dxGridViewНужноЗакрытьЭтап
			// 
			this.dxGridViewНужноЗакрытьЭтап.DrawFocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
			this.dxGridViewНужноЗакрытьЭтап.ExportToExcelEnabled = true;
			this.dxGridViewНужноЗакрытьЭтап.FocusedRowSourceIndex = null;
			this.dxGridViewНужноЗакрытьЭтап.Location = new System.Drawing.Point(14, 136);
			this.dxGridViewНужноЗакрытьЭтап.Multiselect = false;
			this.dxGridViewНужноЗакрытьЭтап.Name = "dxGridViewНужноЗакрытьЭтап";
			this.dxGridViewНужноЗакрытьЭтап.RowPopupMenu = null;
			this.dxGridViewНужноЗакрытьЭтап.ShowCheckBoxSelectorInColumnHeader = DevExpress.Utils.DefaultBoolean.Default;
			this.dxGridViewНужноЗакрытьЭтап.ShowIndicator = true;
			this.dxGridViewНужноЗакрытьЭтап.Size = new System.Drawing.Size(419, 240);
			this.dxGridViewНужноЗакрытьЭтап.TabIndex = 9;
			this.dxGridViewНужноЗакрытьЭтап.TopBarVisible = false;
			this.dxGridViewНужноЗакрытьЭтап.УсловноеФорматированиеVisible = true;
			// 
			// dxGridViewРазместитьИзвещение
			// 
			this.dxGridViewРазместитьИзвещение.DrawFocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
			this.dxGridViewРазместитьИзвещение.ExportToExcelEnabled = true;
			this.dxGridViewРазместитьИзвещение.FocusedRowSourceIndex = null;
			this.dxGridViewРазместитьИзвещение.Location = new System.Drawing.Point(14, 136);
			this.dxGridViewРазместитьИзвещение.Multiselect = false;
			this.dxGridViewРазместитьИзвещение.Name = "dxGridViewРазместитьИзвещение";
			this.dxGridViewРазместитьИзвещение.RowPopupMenu = null;
			this.dxGridViewРазместитьИзвещение.ShowCheckBoxSelectorInColumnHeader = DevExpress.Utils.DefaultBoolean.Default;
			this.dxGridViewРазместитьИзвещение.ShowIndicator = true;
			this.dxGridViewРазместитьИзвещение.Size = new System.Drawing.Size(419, 240);
			this.dxGridViewРазместитьИзвещение.TabIndex = 8;
			this.dxGridViewРазместитьИзвещение.TopBarVisible = false;
			this.dxGridViewРазместитьИзвещение.УсловноеФорматированиеVisible = true;
			// 
			// labelControlНужноРазместитьИзвещение
			// 
			this.labelControlНужноРазместитьИзвещение.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControlНужноРазместитьИзвещение.Appearance.Image")));
			this.labelControlНужноРазместитьИзвещение.Appearance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelControlНужноРазместитьИзвещение.Appearance.Options.UseImage = true;
			this.labelControlНужноРазместитьИзвещение.Appearance.Options.UseImageAlign = true;
			this.labelControlНужноРазместитьИзвещение.Appearance.Options.UseTextOptions = true;
			this.labelControlНужноРазместитьИзвещение.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisWord;
			this.labelControlНужноРазместитьИзвещение.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.labelControlНужноРазместитьИзвещение.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlНужноРазместитьИзвещение.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
			this.labelControlНужноРазместитьИзвещение.IndentBetweenImageAndText = 10;
			this.labelControlНужноРазместитьИзвещение.Location = new System.Drawing.Point(14, 82);
			this.labelControlНужноРазместитьИзвещение.Name = "labelControlНужноРазместитьИзвещение";
			this.labelControlНужноРазместитьИзвещение.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.labelControlНужноРазместитьИзвещение.Size = new System.Drawing.Size(419, 50);
			this.labelControlНужноРазместитьИзвещение.StyleController = this.layoutControl1;
			this.labelControlНужноРазместитьИзвещение.TabIndex = 7;
			this.labelControlНужноРазместитьИзвещение.Text = resources.GetString("labelControlНужноРазместитьИзвещение.Text");
			// 
			// labelControlЛицензия
			// 
			this.labelControlЛицензия.AllowHtmlString = true;
			this.labelControlЛицензия.Appearance.Options.UseTextOptions = true;
			this.labelControlЛицензия.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.labelControlЛицензия.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
			this.labelControlЛицензия.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.labelControlЛицензия.AutoEllipsis = true;
			this.labelControlЛицензия.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlЛицензия.Cursor = System.Windows.Forms.Cursors.Default;
			this.labelControlЛицензия.Location = new System.Drawing.Point(14, 80);
			this.labelControlЛицензия.Name = "labelControlЛицензия";
			this.labelControlЛицензия.Size = new System.Drawing.Size(419, 296);
			this.labelControlЛицензия.StyleController = this.layoutControl1;
			this.labelControlЛицензия.TabIndex = 6;
			this.labelControlЛицензия.Text = resources.GetString("labelControlЛицензия.Text");
			this.labelControlЛицензия.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(this.labelControlЛицензия_HyperlinkClick);
			// 
			// labelControlПользовательскоеУведомление
			// 
			this.labelControlПользовательскоеУведомление.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControlПользовательскоеУведомление.Appearance.Image")));
			this.labelControlПользовательскоеУведомление.Appearance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelControlПользовательскоеУведомление.Appearance.Options.UseImage = true;
			this.labelControlПользовательскоеУведомление.Appearance.Options.UseImageAlign = true;
			this.labelControlПользовательскоеУведомление.Appearance.Options.UseTextOptions = true;
			this.labelControlПользовательскоеУведомление.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisWord;
			this.labelControlПользовательскоеУведомление.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.labelControlПользовательскоеУведомление.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlПользовательскоеУведомление.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
			this.labelControlПользовательскоеУведомление.IndentBetweenImageAndText = 5;
			this.labelControlПользовательскоеУведомление.Location = new System.Drawing.Point(14, 82);
			this.labelControlПользовательскоеУведомление.Name = "labelControlПользовательскоеУведомление";
			this.labelControlПользовательскоеУведомление.Size = new System.Drawing.Size(419, 50);
			this.labelControlПользовательскоеУведомление.StyleController = this.layoutControl1;
			this.labelControlПользовательскоеУведомление.TabIndex = 5;
			this.labelControlПользовательскоеУведомление.Text = "Вы можете добавить произвольное уведомления по контракту. Для этого откройте контакт и на закладке \"Общая информация\" установите дату и текст напоминания.";
			// 
			// dxGridViewПользовательские
			// 
			this.dxGridViewПользовательские.DrawFocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
			this.dxGridViewПользовательские.ExportToExcelEnabled = true;
			this.dxGridViewПользовательские.FocusedRowSourceIndex = null;
			this.dxGridViewПользовательские.Location = new System.Drawing.Point(14, 136);
			this.dxGridViewПользовательские.Multiselect = false;
			this.dxGridViewПользовательские.Name = "dxGridViewПользовательские";
			this.dxGridViewПользовательские.RowPopupMenu = null;
			this.dxGridViewПользовательские.ShowCheckBoxSelectorInColumnHeader = DevExpress.Utils.DefaultBoolean.Default;
			this.dxGridViewПользовательские.ShowIndicator = true;
			this.dxGridViewПользовательские.Size = new System.Drawing.Size(419, 240);
			this.dxGridViewПользовательские.TabIndex = 4;
			this.dxGridViewПользовательские.TopBarVisible = false;
			this.dxGridViewПользовательские.УсловноеФорматированиеVisible = true;
			// 
			// layoutControlGroup1
			// 
			this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutControlGroup1.GroupBordersVisible = false;
			this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.tabbedControlGroup1});
			this.layoutControlGroup1.Name = "Root";
			this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.layoutControlGroup1.Size = new System.Drawing.Size(447, 390);
			this.layoutControlGroup1.TextVisible = false;
			// 
			// tabbedControlGroup1
			// 
			this.tabbedControlGroup1.Location = new System.Drawing.Point(0, 0);
			this.tabbedControlGroup1.MultiLine = DevExpress.Utils.DefaultBoolean.True;
			this.tabbedControlGroup1.Name = "tabbedControlGroup1";
			this.tabbedControlGroup1.SelectedTabPage = this.layoutControlGroupЛицензия;
			this.tabbedControlGroup1.SelectedTabPageIndex = 1;
			this.tabbedControlGroup1.Size = new System.Drawing.Size(447, 390);
			this.tabbedControlGroup1.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlGroupПользовательские,
			this.layoutControlGroupЛицензия,
			this.layoutControlGroupРазместитьИзвещение,
			this.layoutControlGroupНужноЗакрытьКонтракт,
			this.layoutControlGroupЭтапПроведения,
			this.layoutControlGroupСрокиОтчетности});
			// 
			// layoutControlGroupСрокиОтчетности
			// 
			this.layoutControlGroupСрокиОтчетности.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.simpleSeparator5,
			this.layoutControlItemСрокОтчетностиLabel,
			this.layoutControlItem3});
			this.layoutControlGroupСрокиОтчетности.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroupСрокиОтчетности.Name = "layoutControlGroupСрокиОтчетности";
			this.layoutControlGroupСрокиОтчетности.Size = new System.Drawing.Size(423, 300);
			this.layoutControlGroupСрокиОтчетности.Text = "Сроки отчетности";
			// 
			// simpleSeparator5
			// 
			this.simpleSeparator5.AllowHotTrack = false;
			this.simpleSeparator5.Location = new System.Drawing.Point(0, 0);
			this.simpleSeparator5.Name = "simpleSeparator5";
			this.simpleSeparator5.Size = new System.Drawing.Size(423, 2);
			// 
			// layoutControlItemСрокОтчетностиLabel
			// 
			this.layoutControlItemСрокОтчетностиLabel.Control = this.labelControlСрокОтчетности;
			this.layoutControlItemСрокОтчетностиLabel.Location = new System.Drawing.Point(0, 2);
			this.layoutControlItemСрокОтчетностиLabel.Name = "layoutControlItemСрокОтчетностиLabel";
			this.layoutControlItemСрокОтчетностиLabel.Size = new System.Drawing.Size(423, 17);
			this.layoutControlItemСрокОтчетностиLabel.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemСрокОтчетностиLabel.TextVisible = false;
			// 
			// layoutControlItem3
			// 
			this.layoutControlItem3.Control = this.dxGridViewСрокОтчетности;
			this.layoutControlItem3.Location = new System.Drawing.Point(0, 19);
			this.layoutControlItem3.Name = "layoutControlItem3";
			this.layoutControlItem3.Size = new System.Drawing.Size(423, 281);
			this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem3.TextVisible = false;
			// 
			// layoutControlGroupПользовательские
			// 
			this.layoutControlGroupПользовательские.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItemПодробно,
			this.layoutControlItemПользовательскоеУведомлениеLabel,
			this.simpleSeparator2});
			this.layoutControlGroupПользовательские.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroupПользовательские.Name = "layoutControlGroupПользовательские";
			this.layoutControlGroupПользовательские.Size = new System.Drawing.Size(423, 300);
			this.layoutControlGroupПользовательские.Text = "Пользовательские уведомления";
			// 
			// layoutControlItemПодробно
			// 
			this.layoutControlItemПодробно.Control = this.dxGridViewПользовательские;
			this.layoutControlItemПодробно.Location = new System.Drawing.Point(0, 56);
			this.layoutControlItemПодробно.Name = "layoutControlItemПодробно";
			this.layoutControlItemПодробно.Size = new System.Drawing.Size(423, 244);
			this.layoutControlItemПодробно.Text = "Подробно:";
			this.layoutControlItemПодробно.TextLocation = DevExpress.Utils.Locations.Right;
			this.layoutControlItemПодробно.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemПодробно.TextVisible = false;
			// 
			// layoutControlItemПользовательскоеУведомлениеLabel
			// 
			this.layoutControlItemПользовательскоеУведомлениеLabel.Control = this.labelControlПользовательскоеУведомление;
			this.layoutControlItemПользовательскоеУведомлениеLabel.Location = new System.Drawing.Point(0, 2);
			this.layoutControlItemПользовательскоеУведомлениеLabel.MaxSize = new System.Drawing.Size(0, 54);
			this.layoutControlItemПользовательскоеУведомлениеLabel.MinSize = new System.Drawing.Size(14, 54);
			this.layoutControlItemПользовательскоеУведомлениеLabel.Name = "layoutControlItemПользовательскоеУведомлениеLabel";
			this.layoutControlItemПользовательскоеУведомлениеLabel.Size = new System.Drawing.Size(423, 54);
			this.layoutControlItemПользовательскоеУведомлениеLabel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItemПользовательскоеУведомлениеLabel.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemПользовательскоеУведомлениеLabel.TextVisible = false;
			// 
			// simpleSeparator2
			// 
			this.simpleSeparator2.AllowHotTrack = false;
			this.simpleSeparator2.Location = new System.Drawing.Point(0, 0);
			this.simpleSeparator2.Name = "simpleSeparator2";
			this.simpleSeparator2.Size = new System.Drawing.Size(423, 2);
			// 
			// layoutControlGroupЛицензия
			// 
			this.layoutControlGroupЛицензия.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem2});
			this.layoutControlGroupЛицензия.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroupЛицензия.Name = "layoutControlGroupЛицензия";
			this.layoutControlGroupЛицензия.Size = new System.Drawing.Size(423, 300);
			this.layoutControlGroupЛицензия.Text = "Окончание лицензии";
			// 
			// layoutControlItem2
			// 
			this.layoutControlItem2.Control = this.labelControlЛицензия;
			this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem2.MinSize = new System.Drawing.Size(14, 17);
			this.layoutControlItem2.Name = "layoutControlItem2";
			this.layoutControlItem2.Size = new System.Drawing.Size(423, 300);
			this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem2.TextVisible = false;
			// 
			// layoutControlGroupРазместитьИзвещение
			// 
			this.layoutControlGroupРазместитьИзвещение.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItemРазместитьИзвещениеLabel,
			this.layoutControlItem4,
			this.simpleSeparator4});
			this.layoutControlGroupРазместитьИзвещение.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroupРазместитьИзвещение.Name = "layoutControlGroupРазместитьИзвещение";
			this.layoutControlGroupРазместитьИзвещение.Size = new System.Drawing.Size(423, 300);
			this.layoutControlGroupРазместитьИзвещение.Text = "Разместить извещение";
			// 
			// layoutControlItemРазместитьИзвещениеLabel
			// 
			this.layoutControlItemРазместитьИзвещениеLabel.Control = this.labelControlНужноРазместитьИзвещение;
			this.layoutControlItemРазместитьИзвещениеLabel.Location = new System.Drawing.Point(0, 2);
			this.layoutControlItemРазместитьИзвещениеLabel.MaxSize = new System.Drawing.Size(0, 54);
			this.layoutControlItemРазместитьИзвещениеLabel.MinSize = new System.Drawing.Size(53, 54);
			this.layoutControlItemРазместитьИзвещениеLabel.Name = "layoutControlItemРазместитьИзвещениеLabel";
			this.layoutControlItemРазместитьИзвещениеLabel.Size = new System.Drawing.Size(423, 54);
			this.layoutControlItemРазместитьИзвещениеLabel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItemРазместитьИзвещениеLabel.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemРазместитьИзвещениеLabel.TextVisible = false;
			// 
			// layoutControlItem4
			// 
			this.layoutControlItem4.Control = this.dxGridViewРазместитьИзвещение;
			this.layoutControlItem4.Location = new System.Drawing.Point(0, 56);
			this.layoutControlItem4.Name = "layoutControlItem4";
			this.layoutControlItem4.Size = new System.Drawing.Size(423, 244);
			this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem4.TextVisible = false;
			// 
			// simpleSeparator4
			// 
			this.simpleSeparator4.AllowHotTrack = false;
			this.simpleSeparator4.Location = new System.Drawing.Point(0, 0);
			this.simpleSeparator4.Name = "simpleSeparator4";
			this.simpleSeparator4.Size = new System.Drawing.Size(423, 2);
			// 
			// layoutControlGroupНужноЗакрытьКонтракт
			// 
			this.layoutControlGroupНужноЗакрытьКонтракт.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem5,
			this.layoutControlItemЗакрытьЭтапLabel,
			this.simpleSeparator3});
			this.layoutControlGroupНужноЗакрытьКонтракт.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroupНужноЗакрытьКонтракт.Name = "layoutControlGroupНужноЗакрытьКонтракт";
			this.layoutControlGroupНужноЗакрытьКонтракт.Size = new System.Drawing.Size(423, 300);
			this.layoutControlGroupНужноЗакрытьКонтракт.Text = "Срок завершения контракта (этапа)";
			// 
			// layoutControlItem5
			// 
			this.layoutControlItem5.Control = this.dxGridViewНужноЗакрытьЭтап;
			this.layoutControlItem5.Location = new System.Drawing.Point(0, 56);
			this.layoutControlItem5.Name = "layoutControlItem5";
			this.layoutControlItem5.Size = new System.Drawing.Size(423, 244);
			this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem5.TextVisible = false;
			// 
			// layoutControlItemЗакрытьЭтапLabel
			// 
			this.layoutControlItemЗакрытьЭтапLabel.Control = this.labelControlНужноЗакрытьЭтап;
			this.layoutControlItemЗакрытьЭтапLabel.Location = new System.Drawing.Point(0, 2);
			this.layoutControlItemЗакрытьЭтапLabel.MaxSize = new System.Drawing.Size(0, 54);
			this.layoutControlItemЗакрытьЭтапLabel.MinSize = new System.Drawing.Size(149, 54);
			this.layoutControlItemЗакрытьЭтапLabel.Name = "layoutControlItemЗакрытьЭтапLabel";
			this.layoutControlItemЗакрытьЭтапLabel.Size = new System.Drawing.Size(423, 54);
			this.layoutControlItemЗакрытьЭтапLabel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItemЗакрытьЭтапLabel.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemЗакрытьЭтапLabel.TextVisible = false;
			// 
			// simpleSeparator3
			// 
			this.simpleSeparator3.AllowHotTrack = false;
			this.simpleSeparator3.Location = new System.Drawing.Point(0, 0);
			this.simpleSeparator3.Name = "simpleSeparator3";
			this.simpleSeparator3.Size = new System.Drawing.Size(423, 2);
			// 
			// layoutControlGroupЭтапПроведения
			// 
			this.layoutControlGroupЭтапПроведения.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem7,
			this.layoutControlItemЭтапПроведенияLabel,
			this.simpleSeparator1});
			this.layoutControlGroupЭтапПроведения.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroupЭтапПроведения.Name = "layoutControlGroupЭтапПроведения";
			this.layoutControlGroupЭтапПроведения.Size = new System.Drawing.Size(423, 300);
			this.layoutControlGroupЭтапПроведения.Text = "Этап проведения";
			// 
			// layoutControlItem7
			// 
			this.layoutControlItem7.Control = this.dxGridViewЭтапПроведения;
			this.layoutControlItem7.Location = new System.Drawing.Point(0, 56);
			this.layoutControlItem7.Name = "layoutControlItem7";
			this.layoutControlItem7.Size = new System.Drawing.Size(423, 244);
			this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem7.TextVisible = false;
			// 
			// layoutControlItemЭтапПроведенияLabel
			// 
			this.layoutControlItemЭтапПроведенияLabel.AppearanceItemCaption.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.layoutControlItemЭтапПроведенияLabel.AppearanceItemCaption.Options.UseBorderColor = true;
			this.layoutControlItemЭтапПроведенияLabel.Control = this.labelControlЭтапПроведения;
			this.layoutControlItemЭтапПроведенияLabel.Location = new System.Drawing.Point(0, 2);
			this.layoutControlItemЭтапПроведенияLabel.MaxSize = new System.Drawing.Size(0, 54);
			this.layoutControlItemЭтапПроведенияLabel.MinSize = new System.Drawing.Size(149, 54);
			this.layoutControlItemЭтапПроведенияLabel.Name = "layoutControlItemЭтапПроведенияLabel";
			this.layoutControlItemЭтапПроведенияLabel.Size = new System.Drawing.Size(423, 54);
			this.layoutControlItemЭтапПроведенияLabel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItemЭтапПроведенияLabel.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemЭтапПроведенияLabel.TextVisible = false;
			// 
			// simpleSeparator1
			// 
			this.simpleSeparator1.AllowHotTrack = false;
			this.simpleSeparator1.Location = new System.Drawing.Point(0, 0);
			this.simpleSeparator1.Name = "simpleSeparator1";
			this.simpleSeparator1.Size = new System.Drawing.Size(423, 2);
			// 
			// УведомленияDetailsControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.layoutControl1);
			this.Name = "УведомленияDetailsControl";
			this.Size = new System.Drawing.Size(447, 390);
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
			this.layoutControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupСрокиОтчетности)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.simpleSeparator5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemСрокОтчетностиLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupПользовательские)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemПодробно)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemПользовательскоеУведомлениеLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.simpleSeparator2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupЛицензия)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupРазместитьИзвещение)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemРазместитьИзвещениеLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.simpleSeparator4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupНужноЗакрытьКонтракт)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemЗакрытьЭтапLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.simpleSeparator3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupЭтапПроведения)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemЭтапПроведенияLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		private DevExpress.XtraLayout.LayoutControl layoutControl1;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
		private Mirivex.Controls.DXGrid.DXGridView dxGridViewПользовательские;
		private DevExpress.XtraEditors.LabelControl labelControlПользовательскоеУведомление;
		private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupПользовательские;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemПодробно;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemПользовательскоеУведомлениеLabel;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupЛицензия;
		private DevExpress.XtraEditors.LabelControl labelControlЛицензия;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
		private Mirivex.Controls.DXGrid.DXGridView dxGridViewРазместитьИзвещение;
		private DevExpress.XtraEditors.LabelControl labelControlНужноРазместитьИзвещение;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupРазместитьИзвещение;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemРазместитьИзвещениеLabel;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
		private DevExpress.XtraEditors.LabelControl labelControlНужноЗакрытьЭтап;
		private Mirivex.Controls.DXGrid.DXGridView dxGridViewНужноЗакрытьЭтап;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupНужноЗакрытьКонтракт;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemЗакрытьЭтапLabel;
		private DevExpress.XtraEditors.LabelControl labelControlЭтапПроведения;
		private Mirivex.Controls.DXGrid.DXGridView dxGridViewЭтапПроведения;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupЭтапПроведения;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupСрокиОтчетности;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemЭтапПроведенияLabel;
		private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
		private DevExpress.XtraLayout.SimpleSeparator simpleSeparator2;
		private DevExpress.XtraLayout.SimpleSeparator simpleSeparator4;
		private DevExpress.XtraLayout.SimpleSeparator simpleSeparator3;
		private Mirivex.Controls.DXGrid.DXGridView dxGridViewСрокОтчетности;
		private DevExpress.XtraEditors.LabelControl labelControlСрокОтчетности;
		private DevExpress.XtraLayout.SimpleSeparator simpleSeparator5;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemСрокОтчетностиLabel;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
	}
}
