namespace Costs.Presentation.Forms.Закупки.Извещения.ПроцедураЗакупки
{
	partial class ИнформацияОПроцедуреЗакупкиViewControl
	{
	    #region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.ПорядокПодачиText = new DevExpress.XtraEditors.MemoEdit();
			this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
			this.dateEditДатаИтоговПоставщика = new DevExpress.XtraEditors.DateEdit();
			this.dateEditПодачаПредложений = new DevExpress.XtraEditors.DateEdit();
			this.labelControlНачалоПодачиЗаявок = new DevExpress.XtraEditors.LabelControl();
			this.timeEditОкончаниеСрокаПодачиЗаявок = new DevExpress.XtraEditors.TimeEdit();
			this.dateEditОкончаниеСрокаПодачиЗаявок = new DevExpress.XtraEditors.DateEdit();
			this.checkEditКонкурсЧ19Ст48 = new DevExpress.XtraEditors.CheckEdit();
			this.labelControlЧасоваяЗона = new DevExpress.XtraEditors.LabelControl();
			this.возможностьОдностороннегоОтказаLinkLabel = new System.Windows.Forms.LinkLabel();
			this.возможностьИзменитьКоличествоLinkLabel = new System.Windows.Forms.LinkLabel();
			this.layoutControl4 = new DevExpress.XtraLayout.LayoutControl();
			this.предоставлениеРазъясненийMemoEdit = new DevExpress.XtraEditors.MemoEdit();
			this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
			this.информацияОПроведенииText = new DevExpress.XtraEditors.MemoEdit();
			this.местоПроведенияText = new DevExpress.XtraEditors.MemoEdit();
			this.местоПредквалификационногоОтбораText = new DevExpress.XtraEditors.MemoEdit();
			this.условияПризнанияУклонившимсяText = new DevExpress.XtraEditors.MemoEdit();
			this.срокЗаключенияКонтрактаText = new DevExpress.XtraEditors.MemoEdit();
			this.формаЗаявокText = new DevExpress.XtraEditors.MemoEdit();
			this.информацияОФинальномВскрытииText = new DevExpress.XtraEditors.MemoEdit();
			this.местоФинальногоВскрытияText = new DevExpress.XtraEditors.MemoEdit();
			this.местоРассмотренияЗаявокText = new DevExpress.XtraEditors.MemoEdit();
			this.ИнформацияОРассмотренииЗаявокText = new DevExpress.XtraEditors.MemoEdit();
			this.ИнформацияОПодачеЗаявокText = new DevExpress.XtraEditors.MemoEdit();
			this.ИнформацияОВскрытииКонвертовText = new DevExpress.XtraEditors.MemoEdit();
			this.МестоВскрытияКонвертовText = new DevExpress.XtraEditors.MemoEdit();
			this.МестоПодачиText = new DevExpress.XtraEditors.MemoEdit();
			this.возможностьИзменитьКоличествоCheckEdit = new DevExpress.XtraEditors.CheckEdit();
			this.возможностьОдностороннегоОтказаCheckEdit = new DevExpress.XtraEditors.CheckEdit();
			this.memoEditВозможностьОдностороннегоОтказа = new DevExpress.XtraEditors.MemoEdit();
			this.memoEditДопИнформацияЗаключенияКонтракта = new DevExpress.XtraEditors.MemoEdit();
			this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.вскрытиеЗаявокGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this.местоВскрытияКонвертовlayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlGroupПодачаЗаявок = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItemМестоПодачиЗаявок = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemПорядокПодачиЗаявок = new DevExpress.XtraLayout.LayoutControlItem();
			this.информацияОПодачеЗаявокItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemДатаОкончанияСрокаПодачиЗаявок = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemВремяОкончанияСрокаПодачиЗаявок = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemНачалоПодачиЗаявок = new DevExpress.XtraLayout.LayoutControlItem();
			this.рассмотрениеЗаявокGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this.местоРассмотренияItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.информацияОРассмотренииItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.финальноеВскрытиеGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
			this.запросКотировокGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this.формаКотировочныхЗаявокlayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
			this.предквалификационныйОтборGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
			this.проведениеАукционаGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this.местоПроведенияItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemДополнительнаяИнформацияПроведения = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemПодачаПредложений = new DevExpress.XtraLayout.LayoutControlItem();
			this.предоставлениеРазъясненийGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
			this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
			this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemЧасоваяЗона = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemВозможностьОдностороннегоОтказа = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemДополнительнаяИнформацияОЗаключенииКонтракта = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpace = new DevExpress.XtraLayout.EmptySpaceItem();
			this.подведениеИтоговGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItemДатаИтоговПоставщика = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemКонкурсЧ19Ст48 = new DevExpress.XtraLayout.LayoutControlItem();
			this.ДатаВремяОкончанияПредоставленияРазъясненийДокументацииControl = new Mirivex.Controls.DateTimeControl();
			this.ДатаВремяНачалаПредоставленияРазъясненийДокументацииControl = new Mirivex.Controls.DateTimeControl();
			this.ДатаРассмотренияВторыхЧастейControl = new Mirivex.Controls.DateTimeControl();
			this.ДатаПодачиОкончательныхПредложенийControl = new Mirivex.Controls.DateTimeControl();
			this.датаВремяПредквалификационногоОтбораDate = new Mirivex.Controls.DateTimeControl();
			this.датаФинальногоВскрытияDate = new Mirivex.Controls.DateTimeControl();
			this.ДатаРассмотренияЗаявокControl = new Mirivex.Controls.DateTimeControl();
			this.ДатаВскрытияКонвертовDateTime = new Mirivex.Controls.DateTimeControl();
			this.датаВскрытияконвертовlayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemДатаРассмотренияЗаявок = new DevExpress.XtraLayout.LayoutControlItem();
			this.подачаОкончательныхПредложенийlayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.рассмотрениеВторыхЧастейlayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(this.ПорядокПодачиText.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
			this.layoutControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dateEditДатаИтоговПоставщика.Properties.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEditДатаИтоговПоставщика.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEditПодачаПредложений.Properties.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEditПодачаПредложений.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.timeEditОкончаниеСрокаПодачиЗаявок.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEditОкончаниеСрокаПодачиЗаявок.Properties.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEditОкончаниеСрокаПодачиЗаявок.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditКонкурсЧ19Ст48.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl4)).BeginInit();
			this.layoutControl4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.предоставлениеРазъясненийMemoEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.информацияОПроведенииText.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.местоПроведенияText.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.местоПредквалификационногоОтбораText.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.условияПризнанияУклонившимсяText.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.срокЗаключенияКонтрактаText.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.формаЗаявокText.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.информацияОФинальномВскрытииText.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.местоФинальногоВскрытияText.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.местоРассмотренияЗаявокText.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ИнформацияОРассмотренииЗаявокText.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ИнформацияОПодачеЗаявокText.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ИнформацияОВскрытииКонвертовText.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.МестоВскрытияКонвертовText.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.МестоПодачиText.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.возможностьИзменитьКоличествоCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.возможностьОдностороннегоОтказаCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.memoEditВозможностьОдностороннегоОтказа.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.memoEditДопИнформацияЗаключенияКонтракта.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.вскрытиеЗаявокGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.местоВскрытияКонвертовlayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupПодачаЗаявок)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemМестоПодачиЗаявок)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemПорядокПодачиЗаявок)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.информацияОПодачеЗаявокItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemДатаОкончанияСрокаПодачиЗаявок)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemВремяОкончанияСрокаПодачиЗаявок)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemНачалоПодачиЗаявок)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.рассмотрениеЗаявокGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.местоРассмотренияItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.информацияОРассмотренииItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.финальноеВскрытиеGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.запросКотировокGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.формаКотировочныхЗаявокlayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.предквалификационныйОтборGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.проведениеАукционаGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.местоПроведенияItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemДополнительнаяИнформацияПроведения)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemПодачаПредложений)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.предоставлениеРазъясненийGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemЧасоваяЗона)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemВозможностьОдностороннегоОтказа)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemДополнительнаяИнформацияОЗаключенииКонтракта)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpace)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.подведениеИтоговGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemДатаИтоговПоставщика)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemКонкурсЧ19Ст48)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.датаВскрытияконвертовlayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemДатаРассмотренияЗаявок)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.подачаОкончательныхПредложенийlayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.рассмотрениеВторыхЧастейlayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
			this.SuspendLayout();
			// 
			// ПорядокПодачиText
			// 
			this.ПорядокПодачиText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.ПорядокПодачиText.Location = new System.Drawing.Point(14, -820);
			this.ПорядокПодачиText.Name = "ПорядокПодачиText";
			this.ПорядокПодачиText.Size = new System.Drawing.Size(787, 41);
			this.ПорядокПодачиText.StyleController = this.layoutControl;
			this.ПорядокПодачиText.TabIndex = 4;
			// 
			// layoutControl
			// 
			this.layoutControl.AllowCustomization = false;
			this.layoutControl.Controls.Add(this.dateEditДатаИтоговПоставщика);
			this.layoutControl.Controls.Add(this.dateEditПодачаПредложений);
			this.layoutControl.Controls.Add(this.labelControlНачалоПодачиЗаявок);
			this.layoutControl.Controls.Add(this.timeEditОкончаниеСрокаПодачиЗаявок);
			this.layoutControl.Controls.Add(this.dateEditОкончаниеСрокаПодачиЗаявок);
			this.layoutControl.Controls.Add(this.checkEditКонкурсЧ19Ст48);
			this.layoutControl.Controls.Add(this.labelControlЧасоваяЗона);
			this.layoutControl.Controls.Add(this.возможностьОдностороннегоОтказаLinkLabel);
			this.layoutControl.Controls.Add(this.возможностьИзменитьКоличествоLinkLabel);
			this.layoutControl.Controls.Add(this.ДатаВремяОкончанияПредоставленияРазъясненийДокументацииControl);
			this.layoutControl.Controls.Add(this.ДатаВремяНачалаПредоставленияРазъясненийДокументацииControl);
			this.layoutControl.Controls.Add(this.layoutControl4);
			this.layoutControl.Controls.Add(this.ДатаРассмотренияВторыхЧастейControl);
			this.layoutControl.Controls.Add(this.ДатаПодачиОкончательныхПредложенийControl);
			this.layoutControl.Controls.Add(this.информацияОПроведенииText);
			this.layoutControl.Controls.Add(this.местоПроведенияText);
			this.layoutControl.Controls.Add(this.местоПредквалификационногоОтбораText);
			this.layoutControl.Controls.Add(this.датаВремяПредквалификационногоОтбораDate);
			this.layoutControl.Controls.Add(this.условияПризнанияУклонившимсяText);
			this.layoutControl.Controls.Add(this.срокЗаключенияКонтрактаText);
			this.layoutControl.Controls.Add(this.формаЗаявокText);
			this.layoutControl.Controls.Add(this.информацияОФинальномВскрытииText);
			this.layoutControl.Controls.Add(this.местоФинальногоВскрытияText);
			this.layoutControl.Controls.Add(this.датаФинальногоВскрытияDate);
			this.layoutControl.Controls.Add(this.местоРассмотренияЗаявокText);
			this.layoutControl.Controls.Add(this.ИнформацияОРассмотренииЗаявокText);
			this.layoutControl.Controls.Add(this.ИнформацияОПодачеЗаявокText);
			this.layoutControl.Controls.Add(this.ПорядокПодачиText);
			this.layoutControl.Controls.Add(this.ИнформацияОВскрытииКонвертовText);
			this.layoutControl.Controls.Add(this.МестоВскрытияКонвертовText);
			this.layoutControl.Controls.Add(this.ДатаРассмотренияЗаявокControl);
			this.layoutControl.Controls.Add(this.ДатаВскрытияКонвертовDateTime);
			this.layoutControl.Controls.Add(this.МестоПодачиText);
			this.layoutControl.Controls.Add(this.возможностьИзменитьКоличествоCheckEdit);
			this.layoutControl.Controls.Add(this.возможностьОдностороннегоОтказаCheckEdit);
			this.layoutControl.Controls.Add(this.memoEditВозможностьОдностороннегоОтказа);
			this.layoutControl.Controls.Add(this.memoEditДопИнформацияЗаключенияКонтракта);
			this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl.Location = new System.Drawing.Point(0, 0);
			this.layoutControl.Name = "layoutControl";
			this.layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(590, 184, 1071, 744);
			this.layoutControl.Root = this.layoutControlGroup1;
			this.layoutControl.Size = new System.Drawing.Size(832, 906);
			this.layoutControl.TabIndex = 2;
			this.layoutControl.Text = "layoutControl1";
			this.layoutControl.GroupExpandChanged += new DevExpress.XtraLayout.Utils.LayoutGroupEventHandler(this.layoutControl1_GroupExpandChanged);
			// 
			// dateEditДатаИтоговПоставщика
			// 
			this.dateEditДатаИтоговПоставщика.EditValue = null;
			this.dateEditДатаИтоговПоставщика.Location = new System.Drawing.Point(481, 700);
			this.dateEditДатаИтоговПоставщика.MaximumSize = new System.Drawing.Size(104, 0);
			this.dateEditДатаИтоговПоставщика.MinimumSize = new System.Drawing.Size(104, 0);
			this.dateEditДатаИтоговПоставщика.Name = "dateEditДатаИтоговПоставщика";
			this.dateEditДатаИтоговПоставщика.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.dateEditДатаИтоговПоставщика.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.dateEditДатаИтоговПоставщика.Size = new System.Drawing.Size(104, 20);
			this.dateEditДатаИтоговПоставщика.StyleController = this.layoutControl;
			this.dateEditДатаИтоговПоставщика.TabIndex = 39;
			// 
			// dateEditПодачаПредложений
			// 
			this.dateEditПодачаПредложений.EditValue = null;
			this.dateEditПодачаПредложений.Location = new System.Drawing.Point(481, 509);
			this.dateEditПодачаПредложений.MaximumSize = new System.Drawing.Size(104, 0);
			this.dateEditПодачаПредложений.MinimumSize = new System.Drawing.Size(104, 0);
			this.dateEditПодачаПредложений.Name = "dateEditПодачаПредложений";
			this.dateEditПодачаПредложений.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.dateEditПодачаПредложений.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.dateEditПодачаПредложений.Size = new System.Drawing.Size(104, 20);
			this.dateEditПодачаПредложений.StyleController = this.layoutControl;
			this.dateEditПодачаПредложений.TabIndex = 38;
			// 
			// labelControlНачалоПодачиЗаявок
			// 
			this.labelControlНачалоПодачиЗаявок.Location = new System.Drawing.Point(14, -949);
			this.labelControlНачалоПодачиЗаявок.MinimumSize = new System.Drawing.Size(0, 24);
			this.labelControlНачалоПодачиЗаявок.Name = "labelControlНачалоПодачиЗаявок";
			this.labelControlНачалоПодачиЗаявок.Size = new System.Drawing.Size(522, 24);
			this.labelControlНачалоПодачиЗаявок.StyleController = this.layoutControl;
			this.labelControlНачалоПодачиЗаявок.TabIndex = 37;
			this.labelControlНачалоПодачиЗаявок.Text = "Дата и время начала подачи заявок будут сформированы автоматически при размещени" +
    "и извещения";
			// 
			// timeEditОкончаниеСрокаПодачиЗаявок
			// 
			this.timeEditОкончаниеСрокаПодачиЗаявок.EditValue = new System.DateTime(2025, 11, 18, 0, 0, 0, 0);
			this.timeEditОкончаниеСрокаПодачиЗаявок.Location = new System.Drawing.Point(595, -921);
			this.timeEditОкончаниеСрокаПодачиЗаявок.MaximumSize = new System.Drawing.Size(68, 0);
			this.timeEditОкончаниеСрокаПодачиЗаявок.MinimumSize = new System.Drawing.Size(68, 0);
			this.timeEditОкончаниеСрокаПодачиЗаявок.Name = "timeEditОкончаниеСрокаПодачиЗаявок";
			this.timeEditОкончаниеСрокаПодачиЗаявок.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.timeEditОкончаниеСрокаПодачиЗаявок.Properties.Mask.EditMask = "HH:mm";
			this.timeEditОкончаниеСрокаПодачиЗаявок.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.timeEditОкончаниеСрокаПодачиЗаявок.Size = new System.Drawing.Size(68, 20);
			this.timeEditОкончаниеСрокаПодачиЗаявок.StyleController = this.layoutControl;
			this.timeEditОкончаниеСрокаПодачиЗаявок.TabIndex = 36;
			// 
			// dateEditОкончаниеСрокаПодачиЗаявок
			// 
			this.dateEditОкончаниеСрокаПодачиЗаявок.EditValue = null;
			this.dateEditОкончаниеСрокаПодачиЗаявок.Location = new System.Drawing.Point(481, -921);
			this.dateEditОкончаниеСрокаПодачиЗаявок.MaximumSize = new System.Drawing.Size(104, 0);
			this.dateEditОкончаниеСрокаПодачиЗаявок.MinimumSize = new System.Drawing.Size(104, 0);
			this.dateEditОкончаниеСрокаПодачиЗаявок.Name = "dateEditОкончаниеСрокаПодачиЗаявок";
			this.dateEditОкончаниеСрокаПодачиЗаявок.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.dateEditОкончаниеСрокаПодачиЗаявок.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.dateEditОкончаниеСрокаПодачиЗаявок.Size = new System.Drawing.Size(104, 20);
			this.dateEditОкончаниеСрокаПодачиЗаявок.StyleController = this.layoutControl;
			this.dateEditОкончаниеСрокаПодачиЗаявок.TabIndex = 35;
			// 
			// checkEditКонкурсЧ19Ст48
			// 
			this.checkEditКонкурсЧ19Ст48.Location = new System.Drawing.Point(2, -1005);
			this.checkEditКонкурсЧ19Ст48.Name = "checkEditКонкурсЧ19Ст48";
			this.checkEditКонкурсЧ19Ст48.Properties.Caption = "Конкурс проводится в соответствии с ч. 19 ст. 48 Закона № 44-ФЗ";
			this.checkEditКонкурсЧ19Ст48.Size = new System.Drawing.Size(811, 19);
			this.checkEditКонкурсЧ19Ст48.StyleController = this.layoutControl;
			this.checkEditКонкурсЧ19Ст48.TabIndex = 34;
			// 
			// labelControlЧасоваяЗона
			// 
			this.labelControlЧасоваяЗона.Location = new System.Drawing.Point(2, -1032);
			this.labelControlЧасоваяЗона.Name = "labelControlЧасоваяЗона";
			this.labelControlЧасоваяЗона.Size = new System.Drawing.Size(811, 13);
			this.labelControlЧасоваяЗона.StyleController = this.layoutControl;
			this.labelControlЧасоваяЗона.TabIndex = 32;
			// 
			// возможностьОдностороннегоОтказаLinkLabel
			// 
			this.возможностьОдностороннегоОтказаLinkLabel.Location = new System.Drawing.Point(456, -515);
			this.возможностьОдностороннегоОтказаLinkLabel.Name = "возможностьОдностороннегоОтказаLinkLabel";
			this.возможностьОдностороннегоОтказаLinkLabel.Size = new System.Drawing.Size(345, 20);
			this.возможностьОдностороннегоОтказаLinkLabel.TabIndex = 31;
			this.возможностьОдностороннегоОтказаLinkLabel.TabStop = true;
			this.возможностьОдностороннегоОтказаLinkLabel.Text = "ч. 9 ст. 95 Закон 44-ФЗ";
			this.возможностьОдностороннегоОтказаLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.возможностьОдностороннегоОтказаLinkLabel_LinkClicked);
			// 
			// возможностьИзменитьКоличествоLinkLabel
			// 
			this.возможностьИзменитьКоличествоLinkLabel.Location = new System.Drawing.Point(394, -539);
			this.возможностьИзменитьКоличествоLinkLabel.Name = "возможностьИзменитьКоличествоLinkLabel";
			this.возможностьИзменитьКоличествоLinkLabel.Size = new System.Drawing.Size(407, 20);
			this.возможностьИзменитьКоличествоLinkLabel.TabIndex = 30;
			this.возможностьИзменитьКоличествоLinkLabel.TabStop = true;
			this.возможностьИзменитьКоличествоLinkLabel.Text = "ч. 18 ст. 34 Закон 44-ФЗ";
			this.возможностьИзменитьКоличествоLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.возможностьИзменитьКоличествоLinkLabel_LinkClicked);
			// 
			// layoutControl4
			// 
			this.layoutControl4.Controls.Add(this.предоставлениеРазъясненийMemoEdit);
			this.layoutControl4.Location = new System.Drawing.Point(14, -605);
			this.layoutControl4.Name = "layoutControl4";
			this.layoutControl4.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(924, 130, 901, 565);
			this.layoutControl4.Root = this.layoutControlGroup4;
			this.layoutControl4.Size = new System.Drawing.Size(787, 41);
			this.layoutControl4.TabIndex = 21;
			this.layoutControl4.Text = "layoutControl4";
			// 
			// предоставлениеРазъясненийMemoEdit
			// 
			this.предоставлениеРазъясненийMemoEdit.Location = new System.Drawing.Point(0, 0);
			this.предоставлениеРазъясненийMemoEdit.Name = "предоставлениеРазъясненийMemoEdit";
			this.предоставлениеРазъясненийMemoEdit.Properties.MaxLength = 2000;
			this.предоставлениеРазъясненийMemoEdit.Size = new System.Drawing.Size(787, 41);
			this.предоставлениеРазъясненийMemoEdit.StyleController = this.layoutControl4;
			this.предоставлениеРазъясненийMemoEdit.TabIndex = 8;
			// 
			// layoutControlGroup4
			// 
			this.layoutControlGroup4.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutControlGroup4.GroupBordersVisible = false;
			this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem21});
			this.layoutControlGroup4.Name = "Root";
			this.layoutControlGroup4.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.layoutControlGroup4.Size = new System.Drawing.Size(787, 41);
			this.layoutControlGroup4.TextVisible = false;
			// 
			// layoutControlItem21
			// 
			this.layoutControlItem21.Control = this.предоставлениеРазъясненийMemoEdit;
			this.layoutControlItem21.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem21.Name = "layoutControlItem21";
			this.layoutControlItem21.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.layoutControlItem21.Size = new System.Drawing.Size(787, 41);
			this.layoutControlItem21.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem21.TextVisible = false;
			// 
			// информацияОПроведенииText
			// 
			this.информацияОПроведенииText.Location = new System.Drawing.Point(14, 610);
			this.информацияОПроведенииText.Name = "информацияОПроведенииText";
			this.информацияОПроведенииText.Size = new System.Drawing.Size(787, 41);
			this.информацияОПроведенииText.StyleController = this.layoutControl;
			this.информацияОПроведенииText.TabIndex = 27;
			// 
			// местоПроведенияText
			// 
			this.местоПроведенияText.Location = new System.Drawing.Point(14, 549);
			this.местоПроведенияText.Name = "местоПроведенияText";
			this.местоПроведенияText.Size = new System.Drawing.Size(787, 41);
			this.местоПроведенияText.StyleController = this.layoutControl;
			this.местоПроведенияText.TabIndex = 26;
			// 
			// местоПредквалификационногоОтбораText
			// 
			this.местоПредквалификационногоОтбораText.Location = new System.Drawing.Point(14, 419);
			this.местоПредквалификационногоОтбораText.Name = "местоПредквалификационногоОтбораText";
			this.местоПредквалификационногоОтбораText.Size = new System.Drawing.Size(787, 41);
			this.местоПредквалификационногоОтбораText.StyleController = this.layoutControl;
			this.местоПредквалификационногоОтбораText.TabIndex = 24;
			// 
			// условияПризнанияУклонившимсяText
			// 
			this.условияПризнанияУклонившимсяText.Location = new System.Drawing.Point(14, 289);
			this.условияПризнанияУклонившимсяText.Name = "условияПризнанияУклонившимсяText";
			this.условияПризнанияУклонившимсяText.Size = new System.Drawing.Size(787, 41);
			this.условияПризнанияУклонившимсяText.StyleController = this.layoutControl;
			this.условияПризнанияУклонившимсяText.TabIndex = 22;
			// 
			// срокЗаключенияКонтрактаText
			// 
			this.срокЗаключенияКонтрактаText.Location = new System.Drawing.Point(14, 228);
			this.срокЗаключенияКонтрактаText.Name = "срокЗаключенияКонтрактаText";
			this.срокЗаключенияКонтрактаText.Size = new System.Drawing.Size(787, 41);
			this.срокЗаключенияКонтрактаText.StyleController = this.layoutControl;
			this.срокЗаключенияКонтрактаText.TabIndex = 21;
			// 
			// формаЗаявокText
			// 
			this.формаЗаявокText.Location = new System.Drawing.Point(14, 167);
			this.формаЗаявокText.Name = "формаЗаявокText";
			this.формаЗаявокText.Size = new System.Drawing.Size(787, 41);
			this.формаЗаявокText.StyleController = this.layoutControl;
			this.формаЗаявокText.TabIndex = 20;
			// 
			// информацияОФинальномВскрытииText
			// 
			this.информацияОФинальномВскрытииText.Location = new System.Drawing.Point(14, 0);
			this.информацияОФинальномВскрытииText.Name = "информацияОФинальномВскрытииText";
			this.информацияОФинальномВскрытииText.Size = new System.Drawing.Size(264, 41);
			this.информацияОФинальномВскрытииText.StyleController = this.layoutControl;
			this.информацияОФинальномВскрытииText.TabIndex = 19;
			// 
			// местоФинальногоВскрытияText
			// 
			this.местоФинальногоВскрытияText.Location = new System.Drawing.Point(14, 61);
			this.местоФинальногоВскрытияText.Name = "местоФинальногоВскрытияText";
			this.местоФинальногоВскрытияText.Size = new System.Drawing.Size(787, 41);
			this.местоФинальногоВскрытияText.StyleController = this.layoutControl;
			this.местоФинальногоВскрытияText.TabIndex = 18;
			// 
			// местоРассмотренияЗаявокText
			// 
			this.местоРассмотренияЗаявокText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.местоРассмотренияЗаявокText.Location = new System.Drawing.Point(14, -167);
			this.местоРассмотренияЗаявокText.Name = "местоРассмотренияЗаявокText";
			this.местоРассмотренияЗаявокText.Size = new System.Drawing.Size(787, 41);
			this.местоРассмотренияЗаявокText.StyleController = this.layoutControl;
			this.местоРассмотренияЗаявокText.TabIndex = PADDING_SIZE;
			// 
			// ИнформацияОРассмотренииЗаявокText
			// 
			this.ИнформацияОРассмотренииЗаявокText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.ИнформацияОРассмотренииЗаявокText.Location = new System.Drawing.Point(14, -106);
			this.ИнформацияОРассмотренииЗаявокText.Name = "ИнформацияОРассмотренииЗаявокText";
			this.ИнформацияОРассмотренииЗаявокText.Size = new System.Drawing.Size(787, 41);
			this.ИнформацияОРассмотренииЗаявокText.StyleController = this.layoutControl;
			this.ИнформацияОРассмотренииЗаявокText.TabIndex = 16;
			// 
			// ИнформацияОПодачеЗаявокText
			// 
			this.ИнформацияОПодачеЗаявокText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.ИнформацияОПодачеЗаявокText.Location = new System.Drawing.Point(14, -759);
			this.ИнформацияОПодачеЗаявокText.Name = "ИнформацияОПодачеЗаявокText";
			this.ИнформацияОПодачеЗаявокText.Size = new System.Drawing.Size(787, 41);
			this.ИнформацияОПодачеЗаявокText.StyleController = this.layoutControl;
			this.ИнформацияОПодачеЗаявокText.TabIndex = 5;
			// 
			// ИнформацияОВскрытииКонвертовText
			// 
			this.ИнформацияОВскрытииКонвертовText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.ИнформацияОВскрытииКонвертовText.Location = new System.Drawing.Point(14, -345);
			this.ИнформацияОВскрытииКонвертовText.Name = "ИнформацияОВскрытииКонвертовText";
			this.ИнформацияОВскрытииКонвертовText.Size = new System.Drawing.Size(787, 41);
			this.ИнформацияОВскрытииКонвертовText.StyleController = this.layoutControl;
			this.ИнформацияОВскрытииКонвертовText.TabIndex = 11;
			// 
			// МестоВскрытияКонвертовText
			// 
			this.МестоВскрытияКонвертовText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.МестоВскрытияКонвертовText.Location = new System.Drawing.Point(14, -406);
			this.МестоВскрытияКонвертовText.Name = "МестоВскрытияКонвертовText";
			this.МестоВскрытияКонвертовText.Size = new System.Drawing.Size(787, 41);
			this.МестоВскрытияКонвертовText.StyleController = this.layoutControl;
			this.МестоВскрытияКонвертовText.TabIndex = 10;
			// 
			// МестоПодачиText
			// 
			this.МестоПодачиText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.МестоПодачиText.Location = new System.Drawing.Point(14, -881);
			this.МестоПодачиText.Name = "МестоПодачиText";
			this.МестоПодачиText.Size = new System.Drawing.Size(787, 41);
			this.МестоПодачиText.StyleController = this.layoutControl;
			this.МестоПодачиText.TabIndex = 3;
			// 
			// возможностьИзменитьКоличествоCheckEdit
			// 
			this.возможностьИзменитьКоличествоCheckEdit.Location = new System.Drawing.Point(14, -542);
			this.возможностьИзменитьКоличествоCheckEdit.Name = "возможностьИзменитьКоличествоCheckEdit";
			this.возможностьИзменитьКоличествоCheckEdit.Properties.Caption = "Предусмотрена возможность изменить количество ТРУ по контракту";
			this.возможностьИзменитьКоличествоCheckEdit.Size = new System.Drawing.Size(376, 19);
			this.возможностьИзменитьКоличествоCheckEdit.StyleController = this.layoutControl;
			this.возможностьИзменитьКоличествоCheckEdit.TabIndex = 28;
			// 
			// возможностьОдностороннегоОтказаCheckEdit
			// 
			this.возможностьОдностороннегоОтказаCheckEdit.Location = new System.Drawing.Point(14, -515);
			this.возможностьОдностороннегоОтказаCheckEdit.Name = "возможностьОдностороннегоОтказаCheckEdit";
			this.возможностьОдностороннегоОтказаCheckEdit.Properties.Caption = "Предусмотрена возможность одностороннего отказа от исполнения контракта";
			this.возможностьОдностороннегоОтказаCheckEdit.Size = new System.Drawing.Size(438, 19);
			this.возможностьОдностороннегоОтказаCheckEdit.StyleController = this.layoutControl;
			this.возможностьОдностороннегоОтказаCheckEdit.TabIndex = 29;
			// 
			// memoEditВозможностьОдностороннегоОтказа
			// 
			this.memoEditВозможностьОдностороннегоОтказа.Location = new System.Drawing.Point(12, 762);
			this.memoEditВозможностьОдностороннегоОтказа.Name = "memoEditВозможностьОдностороннегоОтказа";
			this.memoEditВозможностьОдностороннегоОтказа.Size = new System.Drawing.Size(791, 41);
			this.memoEditВозможностьОдностороннегоОтказа.StyleController = this.layoutControl;
			this.memoEditВозможностьОдностороннегоОтказа.TabIndex = 27;
			// 
			// memoEditДопИнформацияЗаключенияКонтракта
			// 
			this.memoEditДопИнформацияЗаключенияКонтракта.Location = new System.Drawing.Point(12, 843);
			this.memoEditДопИнформацияЗаключенияКонтракта.Name = "memoEditДопИнформацияЗаключенияКонтракта";
			this.memoEditДопИнформацияЗаключенияКонтракта.Size = new System.Drawing.Size(791, 41);
			this.memoEditДопИнформацияЗаключенияКонтракта.StyleController = this.layoutControl;
			this.memoEditДопИнформацияЗаключенияКонтракта.TabIndex = 27;
			// 
			// layoutControlGroup1
			// 
			this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
			this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutControlGroup1.GroupBordersVisible = false;
			this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.вскрытиеЗаявокGroup,
            this.layoutControlGroupПодачаЗаявок,
            this.рассмотрениеЗаявокGroup,
            this.финальноеВскрытиеGroup,
            this.запросКотировокGroup,
            this.предквалификационныйОтборGroup,
            this.проведениеАукционаGroup,
            this.предоставлениеРазъясненийGroup,
            this.layoutControlItemЧасоваяЗона,
            this.layoutControlItemВозможностьОдностороннегоОтказа,
            this.layoutControlItemДополнительнаяИнформацияОЗаключенииКонтракта,
            this.emptySpace,
            this.подведениеИтоговGroup,
            this.layoutControlItemКонкурсЧ19Ст48});
			this.layoutControlGroup1.Name = "Root";
			this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.layoutControlGroup1.Size = new System.Drawing.Size(815, 1940);
			this.layoutControlGroup1.TextVisible = false;
			// 
			// вскрытиеЗаявокGroup
			// 
			this.вскрытиеЗаявокGroup.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.вскрытиеЗаявокGroup.AppearanceGroup.Options.UseFont = true;
			this.вскрытиеЗаявокGroup.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.вскрытиеЗаявокGroup.AppearanceItemCaption.Options.UseFont = true;
			this.вскрытиеЗаявокGroup.CustomizationFormText = "Вскрытие конвертов";
			this.вскрытиеЗаявокGroup.ExpandButtonVisible = true;
			this.вскрытиеЗаявокGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.местоВскрытияКонвертовlayoutControlItem,
            this.датаВскрытияконвертовlayoutControlItem,
            this.layoutControlItem1});
			this.вскрытиеЗаявокGroup.Location = new System.Drawing.Point(0, 553);
			this.вскрытиеЗаявокGroup.Name = "вскрытиеЗаявокGroup";
			this.вскрытиеЗаявокGroup.Size = new System.Drawing.Size(815, 191);
			this.вскрытиеЗаявокGroup.Text = "Вскрытие конвертов";
			this.вскрытиеЗаявокGroup.Shown += new System.EventHandler(this.layoutControlGroupVisibleChanged);
			this.вскрытиеЗаявокGroup.Hidden += new System.EventHandler(this.layoutControlGroupVisibleChanged);
			// 
			// местоВскрытияКонвертовlayoutControlItem
			// 
			this.местоВскрытияКонвертовlayoutControlItem.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.местоВскрытияКонвертовlayoutControlItem.AppearanceItemCaption.Options.UseFont = true;
			this.местоВскрытияКонвертовlayoutControlItem.Control = this.МестоВскрытияКонвертовText;
			this.местоВскрытияКонвертовlayoutControlItem.CustomizationFormText = "Место вскрытия конвертов";
			this.местоВскрытияКонвертовlayoutControlItem.Location = new System.Drawing.Point(0, 24);
			this.местоВскрытияКонвертовlayoutControlItem.MaxSize = new System.Drawing.Size(0, 61);
			this.местоВскрытияКонвертовlayoutControlItem.MinSize = new System.Drawing.Size(177, 61);
			this.местоВскрытияКонвертовlayoutControlItem.Name = "местоВскрытияКонвертовlayoutControlItem";
			this.местоВскрытияКонвертовlayoutControlItem.Size = new System.Drawing.Size(791, 61);
			this.местоВскрытияКонвертовlayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.местоВскрытияКонвертовlayoutControlItem.Text = "Место вскрытия конвертов";
			this.местоВскрытияКонвертовlayoutControlItem.TextLocation = DevExpress.Utils.Locations.Top;
			this.местоВскрытияКонвертовlayoutControlItem.TextSize = new System.Drawing.Size(464, 13);
			// 
			// layoutControlItem1
			// 
			this.layoutControlItem1.Control = this.ИнформацияОВскрытииКонвертовText;
			this.layoutControlItem1.CustomizationFormText = "Дополнительная информация";
			this.layoutControlItem1.Location = new System.Drawing.Point(0, 85);
			this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 61);
			this.layoutControlItem1.MinSize = new System.Drawing.Size(177, 61);
			this.layoutControlItem1.Name = "layoutControlItem1";
			this.layoutControlItem1.Size = new System.Drawing.Size(791, 61);
			this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem1.Text = "Дополнительная информация";
			this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem1.TextSize = new System.Drawing.Size(464, 13);
			// 
			// layoutControlGroupПодачаЗаявок
			// 
			this.layoutControlGroupПодачаЗаявок.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.layoutControlGroupПодачаЗаявок.AppearanceGroup.Options.UseFont = true;
			this.layoutControlGroupПодачаЗаявок.CustomizationFormText = "Подача заявок";
			this.layoutControlGroupПодачаЗаявок.ExpandButtonVisible = true;
			this.layoutControlGroupПодачаЗаявок.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemМестоПодачиЗаявок,
            this.layoutControlItemПорядокПодачиЗаявок,
            this.информацияОПодачеЗаявокItem,
            this.layoutControlItemДатаОкончанияСрокаПодачиЗаявок,
            this.layoutControlItemВремяОкончанияСрокаПодачиЗаявок,
            this.layoutControlItemНачалоПодачиЗаявок});
			this.layoutControlGroupПодачаЗаявок.Location = new System.Drawing.Point(0, 50);
			this.layoutControlGroupПодачаЗаявок.Name = "layoutControlGroupПодачаЗаявок";
			this.layoutControlGroupПодачаЗаявок.Size = new System.Drawing.Size(815, 280);
			this.layoutControlGroupПодачаЗаявок.Text = "Подача заявок";
			this.layoutControlGroupПодачаЗаявок.Shown += new System.EventHandler(this.layoutControlGroupVisibleChanged);
			this.layoutControlGroupПодачаЗаявок.Hidden += new System.EventHandler(this.layoutControlGroupVisibleChanged);
			// 
			// layoutControlItemМестоПодачиЗаявок
			// 
			this.layoutControlItemМестоПодачиЗаявок.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.layoutControlItemМестоПодачиЗаявок.AppearanceItemCaption.Options.UseFont = true;
			this.layoutControlItemМестоПодачиЗаявок.Control = this.МестоПодачиText;
			this.layoutControlItemМестоПодачиЗаявок.CustomizationFormText = "Место подачи заявок";
			this.layoutControlItemМестоПодачиЗаявок.Location = new System.Drawing.Point(0, 52);
			this.layoutControlItemМестоПодачиЗаявок.MaxSize = new System.Drawing.Size(0, 61);
			this.layoutControlItemМестоПодачиЗаявок.MinSize = new System.Drawing.Size(177, 61);
			this.layoutControlItemМестоПодачиЗаявок.Name = "layoutControlItemМестоПодачиЗаявок";
			this.layoutControlItemМестоПодачиЗаявок.Size = new System.Drawing.Size(791, 61);
			this.layoutControlItemМестоПодачиЗаявок.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItemМестоПодачиЗаявок.Text = "Место подачи заявок";
			this.layoutControlItemМестоПодачиЗаявок.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItemМестоПодачиЗаявок.TextSize = new System.Drawing.Size(464, 13);
			// 
			// layoutControlItemПорядокПодачиЗаявок
			// 
			this.layoutControlItemПорядокПодачиЗаявок.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.layoutControlItemПорядокПодачиЗаявок.AppearanceItemCaption.Options.UseFont = true;
			this.layoutControlItemПорядокПодачиЗаявок.Control = this.ПорядокПодачиText;
			this.layoutControlItemПорядокПодачиЗаявок.CustomizationFormText = "Порядок подачи заявок";
			this.layoutControlItemПорядокПодачиЗаявок.Location = new System.Drawing.Point(0, 113);
			this.layoutControlItemПорядокПодачиЗаявок.MaxSize = new System.Drawing.Size(0, 61);
			this.layoutControlItemПорядокПодачиЗаявок.MinSize = new System.Drawing.Size(177, 61);
			this.layoutControlItemПорядокПодачиЗаявок.Name = "layoutControlItemПорядокПодачиЗаявок";
			this.layoutControlItemПорядокПодачиЗаявок.Size = new System.Drawing.Size(791, 61);
			this.layoutControlItemПорядокПодачиЗаявок.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItemПорядокПодачиЗаявок.Text = "Порядок подачи заявок";
			this.layoutControlItemПорядокПодачиЗаявок.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItemПорядокПодачиЗаявок.TextSize = new System.Drawing.Size(464, 13);
			// 
			// информацияОПодачеЗаявокItem
			// 
			this.информацияОПодачеЗаявокItem.Control = this.ИнформацияОПодачеЗаявокText;
			this.информацияОПодачеЗаявокItem.CustomizationFormText = "Дополнительная информация";
			this.информацияОПодачеЗаявокItem.Location = new System.Drawing.Point(0, 174);
			this.информацияОПодачеЗаявокItem.MaxSize = new System.Drawing.Size(0, 61);
			this.информацияОПодачеЗаявокItem.MinSize = new System.Drawing.Size(177, 61);
			this.информацияОПодачеЗаявокItem.Name = "информацияОПодачеЗаявокItem";
			this.информацияОПодачеЗаявокItem.Size = new System.Drawing.Size(791, 61);
			this.информацияОПодачеЗаявокItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.информацияОПодачеЗаявокItem.Text = "Дополнительная информация";
			this.информацияОПодачеЗаявокItem.TextLocation = DevExpress.Utils.Locations.Top;
			this.информацияОПодачеЗаявокItem.TextSize = new System.Drawing.Size(464, 13);
			// 
			// layoutControlItemДатаОкончанияСрокаПодачиЗаявок
			// 
			this.layoutControlItemДатаОкончанияСрокаПодачиЗаявок.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.layoutControlItemДатаОкончанияСрокаПодачиЗаявок.AppearanceItemCaption.Options.UseFont = true;
			this.layoutControlItemДатаОкончанияСрокаПодачиЗаявок.Control = this.dateEditОкончаниеСрокаПодачиЗаявок;
			this.layoutControlItemДатаОкончанияСрокаПодачиЗаявок.Location = new System.Drawing.Point(0, 28);
			this.layoutControlItemДатаОкончанияСрокаПодачиЗаявок.Name = "layoutControlItemДатаОкончанияСрокаПодачиЗаявок";
			this.layoutControlItemДатаОкончанияСрокаПодачиЗаявок.ShowInCustomizationForm = false;
			this.layoutControlItemДатаОкончанияСрокаПодачиЗаявок.Size = new System.Drawing.Size(575, 24);
			this.layoutControlItemДатаОкончанияСрокаПодачиЗаявок.Text = "Дата и время окончания срока подачи заявок";
			this.layoutControlItemДатаОкончанияСрокаПодачиЗаявок.TextSize = new System.Drawing.Size(464, 13);
			// 
			// layoutControlItemВремяОкончанияСрокаПодачиЗаявок
			// 
			this.layoutControlItemВремяОкончанияСрокаПодачиЗаявок.Control = this.timeEditОкончаниеСрокаПодачиЗаявок;
			this.layoutControlItemВремяОкончанияСрокаПодачиЗаявок.Location = new System.Drawing.Point(575, 28);
			this.layoutControlItemВремяОкончанияСрокаПодачиЗаявок.Name = "layoutControlItemВремяОкончанияСрокаПодачиЗаявок";
			this.layoutControlItemВремяОкончанияСрокаПодачиЗаявок.Size = new System.Drawing.Size(216, 24);
			this.layoutControlItemВремяОкончанияСрокаПодачиЗаявок.Spacing = new DevExpress.XtraLayout.Utils.Padding(6, 0, 0, 0);
			this.layoutControlItemВремяОкончанияСрокаПодачиЗаявок.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemВремяОкончанияСрокаПодачиЗаявок.TextVisible = false;
			// 
			// layoutControlItemНачалоПодачиЗаявок
			// 
			this.layoutControlItemНачалоПодачиЗаявок.Control = this.labelControlНачалоПодачиЗаявок;
			this.layoutControlItemНачалоПодачиЗаявок.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItemНачалоПодачиЗаявок.Name = "layoutControlItemНачалоПодачиЗаявок";
			this.layoutControlItemНачалоПодачиЗаявок.Size = new System.Drawing.Size(791, 28);
			this.layoutControlItemНачалоПодачиЗаявок.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemНачалоПодачиЗаявок.TextVisible = false;
			// 
			// рассмотрениеЗаявокGroup
			// 
			this.рассмотрениеЗаявокGroup.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.рассмотрениеЗаявокGroup.AppearanceGroup.Options.UseFont = true;
			this.рассмотрениеЗаявокGroup.CustomizationFormText = "Рассмотрение заявок";
			this.рассмотрениеЗаявокGroup.ExpandButtonVisible = true;
			this.рассмотрениеЗаявокGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemДатаРассмотренияЗаявок,
            this.местоРассмотренияItem,
            this.информацияОРассмотренииItem,
            this.подачаОкончательныхПредложенийlayoutControlItem,
            this.рассмотрениеВторыхЧастейlayoutControlItem});
			this.рассмотрениеЗаявокGroup.Location = new System.Drawing.Point(0, 744);
			this.рассмотрениеЗаявокGroup.Name = "рассмотрениеЗаявокGroup";
			this.рассмотрениеЗаявокGroup.Size = new System.Drawing.Size(815, 239);
			this.рассмотрениеЗаявокGroup.Text = "Рассмотрение заявок";
			this.рассмотрениеЗаявокGroup.Shown += new System.EventHandler(this.layoutControlGroupVisibleChanged);
			this.рассмотрениеЗаявокGroup.Hidden += new System.EventHandler(this.layoutControlGroupVisibleChanged);
			// 
			// местоРассмотренияItem
			// 
			this.местоРассмотренияItem.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.местоРассмотренияItem.AppearanceItemCaption.Options.UseFont = true;
			this.местоРассмотренияItem.Control = this.местоРассмотренияЗаявокText;
			this.местоРассмотренияItem.CustomizationFormText = "Место рассмотрения заявок";
			this.местоРассмотренияItem.Location = new System.Drawing.Point(0, 72);
			this.местоРассмотренияItem.MaxSize = new System.Drawing.Size(0, 61);
			this.местоРассмотренияItem.MinSize = new System.Drawing.Size(177, 61);
			this.местоРассмотренияItem.Name = "местоРассмотренияItem";
			this.местоРассмотренияItem.Size = new System.Drawing.Size(791, 61);
			this.местоРассмотренияItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.местоРассмотренияItem.Text = "Место рассмотрения заявок";
			this.местоРассмотренияItem.TextLocation = DevExpress.Utils.Locations.Top;
			this.местоРассмотренияItem.TextSize = new System.Drawing.Size(464, 13);
			// 
			// информацияОРассмотренииItem
			// 
			this.информацияОРассмотренииItem.Control = this.ИнформацияОРассмотренииЗаявокText;
			this.информацияОРассмотренииItem.CustomizationFormText = "Дополнительная информация";
			this.информацияОРассмотренииItem.Location = new System.Drawing.Point(0, 133);
			this.информацияОРассмотренииItem.MaxSize = new System.Drawing.Size(0, 61);
			this.информацияОРассмотренииItem.MinSize = new System.Drawing.Size(177, 61);
			this.информацияОРассмотренииItem.Name = "информацияОРассмотренииItem";
			this.информацияОРассмотренииItem.Size = new System.Drawing.Size(791, 61);
			this.информацияОРассмотренииItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.информацияОРассмотренииItem.Text = "Дополнительная информация";
			this.информацияОРассмотренииItem.TextLocation = DevExpress.Utils.Locations.Top;
			this.информацияОРассмотренииItem.TextSize = new System.Drawing.Size(464, 13);
			// 
			// финальноеВскрытиеGroup
			// 
			this.финальноеВскрытиеGroup.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.финальноеВскрытиеGroup.AppearanceGroup.Options.UseFont = true;
			this.финальноеВскрытиеGroup.CustomizationFormText = "Вскрытие конвертов с окончательными предложениями";
			this.финальноеВскрытиеGroup.ExpandButtonVisible = true;
			this.финальноеВскрытиеGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem12,
            this.layoutControlItem13,
            this.layoutControlItem14});
			this.финальноеВскрытиеGroup.Location = new System.Drawing.Point(0, 983);
			this.финальноеВскрытиеGroup.Name = "финальноеВскрытиеGroup";
			this.финальноеВскрытиеGroup.Size = new System.Drawing.Size(815, 167);
			this.финальноеВскрытиеGroup.Text = "Вскрытие конвертов с окончательными предложениями";
			this.финальноеВскрытиеGroup.Shown += new System.EventHandler(this.layoutControlGroupVisibleChanged);
			this.финальноеВскрытиеGroup.Hidden += new System.EventHandler(this.layoutControlGroupVisibleChanged);
			// 
			// layoutControlItem13
			// 
			this.layoutControlItem13.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.layoutControlItem13.AppearanceItemCaption.Options.UseFont = true;
			this.layoutControlItem13.Control = this.местоФинальногоВскрытияText;
			this.layoutControlItem13.CustomizationFormText = "Место вскрытия";
			this.layoutControlItem13.Location = new System.Drawing.Point(0, 61);
			this.layoutControlItem13.MaxSize = new System.Drawing.Size(0, 61);
			this.layoutControlItem13.MinSize = new System.Drawing.Size(177, 61);
			this.layoutControlItem13.Name = "layoutControlItem13";
			this.layoutControlItem13.Size = new System.Drawing.Size(791, 61);
			this.layoutControlItem13.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem13.Text = "Место вскрытия";
			this.layoutControlItem13.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem13.TextSize = new System.Drawing.Size(464, 13);
			// 
			// layoutControlItem14
			// 
			this.layoutControlItem14.Control = this.информацияОФинальномВскрытииText;
			this.layoutControlItem14.CustomizationFormText = "Дополнительная информация";
			this.layoutControlItem14.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem14.MaxSize = new System.Drawing.Size(0, 61);
			this.layoutControlItem14.MinSize = new System.Drawing.Size(177, 61);
			this.layoutControlItem14.Name = "layoutControlItem14";
			this.layoutControlItem14.Size = new System.Drawing.Size(268, 61);
			this.layoutControlItem14.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem14.Text = "Дополнительная информация";
			this.layoutControlItem14.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem14.TextSize = new System.Drawing.Size(464, 13);
			// 
			// запросКотировокGroup
			// 
			this.запросКотировокGroup.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.запросКотировокGroup.AppearanceGroup.Options.UseFont = true;
			this.запросКотировокGroup.CustomizationFormText = "Запрос котировок";
			this.запросКотировокGroup.ExpandButtonVisible = true;
			this.запросКотировокGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.формаКотировочныхЗаявокlayoutControlItem,
            this.layoutControlItem16,
            this.layoutControlItem17});
			this.запросКотировокGroup.Location = new System.Drawing.Point(0, 1150);
			this.запросКотировокGroup.Name = "запросКотировокGroup";
			this.запросКотировокGroup.Size = new System.Drawing.Size(815, 228);
			this.запросКотировокGroup.Text = "Запрос котировок";
			this.запросКотировокGroup.Shown += new System.EventHandler(this.layoutControlGroupVisibleChanged);
			this.запросКотировокGroup.Hidden += new System.EventHandler(this.layoutControlGroupVisibleChanged);
			// 
			// формаКотировочныхЗаявокlayoutControlItem
			// 
			this.формаКотировочныхЗаявокlayoutControlItem.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.формаКотировочныхЗаявокlayoutControlItem.AppearanceItemCaption.Options.UseFont = true;
			this.формаКотировочныхЗаявокlayoutControlItem.Control = this.формаЗаявокText;
			this.формаКотировочныхЗаявокlayoutControlItem.CustomizationFormText = "Форма котировочных заявок";
			this.формаКотировочныхЗаявокlayoutControlItem.Location = new System.Drawing.Point(0, 0);
			this.формаКотировочныхЗаявокlayoutControlItem.MaxSize = new System.Drawing.Size(0, 61);
			this.формаКотировочныхЗаявокlayoutControlItem.MinSize = new System.Drawing.Size(173, 61);
			this.формаКотировочныхЗаявокlayoutControlItem.Name = "формаКотировочныхЗаявокlayoutControlItem";
			this.формаКотировочныхЗаявокlayoutControlItem.Size = new System.Drawing.Size(791, 61);
			this.формаКотировочныхЗаявокlayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.формаКотировочныхЗаявокlayoutControlItem.Text = "Форма котировочных заявок";
			this.формаКотировочныхЗаявокlayoutControlItem.TextLocation = DevExpress.Utils.Locations.Top;
			this.формаКотировочныхЗаявокlayoutControlItem.TextSize = new System.Drawing.Size(464, 13);
			// 
			// layoutControlItem16
			// 
			this.layoutControlItem16.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.layoutControlItem16.AppearanceItemCaption.Options.UseFont = true;
			this.layoutControlItem16.Control = this.срокЗаключенияКонтрактаText;
			this.layoutControlItem16.CustomizationFormText = "Срок заключения контракта";
			this.layoutControlItem16.Location = new System.Drawing.Point(0, 61);
			this.layoutControlItem16.MaxSize = new System.Drawing.Size(0, 61);
			this.layoutControlItem16.MinSize = new System.Drawing.Size(173, 61);
			this.layoutControlItem16.Name = "layoutControlItem16";
			this.layoutControlItem16.Size = new System.Drawing.Size(791, 61);
			this.layoutControlItem16.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem16.Text = "Срок заключения контракта";
			this.layoutControlItem16.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem16.TextSize = new System.Drawing.Size(464, 13);
			// 
			// layoutControlItem17
			// 
			this.layoutControlItem17.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.layoutControlItem17.AppearanceItemCaption.Options.UseFont = true;
			this.layoutControlItem17.Control = this.условияПризнанияУклонившимсяText;
			this.layoutControlItem17.CustomizationFormText = "Условия признания победителя уклонившимся";
			this.layoutControlItem17.Location = new System.Drawing.Point(0, 122);
			this.layoutControlItem17.MaxSize = new System.Drawing.Size(0, 61);
			this.layoutControlItem17.MinSize = new System.Drawing.Size(173, 61);
			this.layoutControlItem17.Name = "layoutControlItem17";
			this.layoutControlItem17.Size = new System.Drawing.Size(791, 61);
			this.layoutControlItem17.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem17.Text = "Условия признания победителя уклонившимся";
			this.layoutControlItem17.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem17.TextSize = new System.Drawing.Size(464, 13);
			// 
			// предквалификационныйОтборGroup
			// 
			this.предквалификационныйОтборGroup.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.предквалификационныйОтборGroup.AppearanceGroup.Options.UseFont = true;
			this.предквалификационныйОтборGroup.CustomizationFormText = "Предквалификационный отбор";
			this.предквалификационныйОтборGroup.ExpandButtonVisible = true;
			this.предквалификационныйОтборGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem18,
            this.layoutControlItem19});
			this.предквалификационныйОтборGroup.Location = new System.Drawing.Point(0, 1378);
			this.предквалификационныйОтборGroup.Name = "предквалификационныйОтборGroup";
			this.предквалификационныйОтборGroup.Size = new System.Drawing.Size(815, 130);
			this.предквалификационныйОтборGroup.Text = "Предквалификационный отбор";
			this.предквалификационныйОтборGroup.Shown += new System.EventHandler(this.layoutControlGroupVisibleChanged);
			this.предквалификационныйОтборGroup.Hidden += new System.EventHandler(this.layoutControlGroupVisibleChanged);
			// 
			// layoutControlItem19
			// 
			this.layoutControlItem19.Control = this.местоПредквалификационногоОтбораText;
			this.layoutControlItem19.CustomizationFormText = "Место предквалификационного отбора:";
			this.layoutControlItem19.Location = new System.Drawing.Point(0, 24);
			this.layoutControlItem19.MaxSize = new System.Drawing.Size(0, 61);
			this.layoutControlItem19.MinSize = new System.Drawing.Size(280, 61);
			this.layoutControlItem19.Name = "layoutControlItem19";
			this.layoutControlItem19.Size = new System.Drawing.Size(791, 61);
			this.layoutControlItem19.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem19.Text = "Место предквалификационного отбора";
			this.layoutControlItem19.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem19.TextSize = new System.Drawing.Size(464, 13);
			// 
			// проведениеАукционаGroup
			// 
			this.проведениеАукционаGroup.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.проведениеАукционаGroup.AppearanceGroup.Options.UseFont = true;
			this.проведениеАукционаGroup.CustomizationFormText = "Проведение аукциона";
			this.проведениеАукционаGroup.ExpandButtonVisible = true;
			this.проведениеАукционаGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.местоПроведенияItem,
            this.layoutControlItemДополнительнаяИнформацияПроведения,
            this.layoutControlItemПодачаПредложений});
			this.проведениеАукционаGroup.Location = new System.Drawing.Point(0, 1508);
			this.проведениеАукционаGroup.Name = "проведениеАукционаGroup";
			this.проведениеАукционаGroup.Size = new System.Drawing.Size(815, 191);
			this.проведениеАукционаGroup.Text = "Проведение аукциона";
			this.проведениеАукционаGroup.Shown += new System.EventHandler(this.layoutControlGroupVisibleChanged);
			this.проведениеАукционаGroup.Hidden += new System.EventHandler(this.layoutControlGroupVisibleChanged);
			// 
			// местоПроведенияItem
			// 
			this.местоПроведенияItem.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.местоПроведенияItem.AppearanceItemCaption.Options.UseFont = true;
			this.местоПроведенияItem.Control = this.местоПроведенияText;
			this.местоПроведенияItem.CustomizationFormText = "Место проведения аукциона:";
			this.местоПроведенияItem.Location = new System.Drawing.Point(0, 24);
			this.местоПроведенияItem.MaxSize = new System.Drawing.Size(0, 61);
			this.местоПроведенияItem.MinSize = new System.Drawing.Size(280, 61);
			this.местоПроведенияItem.Name = "местоПроведенияItem";
			this.местоПроведенияItem.Size = new System.Drawing.Size(791, 61);
			this.местоПроведенияItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.местоПроведенияItem.Text = "Место проведения аукциона";
			this.местоПроведенияItem.TextLocation = DevExpress.Utils.Locations.Top;
			this.местоПроведенияItem.TextSize = new System.Drawing.Size(464, 13);
			// 
			// layoutControlItemДополнительнаяИнформацияПроведения
			// 
			this.layoutControlItemДополнительнаяИнформацияПроведения.Control = this.информацияОПроведенииText;
			this.layoutControlItemДополнительнаяИнформацияПроведения.CustomizationFormText = "Дополнительная информация:";
			this.layoutControlItemДополнительнаяИнформацияПроведения.Location = new System.Drawing.Point(0, 85);
			this.layoutControlItemДополнительнаяИнформацияПроведения.MaxSize = new System.Drawing.Size(0, 61);
			this.layoutControlItemДополнительнаяИнформацияПроведения.MinSize = new System.Drawing.Size(280, 61);
			this.layoutControlItemДополнительнаяИнформацияПроведения.Name = "layoutControlItemДополнительнаяИнформацияПроведения";
			this.layoutControlItemДополнительнаяИнформацияПроведения.Size = new System.Drawing.Size(791, 61);
			this.layoutControlItemДополнительнаяИнформацияПроведения.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItemДополнительнаяИнформацияПроведения.Text = "Дополнительная информация";
			this.layoutControlItemДополнительнаяИнформацияПроведения.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItemДополнительнаяИнформацияПроведения.TextSize = new System.Drawing.Size(464, 13);
			// 
			// layoutControlItemПодачаПредложений
			// 
			this.layoutControlItemПодачаПредложений.Control = this.dateEditПодачаПредложений;
			this.layoutControlItemПодачаПредложений.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItemПодачаПредложений.Name = "layoutControlItemПодачаПредложений";
			this.layoutControlItemПодачаПредложений.Size = new System.Drawing.Size(791, 24);
			this.layoutControlItemПодачаПредложений.Text = "Дата проведения процедуры подачи предложений";
			this.layoutControlItemПодачаПредложений.TextSize = new System.Drawing.Size(464, 13);
			// 
			// предоставлениеРазъясненийGroup
			// 
			this.предоставлениеРазъясненийGroup.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.предоставлениеРазъясненийGroup.AppearanceGroup.Options.UseFont = true;
			this.предоставлениеРазъясненийGroup.CustomizationFormText = "Предоставления разъяснении документации участниками";
			this.предоставлениеРазъясненийGroup.ExpandButtonVisible = true;
			this.предоставлениеРазъясненийGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem15,
            this.layoutControlItem23,
            this.layoutControlItem3,
            this.simpleSeparator1,
            this.layoutControlItem6,
            this.layoutControlItem8,
            this.layoutControlItem10,
            this.layoutControlItem11});
			this.предоставлениеРазъясненийGroup.Location = new System.Drawing.Point(0, 330);
			this.предоставлениеРазъясненийGroup.Name = "предоставлениеРазъясненийGroup";
			this.предоставлениеРазъясненийGroup.Size = new System.Drawing.Size(815, 223);
			this.предоставлениеРазъясненийGroup.Text = "Документация по процедуре";
			// 
			// layoutControlItem15
			// 
			this.layoutControlItem15.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.layoutControlItem15.AppearanceItemCaption.Options.UseFont = true;
			this.layoutControlItem15.Control = this.layoutControl4;
			this.layoutControlItem15.CustomizationFormText = "Порядок предоставления разъяснений";
			this.layoutControlItem15.Location = new System.Drawing.Point(0, 48);
			this.layoutControlItem15.MinSize = new System.Drawing.Size(276, 61);
			this.layoutControlItem15.Name = "layoutControlItem15";
			this.layoutControlItem15.Size = new System.Drawing.Size(791, 61);
			this.layoutControlItem15.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem15.Text = "Порядок предоставления разъяснений";
			this.layoutControlItem15.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem15.TextSize = new System.Drawing.Size(464, 13);
			// 
			// simpleSeparator1
			// 
			this.simpleSeparator1.AllowHotTrack = false;
			this.simpleSeparator1.Location = new System.Drawing.Point(0, 109);
			this.simpleSeparator1.Name = "simpleSeparator1";
			this.simpleSeparator1.Size = new System.Drawing.Size(791, 18);
			this.simpleSeparator1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 8, 8);
			// 
			// layoutControlItem6
			// 
			this.layoutControlItem6.Control = this.возможностьИзменитьКоличествоCheckEdit;
			this.layoutControlItem6.CustomizationFormText = "Предусмотрена возможность изменить количество ТРУ по контракту";
			this.layoutControlItem6.Location = new System.Drawing.Point(0, 127);
			this.layoutControlItem6.MaxSize = new System.Drawing.Size(380, 23);
			this.layoutControlItem6.MinSize = new System.Drawing.Size(380, 23);
			this.layoutControlItem6.Name = "layoutControlItem6";
			this.layoutControlItem6.Size = new System.Drawing.Size(380, 27);
			this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem6.Text = "Предусмотрена возможность изменить количество ТРУ по контракту";
			this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem6.TextVisible = false;
			// 
			// layoutControlItem8
			// 
			this.layoutControlItem8.Control = this.возможностьОдностороннегоОтказаCheckEdit;
			this.layoutControlItem8.CustomizationFormText = "Предусмотрена возможность одностороннего отказа от исполнения контракта";
			this.layoutControlItem8.Location = new System.Drawing.Point(0, 154);
			this.layoutControlItem8.MaxSize = new System.Drawing.Size(442, 23);
			this.layoutControlItem8.MinSize = new System.Drawing.Size(442, 23);
			this.layoutControlItem8.Name = "layoutControlItem8";
			this.layoutControlItem8.Size = new System.Drawing.Size(442, 24);
			this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem8.Text = "Предусмотрена возможность одностороннего отказа от исполнения контракта";
			this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem8.TextVisible = false;
			// 
			// layoutControlItem10
			// 
			this.layoutControlItem10.Control = this.возможностьИзменитьКоличествоLinkLabel;
			this.layoutControlItem10.CustomizationFormText = "Предусмотрена возможность изменить количество ТРУ по контракту(ссылка)";
			this.layoutControlItem10.Location = new System.Drawing.Point(380, 127);
			this.layoutControlItem10.MinSize = new System.Drawing.Size(24, 27);
			this.layoutControlItem10.Name = "layoutControlItem10";
			this.layoutControlItem10.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 5, 2);
			this.layoutControlItem10.Size = new System.Drawing.Size(411, 27);
			this.layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem10.TextVisible = false;
			// 
			// layoutControlItem11
			// 
			this.layoutControlItem11.Control = this.возможностьОдностороннегоОтказаLinkLabel;
			this.layoutControlItem11.CustomizationFormText = "Предусмотрена возможность одностороннего отказа от исполнения контракта(ссылка)";
			this.layoutControlItem11.Location = new System.Drawing.Point(442, 154);
			this.layoutControlItem11.Name = "layoutControlItem11";
			this.layoutControlItem11.Size = new System.Drawing.Size(349, 24);
			this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem11.TextVisible = false;
			// 
			// layoutControlItemЧасоваяЗона
			// 
			this.layoutControlItemЧасоваяЗона.Control = this.labelControlЧасоваяЗона;
			this.layoutControlItemЧасоваяЗона.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItemЧасоваяЗона.Name = "layoutControlItemЧасоваяЗона";
			this.layoutControlItemЧасоваяЗона.Size = new System.Drawing.Size(815, 27);
			this.layoutControlItemЧасоваяЗона.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 10);
			this.layoutControlItemЧасоваяЗона.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemЧасоваяЗона.TextVisible = false;
			// 
			// layoutControlItemВозможностьОдностороннегоОтказа
			// 
			this.layoutControlItemВозможностьОдностороннегоОтказа.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.layoutControlItemВозможностьОдностороннегоОтказа.AppearanceItemCaption.Options.UseFont = true;
			this.layoutControlItemВозможностьОдностороннегоОтказа.Control = this.memoEditВозможностьОдностороннегоОтказа;
			this.layoutControlItemВозможностьОдностороннегоОтказа.CustomizationFormText = "Информация о возможности одностороннего отказа от исполнения контракта";
			this.layoutControlItemВозможностьОдностороннегоОтказа.Location = new System.Drawing.Point(0, 1768);
			this.layoutControlItemВозможностьОдностороннегоОтказа.MaxSize = new System.Drawing.Size(0, 81);
			this.layoutControlItemВозможностьОдностороннегоОтказа.MinSize = new System.Drawing.Size(280, 81);
			this.layoutControlItemВозможностьОдностороннегоОтказа.Name = "layoutControlItemВозможностьОдностороннегоОтказа";
			this.layoutControlItemВозможностьОдностороннегоОтказа.Padding = new DevExpress.XtraLayout.Utils.Padding(12, 12, 12, 12);
			this.layoutControlItemВозможностьОдностороннегоОтказа.Size = new System.Drawing.Size(815, 81);
			this.layoutControlItemВозможностьОдностороннегоОтказа.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItemВозможностьОдностороннегоОтказа.Text = "Информация о возможности одностороннего отказа от исполнения контракта";
			this.layoutControlItemВозможностьОдностороннегоОтказа.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItemВозможностьОдностороннегоОтказа.TextSize = new System.Drawing.Size(464, 13);
			// 
			// layoutControlItemДополнительнаяИнформацияОЗаключенииКонтракта
			// 
			this.layoutControlItemДополнительнаяИнформацияОЗаключенииКонтракта.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.layoutControlItemДополнительнаяИнформацияОЗаключенииКонтракта.AppearanceItemCaption.Options.UseFont = true;
			this.layoutControlItemДополнительнаяИнформацияОЗаключенииКонтракта.Control = this.memoEditДопИнформацияЗаключенияКонтракта;
			this.layoutControlItemДополнительнаяИнформацияОЗаключенииКонтракта.CustomizationFormText = "Доп. информация о заключении контракта";
			this.layoutControlItemДополнительнаяИнформацияОЗаключенииКонтракта.Location = new System.Drawing.Point(0, 1849);
			this.layoutControlItemДополнительнаяИнформацияОЗаключенииКонтракта.MaxSize = new System.Drawing.Size(0, 81);
			this.layoutControlItemДополнительнаяИнформацияОЗаключенииКонтракта.MinSize = new System.Drawing.Size(280, 81);
			this.layoutControlItemДополнительнаяИнформацияОЗаключенииКонтракта.Name = "layoutControlItemДополнительнаяИнформацияОЗаключенииКонтракта";
			this.layoutControlItemДополнительнаяИнформацияОЗаключенииКонтракта.Padding = new DevExpress.XtraLayout.Utils.Padding(12, 12, 12, 12);
			this.layoutControlItemДополнительнаяИнформацияОЗаключенииКонтракта.Size = new System.Drawing.Size(815, 81);
			this.layoutControlItemДополнительнаяИнформацияОЗаключенииКонтракта.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItemДополнительнаяИнформацияОЗаключенииКонтракта.Text = "Доп. информация о заключении контракта";
			this.layoutControlItemДополнительнаяИнформацияОЗаключенииКонтракта.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItemДополнительнаяИнформацияОЗаключенииКонтракта.TextSize = new System.Drawing.Size(464, 13);
			// 
			// emptySpace
			// 
			this.emptySpace.AllowHotTrack = false;
			this.emptySpace.CustomizationFormText = "emptySpace";
			this.emptySpace.Location = new System.Drawing.Point(0, 1930);
			this.emptySpace.Name = "emptySpace";
			this.emptySpace.Size = new System.Drawing.Size(815, 10);
			this.emptySpace.TextSize = new System.Drawing.Size(0, 0);
			// 
			// подведениеИтоговGroup
			// 
			this.подведениеИтоговGroup.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.подведениеИтоговGroup.AppearanceGroup.Options.UseFont = true;
			this.подведениеИтоговGroup.CustomizationFormText = "Подведение итогов";
			this.подведениеИтоговGroup.ExpandButtonVisible = true;
			this.подведениеИтоговGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemДатаИтоговПоставщика});
			this.подведениеИтоговGroup.Location = new System.Drawing.Point(0, 1699);
			this.подведениеИтоговGroup.Name = "подведениеИтоговGroup";
			this.подведениеИтоговGroup.Size = new System.Drawing.Size(815, 69);
			this.подведениеИтоговGroup.Text = "Подведение итогов";
			// 
			// layoutControlItemДатаИтоговПоставщика
			// 
			this.layoutControlItemДатаИтоговПоставщика.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.layoutControlItemДатаИтоговПоставщика.AppearanceItemCaption.Options.UseFont = true;
			this.layoutControlItemДатаИтоговПоставщика.Control = this.dateEditДатаИтоговПоставщика;
			this.layoutControlItemДатаИтоговПоставщика.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItemДатаИтоговПоставщика.Name = "layoutControlItemДатаИтоговПоставщика";
			this.layoutControlItemДатаИтоговПоставщика.Size = new System.Drawing.Size(791, 24);
			this.layoutControlItemДатаИтоговПоставщика.Text = "Дата подведения итогов определения поставщика";
			this.layoutControlItemДатаИтоговПоставщика.TextSize = new System.Drawing.Size(464, 13);
			// 
			// layoutControlItemКонкурсЧ19Ст48
			// 
			this.layoutControlItemКонкурсЧ19Ст48.Control = this.checkEditКонкурсЧ19Ст48;
			this.layoutControlItemКонкурсЧ19Ст48.Location = new System.Drawing.Point(0, 27);
			this.layoutControlItemКонкурсЧ19Ст48.Name = "layoutControlItemКонкурсЧ19Ст48";
			this.layoutControlItemКонкурсЧ19Ст48.Size = new System.Drawing.Size(815, 23);
			this.layoutControlItemКонкурсЧ19Ст48.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemКонкурсЧ19Ст48.TextVisible = false;
			// 
			// ДатаВремяОкончанияПредоставленияРазъясненийДокументацииControl
			// 
			this.ДатаВремяОкончанияПредоставленияРазъясненийДокументацииControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ДатаВремяОкончанияПредоставленияРазъясненийДокументацииControl.InputTime = true;
			this.ДатаВремяОкончанияПредоставленияРазъясненийДокументацииControl.Location = new System.Drawing.Point(481, -645);
			this.ДатаВремяОкончанияПредоставленияРазъясненийДокументацииControl.MinimumSize = new System.Drawing.Size(80, 20);
			this.ДатаВремяОкончанияПредоставленияРазъясненийДокументацииControl.MinValue = new System.DateTime(0L);
			this.ДатаВремяОкончанияПредоставленияРазъясненийДокументацииControl.Name = "ДатаВремяОкончанияПредоставленияРазъясненийДокументацииControl";
			this.ДатаВремяОкончанияПредоставленияРазъясненийДокументацииControl.Size = new System.Drawing.Size(320, 20);
			this.ДатаВремяОкончанияПредоставленияРазъясненийДокументацииControl.TabIndex = 7;
			this.ДатаВремяОкончанияПредоставленияРазъясненийДокументацииControl.Value = null;
			// 
			// ДатаВремяНачалаПредоставленияРазъясненийДокументацииControl
			// 
			this.ДатаВремяНачалаПредоставленияРазъясненийДокументацииControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ДатаВремяНачалаПредоставленияРазъясненийДокументацииControl.InputTime = true;
			this.ДатаВремяНачалаПредоставленияРазъясненийДокументацииControl.Location = new System.Drawing.Point(481, -669);
			this.ДатаВремяНачалаПредоставленияРазъясненийДокументацииControl.MinimumSize = new System.Drawing.Size(80, 20);
			this.ДатаВремяНачалаПредоставленияРазъясненийДокументацииControl.MinValue = new System.DateTime(0L);
			this.ДатаВремяНачалаПредоставленияРазъясненийДокументацииControl.Name = "ДатаВремяНачалаПредоставленияРазъясненийДокументацииControl";
			this.ДатаВремяНачалаПредоставленияРазъясненийДокументацииControl.Size = new System.Drawing.Size(320, 20);
			this.ДатаВремяНачалаПредоставленияРазъясненийДокументацииControl.TabIndex = 6;
			this.ДатаВремяНачалаПредоставленияРазъясненийДокументацииControl.Value = null;
			// 
			// ДатаРассмотренияВторыхЧастейControl
			// 
			this.ДатаРассмотренияВторыхЧастейControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ДатаРассмотренияВторыхЧастейControl.InputTime = true;
			this.ДатаРассмотренияВторыхЧастейControl.Location = new System.Drawing.Point(481, -207);
			this.ДатаРассмотренияВторыхЧастейControl.MinimumSize = new System.Drawing.Size(80, 20);
			this.ДатаРассмотренияВторыхЧастейControl.MinValue = new System.DateTime(0L);
			this.ДатаРассмотренияВторыхЧастейControl.Name = "ДатаРассмотренияВторыхЧастейControl";
			this.ДатаРассмотренияВторыхЧастейControl.Size = new System.Drawing.Size(320, 20);
			this.ДатаРассмотренияВторыхЧастейControl.TabIndex = 14;
			this.ДатаРассмотренияВторыхЧастейControl.Value = null;
			// 
			// ДатаПодачиОкончательныхПредложенийControl
			// 
			this.ДатаПодачиОкончательныхПредложенийControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ДатаПодачиОкончательныхПредложенийControl.InputTime = true;
			this.ДатаПодачиОкончательныхПредложенийControl.Location = new System.Drawing.Point(481, -231);
			this.ДатаПодачиОкончательныхПредложенийControl.MinimumSize = new System.Drawing.Size(80, 20);
			this.ДатаПодачиОкончательныхПредложенийControl.MinValue = new System.DateTime(0L);
			this.ДатаПодачиОкончательныхПредложенийControl.Name = "ДатаПодачиОкончательныхПредложенийControl";
			this.ДатаПодачиОкончательныхПредложенийControl.Size = new System.Drawing.Size(320, 20);
			this.ДатаПодачиОкончательныхПредложенийControl.TabIndex = 13;
			this.ДатаПодачиОкончательныхПредложенийControl.Value = null;
			// 
			// датаВремяПредквалификационногоОтбораDate
			// 
			this.датаВремяПредквалификационногоОтбораDate.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.датаВремяПредквалификационногоОтбораDate.InputTime = true;
			this.датаВремяПредквалификационногоОтбораDate.Location = new System.Drawing.Point(481, 379);
			this.датаВремяПредквалификационногоОтбораDate.MinimumSize = new System.Drawing.Size(80, 20);
			this.датаВремяПредквалификационногоОтбораDate.MinValue = new System.DateTime(0L);
			this.датаВремяПредквалификационногоОтбораDate.Name = "датаВремяПредквалификационногоОтбораDate";
			this.датаВремяПредквалификационногоОтбораDate.Size = new System.Drawing.Size(320, 20);
			this.датаВремяПредквалификационногоОтбораDate.TabIndex = 23;
			this.датаВремяПредквалификационногоОтбораDate.Value = null;
			// 
			// датаФинальногоВскрытияDate
			// 
			this.датаФинальногоВскрытияDate.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.датаФинальногоВскрытияDate.InputTime = true;
			this.датаФинальногоВскрытияDate.Location = new System.Drawing.Point(749, -16);
			this.датаФинальногоВскрытияDate.MinimumSize = new System.Drawing.Size(80, 20);
			this.датаФинальногоВскрытияDate.MinValue = new System.DateTime(0L);
			this.датаФинальногоВскрытияDate.Name = "датаФинальногоВскрытияDate";
			this.датаФинальногоВскрытияDate.Size = new System.Drawing.Size(80, 20);
			this.датаФинальногоВскрытияDate.TabIndex = 17;
			this.датаФинальногоВскрытияDate.Value = null;
			// 
			// ДатаРассмотренияЗаявокControl
			// 
			this.ДатаРассмотренияЗаявокControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ДатаРассмотренияЗаявокControl.InputTime = true;
			this.ДатаРассмотренияЗаявокControl.Location = new System.Drawing.Point(481, -255);
			this.ДатаРассмотренияЗаявокControl.MinimumSize = new System.Drawing.Size(80, 20);
			this.ДатаРассмотренияЗаявокControl.MinValue = new System.DateTime(0L);
			this.ДатаРассмотренияЗаявокControl.Name = "ДатаРассмотренияЗаявокControl";
			this.ДатаРассмотренияЗаявокControl.Size = new System.Drawing.Size(320, 20);
			this.ДатаРассмотренияЗаявокControl.TabIndex = 12;
			this.ДатаРассмотренияЗаявокControl.Value = null;
			// 
			// ДатаВскрытияКонвертовDateTime
			// 
			this.ДатаВскрытияКонвертовDateTime.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ДатаВскрытияКонвертовDateTime.InputTime = true;
			this.ДатаВскрытияКонвертовDateTime.Location = new System.Drawing.Point(481, -446);
			this.ДатаВскрытияКонвертовDateTime.MinimumSize = new System.Drawing.Size(80, 20);
			this.ДатаВскрытияКонвертовDateTime.MinValue = new System.DateTime(0L);
			this.ДатаВскрытияКонвертовDateTime.Name = "ДатаВскрытияКонвертовDateTime";
			this.ДатаВскрытияКонвертовDateTime.Size = new System.Drawing.Size(320, 20);
			this.ДатаВскрытияКонвертовDateTime.TabIndex = 9;
			this.ДатаВскрытияКонвертовDateTime.Value = null;
			// 
			// датаВскрытияконвертовlayoutControlItem
			// 
			this.датаВскрытияконвертовlayoutControlItem.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.датаВскрытияконвертовlayoutControlItem.AppearanceItemCaption.Options.UseFont = true;
			this.датаВскрытияконвертовlayoutControlItem.Control = this.ДатаВскрытияКонвертовDateTime;
			this.датаВскрытияконвертовlayoutControlItem.CustomizationFormText = "Дата вскрытия";
			this.датаВскрытияконвертовlayoutControlItem.Location = new System.Drawing.Point(0, 0);
			this.датаВскрытияконвертовlayoutControlItem.MaxSize = new System.Drawing.Size(0, 24);
			this.датаВскрытияконвертовlayoutControlItem.MinSize = new System.Drawing.Size(258, 24);
			this.датаВскрытияконвертовlayoutControlItem.Name = "датаВскрытияконвертовlayoutControlItem";
			this.датаВскрытияконвертовlayoutControlItem.Size = new System.Drawing.Size(791, 24);
			this.датаВскрытияконвертовlayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.датаВскрытияконвертовlayoutControlItem.Text = "Дата вскрытия";
			this.датаВскрытияконвертовlayoutControlItem.TextSize = new System.Drawing.Size(464, 13);
			// 
			// layoutControlItemДатаРассмотренияЗаявок
			// 
			this.layoutControlItemДатаРассмотренияЗаявок.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.layoutControlItemДатаРассмотренияЗаявок.AppearanceItemCaption.Options.UseFont = true;
			this.layoutControlItemДатаРассмотренияЗаявок.Control = this.ДатаРассмотренияЗаявокControl;
			this.layoutControlItemДатаРассмотренияЗаявок.CustomizationFormText = "Время рассмотрения завок";
			this.layoutControlItemДатаРассмотренияЗаявок.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItemДатаРассмотренияЗаявок.MaxSize = new System.Drawing.Size(0, 24);
			this.layoutControlItemДатаРассмотренияЗаявок.MinSize = new System.Drawing.Size(364, 24);
			this.layoutControlItemДатаРассмотренияЗаявок.Name = "layoutControlItemДатаРассмотренияЗаявок";
			this.layoutControlItemДатаРассмотренияЗаявок.Size = new System.Drawing.Size(791, 24);
			this.layoutControlItemДатаРассмотренияЗаявок.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItemДатаРассмотренияЗаявок.Text = "Дата рассмотрения заявок";
			this.layoutControlItemДатаРассмотренияЗаявок.TextSize = new System.Drawing.Size(464, 13);
			// 
			// подачаОкончательныхПредложенийlayoutControlItem
			// 
			this.подачаОкончательныхПредложенийlayoutControlItem.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.подачаОкончательныхПредложенийlayoutControlItem.AppearanceItemCaption.Options.UseFont = true;
			this.подачаОкончательныхПредложенийlayoutControlItem.Control = this.ДатаПодачиОкончательныхПредложенийControl;
			this.подачаОкончательныхПредложенийlayoutControlItem.Location = new System.Drawing.Point(0, 24);
			this.подачаОкончательныхПредложенийlayoutControlItem.MaxSize = new System.Drawing.Size(0, 24);
			this.подачаОкончательныхПредложенийlayoutControlItem.MinSize = new System.Drawing.Size(551, 24);
			this.подачаОкончательныхПредложенийlayoutControlItem.Name = "подачаОкончательныхПредложенийlayoutControlItem";
			this.подачаОкончательныхПредложенийlayoutControlItem.Size = new System.Drawing.Size(791, 24);
			this.подачаОкончательныхПредложенийlayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.подачаОкончательныхПредложенийlayoutControlItem.Text = "Дата подачи ценовых предложений";
			this.подачаОкончательныхПредложенийlayoutControlItem.TextSize = new System.Drawing.Size(464, 13);
			// 
			// рассмотрениеВторыхЧастейlayoutControlItem
			// 
			this.рассмотрениеВторыхЧастейlayoutControlItem.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.рассмотрениеВторыхЧастейlayoutControlItem.AppearanceItemCaption.Options.UseFont = true;
			this.рассмотрениеВторыхЧастейlayoutControlItem.Control = this.ДатаРассмотренияВторыхЧастейControl;
			this.рассмотрениеВторыхЧастейlayoutControlItem.Location = new System.Drawing.Point(0, 48);
			this.рассмотрениеВторыхЧастейlayoutControlItem.MaxSize = new System.Drawing.Size(0, 24);
			this.рассмотрениеВторыхЧастейlayoutControlItem.MinSize = new System.Drawing.Size(551, 24);
			this.рассмотрениеВторыхЧастейlayoutControlItem.Name = "рассмотрениеВторыхЧастейlayoutControlItem";
			this.рассмотрениеВторыхЧастейlayoutControlItem.Size = new System.Drawing.Size(791, 24);
			this.рассмотрениеВторыхЧастейlayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.рассмотрениеВторыхЧастейlayoutControlItem.Text = "Дата рассмотрения вторых частей";
			this.рассмотрениеВторыхЧастейlayoutControlItem.TextSize = new System.Drawing.Size(464, 13);
			// 
			// layoutControlItem12
			// 
			this.layoutControlItem12.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.layoutControlItem12.AppearanceItemCaption.Options.UseFont = true;
			this.layoutControlItem12.Control = this.датаФинальногоВскрытияDate;
			this.layoutControlItem12.CustomizationFormText = "Дата вскрытия";
			this.layoutControlItem12.FillControlToClientArea = false;
			this.layoutControlItem12.Location = new System.Drawing.Point(268, 0);
			this.layoutControlItem12.MaxSize = new System.Drawing.Size(0, 24);
			this.layoutControlItem12.MinSize = new System.Drawing.Size(364, 24);
			this.layoutControlItem12.Name = "layoutControlItem12";
			this.layoutControlItem12.Size = new System.Drawing.Size(523, 61);
			this.layoutControlItem12.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem12.Text = "Дата вскрытия";
			this.layoutControlItem12.TextSize = new System.Drawing.Size(464, 13);
			// 
			// layoutControlItem18
			// 
			this.layoutControlItem18.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.layoutControlItem18.AppearanceItemCaption.Options.UseFont = true;
			this.layoutControlItem18.Control = this.датаВремяПредквалификационногоОтбораDate;
			this.layoutControlItem18.CustomizationFormText = "Дата предквалификационного отбора:";
			this.layoutControlItem18.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem18.MaxSize = new System.Drawing.Size(0, 24);
			this.layoutControlItem18.MinSize = new System.Drawing.Size(383, 24);
			this.layoutControlItem18.Name = "layoutControlItem18";
			this.layoutControlItem18.Size = new System.Drawing.Size(791, 24);
			this.layoutControlItem18.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem18.Text = "Дата предквалификационного отбора";
			this.layoutControlItem18.TextSize = new System.Drawing.Size(464, 13);
			// 
			// layoutControlItem23
			// 
			this.layoutControlItem23.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.layoutControlItem23.AppearanceItemCaption.Options.UseFont = true;
			this.layoutControlItem23.Control = this.ДатаВремяНачалаПредоставленияРазъясненийДокументацииControl;
			this.layoutControlItem23.CustomizationFormText = "Начало предоставления разъяснений";
			this.layoutControlItem23.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem23.Name = "layoutControlItem23";
			this.layoutControlItem23.Size = new System.Drawing.Size(791, 24);
			this.layoutControlItem23.Text = "Начало предоставления разъяснений";
			this.layoutControlItem23.TextSize = new System.Drawing.Size(464, 13);
			// 
			// layoutControlItem3
			// 
			this.layoutControlItem3.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.layoutControlItem3.AppearanceItemCaption.Options.UseFont = true;
			this.layoutControlItem3.Control = this.ДатаВремяОкончанияПредоставленияРазъясненийДокументацииControl;
			this.layoutControlItem3.CustomizationFormText = "Окончание предоставления разъяснений";
			this.layoutControlItem3.Location = new System.Drawing.Point(0, 24);
			this.layoutControlItem3.Name = "layoutControlItem3";
			this.layoutControlItem3.Size = new System.Drawing.Size(791, 24);
			this.layoutControlItem3.Text = "Окончание предоставления разъяснений";
			this.layoutControlItem3.TextSize = new System.Drawing.Size(464, 13);
			// 
			// ИнформацияОПроцедуреЗакупкиViewControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.layoutControl);
			this.Name = "ИнформацияОПроцедуреЗакупкиViewControl";
			this.Size = new System.Drawing.Size(832, 906);
			this.EnabledChanged += new System.EventHandler(this.ИнформацияОПроцедуреЗакупкиViewControl_EnabledChanged);
			((System.ComponentModel.ISupportInitialize)(this.ПорядокПодачиText.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
			this.layoutControl.ResumeLayout(false);
			this.layoutControl.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dateEditДатаИтоговПоставщика.Properties.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEditДатаИтоговПоставщика.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEditПодачаПредложений.Properties.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEditПодачаПредложений.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.timeEditОкончаниеСрокаПодачиЗаявок.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEditОкончаниеСрокаПодачиЗаявок.Properties.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEditОкончаниеСрокаПодачиЗаявок.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditКонкурсЧ19Ст48.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl4)).EndInit();
			this.layoutControl4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.предоставлениеРазъясненийMemoEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.информацияОПроведенииText.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.местоПроведенияText.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.местоПредквалификационногоОтбораText.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.условияПризнанияУклонившимсяText.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.срокЗаключенияКонтрактаText.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.формаЗаявокText.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.информацияОФинальномВскрытииText.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.местоФинальногоВскрытияText.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.местоРассмотренияЗаявокText.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ИнформацияОРассмотренииЗаявокText.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ИнформацияОПодачеЗаявокText.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ИнформацияОВскрытииКонвертовText.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.МестоВскрытияКонвертовText.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.МестоПодачиText.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.возможностьИзменитьКоличествоCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.возможностьОдностороннегоОтказаCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.memoEditВозможностьОдностороннегоОтказа.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.memoEditДопИнформацияЗаключенияКонтракта.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.вскрытиеЗаявокGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.местоВскрытияКонвертовlayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupПодачаЗаявок)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemМестоПодачиЗаявок)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemПорядокПодачиЗаявок)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.информацияОПодачеЗаявокItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemДатаОкончанияСрокаПодачиЗаявок)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemВремяОкончанияСрокаПодачиЗаявок)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemНачалоПодачиЗаявок)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.рассмотрениеЗаявокGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.местоРассмотренияItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.информацияОРассмотренииItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.финальноеВскрытиеGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.запросКотировокGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.формаКотировочныхЗаявокlayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.предквалификационныйОтборGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.проведениеАукционаGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.местоПроведенияItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemДополнительнаяИнформацияПроведения)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemПодачаПредложений)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.предоставлениеРазъясненийGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemЧасоваяЗона)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemВозможностьОдностороннегоОтказа)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemДополнительнаяИнформацияОЗаключенииКонтракта)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpace)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.подведениеИтоговGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemДатаИтоговПоставщика)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemКонкурсЧ19Ст48)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.датаВскрытияконвертовlayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemДатаРассмотренияЗаявок)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.подачаОкончательныхПредложенийlayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.рассмотрениеВторыхЧастейlayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
