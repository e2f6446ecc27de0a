using System.Drawing;
using System.Windows.Forms;
using Costs.Presentation.View.Controls;
using Costs.Presentation.View.ListControls;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using Mirivex.Controls.AutoComplete;

namespace Costs.Presentation.Forms.Закупки.Извещения
{
	public partial class СпецификацияЗакупкиEditView
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private КатегорияРасходовLookupControl категорияРасходовLookupControl;
		private ПодразделениеLookupControl подразделениеLookupControl;
		private DevExpress.XtraLayout.LayoutControl rootLayoutControl;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
		private DevExpress.XtraLayout.LayoutControlItem категорияlayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem подразделениеlayoutControlItem;
		private Mirivex.Controls.TreeComboLookupControls.ЕдиницаИзмеренияLookupControl единицаИзмеренияLookupControl;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
		private DevExpress.XtraEditors.TextEdit названиеTextBox;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupОбщаяИнформация;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupДополнительно;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItemМинимальныеТребования;
		private DevExpress.XtraBars.BarManager barManager;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private Costs.Presentation.View.Controls.КлассификаторКодаSwitchControl классификаторКодаSwitchControl;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupВариантыПоставки;
		private DevExpress.Utils.ToolTipController toolTipControllerBalloon;
		private DevExpress.Utils.ImageCollection imageCollection;
		private CheckBox checkBoxНеобходимоУказатьСведенияОбУпаковке;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemНеобходимоУказатьСведенияОбУпаковке;
		private ЛекарственныйПрепарат4ЗакупкаListControl лекарственныйПрепарат4ЗакупкаListControl;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
		private DevExpress.XtraEditors.TextEdit textEditКоличествоЧислом;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemКоличествоЧислом;
		private DevExpress.XtraEditors.TextEdit textEditЦенаЗаЕдиницу;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemЦенаЗаЕдиницу;
		private DevExpress.XtraEditors.TextEdit textEditСтоимостьПозиции;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemСтоимость;
		private DevExpress.XtraEditors.LabelControl labelControlСтоимостьНеСоответствует;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlСтоимостьНеСоответствует;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditТипОбъектаЗакупки;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
		private DevExpress.XtraEditors.CheckEdit checkEditКоличествоТекстом;
		private DevExpress.XtraEditors.TextEdit textEditКоличествоТекстом;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemКоличествоТекстом;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemВыключательКоличествоТекстом;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditУточнениеОКПД2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemУточнениеОКПД2;
		private DevExpress.XtraEditors.TextEdit textEditЗнакиОбслуживания;
        private DevExpress.XtraEditors.CheckEdit checkEditДопускаетсяПоставкаЭквивалента;
		private DevExpress.XtraEditors.TextEdit textEditТоварныйЗнак;
		private LayoutControlGroup layoutControlGroupТоварныйЗнак;
		private LayoutControlItem layoutControlItemТоварныйЗнакЭквивалент;
		private LayoutControlItem layoutControlItemТоварныйЗнак;
	    private LayoutControlItem layoutControlItemЗнаки;
	    private CheckEdit checkEditЛп;
	    private LayoutControlItem layoutControlItemCheckEditЛп;
        private MemoEdit memoEditОбоснованиеИскл;
	    private CheckEdit checkEditНацИскл;
	    private LayoutControlGroup layoutControlGroupНац;
	    private LayoutControlItem layoutControlItemНацИскл;
        private LayoutControlItem layoutControlItemОбоснованиеНацИскл;
        private Mirivex.Controls.DialogDataSourceView dialogDataSourceViewХарактеристики;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemХарактеристики;
        private AutoCompleteControl autoCompleteControl1;
        private DevExpress.XtraEditors.MemoEdit обоснованиеХарактеристикTextBox;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemОбоснованиеТекстовыхХарактеристик;
        private DevExpress.XtraEditors.MemoEdit минимальныеТребованияTextBox;
        private DevExpress.XtraLayout.LayoutControlItem минимальныеТребованияlayoutControlItem;
        private DevExpress.XtraEditors.MemoEdit textBoxОбоснованиеПрепарата;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemОбоснованиеПрепарата;
        private DevExpress.XtraEditors.CheckEdit checkEditНацПреимущество;
        private DevExpress.XtraEditors.CheckEdit checkEditНацОграничение;
        private DevExpress.XtraEditors.CheckEdit checkEditНацЗапрет;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemНацЗапрет;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemНацОграничение;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemНацПреимущество;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
		{
		    components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(СпецификацияЗакупкиEditView));
			rootLayoutControl = new DevExpress.XtraLayout.LayoutControl();
		    checkEditНацПреимущество = new DevExpress.XtraEditors.CheckEdit();
		    barManager = new DevExpress.XtraBars.BarManager(components);
		    barDockControlTop = new DevExpress.XtraBars.BarDockControl();
		    barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
		    barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
		    barDockControlRight = new DevExpress.XtraBars.BarDockControl();
		    checkEditНацОграничение = new DevExpress.XtraEditors.CheckEdit();
		    checkEditНацЗапрет = new DevExpress.XtraEditors.CheckEdit();
		    textBoxОбоснованиеПрепарата = new DevExpress.XtraEditors.MemoEdit();
		    минимальныеТребованияTextBox = new DevExpress.XtraEditors.MemoEdit();
		    обоснованиеХарактеристикTextBox = new DevExpress.XtraEditors.MemoEdit();
		    dialogDataSourceViewХарактеристики = new Mirivex.Controls.DialogDataSourceView();
		    memoEditОбоснованиеИскл = new DevExpress.XtraEditors.MemoEdit();
		    checkEditНацИскл = new DevExpress.XtraEditors.CheckEdit();
		    checkEditЛп = new DevExpress.XtraEditors.CheckEdit();
		    textEditЗнакиОбслуживания = new DevExpress.XtraEditors.TextEdit();
		    checkEditДопускаетсяПоставкаЭквивалента = new DevExpress.XtraEditors.CheckEdit();
		    textEditТоварныйЗнак = new DevExpress.XtraEditors.TextEdit();
		    checkEditКоличествоТекстом = new DevExpress.XtraEditors.CheckEdit();
		    textEditКоличествоТекстом = new DevExpress.XtraEditors.TextEdit();
		    labelControlСтоимостьНеСоответствует = new DevExpress.XtraEditors.LabelControl();
		    textEditСтоимостьПозиции = new DevExpress.XtraEditors.TextEdit();
		    textEditЦенаЗаЕдиницу = new DevExpress.XtraEditors.TextEdit();
		    textEditКоличествоЧислом = new DevExpress.XtraEditors.TextEdit();
		    лекарственныйПрепарат4ЗакупкаListControl = new ЛекарственныйПрепарат4ЗакупкаListControl();
		    checkBoxНеобходимоУказатьСведенияОбУпаковке = new System.Windows.Forms.CheckBox();
		    классификаторКодаSwitchControl = new КлассификаторКодаSwitchControl();
		    названиеTextBox = new DevExpress.XtraEditors.TextEdit();
		    единицаИзмеренияLookupControl = new Mirivex.Controls.TreeComboLookupControls.ЕдиницаИзмеренияLookupControl();
		    подразделениеLookupControl = new Costs.Presentation.View.Controls.ПодразделениеLookupControl();
		    категорияРасходовLookupControl = new Costs.Presentation.View.Controls.КатегорияРасходовLookupControl();
		    comboBoxEditТипОбъектаЗакупки = new DevExpress.XtraEditors.ComboBoxEdit();
		    comboBoxEditУточнениеОКПД2 = new DevExpress.XtraEditors.ComboBoxEdit();
		    layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
		    layoutControlGroupОбщаяИнформация = new DevExpress.XtraLayout.LayoutControlGroup();
		    layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
		    layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
		    layoutControlItemНеобходимоУказатьСведенияОбУпаковке = new DevExpress.XtraLayout.LayoutControlItem();
		    layoutControlItemКоличествоЧислом = new DevExpress.XtraLayout.LayoutControlItem();
		    layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
		    layoutControlItemЦенаЗаЕдиницу = new DevExpress.XtraLayout.LayoutControlItem();
		    layoutControlItemСтоимость = new DevExpress.XtraLayout.LayoutControlItem();
		    layoutControlСтоимостьНеСоответствует = new DevExpress.XtraLayout.LayoutControlItem();
		    layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
		    layoutControlItemУточнениеОКПД2 = new DevExpress.XtraLayout.LayoutControlItem();
		    layoutControlItemCheckEditЛп = new DevExpress.XtraLayout.LayoutControlItem();
		    layoutControlItemВыключательКоличествоТекстом = new DevExpress.XtraLayout.LayoutControlItem();
		    layoutControlItemХарактеристики = new DevExpress.XtraLayout.LayoutControlItem();
		    layoutControlItemКоличествоТекстом = new DevExpress.XtraLayout.LayoutControlItem();
		    layoutControlItemОбоснованиеТекстовыхХарактеристик = new DevExpress.XtraLayout.LayoutControlItem();
		    минимальныеТребованияlayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
		    layoutControlItemОбоснованиеПрепарата = new DevExpress.XtraLayout.LayoutControlItem();
		    layoutControlGroupДополнительно = new DevExpress.XtraLayout.LayoutControlGroup();
		    подразделениеlayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
		    категорияlayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
		    layoutControlGroupВариантыПоставки = new DevExpress.XtraLayout.LayoutControlGroup();
		    layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
		    layoutControlGroupТоварныйЗнак = new DevExpress.XtraLayout.LayoutControlGroup();
		    layoutControlItemТоварныйЗнакЭквивалент = new DevExpress.XtraLayout.LayoutControlItem();
		    layoutControlItemТоварныйЗнак = new DevExpress.XtraLayout.LayoutControlItem();
		    layoutControlItemЗнаки = new DevExpress.XtraLayout.LayoutControlItem();
		    layoutControlGroupНац = new DevExpress.XtraLayout.LayoutControlGroup();
		    layoutControlItemНацИскл = new DevExpress.XtraLayout.LayoutControlItem();
		    layoutControlItemОбоснованиеНацИскл = new DevExpress.XtraLayout.LayoutControlItem();
		    layoutControlItemНацЗапрет = new DevExpress.XtraLayout.LayoutControlItem();
		    layoutControlItemНацОграничение = new DevExpress.XtraLayout.LayoutControlItem();
		    layoutControlItemНацПреимущество = new DevExpress.XtraLayout.LayoutControlItem();
		    emptySpaceItemМинимальныеТребования = new DevExpress.XtraLayout.EmptySpaceItem();
		    toolTipControllerBalloon = new DevExpress.Utils.ToolTipController(components);
		    imageCollection = new DevExpress.Utils.ImageCollection(components);
		    autoCompleteControl1 = new Mirivex.Controls.AutoComplete.AutoCompleteControl();
		    ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).BeginInit();
		    this.buttonPanel.SuspendLayout();
		    ((System.ComponentModel.ISupportInitialize)(rootLayoutControl)).BeginInit();
		    rootLayoutControl.SuspendLayout();
		    ((System.ComponentModel.ISupportInitialize)(checkEditНацПреимущество.Properties)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(barManager)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(checkEditНацОграничение.Properties)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(checkEditНацЗапрет.Properties)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(textBoxОбоснованиеПрепарата.Properties)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(минимальныеТребованияTextBox.Properties)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(обоснованиеХарактеристикTextBox.Properties)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(memoEditОбоснованиеИскл.Properties)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(checkEditНацИскл.Properties)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(checkEditЛп.Properties)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(textEditЗнакиОбслуживания.Properties)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(checkEditДопускаетсяПоставкаЭквивалента.Properties)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(textEditТоварныйЗнак.Properties)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(checkEditКоличествоТекстом.Properties)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(textEditКоличествоТекстом.Properties)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(textEditСтоимостьПозиции.Properties)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(textEditЦенаЗаЕдиницу.Properties)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(textEditКоличествоЧислом.Properties)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(названиеTextBox.Properties)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(comboBoxEditТипОбъектаЗакупки.Properties)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(comboBoxEditУточнениеОКПД2.Properties)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(layoutControlGroupОбщаяИнформация)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(layoutControlItem3)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(layoutControlItemНеобходимоУказатьСведенияОбУпаковке)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(layoutControlItemКоличествоЧислом)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(layoutControlItemЦенаЗаЕдиницу)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(layoutControlItemСтоимость)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(layoutControlСтоимостьНеСоответствует)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(layoutControlItem7)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(layoutControlItemУточнениеОКПД2)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(layoutControlItemCheckEditЛп)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(layoutControlItemВыключательКоличествоТекстом)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(layoutControlItemХарактеристики)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(layoutControlItemКоличествоТекстом)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(layoutControlItemОбоснованиеТекстовыхХарактеристик)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(минимальныеТребованияlayoutControlItem)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(layoutControlItemОбоснованиеПрепарата)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(layoutControlGroupДополнительно)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(подразделениеlayoutControlItem)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(категорияlayoutControlItem)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(layoutControlGroupВариантыПоставки)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(layoutControlItem4)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(layoutControlGroupТоварныйЗнак)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(layoutControlItemТоварныйЗнакЭквивалент)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(layoutControlItemТоварныйЗнак)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(layoutControlItemЗнаки)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(layoutControlGroupНац)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(layoutControlItemНацИскл)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(layoutControlItemОбоснованиеНацИскл)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(layoutControlItemНацЗапрет)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(layoutControlItemНацОграничение)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(layoutControlItemНацПреимущество)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(emptySpaceItemМинимальныеТребования)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(imageCollection)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(autoCompleteControl1)).BeginInit();
		    this.SuspendLayout();
		    // 
		    // buttonPanel
		    // 
		    this.buttonPanel.Location = new System.Drawing.Point(0, 855);
		    this.buttonPanel.Size = new System.Drawing.Size(673, 45);
		    this.buttonPanel.TabIndex = 1;
		    // 
		    // okCancelControl
		    // 
		    this.okCancelControl.Location = new System.Drawing.Point(458, 0);
		    this.okCancelControl.OkButtonVisible = true;
		    // 
		    // rootLayoutControl
		    // 
		    rootLayoutControl.AllowCustomization = false;
		    rootLayoutControl.Controls.Add(this.checkEditНацПреимущество);
		    rootLayoutControl.Controls.Add(this.checkEditНацОграничение);
		    rootLayoutControl.Controls.Add(this.checkEditНацЗапрет);
		    rootLayoutControl.Controls.Add(this.textBoxОбоснованиеПрепарата);
		    rootLayoutControl.Controls.Add(this.минимальныеТребованияTextBox);
		    rootLayoutControl.Controls.Add(this.обоснованиеХарактеристикTextBox);
		    rootLayoutControl.Controls.Add(this.dialogDataSourceViewХарактеристики);
		    rootLayoutControl.Controls.Add(this.memoEditОбоснованиеИскл);
		    rootLayoutControl.Controls.Add(this.checkEditНацИскл);
		    rootLayoutControl.Controls.Add(this.checkEditЛп);
		    rootLayoutControl.Controls.Add(this.textEditЗнакиОбслуживания);
		    rootLayoutControl.Controls.Add(this.checkEditДопускаетсяПоставкаЭквивалента);
		    rootLayoutControl.Controls.Add(this.textEditТоварныйЗнак);
		    rootLayoutControl.Controls.Add(this.checkEditКоличествоТекстом);
		    rootLayoutControl.Controls.Add(this.textEditКоличествоТекстом);
		    rootLayoutControl.Controls.Add(this.labelControlСтоимостьНеСоответствует);
		    rootLayoutControl.Controls.Add(this.textEditСтоимостьПозиции);
		    rootLayoutControl.Controls.Add(this.textEditЦенаЗаЕдиницу);
		    rootLayoutControl.Controls.Add(this.textEditКоличествоЧислом);
		    rootLayoutControl.Controls.Add(this.лекарственныйПрепарат4ЗакупкаListControl);
		    rootLayoutControl.Controls.Add(this.checkBoxНеобходимоУказатьСведенияОбУпаковке);
		    rootLayoutControl.Controls.Add(this.классификаторКодаSwitchControl);
		    rootLayoutControl.Controls.Add(this.названиеTextBox);
		    rootLayoutControl.Controls.Add(this.единицаИзмеренияLookupControl);
		    rootLayoutControl.Controls.Add(this.подразделениеLookupControl);
		    rootLayoutControl.Controls.Add(this.категорияРасходовLookupControl);
		    rootLayoutControl.Controls.Add(this.comboBoxEditТипОбъектаЗакупки);
		    rootLayoutControl.Controls.Add(this.comboBoxEditУточнениеОКПД2);
		    rootLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
		    rootLayoutControl.Location = new System.Drawing.Point(0, 0);
		    rootLayoutControl.Name = "rootLayoutControl";
		    rootLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-840, 182, 652, 552);
		    rootLayoutControl.Root = layoutControlGroup1;
		    rootLayoutControl.Size = new System.Drawing.Size(673, 855);
		    rootLayoutControl.TabIndex = 0;
		    rootLayoutControl.Text = "layoutControl1";
		    // 
		    // checkEditНацПреимущество
		    // 
		    this.checkEditНацПреимущество.Location = new System.Drawing.Point(432, 1038);
		    this.checkEditНацПреимущество.MenuManager = barManager;
		    this.checkEditНацПреимущество.Name = "checkEditНацПреимущество";
		    this.checkEditНацПреимущество.Properties.AutoWidth = true;
		    this.checkEditНацПреимущество.Properties.Caption = "Преимущество";
		    this.checkEditНацПреимущество.Size = new System.Drawing.Size(97, 19);
		    this.checkEditНацПреимущество.StyleController = rootLayoutControl;
		    this.checkEditНацПреимущество.TabIndex = 42;
		    // 
		    // barManager
		    // 
		    this.barManager.DockControls.Add(this.barDockControlTop);
		    this.barManager.DockControls.Add(this.barDockControlBottom);
		    this.barManager.DockControls.Add(this.barDockControlLeft);
		    this.barManager.DockControls.Add(this.barDockControlRight);
		    this.barManager.Form = this;
		    this.barManager.MaxItemId = 0;
		    this.barManager.MdiMenuMergeStyle = DevExpress.XtraBars.BarMdiMenuMergeStyle.Never;
		    // 
		    // barDockControlTop
		    // 
		    this.barDockControlTop.CausesValidation = false;
		    this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
		    this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
		    this.barDockControlTop.Manager = this.barManager;
		    this.barDockControlTop.Size = new System.Drawing.Size(673, 0);
		    // 
		    // barDockControlBottom
		    // 
		    this.barDockControlBottom.CausesValidation = false;
		    this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
		    this.barDockControlBottom.Location = new System.Drawing.Point(0, 900);
		    this.barDockControlBottom.Manager = this.barManager;
		    this.barDockControlBottom.Size = new System.Drawing.Size(673, 0);
		    // 
		    // barDockControlLeft
		    // 
		    this.barDockControlLeft.CausesValidation = false;
		    this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
		    this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
		    this.barDockControlLeft.Manager = this.barManager;
		    this.barDockControlLeft.Size = new System.Drawing.Size(0, 900);
		    // 
		    // barDockControlRight
		    // 
		    this.barDockControlRight.CausesValidation = false;
		    this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
		    this.barDockControlRight.Location = new System.Drawing.Point(673, 0);
		    this.barDockControlRight.Manager = this.barManager;
		    this.barDockControlRight.Size = new System.Drawing.Size(0, 900);
		    // 
		    // checkEditНацОграничение
		    // 
		    this.checkEditНацОграничение.Location = new System.Drawing.Point(228, 1038);
		    this.checkEditНацОграничение.MenuManager = barManager;
		    this.checkEditНацОграничение.Name = "checkEditНацОграничение";
		    this.checkEditНацОграничение.Properties.AutoWidth = true;
		    this.checkEditНацОграничение.Properties.Caption = "Ограничение";
		    this.checkEditНацОграничение.Size = new System.Drawing.Size(89, 19);
		    this.checkEditНацОграничение.StyleController = rootLayoutControl;
		    this.checkEditНацОграничение.TabIndex = 41;
		    // 
		    // checkEditНацЗапрет
		    // 
		    this.checkEditНацЗапрет.Location = new System.Drawing.Point(24, 1038);
		    this.checkEditНацЗапрет.MenuManager = barManager;
		    this.checkEditНацЗапрет.Name = "checkEditНацЗапрет";
		    this.checkEditНацЗапрет.Properties.AutoWidth = true;
		    this.checkEditНацЗапрет.Properties.Caption = "Запрет";
		    this.checkEditНацЗапрет.Size = new System.Drawing.Size(58, 19);
		    this.checkEditНацЗапрет.StyleController = rootLayoutControl;
		    this.checkEditНацЗапрет.TabIndex = 40;
		    // 
		    // textBoxОбоснованиеПрепарата
		    // 
		    this.textBoxОбоснованиеПрепарата.Location = new System.Drawing.Point(24, 247);
		    this.textBoxОбоснованиеПрепарата.MaximumSize = new System.Drawing.Size(0, 50);
		    this.textBoxОбоснованиеПрепарата.MenuManager = barManager;
		    this.textBoxОбоснованиеПрепарата.MinimumSize = new System.Drawing.Size(0, 50);
		    this.textBoxОбоснованиеПрепарата.Name = "textBoxОбоснованиеПрепарата";
		    this.textBoxОбоснованиеПрепарата.Size = new System.Drawing.Size(608, 50);
		    this.textBoxОбоснованиеПрепарата.StyleController = rootLayoutControl;
		    this.textBoxОбоснованиеПрепарата.TabIndex = 39;
		    // 
		    // минимальныеТребованияTextBox
		    // 
		    this.минимальныеТребованияTextBox.Location = new System.Drawing.Point(24, 147);
		    this.минимальныеТребованияTextBox.MaximumSize = new System.Drawing.Size(0, 50);
		    this.минимальныеТребованияTextBox.MenuManager = barManager;
		    this.минимальныеТребованияTextBox.MinimumSize = new System.Drawing.Size(0, 50);
		    this.минимальныеТребованияTextBox.Name = "минимальныеТребованияTextBox";
		    this.минимальныеТребованияTextBox.Size = new System.Drawing.Size(608, 50);
		    this.минимальныеТребованияTextBox.StyleController = rootLayoutControl;
		    this.минимальныеТребованияTextBox.TabIndex = 38;
		    // 
		    // обоснованиеХарактеристикTextBox
		    // 
		    this.обоснованиеХарактеристикTextBox.Location = new System.Drawing.Point(24, 74);
		    this.обоснованиеХарактеристикTextBox.MaximumSize = new System.Drawing.Size(0, 50);
		    this.обоснованиеХарактеристикTextBox.MenuManager = barManager;
		    this.обоснованиеХарактеристикTextBox.MinimumSize = new System.Drawing.Size(0, 50);
		    this.обоснованиеХарактеристикTextBox.Name = "обоснованиеХарактеристикTextBox";
		    this.обоснованиеХарактеристикTextBox.Size = new System.Drawing.Size(608, 50);
		    this.обоснованиеХарактеристикTextBox.StyleController = rootLayoutControl;
		    this.обоснованиеХарактеристикTextBox.TabIndex = 37;
		    // 
		    // dialogDataSourceViewХарактеристики
		    // 
		    this.dialogDataSourceViewХарактеристики.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		    this.dialogDataSourceViewХарактеристики.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		    this.dialogDataSourceViewХарактеристики.Description = "";
		    this.dialogDataSourceViewХарактеристики.Location = new System.Drawing.Point(24, -10);
		    this.dialogDataSourceViewХарактеристики.MaximumSize = new System.Drawing.Size(0, 61);
		    this.dialogDataSourceViewХарактеристики.MinimumSize = new System.Drawing.Size(250, 61);
		    this.dialogDataSourceViewХарактеристики.Name = "dialogDataSourceViewХарактеристики";
		    this.dialogDataSourceViewХарактеристики.Size = new System.Drawing.Size(608, 61);
		    this.dialogDataSourceViewХарактеристики.TabIndex = 36;
		    // 
		    // memoEditОбоснованиеИскл
		    // 
		    this.memoEditОбоснованиеИскл.Location = new System.Drawing.Point(42, 1109);
		    this.memoEditОбоснованиеИскл.MaximumSize = new System.Drawing.Size(0, 50);
		    this.memoEditОбоснованиеИскл.MenuManager = barManager;
		    this.memoEditОбоснованиеИскл.MinimumSize = new System.Drawing.Size(0, 50);
		    this.memoEditОбоснованиеИскл.Name = "memoEditОбоснованиеИскл";
		    this.memoEditОбоснованиеИскл.Size = new System.Drawing.Size(590, 50);
		    this.memoEditОбоснованиеИскл.StyleController = rootLayoutControl;
		    this.memoEditОбоснованиеИскл.TabIndex = 35;
		    // 
		    // checkEditНацИскл
		    // 
		    this.checkEditНацИскл.Location = new System.Drawing.Point(24, 1066);
		    this.checkEditНацИскл.MaximumSize = new System.Drawing.Size(200, 0);
		    this.checkEditНацИскл.MenuManager = barManager;
		    this.checkEditНацИскл.Name = "checkEditНацИскл";
		    this.checkEditНацИскл.Properties.Caption = "Допускается исключение";
		    this.checkEditНацИскл.Size = new System.Drawing.Size(200, 19);
		    this.checkEditНацИскл.StyleController = rootLayoutControl;
		    this.checkEditНацИскл.TabIndex = 34;
		    // 
		    // checkEditЛп
		    // 
		    this.checkEditЛп.Location = new System.Drawing.Point(24, -33);
		    this.checkEditЛп.MenuManager = barManager;
		    this.checkEditЛп.Name = "checkEditЛп";
		    this.checkEditЛп.Properties.Caption = "Лекарственный препарат";
		    this.checkEditЛп.Size = new System.Drawing.Size(608, 19);
		    this.checkEditЛп.StyleController = rootLayoutControl;
		    this.checkEditЛп.TabIndex = 32;
		    // 
		    // textEditЗнакиОбслуживания
		    // 
		    this.textEditЗнакиОбслуживания.Location = new System.Drawing.Point(24, 878);
		    this.textEditЗнакиОбслуживания.MenuManager = barManager;
		    this.textEditЗнакиОбслуживания.Name = "textEditЗнакиОбслуживания";
		    this.textEditЗнакиОбслуживания.Size = new System.Drawing.Size(608, 20);
		    this.textEditЗнакиОбслуживания.StyleController = rootLayoutControl;
		    this.textEditЗнакиОбслуживания.TabIndex = 31;
		    // 
		    // checkEditДопускаетсяПоставкаЭквивалента
		    // 
		    this.checkEditДопускаетсяПоставкаЭквивалента.Location = new System.Drawing.Point(24, 832);
		    this.checkEditДопускаетсяПоставкаЭквивалента.MenuManager = barManager;
		    this.checkEditДопускаетсяПоставкаЭквивалента.Name = "checkEditДопускаетсяПоставкаЭквивалента";
		    this.checkEditДопускаетсяПоставкаЭквивалента.Properties.Caption = "Допускается поставка эквивалента";
		    this.checkEditДопускаетсяПоставкаЭквивалента.Size = new System.Drawing.Size(608, 19);
		    this.checkEditДопускаетсяПоставкаЭквивалента.StyleController = rootLayoutControl;
		    this.checkEditДопускаетсяПоставкаЭквивалента.TabIndex = 30;
		    // 
		    // textEditТоварныйЗнак
		    // 
		    this.textEditТоварныйЗнак.Location = new System.Drawing.Point(24, 805);
		    this.textEditТоварныйЗнак.MenuManager = barManager;
		    this.textEditТоварныйЗнак.Name = "textEditТоварныйЗнак";
		    this.textEditТоварныйЗнак.Size = new System.Drawing.Size(608, 20);
		    this.textEditТоварныйЗнак.StyleController = rootLayoutControl;
		    this.textEditТоварныйЗнак.TabIndex = 29;
		    // 
		    // checkEditКоличествоТекстом
		    // 
		    this.checkEditКоличествоТекстом.Location = new System.Drawing.Point(24, -283);
		    this.checkEditКоличествоТекстом.MenuManager = barManager;
		    this.checkEditКоличествоТекстом.Name = "checkEditКоличествоТекстом";
		    this.checkEditКоличествоТекстом.Properties.Caption = "Указать количество в текстовом виде";
		    this.checkEditКоличествоТекстом.Size = new System.Drawing.Size(608, 19);
		    this.checkEditКоличествоТекстом.StyleController = rootLayoutControl;
		    this.checkEditКоличествоТекстом.TabIndex = 27;
		    // 
		    // textEditКоличествоТекстом
		    // 
		    this.textEditКоличествоТекстом.Location = new System.Drawing.Point(139, -260);
		    this.textEditКоличествоТекстом.MenuManager = barManager;
		    this.textEditКоличествоТекстом.Name = "textEditКоличествоТекстом";
		    this.textEditКоличествоТекстом.Size = new System.Drawing.Size(493, 20);
		    this.textEditКоличествоТекстом.StyleController = rootLayoutControl;
		    this.textEditКоличествоТекстом.TabIndex = 26;
		    // 
		    // labelControlСтоимостьНеСоответствует
		    // 
		    this.labelControlСтоимостьНеСоответствует.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
		    this.labelControlСтоимостьНеСоответствует.Appearance.ForeColor = System.Drawing.Color.Red;
		    this.labelControlСтоимостьНеСоответствует.Appearance.Options.UseFont = true;
		    this.labelControlСтоимостьНеСоответствует.Appearance.Options.UseForeColor = true;
		    this.labelControlСтоимостьНеСоответствует.Appearance.Options.UseTextOptions = true;
		    this.labelControlСтоимостьНеСоответствует.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		    this.labelControlСтоимостьНеСоответствует.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
		    this.labelControlСтоимостьНеСоответствует.Location = new System.Drawing.Point(24, -140);
		    this.labelControlСтоимостьНеСоответствует.Name = "labelControlСтоимостьНеСоответствует";
		    this.labelControlСтоимостьНеСоответствует.Size = new System.Drawing.Size(608, 13);
		    this.labelControlСтоимостьНеСоответствует.StyleController = rootLayoutControl;
		    this.labelControlСтоимостьНеСоответствует.TabIndex = 25;
		    this.labelControlСтоимостьНеСоответствует.Text = "Сумма не равна произведению количества на цену за единицу измерения\r\n";
		    // 
		    // textEditСтоимостьПозиции
		    // 
		    this.textEditСтоимостьПозиции.Location = new System.Drawing.Point(139, -188);
		    this.textEditСтоимостьПозиции.MaximumSize = new System.Drawing.Size(200, 0);
		    this.textEditСтоимостьПозиции.MenuManager = barManager;
		    this.textEditСтоимостьПозиции.Name = "textEditСтоимостьПозиции";
		    this.textEditСтоимостьПозиции.Properties.MaxLength = 21;
		    this.textEditСтоимостьПозиции.Size = new System.Drawing.Size(200, 20);
		    this.textEditСтоимостьПозиции.StyleController = rootLayoutControl;
		    this.textEditСтоимостьПозиции.TabIndex = 24;
		    // 
		    // textEditЦенаЗаЕдиницу
		    // 
		    this.textEditЦенаЗаЕдиницу.Location = new System.Drawing.Point(139, -212);
		    this.textEditЦенаЗаЕдиницу.MaximumSize = new System.Drawing.Size(200, 0);
		    this.textEditЦенаЗаЕдиницу.MenuManager = barManager;
		    this.textEditЦенаЗаЕдиницу.Name = "textEditЦенаЗаЕдиницу";
		    this.textEditЦенаЗаЕдиницу.Properties.MaxLength = 21;
		    this.textEditЦенаЗаЕдиницу.Size = new System.Drawing.Size(200, 20);
		    this.textEditЦенаЗаЕдиницу.StyleController = rootLayoutControl;
		    this.textEditЦенаЗаЕдиницу.TabIndex = 23;
		    // 
		    // textEditКоличествоЧислом
		    // 
		    this.textEditКоличествоЧислом.Location = new System.Drawing.Point(139, -236);
		    this.textEditКоличествоЧислом.MaximumSize = new System.Drawing.Size(200, 0);
		    this.textEditКоличествоЧислом.MenuManager = barManager;
		    this.textEditКоличествоЧислом.Name = "textEditКоличествоЧислом";
		    this.textEditКоличествоЧислом.Properties.MaxLength = 21;
		    this.textEditКоличествоЧислом.Size = new System.Drawing.Size(200, 20);
		    this.textEditКоличествоЧислом.StyleController = rootLayoutControl;
		    this.textEditКоличествоЧислом.TabIndex = 22;
		    // 
		    // лекарственныйПрепарат4ЗакупкаListControl
		    // 
		    this.лекарственныйПрепарат4ЗакупкаListControl.DrawFocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
		    this.лекарственныйПрепарат4ЗакупкаListControl.ExportToExcelEnabled = true;
		    this.лекарственныйПрепарат4ЗакупкаListControl.FocusedRowSourceIndex = null;
		    this.лекарственныйПрепарат4ЗакупкаListControl.Location = new System.Drawing.Point(23, 342);
		    this.лекарственныйПрепарат4ЗакупкаListControl.MaximumSize = new System.Drawing.Size(0, 400);
		    this.лекарственныйПрепарат4ЗакупкаListControl.MinimumSize = new System.Drawing.Size(303, 400);
		    this.лекарственныйПрепарат4ЗакупкаListControl.Multiselect = false;
		    this.лекарственныйПрепарат4ЗакупкаListControl.Name = "лекарственныйПрепарат4ЗакупкаListControl";
		    this.лекарственныйПрепарат4ЗакупкаListControl.RowPopupMenu = null;
		    this.лекарственныйПрепарат4ЗакупкаListControl.ShowCheckBoxSelectorInColumnHeader = DevExpress.Utils.DefaultBoolean.Default;
		    this.лекарственныйПрепарат4ЗакупкаListControl.ShowIndicator = false;
		    this.лекарственныйПрепарат4ЗакупкаListControl.Size = new System.Drawing.Size(610, 400);
		    this.лекарственныйПрепарат4ЗакупкаListControl.TabIndex = 21;
		    this.лекарственныйПрепарат4ЗакупкаListControl.TopBarVisible = true;
		    this.лекарственныйПрепарат4ЗакупкаListControl.УсловноеФорматированиеVisible = true;
		    // 
		    // checkBoxНеобходимоУказатьСведенияОбУпаковке
		    // 
		    this.checkBoxНеобходимоУказатьСведенияОбУпаковке.Location = new System.Drawing.Point(24, 204);
		    this.checkBoxНеобходимоУказатьСведенияОбУпаковке.Name = "checkBoxНеобходимоУказатьСведенияОбУпаковке";
		    this.checkBoxНеобходимоУказатьСведенияОбУпаковке.Size = new System.Drawing.Size(608, 20);
		    this.checkBoxНеобходимоУказатьСведенияОбУпаковке.TabIndex = 18;
		    this.checkBoxНеобходимоУказатьСведенияОбУпаковке.Text = "Необходимо указать сведения об упаковке";
		    this.checkBoxНеобходимоУказатьСведенияОбУпаковке.UseVisualStyleBackColor = true;
		    // 
		    // классификаторКодаSwitchControl
		    // 
		    this.классификаторКодаSwitchControl.EnableIXtraResizeableControlInterfaceProxy = false;
		    this.классификаторКодаSwitchControl.Location = new System.Drawing.Point(24, -123);
		    this.классификаторКодаSwitchControl.Margin = new System.Windows.Forms.Padding(0);
		    this.классификаторКодаSwitchControl.MinimumSize = new System.Drawing.Size(0, 62);
		    this.классификаторКодаSwitchControl.Name = "классификаторКодаSwitchControl";
		    this.классификаторКодаSwitchControl.Size = new System.Drawing.Size(608, 62);
		    this.классификаторКодаSwitchControl.TabIndex = 6;
		    this.классификаторКодаSwitchControl.КТРУPresenterCreator = null;
		    this.классификаторКодаSwitchControl.ОКПД2PresenterCreator = null;
		    // 
		    // названиеTextBox
		    // 
		    this.названиеTextBox.Location = new System.Drawing.Point(139, -333);
		    this.названиеTextBox.Name = "названиеTextBox";
		    this.названиеTextBox.Size = new System.Drawing.Size(493, 20);
		    this.названиеTextBox.StyleController = rootLayoutControl;
		    this.названиеTextBox.TabIndex = 0;
		    // 
		    // единицаИзмеренияLookupControl
		    // 
		    this.единицаИзмеренияLookupControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
		    this.единицаИзмеренияLookupControl.CanSelectParents = false;
		    this.единицаИзмеренияLookupControl.Location = new System.Drawing.Point(139, -309);
		    this.единицаИзмеренияLookupControl.Margin = new System.Windows.Forms.Padding(0);
		    this.единицаИзмеренияLookupControl.MaximumSize = new System.Drawing.Size(200, 0);
		    this.единицаИзмеренияLookupControl.MinimumSize = new System.Drawing.Size(200, 20);
		    this.единицаИзмеренияLookupControl.Name = "единицаИзмеренияLookupControl";
		    this.единицаИзмеренияLookupControl.NodeEqualityComparer = null;
		    this.единицаИзмеренияLookupControl.PopupFormSize = new System.Drawing.Size(0, 0);
		    this.единицаИзмеренияLookupControl.SelectedValue = null;
		    this.единицаИзмеренияLookupControl.Size = new System.Drawing.Size(200, 22);
		    this.единицаИзмеренияLookupControl.TabIndex = 9;
		    this.единицаИзмеренияLookupControl.TreeNodesEmbedder = null;
		    // 
		    // подразделениеLookupControl
		    // 
		    this.подразделениеLookupControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
		    this.подразделениеLookupControl.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
		    this.подразделениеLookupControl.Appearance.Options.UseFont = true;
		    this.подразделениеLookupControl.CanSelectParents = true;
		    this.подразделениеLookupControl.Location = new System.Drawing.Point(139, 944);
		    this.подразделениеLookupControl.Margin = new System.Windows.Forms.Padding(0);
		    this.подразделениеLookupControl.MinimumSize = new System.Drawing.Size(200, 20);
		    this.подразделениеLookupControl.Name = "подразделениеLookupControl";
		    this.подразделениеLookupControl.NodeEqualityComparer = null;
		    this.подразделениеLookupControl.PopupFormSize = new System.Drawing.Size(0, 0);
		    this.подразделениеLookupControl.SelectedValue = null;
		    this.подразделениеLookupControl.Size = new System.Drawing.Size(493, 22);
		    this.подразделениеLookupControl.TabIndex = 13;
		    this.подразделениеLookupControl.TreeNodesEmbedder = null;
		    // 
		    // категорияРасходовLookupControl
		    // 
		    this.категорияРасходовLookupControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
		    this.категорияРасходовLookupControl.CanSelectParents = true;
		    this.категорияРасходовLookupControl.Location = new System.Drawing.Point(139, 970);
		    this.категорияРасходовLookupControl.Margin = new System.Windows.Forms.Padding(0);
		    this.категорияРасходовLookupControl.MinimumSize = new System.Drawing.Size(200, 20);
		    this.категорияРасходовLookupControl.Name = "категорияРасходовLookupControl";
		    this.категорияРасходовLookupControl.NodeEqualityComparer = null;
		    this.категорияРасходовLookupControl.PopupFormSize = new System.Drawing.Size(0, 0);
		    this.категорияРасходовLookupControl.SelectedValue = null;
		    this.категорияРасходовLookupControl.Size = new System.Drawing.Size(493, 22);
		    this.категорияРасходовLookupControl.TabIndex = 14;
		    this.категорияРасходовLookupControl.TreeNodesEmbedder = null;
		    // 
		    // comboBoxEditТипОбъектаЗакупки
		    // 
		    this.comboBoxEditТипОбъектаЗакупки.Location = new System.Drawing.Point(139, -164);
		    this.comboBoxEditТипОбъектаЗакупки.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
		    this.comboBoxEditТипОбъектаЗакупки.MaximumSize = new System.Drawing.Size(200, 0);
		    this.comboBoxEditТипОбъектаЗакупки.Name = "comboBoxEditТипОбъектаЗакупки";
		    this.comboBoxEditТипОбъектаЗакупки.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
		    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		    this.comboBoxEditТипОбъектаЗакупки.Size = new System.Drawing.Size(200, 20);
		    this.comboBoxEditТипОбъектаЗакупки.StyleController = rootLayoutControl;
		    this.comboBoxEditТипОбъектаЗакупки.TabIndex = 10;
		    // 
		    // comboBoxEditУточнениеОКПД2
		    // 
		    this.comboBoxEditУточнениеОКПД2.Location = new System.Drawing.Point(137, -59);
		    this.comboBoxEditУточнениеОКПД2.MaximumSize = new System.Drawing.Size(200, 0);
		    this.comboBoxEditУточнениеОКПД2.MenuManager = barManager;
		    this.comboBoxEditУточнениеОКПД2.Name = "comboBoxEditУточнениеОКПД2";
		    this.comboBoxEditУточнениеОКПД2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
		    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		    this.comboBoxEditУточнениеОКПД2.Size = new System.Drawing.Size(200, 20);
		    this.comboBoxEditУточнениеОКПД2.StyleController = rootLayoutControl;
		    this.comboBoxEditУточнениеОКПД2.TabIndex = 28;
		    // 
		    // layoutControlGroup1
		    // 
		    this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
		    this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
		    this.layoutControlGroup1.GroupBordersVisible = false;
		    this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
		    this.layoutControlGroupОбщаяИнформация,
		    this.layoutControlGroupДополнительно,
		    this.layoutControlGroupВариантыПоставки,
		    this.layoutControlGroupТоварныйЗнак,
		    this.layoutControlGroupНац});
		    this.layoutControlGroup1.Name = "Root";
		    this.layoutControlGroup1.Size = new System.Drawing.Size(656, 1562);
		    this.layoutControlGroup1.TextVisible = false;
		    // 
		    // layoutControlGroupОбщаяИнформация
		    // 
		    this.layoutControlGroupОбщаяИнформация.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
		    this.layoutControlGroupОбщаяИнформация.AppearanceGroup.Options.UseFont = true;
		    this.layoutControlGroupОбщаяИнформация.CustomizationFormText = "Общая информация";
		    this.layoutControlGroupОбщаяИнформация.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
		    this.layoutControlItem3,
		    this.layoutControlItem1,
		    this.layoutControlItemНеобходимоУказатьСведенияОбУпаковке,
		    this.layoutControlItemКоличествоЧислом,
		    this.layoutControlItem2,
		    this.layoutControlItemЦенаЗаЕдиницу,
		    this.layoutControlItemСтоимость,
		    this.layoutControlСтоимостьНеСоответствует,
		    this.layoutControlItem7,
		    this.layoutControlItemУточнениеОКПД2,
		    this.layoutControlItemCheckEditЛп,
		    this.layoutControlItemВыключательКоличествоТекстом,
		    this.layoutControlItemХарактеристики,
		    this.layoutControlItemКоличествоТекстом,
		    this.layoutControlItemОбоснованиеТекстовыхХарактеристик,
		    this.минимальныеТребованияlayoutControlItem,
		    this.layoutControlItemОбоснованиеПрепарата});
		    this.layoutControlGroupОбщаяИнформация.Location = new System.Drawing.Point(0, 0);
		    this.layoutControlGroupОбщаяИнформация.Name = "layoutControlGroupОбщаяИнформация";
		    this.layoutControlGroupОбщаяИнформация.Size = new System.Drawing.Size(636, 676);
		    this.layoutControlGroupОбщаяИнформация.Text = "Общая информация";
		    // 
		    // layoutControlItem3
		    // 
		    this.layoutControlItem3.Control = this.названиеTextBox;
		    this.layoutControlItem3.CustomizationFormText = "Название";
		    this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
		    this.layoutControlItem3.Name = "layoutControlItem3";
		    this.layoutControlItem3.Size = new System.Drawing.Size(612, 24);
		    this.layoutControlItem3.Text = "Название";
		    this.layoutControlItem3.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
		    this.layoutControlItem3.TextSize = new System.Drawing.Size(110, 13);
		    this.layoutControlItem3.TextToControlDistance = 5;
		    // 
		    // layoutControlItem1
		    // 
		    this.layoutControlItem1.Control = this.классификаторКодаSwitchControl;
		    this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
		    this.layoutControlItem1.Location = new System.Drawing.Point(0, 210);
		    this.layoutControlItem1.Name = "layoutControlItem1";
		    this.layoutControlItem1.Size = new System.Drawing.Size(612, 66);
		    this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
		    this.layoutControlItem1.TextVisible = false;
		    // 
		    // layoutControlItemНеобходимоУказатьСведенияОбУпаковке
		    // 
		    this.layoutControlItemНеобходимоУказатьСведенияОбУпаковке.Control = this.checkBoxНеобходимоУказатьСведенияОбУпаковке;
		    this.layoutControlItemНеобходимоУказатьСведенияОбУпаковке.Location = new System.Drawing.Point(0, 534);
		    this.layoutControlItemНеобходимоУказатьСведенияОбУпаковке.Name = "layoutControlItem5";
		    this.layoutControlItemНеобходимоУказатьСведенияОбУпаковке.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 5, 2);
		    this.layoutControlItemНеобходимоУказатьСведенияОбУпаковке.Size = new System.Drawing.Size(612, 27);
		    this.layoutControlItemНеобходимоУказатьСведенияОбУпаковке.TextSize = new System.Drawing.Size(0, 0);
		    this.layoutControlItemНеобходимоУказатьСведенияОбУпаковке.TextVisible = false;
		    this.layoutControlItemНеобходимоУказатьСведенияОбУпаковке.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
		    // 
		    // layoutControlItemКоличествоЧислом
		    // 
		    this.layoutControlItemКоличествоЧислом.Control = this.textEditКоличествоЧислом;
		    this.layoutControlItemКоличествоЧислом.Location = new System.Drawing.Point(0, 97);
		    this.layoutControlItemКоличествоЧислом.Name = "layoutControlItemКоличествоЧислом";
		    this.layoutControlItemКоличествоЧислом.Size = new System.Drawing.Size(612, 24);
		    this.layoutControlItemКоличествоЧислом.Text = "Количество";
		    this.layoutControlItemКоличествоЧислом.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
		    this.layoutControlItemКоличествоЧислом.TextSize = new System.Drawing.Size(110, 13);
		    this.layoutControlItemКоличествоЧислом.TextToControlDistance = 5;
		    // 
		    // layoutControlItem2
		    // 
		    this.layoutControlItem2.Control = this.единицаИзмеренияLookupControl;
		    this.layoutControlItem2.CustomizationFormText = "Единица измерения";
		    this.layoutControlItem2.Location = new System.Drawing.Point(0, 24);
		    this.layoutControlItem2.Name = "layoutControlItem2";
		    this.layoutControlItem2.Size = new System.Drawing.Size(612, 26);
		    this.layoutControlItem2.Text = "Единица измерения";
		    this.layoutControlItem2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
		    this.layoutControlItem2.TextSize = new System.Drawing.Size(110, 13);
		    this.layoutControlItem2.TextToControlDistance = 5;
		    // 
		    // layoutControlItemЦенаЗаЕдиницу
		    // 
		    this.layoutControlItemЦенаЗаЕдиницу.Control = this.textEditЦенаЗаЕдиницу;
		    this.layoutControlItemЦенаЗаЕдиницу.Location = new System.Drawing.Point(0, 121);
		    this.layoutControlItemЦенаЗаЕдиницу.Name = "layoutControlItemЦенаЗаЕдиницу";
		    this.layoutControlItemЦенаЗаЕдиницу.Size = new System.Drawing.Size(612, 24);
		    this.layoutControlItemЦенаЗаЕдиницу.Text = "Цена за единицу";
		    this.layoutControlItemЦенаЗаЕдиницу.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
		    this.layoutControlItemЦенаЗаЕдиницу.TextSize = new System.Drawing.Size(110, 13);
		    this.layoutControlItemЦенаЗаЕдиницу.TextToControlDistance = 5;
		    // 
		    // layoutControlItemСтоимость
		    // 
		    this.layoutControlItemСтоимость.Control = this.textEditСтоимостьПозиции;
		    this.layoutControlItemСтоимость.Location = new System.Drawing.Point(0, 145);
		    this.layoutControlItemСтоимость.Name = "layoutControlItemСтоимость";
		    this.layoutControlItemСтоимость.Size = new System.Drawing.Size(612, 24);
		    this.layoutControlItemСтоимость.Text = "Сумма";
		    this.layoutControlItemСтоимость.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
		    this.layoutControlItemСтоимость.TextSize = new System.Drawing.Size(110, 13);
		    this.layoutControlItemСтоимость.TextToControlDistance = 5;
		    // 
		    // layoutControlСтоимостьНеСоответствует
		    // 
		    this.layoutControlСтоимостьНеСоответствует.Control = this.labelControlСтоимостьНеСоответствует;
		    this.layoutControlСтоимостьНеСоответствует.Location = new System.Drawing.Point(0, 193);
		    this.layoutControlСтоимостьНеСоответствует.Name = "layoutControlСтоимостьНеСоответствует";
		    this.layoutControlСтоимостьНеСоответствует.Size = new System.Drawing.Size(612, 17);
		    this.layoutControlСтоимостьНеСоответствует.TextSize = new System.Drawing.Size(0, 0);
		    this.layoutControlСтоимостьНеСоответствует.TextVisible = false;
		    // 
		    // layoutControlItem7
		    // 
		    this.layoutControlItem7.Control = this.comboBoxEditТипОбъектаЗакупки;
		    this.layoutControlItem7.CustomizationFormText = "Тип объекта закупки";
		    this.layoutControlItem7.Location = new System.Drawing.Point(0, 169);
		    this.layoutControlItem7.Name = "layoutControlItem7";
		    this.layoutControlItem7.Size = new System.Drawing.Size(612, 24);
		    this.layoutControlItem7.Text = "Тип объекта закупки";
		    this.layoutControlItem7.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
		    this.layoutControlItem7.TextSize = new System.Drawing.Size(110, 13);
		    this.layoutControlItem7.TextToControlDistance = 5;
		    // 
		    // layoutControlItemУточнениеОКПД2
		    // 
		    this.layoutControlItemУточнениеОКПД2.Control = this.comboBoxEditУточнениеОКПД2;
		    this.layoutControlItemУточнениеОКПД2.CustomizationFormText = "Уточнение ОКПД2";
		    this.layoutControlItemУточнениеОКПД2.Location = new System.Drawing.Point(0, 276);
		    this.layoutControlItemУточнениеОКПД2.Name = "layoutControlItemУточнениеОКПД2";
		    this.layoutControlItemУточнениеОКПД2.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 0, 0, 4);
		    this.layoutControlItemУточнениеОКПД2.Size = new System.Drawing.Size(612, 24);
		    this.layoutControlItemУточнениеОКПД2.Text = "Уточнение ОКПД2";
		    this.layoutControlItemУточнениеОКПД2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
		    this.layoutControlItemУточнениеОКПД2.TextSize = new System.Drawing.Size(108, 13);
		    this.layoutControlItemУточнениеОКПД2.TextToControlDistance = 5;
		    this.layoutControlItemУточнениеОКПД2.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
		    // 
		    // layoutControlItemCheckEditЛп
		    // 
		    this.layoutControlItemCheckEditЛп.Control = this.checkEditЛп;
		    this.layoutControlItemCheckEditЛп.Location = new System.Drawing.Point(0, 300);
		    this.layoutControlItemCheckEditЛп.Name = "layoutControlItemCheckEditЛп";
		    this.layoutControlItemCheckEditЛп.Size = new System.Drawing.Size(612, 23);
		    this.layoutControlItemCheckEditЛп.TextSize = new System.Drawing.Size(0, 0);
		    this.layoutControlItemCheckEditЛп.TextVisible = false;
		    // 
		    // layoutControlItemВыключательКоличествоТекстом
		    // 
		    this.layoutControlItemВыключательКоличествоТекстом.Control = this.checkEditКоличествоТекстом;
		    this.layoutControlItemВыключательКоличествоТекстом.Location = new System.Drawing.Point(0, 50);
		    this.layoutControlItemВыключательКоличествоТекстом.Name = "layoutControlItemВыключательКоличествоТекстом";
		    this.layoutControlItemВыключательКоличествоТекстом.Size = new System.Drawing.Size(612, 23);
		    this.layoutControlItemВыключательКоличествоТекстом.TextSize = new System.Drawing.Size(0, 0);
		    this.layoutControlItemВыключательКоличествоТекстом.TextVisible = false;
		    // 
		    // layoutControlItemХарактеристики
		    // 
		    this.layoutControlItemХарактеристики.Control = this.dialogDataSourceViewХарактеристики;
		    this.layoutControlItemХарактеристики.Location = new System.Drawing.Point(0, 323);
		    this.layoutControlItemХарактеристики.Name = "layoutControlItemХарактеристики";
		    this.layoutControlItemХарактеристики.Size = new System.Drawing.Size(612, 65);
		    this.layoutControlItemХарактеристики.TextSize = new System.Drawing.Size(0, 0);
		    this.layoutControlItemХарактеристики.TextVisible = false;
		    // 
		    // layoutControlItemКоличествоТекстом
		    // 
		    this.layoutControlItemКоличествоТекстом.Control = this.textEditКоличествоТекстом;
		    this.layoutControlItemКоличествоТекстом.Location = new System.Drawing.Point(0, 73);
		    this.layoutControlItemКоличествоТекстом.Name = "layoutControlItemКоличествоТекстом";
		    this.layoutControlItemКоличествоТекстом.Size = new System.Drawing.Size(612, 24);
		    this.layoutControlItemКоличествоТекстом.Text = "Количество";
		    this.layoutControlItemКоличествоТекстом.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
		    this.layoutControlItemКоличествоТекстом.TextSize = new System.Drawing.Size(110, 13);
		    this.layoutControlItemКоличествоТекстом.TextToControlDistance = 5;
		    // 
		    // layoutControlItemОбоснованиеТекстовыхХарактеристик
		    // 
		    this.layoutControlItemОбоснованиеТекстовыхХарактеристик.Control = this.обоснованиеХарактеристикTextBox;
		    this.layoutControlItemОбоснованиеТекстовыхХарактеристик.Location = new System.Drawing.Point(0, 388);
		    this.layoutControlItemОбоснованиеТекстовыхХарактеристик.Name = "layoutControlItemОбоснованиеТекстовыхХарактеристик";
		    this.layoutControlItemОбоснованиеТекстовыхХарактеристик.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 5, 2);
		    this.layoutControlItemОбоснованиеТекстовыхХарактеристик.Size = new System.Drawing.Size(612, 73);
		    this.layoutControlItemОбоснованиеТекстовыхХарактеристик.Text = "Обоснование включения дополнительной информации в сведения о товаре, работе, услу" +
		    "ге";
		    this.layoutControlItemОбоснованиеТекстовыхХарактеристик.TextLocation = DevExpress.Utils.Locations.Top;
		    this.layoutControlItemОбоснованиеТекстовыхХарактеристик.TextSize = new System.Drawing.Size(472, 13);
		    // 
		    // минимальныеТребованияlayoutControlItem
		    // 
		    this.минимальныеТребованияlayoutControlItem.Control = this.минимальныеТребованияTextBox;
		    this.минимальныеТребованияlayoutControlItem.Location = new System.Drawing.Point(0, 461);
		    this.минимальныеТребованияlayoutControlItem.Name = "минимальныеТребованияlayoutControlItem";
		    this.минимальныеТребованияlayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 5, 2);
		    this.минимальныеТребованияlayoutControlItem.Size = new System.Drawing.Size(612, 73);
		    this.минимальныеТребованияlayoutControlItem.Text = "Характеристики";
		    this.минимальныеТребованияlayoutControlItem.TextLocation = DevExpress.Utils.Locations.Top;
		    this.минимальныеТребованияlayoutControlItem.TextSize = new System.Drawing.Size(472, 13);
		    // 
		    // layoutControlItemОбоснованиеПрепарата
		    // 
		    this.layoutControlItemОбоснованиеПрепарата.Control = this.textBoxОбоснованиеПрепарата;
		    this.layoutControlItemОбоснованиеПрепарата.Location = new System.Drawing.Point(0, 561);
		    this.layoutControlItemОбоснованиеПрепарата.Name = "layoutControlItemОбоснованиеПрепарата";
		    this.layoutControlItemОбоснованиеПрепарата.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 5, 2);
		    this.layoutControlItemОбоснованиеПрепарата.Size = new System.Drawing.Size(612, 73);
		    this.layoutControlItemОбоснованиеПрепарата.Text = "Обоснование необходимости указания сведений об упаковке лек. препарата";
		    this.layoutControlItemОбоснованиеПрепарата.TextLocation = DevExpress.Utils.Locations.Top;
		    this.layoutControlItemОбоснованиеПрепарата.TextSize = new System.Drawing.Size(472, 13);
		    // 
		    // layoutControlGroupДополнительно
		    // 
		    this.layoutControlGroupДополнительно.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
		    this.layoutControlGroupДополнительно.AppearanceGroup.Options.UseFont = true;
		    this.layoutControlGroupДополнительно.CustomizationFormText = "Дополнительно";
		    this.layoutControlGroupДополнительно.ExpandButtonVisible = true;
		    this.layoutControlGroupДополнительно.ExpandOnDoubleClick = true;
		    this.layoutControlGroupДополнительно.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
		    this.подразделениеlayoutControlItem,
		    this.категорияlayoutControlItem});
		    this.layoutControlGroupДополнительно.Location = new System.Drawing.Point(0, 1277);
		    this.layoutControlGroupДополнительно.Name = "layoutControlGroupДополнительно";
		    this.layoutControlGroupДополнительно.Size = new System.Drawing.Size(636, 94);
		    this.layoutControlGroupДополнительно.Text = "Дополнительно";
		    // 
		    // подразделениеlayoutControlItem
		    // 
		    this.подразделениеlayoutControlItem.Control = this.подразделениеLookupControl;
		    this.подразделениеlayoutControlItem.CustomizationFormText = "Подразделение";
		    this.подразделениеlayoutControlItem.Location = new System.Drawing.Point(0, 0);
		    this.подразделениеlayoutControlItem.Name = "подразделениеlayoutControlItem";
		    this.подразделениеlayoutControlItem.Size = new System.Drawing.Size(612, 26);
		    this.подразделениеlayoutControlItem.Text = "Подразделение";
		    this.подразделениеlayoutControlItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
		    this.подразделениеlayoutControlItem.TextSize = new System.Drawing.Size(110, 13);
		    this.подразделениеlayoutControlItem.TextToControlDistance = 5;
		    this.подразделениеlayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
		    // 
		    // категорияlayoutControlItem
		    // 
		    this.категорияlayoutControlItem.Control = this.категорияРасходовLookupControl;
		    this.категорияlayoutControlItem.CustomizationFormText = "Категория";
		    this.категорияlayoutControlItem.Location = new System.Drawing.Point(0, 26);
		    this.категорияlayoutControlItem.Name = "категорияlayoutControlItem";
		    this.категорияlayoutControlItem.Size = new System.Drawing.Size(612, 26);
		    this.категорияlayoutControlItem.Text = "Категория";
		    this.категорияlayoutControlItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
		    this.категорияlayoutControlItem.TextSize = new System.Drawing.Size(110, 13);
		    this.категорияlayoutControlItem.TextToControlDistance = 5;
		    this.категорияlayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
		    // 
		    // layoutControlGroupВариантыПоставки
		    // 
		    this.layoutControlGroupВариантыПоставки.AppearanceGroup.FontStyleDelta = System.Drawing.FontStyle.Bold;
		    this.layoutControlGroupВариантыПоставки.AppearanceGroup.Options.UseFont = true;
		    this.layoutControlGroupВариантыПоставки.CustomizationFormText = "Варианты поставки лекарственных препаратов";
		    this.layoutControlGroupВариантыПоставки.ExpandButtonVisible = true;
		    this.layoutControlGroupВариантыПоставки.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
		    this.layoutControlItem4});
		    this.layoutControlGroupВариантыПоставки.Location = new System.Drawing.Point(0, 676);
		    this.layoutControlGroupВариантыПоставки.Name = "layoutControlGroupВариантыПоставки";
		    this.layoutControlGroupВариантыПоставки.Padding = new DevExpress.XtraLayout.Utils.Padding(8, 8, 8, 8);
		    this.layoutControlGroupВариантыПоставки.Size = new System.Drawing.Size(636, 444);
		    this.layoutControlGroupВариантыПоставки.Text = "Варианты поставки лекарственных препаратов";
		    this.layoutControlGroupВариантыПоставки.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
		    // 
		    // layoutControlItem4
		    // 
		    this.layoutControlItem4.Control = this.лекарственныйПрепарат4ЗакупкаListControl;
		    this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
		    this.layoutControlItem4.Name = "layoutControlItem4";
		    this.layoutControlItem4.Size = new System.Drawing.Size(614, 404);
		    this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
		    this.layoutControlItem4.TextVisible = false;
		    // 
		    // layoutControlGroupТоварныйЗнак
		    // 
		    this.layoutControlGroupТоварныйЗнак.AllowCustomizeChildren = false;
		    this.layoutControlGroupТоварныйЗнак.AppearanceGroup.FontStyleDelta = System.Drawing.FontStyle.Bold;
		    this.layoutControlGroupТоварныйЗнак.AppearanceGroup.Options.UseFont = true;
		    this.layoutControlGroupТоварныйЗнак.ExpandButtonVisible = true;
		    this.layoutControlGroupТоварныйЗнак.ExpandOnDoubleClick = true;
		    this.layoutControlGroupТоварныйЗнак.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
		    this.layoutControlItemТоварныйЗнакЭквивалент,
		    this.layoutControlItemТоварныйЗнак,
		    this.layoutControlItemЗнаки});
		    this.layoutControlGroupТоварныйЗнак.Location = new System.Drawing.Point(0, 1120);
		    this.layoutControlGroupТоварныйЗнак.Name = "layoutControlGroupТоварныйЗнак";
		    this.layoutControlGroupТоварныйЗнак.ShowInCustomizationForm = false;
		    this.layoutControlGroupТоварныйЗнак.Size = new System.Drawing.Size(636, 157);
		    this.layoutControlGroupТоварныйЗнак.Text = "Товарный знак";
		    // 
		    // layoutControlItemТоварныйЗнакЭквивалент
		    // 
		    this.layoutControlItemТоварныйЗнакЭквивалент.Control = this.checkEditДопускаетсяПоставкаЭквивалента;
		    this.layoutControlItemТоварныйЗнакЭквивалент.Location = new System.Drawing.Point(0, 42);
		    this.layoutControlItemТоварныйЗнакЭквивалент.Name = "layoutControlItemТоварныйЗнакЭквивалент";
		    this.layoutControlItemТоварныйЗнакЭквивалент.Size = new System.Drawing.Size(612, 26);
		    this.layoutControlItemТоварныйЗнакЭквивалент.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 3, 0);
		    this.layoutControlItemТоварныйЗнакЭквивалент.TextSize = new System.Drawing.Size(0, 0);
		    this.layoutControlItemТоварныйЗнакЭквивалент.TextVisible = false;
		    // 
		    // layoutControlItemТоварныйЗнак
		    // 
		    this.layoutControlItemТоварныйЗнак.Control = this.textEditТоварныйЗнак;
		    this.layoutControlItemТоварныйЗнак.Location = new System.Drawing.Point(0, 0);
		    this.layoutControlItemТоварныйЗнак.Name = "layoutControlItemТоварныйЗнак";
		    this.layoutControlItemТоварныйЗнак.Size = new System.Drawing.Size(612, 42);
		    this.layoutControlItemТоварныйЗнак.Text = "Товарный знак";
		    this.layoutControlItemТоварныйЗнак.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
		    this.layoutControlItemТоварныйЗнак.TextLocation = DevExpress.Utils.Locations.Top;
		    this.layoutControlItemТоварныйЗнак.TextSize = new System.Drawing.Size(76, 13);
		    this.layoutControlItemТоварныйЗнак.TextToControlDistance = 5;
		    // 
		    // layoutControlItemЗнаки
		    // 
		    this.layoutControlItemЗнаки.Control = this.textEditЗнакиОбслуживания;
		    this.layoutControlItemЗнаки.Location = new System.Drawing.Point(0, 68);
		    this.layoutControlItemЗнаки.Name = "layoutControlItemЗнаки";
		    this.layoutControlItemЗнаки.Size = new System.Drawing.Size(612, 47);
		    this.layoutControlItemЗнаки.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 5, 0);
		    this.layoutControlItemЗнаки.Text = "Знаки обслуживания, фирменные наименования, патенты, полезные модели, промышленны" +
		    "е образцы";
		    this.layoutControlItemЗнаки.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
		    this.layoutControlItemЗнаки.TextLocation = DevExpress.Utils.Locations.Top;
		    this.layoutControlItemЗнаки.TextSize = new System.Drawing.Size(524, 13);
		    this.layoutControlItemЗнаки.TextToControlDistance = 5;
		    // 
		    // layoutControlGroupНац
		    // 
		    this.layoutControlGroupНац.AppearanceGroup.FontStyleDelta = System.Drawing.FontStyle.Bold;
		    this.layoutControlGroupНац.AppearanceGroup.Options.UseFont = true;
		    this.layoutControlGroupНац.ExpandButtonVisible = true;
		    this.layoutControlGroupНац.ExpandOnDoubleClick = true;
		    this.layoutControlGroupНац.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
		    this.layoutControlItemНацИскл,
		    this.layoutControlItemОбоснованиеНацИскл,
		    this.layoutControlItemНацЗапрет,
		    this.layoutControlItemНацОграничение,
		    this.layoutControlItemНацПреимущество});
		    this.layoutControlGroupНац.Location = new System.Drawing.Point(0, 1371);
		    this.layoutControlGroupНац.Name = "layoutControlGroupНац";
		    this.layoutControlGroupНац.Size = new System.Drawing.Size(636, 171);
		    this.layoutControlGroupНац.Text = "Нац. режим";
		    // 
		    // layoutControlItemНацИскл
		    // 
		    this.layoutControlItemНацИскл.Control = this.checkEditНацИскл;
		    this.layoutControlItemНацИскл.Location = new System.Drawing.Point(0, 23);
		    this.layoutControlItemНацИскл.Name = "layoutControlItemНацИскл";
		    this.layoutControlItemНацИскл.Size = new System.Drawing.Size(612, 28);
		    this.layoutControlItemНацИскл.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 5, 0);
		    this.layoutControlItemНацИскл.TextSize = new System.Drawing.Size(0, 0);
		    this.layoutControlItemНацИскл.TextVisible = false;
		    // 
		    // layoutControlItemОбоснованиеНацИскл
		    // 
		    this.layoutControlItemОбоснованиеНацИскл.Control = this.memoEditОбоснованиеИскл;
		    this.layoutControlItemОбоснованиеНацИскл.Location = new System.Drawing.Point(0, 51);
		    this.layoutControlItemОбоснованиеНацИскл.Name = "layoutControlItemОбоснованиеНацИскл";
		    this.layoutControlItemОбоснованиеНацИскл.Padding = new DevExpress.XtraLayout.Utils.Padding(20, 2, 4, 3);
		    this.layoutControlItemОбоснованиеНацИскл.Size = new System.Drawing.Size(612, 78);
		    this.layoutControlItemОбоснованиеНацИскл.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 3);
		    this.layoutControlItemОбоснованиеНацИскл.Text = "Обоснование невозможности соблюдения запрета, ограничения";
		    this.layoutControlItemОбоснованиеНацИскл.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
		    this.layoutControlItemОбоснованиеНацИскл.TextLocation = DevExpress.Utils.Locations.Top;
		    this.layoutControlItemОбоснованиеНацИскл.TextSize = new System.Drawing.Size(330, 13);
		    this.layoutControlItemОбоснованиеНацИскл.TextToControlDistance = 5;
		    // 
		    // layoutControlItemНацЗапрет
		    // 
		    this.layoutControlItemНацЗапрет.Control = this.checkEditНацЗапрет;
		    this.layoutControlItemНацЗапрет.Location = new System.Drawing.Point(0, 0);
		    this.layoutControlItemНацЗапрет.Name = "layoutControlItemНацЗапрет";
		    this.layoutControlItemНацЗапрет.Size = new System.Drawing.Size(204, 23);
		    this.layoutControlItemНацЗапрет.TextSize = new System.Drawing.Size(0, 0);
		    this.layoutControlItemНацЗапрет.TextVisible = false;
		    // 
		    // layoutControlItemНацОграничение
		    // 
		    this.layoutControlItemНацОграничение.Control = this.checkEditНацОграничение;
		    this.layoutControlItemНацОграничение.FillControlToClientArea = false;
		    this.layoutControlItemНацОграничение.Location = new System.Drawing.Point(204, 0);
		    this.layoutControlItemНацОграничение.Name = "layoutControlItemНацОграничение";
		    this.layoutControlItemНацОграничение.Size = new System.Drawing.Size(204, 23);
		    this.layoutControlItemНацОграничение.TextSize = new System.Drawing.Size(0, 0);
		    this.layoutControlItemНацОграничение.TextVisible = false;
		    // 
		    // layoutControlItemНацПреимущество
		    // 
		    this.layoutControlItemНацПреимущество.Control = this.checkEditНацПреимущество;
		    this.layoutControlItemНацПреимущество.Location = new System.Drawing.Point(408, 0);
		    this.layoutControlItemНацПреимущество.Name = "layoutControlItemНацПреимущество";
		    this.layoutControlItemНацПреимущество.Size = new System.Drawing.Size(204, 23);
		    this.layoutControlItemНацПреимущество.TextSize = new System.Drawing.Size(0, 0);
		    this.layoutControlItemНацПреимущество.TextVisible = false;
		    // 
		    // emptySpaceItemМинимальныеТребования
		    // 
		    this.emptySpaceItemМинимальныеТребования.AllowHotTrack = false;
		    this.emptySpaceItemМинимальныеТребования.CustomizationFormText = "emptySpaceItem8";
		    this.emptySpaceItemМинимальныеТребования.Location = new System.Drawing.Point(0, 86);
		    this.emptySpaceItemМинимальныеТребования.MaxSize = new System.Drawing.Size(0, 5);
		    this.emptySpaceItemМинимальныеТребования.MinSize = new System.Drawing.Size(10, 5);
		    this.emptySpaceItemМинимальныеТребования.Name = "emptySpaceItem8";
		    this.emptySpaceItemМинимальныеТребования.Size = new System.Drawing.Size(539, 5);
		    this.emptySpaceItemМинимальныеТребования.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
		    this.emptySpaceItemМинимальныеТребования.TextSize = new System.Drawing.Size(0, 0);
		    // 
		    // toolTipControllerBalloon
		    // 
		    this.toolTipControllerBalloon.ImageIndex = 0;
		    this.toolTipControllerBalloon.ImageList = this.imageCollection;
		    this.toolTipControllerBalloon.ShowBeak = true;
		    // 
		    // imageCollection
		    // 
		    this.imageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection.ImageStream")));
		    this.imageCollection.InsertGalleryImage("info_16x16.png", "images/support/info_16x16.png", DevExpress.Images.ImageResourceCache.Default.GetImage("images/support/info_16x16.png"), 0);
		    this.imageCollection.Images.SetKeyName(0, "info_16x16.png");
		    // 
		    // autoCompleteControl1
		    // 
		    this.autoCompleteControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		    this.autoCompleteControl1.FormMinimumSize = new System.Drawing.Size(30, 20);
		    this.autoCompleteControl1.Location = new System.Drawing.Point(251, 0);
		    this.autoCompleteControl1.Manager = barManager;
		    this.autoCompleteControl1.MinimumSize = new System.Drawing.Size(10, 10);
		    this.autoCompleteControl1.Name = "autoCompleteControl1";
		    this.autoCompleteControl1.Size = new System.Drawing.Size(30, 20);
		    this.autoCompleteControl1.TabIndex = 6;
		    this.autoCompleteControl1.Visible = false;
		    // 
		    // СпецификацияЗакупкиEditView
		    // 
		    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		    this.ClientSize = new System.Drawing.Size(673, 900);
		    this.Controls.Add(this.autoCompleteControl1);
		    this.Controls.Add(rootLayoutControl);
		    this.Controls.Add(this.barDockControlLeft);
		    this.Controls.Add(this.barDockControlRight);
		    this.Controls.Add(this.barDockControlBottom);
		    this.Controls.Add(this.barDockControlTop);
		    this.Margin = new System.Windows.Forms.Padding(4);
		    this.MinimumSize = new System.Drawing.Size(689, 300);
		    this.Name = "СпецификацияЗакупкиEditView";
		    this.Text = "Редактирование спецификации";
		    this.Title = "Редактирование спецификации";
		    this.Controls.SetChildIndex(this.barDockControlTop, 0);
		    this.Controls.SetChildIndex(this.barDockControlBottom, 0);
		    this.Controls.SetChildIndex(this.barDockControlRight, 0);
		    this.Controls.SetChildIndex(this.barDockControlLeft, 0);
		    this.Controls.SetChildIndex(this.buttonPanel, 0);
		    this.Controls.SetChildIndex(rootLayoutControl, 0);
		    this.Controls.SetChildIndex(this.autoCompleteControl1, 0);
		    ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).EndInit();
		    this.buttonPanel.ResumeLayout(false);
		    this.buttonPanel.PerformLayout();
		    ((System.ComponentModel.ISupportInitialize)(rootLayoutControl)).EndInit();
		    rootLayoutControl.ResumeLayout(false);
		    ((System.ComponentModel.ISupportInitialize)(checkEditНацПреимущество.Properties)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(barManager)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(checkEditНацОграничение.Properties)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(checkEditНацЗапрет.Properties)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(textBoxОбоснованиеПрепарата.Properties)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(минимальныеТребованияTextBox.Properties)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(обоснованиеХарактеристикTextBox.Properties)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(memoEditОбоснованиеИскл.Properties)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(checkEditНацИскл.Properties)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(checkEditЛп.Properties)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(textEditЗнакиОбслуживания.Properties)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(checkEditДопускаетсяПоставкаЭквивалента.Properties)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(textEditТоварныйЗнак.Properties)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(checkEditКоличествоТекстом.Properties)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(textEditКоличествоТекстом.Properties)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(textEditСтоимостьПозиции.Properties)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(textEditЦенаЗаЕдиницу.Properties)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(textEditКоличествоЧислом.Properties)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(названиеTextBox.Properties)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(comboBoxEditТипОбъектаЗакупки.Properties)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(comboBoxEditУточнениеОКПД2.Properties)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(layoutControlGroupОбщаяИнформация)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(layoutControlItem3)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(layoutControlItemНеобходимоУказатьСведенияОбУпаковке)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(layoutControlItemКоличествоЧислом)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(layoutControlItemЦенаЗаЕдиницу)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(layoutControlItemСтоимость)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(layoutControlСтоимостьНеСоответствует)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(layoutControlItem7)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(layoutControlItemУточнениеОКПД2)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(layoutControlItemCheckEditЛп)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(layoutControlItemВыключательКоличествоТекстом)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(layoutControlItemХарактеристики)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(layoutControlItemКоличествоТекстом)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(layoutControlItemОбоснованиеТекстовыхХарактеристик)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(минимальныеТребованияlayoutControlItem)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(layoutControlItemОбоснованиеПрепарата)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(layoutControlGroupДополнительно)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(подразделениеlayoutControlItem)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(категорияlayoutControlItem)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(layoutControlGroupВариантыПоставки)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(layoutControlItem4)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(layoutControlGroupТоварныйЗнак)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(layoutControlItemТоварныйЗнакЭквивалент)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(layoutControlItemТоварныйЗнак)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(layoutControlItemЗнаки)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(layoutControlGroupНац)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(layoutControlItemНацИскл)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(layoutControlItemОбоснованиеНацИскл)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(layoutControlItemНацЗапрет)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(layoutControlItemНацОграничение)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(layoutControlItemНацПреимущество)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(emptySpaceItemМинимальныеТребования)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(imageCollection)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(autoCompleteControl1)).EndInit();
		    this.ResumeLayout(false);
		    this.PerformLayout();

		}
		#endregion
	}
}
