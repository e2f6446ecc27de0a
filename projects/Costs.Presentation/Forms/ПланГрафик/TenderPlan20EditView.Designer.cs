namespace Costs.Presentation.Forms.ПланГрафик {
    partial class TenderPlan20EditView {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TenderPlan20EditView));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            layoutControl3 = new DevExpress.XtraLayout.LayoutControl();
            позицииПланГрафика20ListControl1 = new Costs.Presentation.View.ListControls.ПозицииПланГрафика20ListControl();
            layoutControlGroup6 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControl4 = new DevExpress.XtraLayout.LayoutControl();
            xtraTabControlWithButtons1 = new Costs.Presentation.View.Controls.TabWithButtons.XtraTabControlWithButtons();
            xtraTabPageWithButtons1 = new Costs.Presentation.View.Controls.TabWithButtons.XtraTabPageWithButtons();
            малыйОбъемДо300ListControl = new Costs.Presentation.View.ListControls.ОсобыеЗакупкиListControl();
            xtraTabPageWithButtons2 = new Costs.Presentation.View.Controls.TabWithButtons.XtraTabPageWithButtons();
            малыйОбъемДо600ListControl = new Costs.Presentation.View.ListControls.ОсобыеЗакупкиListControl();
            xtraTabPageWithButtons3 = new Costs.Presentation.View.Controls.TabWithButtons.XtraTabPageWithButtons();
            услугиПоРемонтуПомещенийListControl = new Costs.Presentation.View.ListControls.ОсобыеЗакупкиListControl();
            xtraTabPageWithButtons4 = new Costs.Presentation.View.Controls.TabWithButtons.XtraTabPageWithButtons();
            служебнаяКомандировкаListControl = new Costs.Presentation.View.ListControls.ОсобыеЗакупкиListControl();
            xtraTabPageWithButtons5 = new Costs.Presentation.View.Controls.TabWithButtons.XtraTabPageWithButtons();
            преподавательскиеУслугиListControl = new Costs.Presentation.View.ListControls.ОсобыеЗакупкиListControl();
            xtraTabPageWithButtons7 = new Costs.Presentation.View.Controls.TabWithButtons.XtraTabPageWithButtons();
            обработкаСтатистическихДанныхListControl = new Costs.Presentation.View.ListControls.ОсобыеЗакупкиListControl();
            xtraTabPageWithButtons8 = new Costs.Presentation.View.Controls.TabWithButtons.XtraTabPageWithButtons();
            итоговыеПозицииListControlДоступКБазам = new Costs.Presentation.View.ListControls.ОсобыеЗакупкиListControl();
            xtraTabPageWithButtons9 = new Costs.Presentation.View.Controls.TabWithButtons.XtraTabPageWithButtons();
            лекарственныеСредстваListControl = new Costs.Presentation.View.ListControls.ОсобыеЗакупкиListControl();
            xtraTabPageWithButtons11 = new Costs.Presentation.View.Controls.TabWithButtons.XtraTabPageWithButtons();
            лекарственныеСредства2022ListControl = new Costs.Presentation.View.ListControls.ОсобыеЗакупкиListControl();
            xtraTabPageWithButtons10 = new Costs.Presentation.View.Controls.TabWithButtons.XtraTabPageWithButtons();
            единственныйПоставщикListControl = new Costs.Presentation.View.ListControls.ОсобыеЗакупкиListControl();
            layoutControlGroup7 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            regNumLabel = new DevExpress.XtraEditors.ButtonEdit();
            заказчикLookup = new Mirivex.Controls.DXLookupControls.DXLookupControlЗаказчик();
            btnUpdate = new DevExpress.XtraEditors.SimpleButton();
            labelControlEisVersion = new DevExpress.XtraEditors.LabelControl();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            labelВерсияЕИС = new DevExpress.XtraEditors.LabelControl();
            npaLabel = new System.Windows.Forms.Label();
            журналверсийButton = new DevExpress.XtraEditors.SimpleButton();
            веисButton = new DevExpress.XtraEditors.SimpleButton();
            печатьButton = new DevExpress.XtraEditors.SimpleButton();
            проверитьButton = new DevExpress.XtraEditors.CheckButton();
            customerLabel = new System.Windows.Forms.Label();
            yearLabel = new System.Windows.Forms.Label();
            _итоговыеПоказателиControl1 = new Costs.Presentation.View.ListControls.ИтоговыеПоказателиControl();
            ответственныйЗаУтверждениеdxLookupControl = new Mirivex.Controls.DXLookupControls.DXLookupControlОтветственноеЛицо();
            датаВерсииdateEdit = new DevExpress.XtraEditors.DateEdit();
            датаБазовойВерсииdateEdit = new DevExpress.XtraEditors.DateEdit();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItemEisVersionText = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemEisVersion = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemUpdateBtn = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup8 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            tabbedControlGroup2 = new DevExpress.XtraLayout.TabbedControlGroup();
            особыеlayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            общееlayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            позицииlayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            tabbedControlGroup1 = new DevExpress.XtraLayout.TabbedControlGroup();
            popupMenuСкрытоеМеню = new DevExpress.XtraBars.PopupMenu(components);
            barCheckItemОтправлятьВнешниеНомераПозиций = new DevExpress.XtraBars.BarCheckItem();
            barManager1 = new DevExpress.XtraBars.BarManager(components);
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(buttonPanel)).BeginInit();
            buttonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(layoutControl1)).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(layoutControl3)).BeginInit();
            layoutControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControl4)).BeginInit();
            layoutControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(xtraTabControlWithButtons1)).BeginInit();
            xtraTabControlWithButtons1.SuspendLayout();
            xtraTabPageWithButtons1.SuspendLayout();
            xtraTabPageWithButtons2.SuspendLayout();
            xtraTabPageWithButtons3.SuspendLayout();
            xtraTabPageWithButtons4.SuspendLayout();
            xtraTabPageWithButtons5.SuspendLayout();
            xtraTabPageWithButtons7.SuspendLayout();
            xtraTabPageWithButtons8.SuspendLayout();
            xtraTabPageWithButtons9.SuspendLayout();
            xtraTabPageWithButtons11.SuspendLayout();
            xtraTabPageWithButtons10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControl2)).BeginInit();
            layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(regNumLabel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(датаВерсииdateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(датаВерсииdateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(датаБазовойВерсииdateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(датаБазовойВерсииdateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemEisVersionText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemEisVersion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemUpdateBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tabbedControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(особыеlayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(общееlayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(позицииlayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tabbedControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(popupMenuСкрытоеМеню)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(barManager1)).BeginInit();
            SuspendLayout();
            // 
            // buttonPanel
            // 
            buttonPanel.Location = new System.Drawing.Point(0, 690);
            buttonPanel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            buttonPanel.Size = new System.Drawing.Size(1275, 45);
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(layoutControl3);
            layoutControl1.Controls.Add(layoutControl4);
            layoutControl1.Controls.Add(layoutControl2);
            layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-1928, -8, 1936, 1096);
            layoutControl1.Root = layoutControlGroup1;
            layoutControl1.Size = new System.Drawing.Size(1275, 690);
            layoutControl1.TabIndex = 1000;
            layoutControl1.Text = "layoutControl1";
            // 
            // layoutControl3
            // 
            layoutControl3.BackColor = System.Drawing.Color.White;
            layoutControl3.Controls.Add(позицииПланГрафика20ListControl1);
            layoutControl3.Location = new System.Drawing.Point(11, 41);
            layoutControl3.Margin = new System.Windows.Forms.Padding(0);
            layoutControl3.Name = "layoutControl3";
            layoutControl3.Root = layoutControlGroup6;
            layoutControl3.Size = new System.Drawing.Size(1328, 617);
            layoutControl3.TabIndex = 5;
            layoutControl3.Text = "layoutControl3";
            // 
            // позицииПланГрафика20ListControl1
            // 
            позицииПланГрафика20ListControl1.AddActionSupported = true;
            позицииПланГрафика20ListControl1.AddCopyActionSupported = true;
            позицииПланГрафика20ListControl1.AllowCreateИзвещение = false;
            позицииПланГрафика20ListControl1.DeleteActionSupported = true;
            позицииПланГрафика20ListControl1.GetИспользованоФинОбеспечениеDelegate = null;
            позицииПланГрафика20ListControl1.Location = new System.Drawing.Point(2, 2);
            позицииПланГрафика20ListControl1.Margin = new System.Windows.Forms.Padding(0);
            позицииПланГрафика20ListControl1.MinimumSize = new System.Drawing.Size(303, 65);
            позицииПланГрафика20ListControl1.Name = "позицииПланГрафика20ListControl1";
            позицииПланГрафика20ListControl1.OpenActionSupported = true;
            позицииПланГрафика20ListControl1.Size = new System.Drawing.Size(1324, 613);
            позицииПланГрафика20ListControl1.TabIndex = 4;
            позицииПланГрафика20ListControl1.УсловноеФорматированиеVisible = true;
            // 
            // layoutControlGroup6
            // 
            layoutControlGroup6.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup6.GroupBordersVisible = false;
            layoutControlGroup6.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            layoutControlItem10});
            layoutControlGroup6.Name = "layoutControlGroup6";
            layoutControlGroup6.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlGroup6.Size = new System.Drawing.Size(1328, 617);
            layoutControlGroup6.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            layoutControlItem10.Control = позицииПланГрафика20ListControl1;
            layoutControlItem10.Location = new System.Drawing.Point(0, 0);
            layoutControlItem10.Name = "layoutControlItem10";
            layoutControlItem10.Size = new System.Drawing.Size(1328, 617);
            layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem10.TextVisible = false;
            // 
            // layoutControl4
            // 
            layoutControl4.BackColor = System.Drawing.Color.White;
            layoutControl4.Controls.Add(xtraTabControlWithButtons1);
            layoutControl4.Location = new System.Drawing.Point(13, 43);
            layoutControl4.Name = "layoutControl4";
            layoutControl4.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(400, 323, 1071, 572);
            layoutControl4.Root = layoutControlGroup7;
            layoutControl4.Size = new System.Drawing.Size(1324, 613);
            layoutControl4.TabIndex = 6;
            layoutControl4.Text = "layoutControl4";
            // 
            // xtraTabControlWithButtons1
            // 
            xtraTabControlWithButtons1.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Left;
            xtraTabControlWithButtons1.HeaderOrientation = DevExpress.XtraTab.TabOrientation.Horizontal;
            xtraTabControlWithButtons1.Location = new System.Drawing.Point(2, 2);
            xtraTabControlWithButtons1.Margin = new System.Windows.Forms.Padding(0);
            xtraTabControlWithButtons1.Name = "xtraTabControlWithButtons1";
            xtraTabControlWithButtons1.PaintStyleName = "MySkin";
            xtraTabControlWithButtons1.SelectedTabPage = xtraTabPageWithButtons1;
            xtraTabControlWithButtons1.Size = new System.Drawing.Size(1320, 609);
            xtraTabControlWithButtons1.TabIndex = 4;
            xtraTabControlWithButtons1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            xtraTabPageWithButtons1,
            xtraTabPageWithButtons2,
            xtraTabPageWithButtons3,
            xtraTabPageWithButtons4,
            xtraTabPageWithButtons5,
            xtraTabPageWithButtons7,
            xtraTabPageWithButtons8,
            xtraTabPageWithButtons9,
            xtraTabPageWithButtons11,
            xtraTabPageWithButtons10});
            // 
            // xtraTabPageWithButtons1
            // 
            xtraTabPageWithButtons1.Controls.Add(малыйОбъемДо300ListControl);
            xtraTabPageWithButtons1.Name = "xtraTabPageWithButtons1";
            xtraTabPageWithButtons1.Size = new System.Drawing.Size(1205, 603);
            xtraTabPageWithButtons1.Text = "п.4 ч.1 ст.93";
            // 
            // малыйОбъемДо300ListControl
            // 
            малыйОбъемДо300ListControl.AddActionSupported = true;
            малыйОбъемДо300ListControl.AddCopyActionSupported = true;
            малыйОбъемДо300ListControl.DeleteActionSupported = true;
            малыйОбъемДо300ListControl.Dock = System.Windows.Forms.DockStyle.Fill;
            малыйОбъемДо300ListControl.Location = new System.Drawing.Point(0, 0);
            малыйОбъемДо300ListControl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            малыйОбъемДо300ListControl.MinimumSize = new System.Drawing.Size(303, 65);
            малыйОбъемДо300ListControl.Name = "малыйОбъемДо300ListControl";
            малыйОбъемДо300ListControl.OpenActionSupported = true;
            малыйОбъемДо300ListControl.Size = new System.Drawing.Size(1205, 603);
            малыйОбъемДо300ListControl.TabIndex = 0;
            малыйОбъемДо300ListControl.УсловноеФорматированиеVisible = true;
            // 
            // xtraTabPageWithButtons2
            // 
            xtraTabPageWithButtons2.Controls.Add(малыйОбъемДо600ListControl);
            xtraTabPageWithButtons2.Name = "xtraTabPageWithButtons2";
            xtraTabPageWithButtons2.Size = new System.Drawing.Size(1205, 603);
            xtraTabPageWithButtons2.Text = "п.5 ч.1 ст.93";
            // 
            // малыйОбъемДо600ListControl
            // 
            малыйОбъемДо600ListControl.AddActionSupported = true;
            малыйОбъемДо600ListControl.AddCopyActionSupported = true;
            малыйОбъемДо600ListControl.DeleteActionSupported = true;
            малыйОбъемДо600ListControl.Dock = System.Windows.Forms.DockStyle.Fill;
            малыйОбъемДо600ListControl.Location = new System.Drawing.Point(0, 0);
            малыйОбъемДо600ListControl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            малыйОбъемДо600ListControl.MinimumSize = new System.Drawing.Size(303, 65);
            малыйОбъемДо600ListControl.Name = "малыйОбъемДо600ListControl";
            малыйОбъемДо600ListControl.OpenActionSupported = true;
            малыйОбъемДо600ListControl.Size = new System.Drawing.Size(1205, 603);
            малыйОбъемДо600ListControl.TabIndex = 0;
            малыйОбъемДо600ListControl.УсловноеФорматированиеVisible = true;
            // 
            // xtraTabPageWithButtons3
            // 
            xtraTabPageWithButtons3.Controls.Add(услугиПоРемонтуПомещенийListControl);
            xtraTabPageWithButtons3.Name = "xtraTabPageWithButtons3";
            xtraTabPageWithButtons3.Size = new System.Drawing.Size(1205, 603);
            xtraTabPageWithButtons3.Text = "п.23 ч.1 ст.93";
            // 
            // услугиПоРемонтуПомещенийListControl
            // 
            услугиПоРемонтуПомещенийListControl.AddActionSupported = true;
            услугиПоРемонтуПомещенийListControl.AddCopyActionSupported = true;
            услугиПоРемонтуПомещенийListControl.DeleteActionSupported = true;
            услугиПоРемонтуПомещенийListControl.Dock = System.Windows.Forms.DockStyle.Fill;
            услугиПоРемонтуПомещенийListControl.Location = new System.Drawing.Point(0, 0);
            услугиПоРемонтуПомещенийListControl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            услугиПоРемонтуПомещенийListControl.MinimumSize = new System.Drawing.Size(303, 65);
            услугиПоРемонтуПомещенийListControl.Name = "услугиПоРемонтуПомещенийListControl";
            услугиПоРемонтуПомещенийListControl.OpenActionSupported = true;
            услугиПоРемонтуПомещенийListControl.Size = new System.Drawing.Size(1205, 603);
            услугиПоРемонтуПомещенийListControl.TabIndex = 0;
            услугиПоРемонтуПомещенийListControl.УсловноеФорматированиеVisible = true;
            // 
            // xtraTabPageWithButtons4
            // 
            xtraTabPageWithButtons4.Controls.Add(служебнаяКомандировкаListControl);
            xtraTabPageWithButtons4.Name = "xtraTabPageWithButtons4";
            xtraTabPageWithButtons4.Size = new System.Drawing.Size(1205, 603);
            xtraTabPageWithButtons4.Text = "п.26 ч.1 ст.93";
            // 
            // служебнаяКомандировкаListControl
            // 
            служебнаяКомандировкаListControl.AddActionSupported = true;
            служебнаяКомандировкаListControl.AddCopyActionSupported = true;
            служебнаяКомандировкаListControl.DeleteActionSupported = true;
            служебнаяКомандировкаListControl.Dock = System.Windows.Forms.DockStyle.Fill;
            служебнаяКомандировкаListControl.Location = new System.Drawing.Point(0, 0);
            служебнаяКомандировкаListControl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            служебнаяКомандировкаListControl.MinimumSize = new System.Drawing.Size(303, 65);
            служебнаяКомандировкаListControl.Name = "служебнаяКомандировкаListControl";
            служебнаяКомандировкаListControl.OpenActionSupported = true;
            служебнаяКомандировкаListControl.Size = new System.Drawing.Size(1205, 603);
            служебнаяКомандировкаListControl.TabIndex = 0;
            служебнаяКомандировкаListControl.УсловноеФорматированиеVisible = true;
            // 
            // xtraTabPageWithButtons5
            // 
            xtraTabPageWithButtons5.Controls.Add(преподавательскиеУслугиListControl);
            xtraTabPageWithButtons5.Name = "xtraTabPageWithButtons5";
            xtraTabPageWithButtons5.Size = new System.Drawing.Size(1205, 603);
            xtraTabPageWithButtons5.Text = "п.33 ч.1 ст.93";
            // 
            // преподавательскиеУслугиListControl
            // 
            преподавательскиеУслугиListControl.AddActionSupported = true;
            преподавательскиеУслугиListControl.AddCopyActionSupported = true;
            преподавательскиеУслугиListControl.DeleteActionSupported = true;
            преподавательскиеУслугиListControl.Dock = System.Windows.Forms.DockStyle.Fill;
            преподавательскиеУслугиListControl.Location = new System.Drawing.Point(0, 0);
            преподавательскиеУслугиListControl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            преподавательскиеУслугиListControl.MinimumSize = new System.Drawing.Size(303, 65);
            преподавательскиеУслугиListControl.Name = "преподавательскиеУслугиListControl";
            преподавательскиеУслугиListControl.OpenActionSupported = true;
            преподавательскиеУслугиListControl.Size = new System.Drawing.Size(1205, 603);
            преподавательскиеУслугиListControl.TabIndex = 0;
            преподавательскиеУслугиListControl.УсловноеФорматированиеVisible = true;
            // 
            // xtraTabPageWithButtons7
            // 
            xtraTabPageWithButtons7.Controls.Add(обработкаСтатистическихДанныхListControl);
            xtraTabPageWithButtons7.Name = "xtraTabPageWithButtons7";
            xtraTabPageWithButtons7.Size = new System.Drawing.Size(1205, 603);
            xtraTabPageWithButtons7.Text = "п.42 ч.1 ст.93";
            // 
            // обработкаСтатистическихДанныхListControl
            // 
            обработкаСтатистическихДанныхListControl.AddActionSupported = true;
            обработкаСтатистическихДанныхListControl.AddCopyActionSupported = true;
            обработкаСтатистическихДанныхListControl.DeleteActionSupported = true;
            обработкаСтатистическихДанныхListControl.Dock = System.Windows.Forms.DockStyle.Fill;
            обработкаСтатистическихДанныхListControl.Location = new System.Drawing.Point(0, 0);
            обработкаСтатистическихДанныхListControl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            обработкаСтатистическихДанныхListControl.MinimumSize = new System.Drawing.Size(303, 65);
            обработкаСтатистическихДанныхListControl.Name = "обработкаСтатистическихДанныхListControl";
            обработкаСтатистическихДанныхListControl.OpenActionSupported = true;
            обработкаСтатистическихДанныхListControl.Size = new System.Drawing.Size(1205, 603);
            обработкаСтатистическихДанныхListControl.TabIndex = 0;
            обработкаСтатистическихДанныхListControl.УсловноеФорматированиеVisible = true;
            // 
            // xtraTabPageWithButtons8
            // 
            xtraTabPageWithButtons8.Controls.Add(итоговыеПозицииListControlДоступКБазам);
            xtraTabPageWithButtons8.Name = "xtraTabPageWithButtons8";
            xtraTabPageWithButtons8.Size = new System.Drawing.Size(1205, 603);
            xtraTabPageWithButtons8.Text = "п.44 ч.1 ст.93";
            // 
            // итоговыеПозицииListControlДоступКБазам
            // 
            итоговыеПозицииListControlДоступКБазам.AddActionSupported = true;
            итоговыеПозицииListControlДоступКБазам.AddCopyActionSupported = true;
            итоговыеПозицииListControlДоступКБазам.DeleteActionSupported = true;
            итоговыеПозицииListControlДоступКБазам.Dock = System.Windows.Forms.DockStyle.Fill;
            итоговыеПозицииListControlДоступКБазам.Location = new System.Drawing.Point(0, 0);
            итоговыеПозицииListControlДоступКБазам.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            итоговыеПозицииListControlДоступКБазам.MinimumSize = new System.Drawing.Size(303, 65);
            итоговыеПозицииListControlДоступКБазам.Name = "итоговыеПозицииListControlДоступКБазам";
            итоговыеПозицииListControlДоступКБазам.OpenActionSupported = true;
            итоговыеПозицииListControlДоступКБазам.Size = new System.Drawing.Size(1205, 603);
            итоговыеПозицииListControlДоступКБазам.TabIndex = 0;
            итоговыеПозицииListControlДоступКБазам.УсловноеФорматированиеVisible = true;
            // 
            // xtraTabPageWithButtons9
            // 
            xtraTabPageWithButtons9.Controls.Add(лекарственныеСредстваListControl);
            xtraTabPageWithButtons9.Name = "xtraTabPageWithButtons9";
            xtraTabPageWithButtons9.Size = new System.Drawing.Size(1205, 603);
            xtraTabPageWithButtons9.Text = "п.7 ч.2 ст.83";
            // 
            // лекарственныеСредстваListControl
            // 
            лекарственныеСредстваListControl.AddActionSupported = true;
            лекарственныеСредстваListControl.AddCopyActionSupported = true;
            лекарственныеСредстваListControl.DeleteActionSupported = true;
            лекарственныеСредстваListControl.Dock = System.Windows.Forms.DockStyle.Fill;
            лекарственныеСредстваListControl.Location = new System.Drawing.Point(0, 0);
            лекарственныеСредстваListControl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            лекарственныеСредстваListControl.MinimumSize = new System.Drawing.Size(303, 65);
            лекарственныеСредстваListControl.Name = "лекарственныеСредстваListControl";
            лекарственныеСредстваListControl.OpenActionSupported = true;
            лекарственныеСредстваListControl.Size = new System.Drawing.Size(1205, 603);
            лекарственныеСредстваListControl.TabIndex = 0;
            лекарственныеСредстваListControl.УсловноеФорматированиеVisible = true;
            // 
            // xtraTabPageWithButtons11
            // 
            xtraTabPageWithButtons11.Controls.Add(лекарственныеСредства2022ListControl);
            xtraTabPageWithButtons11.Name = "xtraTabPageWithButtons11";
            xtraTabPageWithButtons11.Size = new System.Drawing.Size(1205, 603);
            xtraTabPageWithButtons11.Text = "пп.г п.2 ч.10 ст.24";
            // 
            // лекарственныеСредства2022ListControl
            // 
            лекарственныеСредства2022ListControl.AddActionSupported = true;
            лекарственныеСредства2022ListControl.AddCopyActionSupported = true;
            лекарственныеСредства2022ListControl.DeleteActionSupported = true;
            лекарственныеСредства2022ListControl.Dock = System.Windows.Forms.DockStyle.Fill;
            лекарственныеСредства2022ListControl.Location = new System.Drawing.Point(0, 0);
            лекарственныеСредства2022ListControl.MinimumSize = new System.Drawing.Size(303, 65);
            лекарственныеСредства2022ListControl.Name = "лекарственныеСредства2022ListControl";
            лекарственныеСредства2022ListControl.OpenActionSupported = true;
            лекарственныеСредства2022ListControl.Size = new System.Drawing.Size(1205, 603);
            лекарственныеСредства2022ListControl.TabIndex = 0;
            лекарственныеСредства2022ListControl.УсловноеФорматированиеVisible = true;
            // 
            // xtraTabPageWithButtons10
            // 
            xtraTabPageWithButtons10.Controls.Add(единственныйПоставщикListControl);
            xtraTabPageWithButtons10.Name = "xtraTabPageWithButtons10";
            xtraTabPageWithButtons10.Size = new System.Drawing.Size(1205, 603);
            xtraTabPageWithButtons10.Text = "ч.12 ст.93";
            // 
            // единственныйПоставщикListControl
            // 
            единственныйПоставщикListControl.AddActionSupported = true;
            единственныйПоставщикListControl.AddCopyActionSupported = true;
            единственныйПоставщикListControl.DeleteActionSupported = true;
            единственныйПоставщикListControl.Dock = System.Windows.Forms.DockStyle.Fill;
            единственныйПоставщикListControl.Location = new System.Drawing.Point(0, 0);
            единственныйПоставщикListControl.MinimumSize = new System.Drawing.Size(303, 65);
            единственныйПоставщикListControl.Name = "единственныйПоставщикListControl";
            единственныйПоставщикListControl.OpenActionSupported = true;
            единственныйПоставщикListControl.Size = new System.Drawing.Size(1205, 603);
            единственныйПоставщикListControl.TabIndex = 0;
            единственныйПоставщикListControl.УсловноеФорматированиеVisible = true;
            // 
            // layoutControlGroup7
            // 
            layoutControlGroup7.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup7.GroupBordersVisible = false;
            layoutControlGroup7.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            layoutControlItem12});
            layoutControlGroup7.Name = "Root";
            layoutControlGroup7.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlGroup7.Size = new System.Drawing.Size(1324, 613);
            layoutControlGroup7.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            layoutControlItem12.Control = xtraTabControlWithButtons1;
            layoutControlItem12.Location = new System.Drawing.Point(0, 0);
            layoutControlItem12.Name = "layoutControlItem12";
            layoutControlItem12.Size = new System.Drawing.Size(1324, 613);
            layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem12.TextVisible = false;
            // 
            // layoutControl2
            // 
            layoutControl2.BackColor = System.Drawing.Color.White;
            layoutControl2.Controls.Add(regNumLabel);
            layoutControl2.Controls.Add(заказчикLookup);
            layoutControl2.Controls.Add(btnUpdate);
            layoutControl2.Controls.Add(labelControlEisVersion);
            layoutControl2.Controls.Add(labelControl2);
            layoutControl2.Controls.Add(labelControl1);
            layoutControl2.Controls.Add(labelВерсияЕИС);
            layoutControl2.Controls.Add(npaLabel);
            layoutControl2.Controls.Add(журналверсийButton);
            layoutControl2.Controls.Add(веисButton);
            layoutControl2.Controls.Add(печатьButton);
            layoutControl2.Controls.Add(проверитьButton);
            layoutControl2.Controls.Add(customerLabel);
            layoutControl2.Controls.Add(yearLabel);
            layoutControl2.Controls.Add(_итоговыеПоказателиControl1);
            layoutControl2.Controls.Add(ответственныйЗаУтверждениеdxLookupControl);
            layoutControl2.Controls.Add(датаВерсииdateEdit);
            layoutControl2.Controls.Add(датаБазовойВерсииdateEdit);
            layoutControl2.Location = new System.Drawing.Point(11, 41);
            layoutControl2.Margin = new System.Windows.Forms.Padding(0);
            layoutControl2.Name = "layoutControl2";
            layoutControl2.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1027, 166, 711, 461);
            layoutControl2.Root = Root;
            layoutControl2.Size = new System.Drawing.Size(1328, 617);
            layoutControl2.TabIndex = 4;
            layoutControl2.Text = "layoutControl2";
            // 
            // regNumLabel
            // 
            regNumLabel.Location = new System.Drawing.Point(17, 140);
            regNumLabel.Name = "regNumLabel";
            regNumLabel.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            regNumLabel.Properties.Appearance.Options.UseFont = true;
            editorButtonImageOptions1.Image = ((System.Drawing.Image)(resources.GetObject("editorButtonImageOptions1.Image")));
            regNumLabel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "Открыть в ЕИС", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            regNumLabel.Properties.NullValuePrompt = "Реестровый номер плана-графика присваивается ЕИС";
            regNumLabel.Properties.NullValuePromptShowForEmptyValue = true;
            regNumLabel.Properties.ShowNullValuePromptWhenFocused = true;
            regNumLabel.Size = new System.Drawing.Size(509, 24);
            regNumLabel.StyleController = layoutControl2;
            regNumLabel.TabIndex = 29;
            regNumLabel.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(regNumLabel_ButtonClick);
            // 
            // заказчикLookup
            // 
            заказчикLookup.Location = new System.Drawing.Point(1004, 140);
            заказчикLookup.Margin = new System.Windows.Forms.Padding(0);
            заказчикLookup.MaximumSize = new System.Drawing.Size(300, 21);
            заказчикLookup.MinimumSize = new System.Drawing.Size(300, 21);
            заказчикLookup.Name = "заказчикLookup";
            заказчикLookup.SelectedItem = null;
            заказчикLookup.ShowToolTips = true;
            заказчикLookup.Size = new System.Drawing.Size(300, 21);
            заказчикLookup.SupressChangeEventOnAssign = false;
            заказчикLookup.SupressRedundantEventOnSelect = false;
            заказчикLookup.TabIndex = 26;
            заказчикLookup.ToolTipController = null;
            // 
            // btnUpdate
            // 
            btnUpdate.AllowFocus = false;
            btnUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            btnUpdate.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnUpdate.ImageOptions.Image")));
            btnUpdate.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            btnUpdate.Location = new System.Drawing.Point(751, 38);
            btnUpdate.Margin = new System.Windows.Forms.Padding(0);
            btnUpdate.Name = "btnUpdate";
            btnUpdate.Size = new System.Drawing.Size(30, 25);
            btnUpdate.StyleController = layoutControl2;
            btnUpdate.TabIndex = 25;
            btnUpdate.ToolTip = "Обновить данные из ЕИС";
            // 
            // labelControlEisVersion
            // 
            labelControlEisVersion.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            labelControlEisVersion.Appearance.Options.UseFont = true;
            labelControlEisVersion.Location = new System.Drawing.Point(748, 70);
            labelControlEisVersion.Name = "labelControlEisVersion";
            labelControlEisVersion.Size = new System.Drawing.Size(36, 31);
            labelControlEisVersion.StyleController = layoutControl2;
            labelControlEisVersion.TabIndex = 24;
            labelControlEisVersion.Text = "verEis";
            // 
            // labelControl2
            // 
            labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            labelControl2.Appearance.Options.UseFont = true;
            labelControl2.Location = new System.Drawing.Point(517, 70);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new System.Drawing.Size(227, 31);
            labelControl2.StyleController = layoutControl2;
            labelControl2.TabIndex = 23;
            labelControl2.Text = "Версия план-графика в ЕИС:";
            // 
            // labelControl1
            // 
            labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            labelControl1.Appearance.Options.UseFont = true;
            labelControl1.Location = new System.Drawing.Point(517, 35);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(187, 31);
            labelControl1.StyleController = layoutControl2;
            labelControl1.TabIndex = 22;
            labelControl1.Text = "Версия план-графика:";
            // 
            // labelВерсияЕИС
            // 
            labelВерсияЕИС.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            labelВерсияЕИС.Appearance.Options.UseFont = true;
            labelВерсияЕИС.Location = new System.Drawing.Point(708, 35);
            labelВерсияЕИС.Name = "labelВерсияЕИС";
            labelВерсияЕИС.Size = new System.Drawing.Size(36, 31);
            labelВерсияЕИС.StyleController = layoutControl2;
            labelВерсияЕИС.TabIndex = 21;
            labelВерсияЕИС.Text = "ver";
            // 
            // npaLabel
            // 
            npaLabel.BackColor = System.Drawing.Color.Transparent;
            npaLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            npaLabel.Location = new System.Drawing.Point(17, 105);
            npaLabel.Name = "npaLabel";
            npaLabel.Size = new System.Drawing.Size(696, 31);
            npaLabel.TabIndex = 19;
            npaLabel.Text = "npaLabel";
            npaLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // журналверсийButton
            // 
            журналверсийButton.ImageOptions.Image = Costs.Presentation.Properties.Resources.versions_16x16;
            журналверсийButton.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            журналверсийButton.Location = new System.Drawing.Point(467, 178);
            журналверсийButton.Name = "журналверсийButton";
            журналверсийButton.Size = new System.Drawing.Size(146, 22);
            журналверсийButton.StyleController = layoutControl2;
            журналверсийButton.TabIndex = 18;
            журналверсийButton.Text = "Журнал версий";
            журналверсийButton.Click += new System.EventHandler(журналверсийButton_Click);
            // 
            // веисButton
            // 
            веисButton.ImageOptions.Image = Costs.Presentation.Properties.Resources.exportoos_16x16;
            веисButton.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            веисButton.Location = new System.Drawing.Point(317, 178);
            веисButton.Name = "веисButton";
            веисButton.Size = new System.Drawing.Size(141, 22);
            веисButton.StyleController = layoutControl2;
            веисButton.TabIndex = 17;
            веисButton.Text = "Отправить в ЕИС";
            веисButton.Click += new System.EventHandler(веисButton_Click);
            // 
            // печатьButton
            // 
            печатьButton.ImageOptions.Image = Costs.Presentation.Properties.Resources.print_form_16x16;
            печатьButton.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            печатьButton.Location = new System.Drawing.Point(167, 178);
            печатьButton.Name = "печатьButton";
            печатьButton.Size = new System.Drawing.Size(141, 22);
            печатьButton.StyleController = layoutControl2;
            печатьButton.TabIndex = 16;
            печатьButton.Text = "Печатная форма";
            печатьButton.Click += new System.EventHandler(печатьButton_Click);
            // 
            // проверитьButton
            // 
            проверитьButton.ImageOptions.Image = Costs.Presentation.Properties.Resources.apply_16x16;
            проверитьButton.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            проверитьButton.Location = new System.Drawing.Point(17, 178);
            проверитьButton.Name = "проверитьButton";
            проверитьButton.Size = new System.Drawing.Size(141, 22);
            проверитьButton.StyleController = layoutControl2;
            проверитьButton.TabIndex = 15;
            проверитьButton.Text = "Проверить";
            проверитьButton.CheckedChanged += new System.EventHandler(проверитьButton_CheckedChanged);
            // 
            // customerLabel
            // 
            customerLabel.BackColor = System.Drawing.Color.Transparent;
            customerLabel.Font = new System.Drawing.Font("Tahoma", 10F);
            customerLabel.Location = new System.Drawing.Point(17, 70);
            customerLabel.Name = "customerLabel";
            customerLabel.Size = new System.Drawing.Size(496, 31);
            customerLabel.TabIndex = 13;
            customerLabel.Text = "customerLabel";
            customerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // yearLabel
            // 
            yearLabel.BackColor = System.Drawing.Color.Transparent;
            yearLabel.Font = new System.Drawing.Font("Tahoma", 10F);
            yearLabel.Location = new System.Drawing.Point(17, 35);
            yearLabel.Name = "yearLabel";
            yearLabel.Size = new System.Drawing.Size(496, 31);
            yearLabel.TabIndex = 12;
            yearLabel.Text = "yearLabel";
            yearLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _итоговыеПоказателиControl1
            // 
            _итоговыеПоказателиControl1.Location = new System.Drawing.Point(14, 249);
            _итоговыеПоказателиControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            _итоговыеПоказателиControl1.Name = "_итоговыеПоказателиControl1";
            _итоговыеПоказателиControl1.Size = new System.Drawing.Size(1320, 303);
            _итоговыеПоказателиControl1.TabIndex = 11;
            // 
            // ответственныйЗаУтверждениеdxLookupControl
            // 
            ответственныйЗаУтверждениеdxLookupControl.Location = new System.Drawing.Point(1034, 110);
            ответственныйЗаУтверждениеdxLookupControl.Margin = new System.Windows.Forms.Padding(0);
            ответственныйЗаУтверждениеdxLookupControl.MaximumSize = new System.Drawing.Size(300, 21);
            ответственныйЗаУтверждениеdxLookupControl.MinimumSize = new System.Drawing.Size(300, 21);
            ответственныйЗаУтверждениеdxLookupControl.Name = "ответственныйЗаУтверждениеdxLookupControl";
            ответственныйЗаУтверждениеdxLookupControl.SelectedItem = null;
            ответственныйЗаУтверждениеdxLookupControl.ShowToolTips = true;
            ответственныйЗаУтверждениеdxLookupControl.Size = new System.Drawing.Size(300, 21);
            ответственныйЗаУтверждениеdxLookupControl.SupressChangeEventOnAssign = false;
            ответственныйЗаУтверждениеdxLookupControl.SupressRedundantEventOnSelect = false;
            ответственныйЗаУтверждениеdxLookupControl.TabIndex = 9;
            ответственныйЗаУтверждениеdxLookupControl.ToolTipController = null;
            // 
            // датаВерсииdateEdit
            // 
            датаВерсииdateEdit.EditValue = null;
            датаВерсииdateEdit.Location = new System.Drawing.Point(1034, 75);
            датаВерсииdateEdit.MaximumSize = new System.Drawing.Size(100, 20);
            датаВерсииdateEdit.MinimumSize = new System.Drawing.Size(100, 20);
            датаВерсииdateEdit.Name = "датаВерсииdateEdit";
            датаВерсииdateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            датаВерсииdateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            датаВерсииdateEdit.Size = new System.Drawing.Size(100, 20);
            датаВерсииdateEdit.StyleController = layoutControl2;
            датаВерсииdateEdit.TabIndex = 5;
            // 
            // датаБазовойВерсииdateEdit
            // 
            датаБазовойВерсииdateEdit.EditValue = null;
            датаБазовойВерсииdateEdit.Location = new System.Drawing.Point(1034, 40);
            датаБазовойВерсииdateEdit.MaximumSize = new System.Drawing.Size(100, 20);
            датаБазовойВерсииdateEdit.MinimumSize = new System.Drawing.Size(100, 20);
            датаБазовойВерсииdateEdit.Name = "датаБазовойВерсииdateEdit";
            датаБазовойВерсииdateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            датаБазовойВерсииdateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            датаБазовойВерсииdateEdit.Size = new System.Drawing.Size(100, 20);
            датаБазовойВерсииdateEdit.StyleController = layoutControl2;
            датаБазовойВерсииdateEdit.TabIndex = 4;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            layoutControlGroup5,
            layoutControlGroup8,
            emptySpaceItem5});
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            Root.Size = new System.Drawing.Size(1348, 600);
            Root.TextVisible = false;
            // 
            // layoutControlGroup5
            // 
            layoutControlGroup5.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            layoutControlGroup5.AppearanceGroup.Options.UseFont = true;
            layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            layoutControlGroup2,
            layoutControlItem7,
            layoutControlItem2,
            layoutControlItem3,
            emptySpaceItem3,
            layoutControlItem22,
            layoutControlItem21});
            layoutControlGroup5.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup5.Name = "layoutControlGroup5";
            layoutControlGroup5.Size = new System.Drawing.Size(1348, 217);
            layoutControlGroup5.Text = "Общие сведения";
            // 
            // layoutControlGroup2
            // 
            layoutControlGroup2.AppearanceGroup.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            layoutControlGroup2.AppearanceGroup.Options.UseBorderColor = true;
            layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            layoutControlItem16,
            layoutControlItem17,
            layoutControlItem18,
            layoutControlItem19,
            layoutControlItem14,
            layoutControlItem13,
            layoutControlItem6,
            emptySpaceItem2,
            layoutControlItem11,
            layoutControlItem4,
            emptySpaceItem1,
            layoutControlItemEisVersionText,
            layoutControlItemEisVersion,
            layoutControlItemUpdateBtn,
            layoutControlItem23,
            layoutControlItem15});
            layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup2.Name = "layoutControlGroup2";
            layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlGroup2.Size = new System.Drawing.Size(777, 175);
            layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlItem16
            // 
            layoutControlItem16.Control = проверитьButton;
            layoutControlItem16.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            layoutControlItem16.Location = new System.Drawing.Point(0, 143);
            layoutControlItem16.MaxSize = new System.Drawing.Size(150, 26);
            layoutControlItem16.MinSize = new System.Drawing.Size(150, 26);
            layoutControlItem16.Name = "layoutControlItem16";
            layoutControlItem16.Size = new System.Drawing.Size(150, 26);
            layoutControlItem16.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem16.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 5, 0, 0);
            layoutControlItem16.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem16.TextVisible = false;
            layoutControlItem16.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem17
            // 
            layoutControlItem17.Control = печатьButton;
            layoutControlItem17.Location = new System.Drawing.Point(150, 143);
            layoutControlItem17.MaxSize = new System.Drawing.Size(150, 26);
            layoutControlItem17.MinSize = new System.Drawing.Size(150, 26);
            layoutControlItem17.Name = "layoutControlItem17";
            layoutControlItem17.Size = new System.Drawing.Size(150, 26);
            layoutControlItem17.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem17.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 5, 0, 0);
            layoutControlItem17.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem17.TextVisible = false;
            // 
            // layoutControlItem18
            // 
            layoutControlItem18.Control = веисButton;
            layoutControlItem18.Location = new System.Drawing.Point(300, 143);
            layoutControlItem18.MaxSize = new System.Drawing.Size(150, 26);
            layoutControlItem18.MinSize = new System.Drawing.Size(150, 26);
            layoutControlItem18.Name = "layoutControlItem18";
            layoutControlItem18.Size = new System.Drawing.Size(150, 26);
            layoutControlItem18.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem18.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 5, 0, 0);
            layoutControlItem18.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem18.TextVisible = false;
            // 
            // layoutControlItem19
            // 
            layoutControlItem19.Control = журналверсийButton;
            layoutControlItem19.Location = new System.Drawing.Point(450, 143);
            layoutControlItem19.MaxSize = new System.Drawing.Size(150, 26);
            layoutControlItem19.MinSize = new System.Drawing.Size(150, 26);
            layoutControlItem19.Name = "layoutControlItem19";
            layoutControlItem19.Size = new System.Drawing.Size(150, 26);
            layoutControlItem19.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem19.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem19.TextVisible = false;
            layoutControlItem19.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem14
            // 
            layoutControlItem14.Control = customerLabel;
            layoutControlItem14.Location = new System.Drawing.Point(0, 35);
            layoutControlItem14.MaxSize = new System.Drawing.Size(500, 35);
            layoutControlItem14.MinSize = new System.Drawing.Size(500, 35);
            layoutControlItem14.Name = "layoutControlItem14";
            layoutControlItem14.OptionsPrint.AppearanceItemCaption.Options.UseTextOptions = true;
            layoutControlItem14.OptionsPrint.AppearanceItemCaption.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            layoutControlItem14.Size = new System.Drawing.Size(500, 35);
            layoutControlItem14.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem14.TextVisible = false;
            // 
            // layoutControlItem13
            // 
            layoutControlItem13.Control = yearLabel;
            layoutControlItem13.Location = new System.Drawing.Point(0, 0);
            layoutControlItem13.MaxSize = new System.Drawing.Size(500, 35);
            layoutControlItem13.MinSize = new System.Drawing.Size(500, 35);
            layoutControlItem13.Name = "layoutControlItem13";
            layoutControlItem13.OptionsPrint.AppearanceItemCaption.Options.UseTextOptions = true;
            layoutControlItem13.OptionsPrint.AppearanceItemCaption.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            layoutControlItem13.Size = new System.Drawing.Size(500, 35);
            layoutControlItem13.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem13.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.Control = npaLabel;
            layoutControlItem6.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            layoutControlItem6.Location = new System.Drawing.Point(0, 70);
            layoutControlItem6.MaxSize = new System.Drawing.Size(700, 35);
            layoutControlItem6.MinSize = new System.Drawing.Size(500, 35);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Size = new System.Drawing.Size(771, 35);
            layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem6.Text = "npaLabel";
            layoutControlItem6.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem6.TextLocation = DevExpress.Utils.Locations.Left;
            layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem6.TextToControlDistance = 0;
            layoutControlItem6.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            emptySpaceItem2.AllowHotTrack = false;
            emptySpaceItem2.Location = new System.Drawing.Point(0, 133);
            emptySpaceItem2.MinSize = new System.Drawing.Size(1, 10);
            emptySpaceItem2.Name = "emptySpaceItem2";
            emptySpaceItem2.Size = new System.Drawing.Size(771, 10);
            emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem11
            // 
            layoutControlItem11.Control = labelВерсияЕИС;
            layoutControlItem11.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            layoutControlItem11.Location = new System.Drawing.Point(691, 0);
            layoutControlItem11.MaxSize = new System.Drawing.Size(40, 35);
            layoutControlItem11.MinSize = new System.Drawing.Size(40, 35);
            layoutControlItem11.Name = "layoutControlItem11";
            layoutControlItem11.Size = new System.Drawing.Size(40, 35);
            layoutControlItem11.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem11.TextVisible = false;
            layoutControlItem11.TrimClientAreaToControl = false;
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 10F);
            layoutControlItem4.AppearanceItemCaption.Options.UseFont = true;
            layoutControlItem4.Control = labelControl1;
            layoutControlItem4.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            layoutControlItem4.Location = new System.Drawing.Point(500, 0);
            layoutControlItem4.MinSize = new System.Drawing.Size(181, 27);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new System.Drawing.Size(191, 35);
            layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem4.TextVisible = false;
            layoutControlItem4.TrimClientAreaToControl = false;
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.Location = new System.Drawing.Point(600, 143);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(171, 26);
            emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItemEisVersionText
            // 
            layoutControlItemEisVersionText.Control = labelControl2;
            layoutControlItemEisVersionText.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            layoutControlItemEisVersionText.Location = new System.Drawing.Point(500, 35);
            layoutControlItemEisVersionText.MinSize = new System.Drawing.Size(231, 27);
            layoutControlItemEisVersionText.Name = "layoutControlItemEisVersionText";
            layoutControlItemEisVersionText.Size = new System.Drawing.Size(231, 35);
            layoutControlItemEisVersionText.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItemEisVersionText.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItemEisVersionText.TextVisible = false;
            layoutControlItemEisVersionText.TrimClientAreaToControl = false;
            layoutControlItemEisVersionText.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItemEisVersion
            // 
            layoutControlItemEisVersion.Control = labelControlEisVersion;
            layoutControlItemEisVersion.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            layoutControlItemEisVersion.Location = new System.Drawing.Point(731, 35);
            layoutControlItemEisVersion.MaxSize = new System.Drawing.Size(40, 35);
            layoutControlItemEisVersion.MinSize = new System.Drawing.Size(40, 35);
            layoutControlItemEisVersion.Name = "layoutControlItemEisVersion";
            layoutControlItemEisVersion.Size = new System.Drawing.Size(40, 35);
            layoutControlItemEisVersion.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItemEisVersion.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItemEisVersion.TextVisible = false;
            layoutControlItemEisVersion.TrimClientAreaToControl = false;
            layoutControlItemEisVersion.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItemUpdateBtn
            // 
            layoutControlItemUpdateBtn.Control = btnUpdate;
            layoutControlItemUpdateBtn.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            layoutControlItemUpdateBtn.Location = new System.Drawing.Point(731, 0);
            layoutControlItemUpdateBtn.MaxSize = new System.Drawing.Size(40, 35);
            layoutControlItemUpdateBtn.MinSize = new System.Drawing.Size(40, 35);
            layoutControlItemUpdateBtn.Name = "layoutControlItemUpdateBtn";
            layoutControlItemUpdateBtn.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            layoutControlItemUpdateBtn.Size = new System.Drawing.Size(40, 35);
            layoutControlItemUpdateBtn.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItemUpdateBtn.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItemUpdateBtn.TextVisible = false;
            layoutControlItemUpdateBtn.TrimClientAreaToControl = false;
            // 
            // layoutControlItem23
            // 
            layoutControlItem23.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            layoutControlItem23.AppearanceItemCaption.Options.UseFont = true;
            layoutControlItem23.Control = regNumLabel;
            layoutControlItem23.Location = new System.Drawing.Point(0, 105);
            layoutControlItem23.Name = "layoutControlItem23";
            layoutControlItem23.Size = new System.Drawing.Size(513, 28);
            layoutControlItem23.Text = "Реестровый номер";
            layoutControlItem23.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem23.TextVisible = false;
            // 
            // layoutControlItem15
            // 
            layoutControlItem15.CustomizationFormText = "layoutControlItem21";
            layoutControlItem15.Location = new System.Drawing.Point(513, 105);
            layoutControlItem15.Name = "layoutControlItem15";
            layoutControlItem15.Size = new System.Drawing.Size(258, 28);
            layoutControlItem15.Text = "layoutControlItem21";
            layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem15.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            layoutControlItem7.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 10F);
            layoutControlItem7.AppearanceItemCaption.Options.UseFont = true;
            layoutControlItem7.Control = ответственныйЗаУтверждениеdxLookupControl;
            layoutControlItem7.Location = new System.Drawing.Point(777, 73);
            layoutControlItem7.MaxSize = new System.Drawing.Size(547, 35);
            layoutControlItem7.MinSize = new System.Drawing.Size(547, 35);
            layoutControlItem7.Name = "layoutControlItem7";
            layoutControlItem7.Size = new System.Drawing.Size(547, 35);
            layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem7.Spacing = new DevExpress.XtraLayout.Utils.Padding(30, 0, 5, 5);
            layoutControlItem7.Text = "Ответственный за утверждение";
            layoutControlItem7.TextSize = new System.Drawing.Size(210, 16);
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 10F);
            layoutControlItem2.AppearanceItemCaption.Options.UseFont = true;
            layoutControlItem2.Control = датаБазовойВерсииdateEdit;
            layoutControlItem2.Location = new System.Drawing.Point(777, 3);
            layoutControlItem2.MaxSize = new System.Drawing.Size(347, 35);
            layoutControlItem2.MinSize = new System.Drawing.Size(347, 35);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(547, 35);
            layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem2.Spacing = new DevExpress.XtraLayout.Utils.Padding(30, 0, 5, 5);
            layoutControlItem2.Text = "Дата утверждения базовой версии";
            layoutControlItem2.TextSize = new System.Drawing.Size(210, 16);
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 10F);
            layoutControlItem3.AppearanceItemCaption.Options.UseFont = true;
            layoutControlItem3.Control = датаВерсииdateEdit;
            layoutControlItem3.Location = new System.Drawing.Point(777, 38);
            layoutControlItem3.MaxSize = new System.Drawing.Size(347, 35);
            layoutControlItem3.MinSize = new System.Drawing.Size(347, 35);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(547, 35);
            layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem3.Spacing = new DevExpress.XtraLayout.Utils.Padding(30, 0, 5, 5);
            layoutControlItem3.Text = "Дата утверждения текущей версии";
            layoutControlItem3.TextSize = new System.Drawing.Size(210, 16);
            // 
            // emptySpaceItem3
            // 
            emptySpaceItem3.AllowHotTrack = false;
            emptySpaceItem3.Location = new System.Drawing.Point(777, 0);
            emptySpaceItem3.MaxSize = new System.Drawing.Size(0, 3);
            emptySpaceItem3.MinSize = new System.Drawing.Size(10, 3);
            emptySpaceItem3.Name = "emptySpaceItem3";
            emptySpaceItem3.Size = new System.Drawing.Size(547, 3);
            emptySpaceItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem22
            // 
            layoutControlItem22.Control = заказчикLookup;
            layoutControlItem22.Location = new System.Drawing.Point(777, 108);
            layoutControlItem22.MaxSize = new System.Drawing.Size(0, 24);
            layoutControlItem22.MinSize = new System.Drawing.Size(217, 24);
            layoutControlItem22.Name = "layoutControlItem22";
            layoutControlItem22.Size = new System.Drawing.Size(547, 24);
            layoutControlItem22.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem22.Text = "Заказчик ";
            layoutControlItem22.TextSize = new System.Drawing.Size(210, 13);
            layoutControlItem22.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem21
            // 
            layoutControlItem21.Location = new System.Drawing.Point(777, 132);
            layoutControlItem21.Name = "layoutControlItem21";
            layoutControlItem21.Size = new System.Drawing.Size(547, 43);
            layoutControlItem21.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem21.TextVisible = false;
            // 
            // layoutControlGroup8
            // 
            layoutControlGroup8.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            layoutControlGroup8.AppearanceGroup.Options.UseFont = true;
            layoutControlGroup8.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            layoutControlItem9});
            layoutControlGroup8.Location = new System.Drawing.Point(0, 217);
            layoutControlGroup8.Name = "layoutControlGroup8";
            layoutControlGroup8.Size = new System.Drawing.Size(1348, 349);
            layoutControlGroup8.Text = "Итоговые показатели";
            // 
            // layoutControlItem9
            // 
            layoutControlItem9.Control = _итоговыеПоказателиControl1;
            layoutControlItem9.Location = new System.Drawing.Point(0, 0);
            layoutControlItem9.Name = "layoutControlItem9";
            layoutControlItem9.Size = new System.Drawing.Size(1324, 307);
            layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem9.TextVisible = false;
            // 
            // emptySpaceItem5
            // 
            emptySpaceItem5.AllowHotTrack = false;
            emptySpaceItem5.CustomizationFormText = "emptySpaceItem4";
            emptySpaceItem5.Location = new System.Drawing.Point(0, 566);
            emptySpaceItem5.MaxSize = new System.Drawing.Size(5, 0);
            emptySpaceItem5.MinSize = new System.Drawing.Size(5, 10);
            emptySpaceItem5.Name = "emptySpaceItem5";
            emptySpaceItem5.Size = new System.Drawing.Size(1348, 34);
            emptySpaceItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            emptySpaceItem5.Text = "emptySpaceItem4";
            emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            tabbedControlGroup2});
            layoutControlGroup1.Name = "Root";
            layoutControlGroup1.Size = new System.Drawing.Size(1354, 673);
            layoutControlGroup1.TextVisible = false;
            // 
            // tabbedControlGroup2
            // 
            tabbedControlGroup2.AppearanceGroup.BackColor = System.Drawing.Color.Transparent;
            tabbedControlGroup2.AppearanceGroup.Options.UseBackColor = true;
            tabbedControlGroup2.AppearanceItemCaption.BackColor = System.Drawing.Color.Transparent;
            tabbedControlGroup2.AppearanceItemCaption.Options.UseBackColor = true;
            tabbedControlGroup2.AppearanceTabPage.Header.BackColor = System.Drawing.Color.Transparent;
            tabbedControlGroup2.AppearanceTabPage.Header.Font = new System.Drawing.Font("Tahoma", 12F);
            tabbedControlGroup2.AppearanceTabPage.Header.Options.UseBackColor = true;
            tabbedControlGroup2.AppearanceTabPage.Header.Options.UseFont = true;
            tabbedControlGroup2.AppearanceTabPage.Header.Options.UseTextOptions = true;
            tabbedControlGroup2.AppearanceTabPage.Header.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            tabbedControlGroup2.AppearanceTabPage.Header.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            tabbedControlGroup2.AppearanceTabPage.HeaderActive.BackColor = System.Drawing.Color.Transparent;
            tabbedControlGroup2.AppearanceTabPage.HeaderActive.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Bold);
            tabbedControlGroup2.AppearanceTabPage.HeaderActive.Options.UseBackColor = true;
            tabbedControlGroup2.AppearanceTabPage.HeaderActive.Options.UseFont = true;
            tabbedControlGroup2.AppearanceTabPage.HeaderActive.Options.UseTextOptions = true;
            tabbedControlGroup2.AppearanceTabPage.HeaderActive.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            tabbedControlGroup2.AppearanceTabPage.HeaderActive.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            tabbedControlGroup2.AppearanceTabPage.HeaderDisabled.BackColor = System.Drawing.Color.Transparent;
            tabbedControlGroup2.AppearanceTabPage.HeaderDisabled.Options.UseBackColor = true;
            tabbedControlGroup2.AppearanceTabPage.HeaderHotTracked.BackColor = System.Drawing.Color.Transparent;
            tabbedControlGroup2.AppearanceTabPage.HeaderHotTracked.Font = new System.Drawing.Font("Tahoma", 12F);
            tabbedControlGroup2.AppearanceTabPage.HeaderHotTracked.Options.UseBackColor = true;
            tabbedControlGroup2.AppearanceTabPage.HeaderHotTracked.Options.UseFont = true;
            tabbedControlGroup2.AppearanceTabPage.HeaderHotTracked.Options.UseTextOptions = true;
            tabbedControlGroup2.AppearanceTabPage.HeaderHotTracked.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            tabbedControlGroup2.AppearanceTabPage.HeaderHotTracked.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            tabbedControlGroup2.AppearanceTabPage.PageClient.BackColor = System.Drawing.Color.Lime;
            tabbedControlGroup2.AppearanceTabPage.PageClient.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            tabbedControlGroup2.AppearanceTabPage.PageClient.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            tabbedControlGroup2.AppearanceTabPage.PageClient.Options.UseBackColor = true;
            tabbedControlGroup2.AppearanceTabPage.PageClient.Options.UseBorderColor = true;
            tabbedControlGroup2.CustomizationFormText = "tabbedControlGroup1";
            tabbedControlGroup2.HeaderAutoFill = DevExpress.Utils.DefaultBoolean.True;
            tabbedControlGroup2.Location = new System.Drawing.Point(0, 0);
            tabbedControlGroup2.Name = "tabbedControlGroup2";
            tabbedControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            tabbedControlGroup2.SelectedTabPage = общееlayoutControlGroup;
            tabbedControlGroup2.SelectedTabPageIndex = 0;
            tabbedControlGroup2.Size = new System.Drawing.Size(1334, 653);
            tabbedControlGroup2.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            tabbedControlGroup2.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            общееlayoutControlGroup,
            позицииlayoutControlGroup,
            особыеlayoutControlGroup});
            tabbedControlGroup2.Text = "tabbedControlGroup1";
            // 
            // особыеlayoutControlGroup
            // 
            особыеlayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            layoutControlItem8});
            особыеlayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            особыеlayoutControlGroup.Name = "особыеlayoutControlGroup";
            особыеlayoutControlGroup.Size = new System.Drawing.Size(1328, 617);
            особыеlayoutControlGroup.Text = "Особые закупки";
            // 
            // layoutControlItem8
            // 
            layoutControlItem8.Control = layoutControl4;
            layoutControlItem8.Location = new System.Drawing.Point(0, 0);
            layoutControlItem8.Name = "layoutControlItem8";
            layoutControlItem8.Size = new System.Drawing.Size(1328, 617);
            layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem8.TextVisible = false;
            // 
            // общееlayoutControlGroup
            // 
            общееlayoutControlGroup.AppearanceGroup.BackColor = System.Drawing.Color.Transparent;
            общееlayoutControlGroup.AppearanceGroup.Options.UseBackColor = true;
            общееlayoutControlGroup.CustomizationFormText = "Общее";
            общееlayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            layoutControlItem1});
            общееlayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            общееlayoutControlGroup.Name = "общееlayoutControlGroup";
            общееlayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            общееlayoutControlGroup.Size = new System.Drawing.Size(1328, 617);
            общееlayoutControlGroup.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            общееlayoutControlGroup.Text = "Общая информация";
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.AppearanceItemCaption.BackColor = System.Drawing.Color.Transparent;
            layoutControlItem1.AppearanceItemCaption.Options.UseBackColor = true;
            layoutControlItem1.Control = layoutControl2;
            layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlItem1.Size = new System.Drawing.Size(1328, 617);
            layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem1.TextVisible = false;
            // 
            // позицииlayoutControlGroup
            // 
            позицииlayoutControlGroup.AppearanceGroup.BackColor = System.Drawing.Color.Yellow;
            позицииlayoutControlGroup.AppearanceGroup.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            позицииlayoutControlGroup.AppearanceGroup.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            позицииlayoutControlGroup.AppearanceGroup.Options.UseBackColor = true;
            позицииlayoutControlGroup.AppearanceGroup.Options.UseBorderColor = true;
            позицииlayoutControlGroup.AppearanceItemCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            позицииlayoutControlGroup.AppearanceItemCaption.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            позицииlayoutControlGroup.AppearanceItemCaption.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            позицииlayoutControlGroup.AppearanceItemCaption.Options.UseBackColor = true;
            позицииlayoutControlGroup.AppearanceItemCaption.Options.UseBorderColor = true;
            позицииlayoutControlGroup.CustomizationFormText = "Позиции";
            позицииlayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            layoutControlItem5});
            позицииlayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            позицииlayoutControlGroup.Name = "позицииlayoutControlGroup";
            позицииlayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            позицииlayoutControlGroup.Size = new System.Drawing.Size(1328, 617);
            позицииlayoutControlGroup.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            позицииlayoutControlGroup.Text = "Позиции";
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = layoutControl3;
            layoutControlItem5.Location = new System.Drawing.Point(0, 0);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlItem5.Size = new System.Drawing.Size(1328, 617);
            layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem5.TextVisible = false;
            // 
            // tabbedControlGroup1
            // 
            tabbedControlGroup1.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            tabbedControlGroup1.AppearanceGroup.Options.UseFont = true;
            tabbedControlGroup1.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            tabbedControlGroup1.AppearanceItemCaption.Options.UseFont = true;
            tabbedControlGroup1.AppearanceTabPage.Header.Options.UseTextOptions = true;
            tabbedControlGroup1.AppearanceTabPage.Header.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            tabbedControlGroup1.AppearanceTabPage.Header.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            tabbedControlGroup1.AppearanceTabPage.HeaderActive.BorderColor = System.Drawing.SystemColors.ActiveCaption;
            tabbedControlGroup1.AppearanceTabPage.HeaderActive.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            tabbedControlGroup1.AppearanceTabPage.HeaderActive.Options.UseBorderColor = true;
            tabbedControlGroup1.AppearanceTabPage.HeaderActive.Options.UseFont = true;
            tabbedControlGroup1.AppearanceTabPage.HeaderActive.Options.UseTextOptions = true;
            tabbedControlGroup1.AppearanceTabPage.HeaderActive.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            tabbedControlGroup1.AppearanceTabPage.HeaderActive.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            tabbedControlGroup1.CustomizationFormText = "tabbedControlGroup1";
            tabbedControlGroup1.HeaderAutoFill = DevExpress.Utils.DefaultBoolean.True;
            tabbedControlGroup1.HeaderOrientation = DevExpress.XtraTab.TabOrientation.Horizontal;
            tabbedControlGroup1.Location = new System.Drawing.Point(0, 40);
            tabbedControlGroup1.Name = "tabbedControlGroup1";
            tabbedControlGroup1.SelectedTabPage = null;
            tabbedControlGroup1.SelectedTabPageIndex = -1;
            tabbedControlGroup1.Size = new System.Drawing.Size(780, 345);
            tabbedControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            tabbedControlGroup1.TextLocation = DevExpress.Utils.Locations.Default;
            // 
            // popupMenuСкрытоеМеню
            // 
            popupMenuСкрытоеМеню.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(barCheckItemОтправлятьВнешниеНомераПозиций)});
            popupMenuСкрытоеМеню.Manager = barManager1;
            popupMenuСкрытоеМеню.Name = "popupMenuСкрытоеМеню";
            // 
            // barCheckItemОтправлятьВнешниеНомераПозиций
            // 
            barCheckItemОтправлятьВнешниеНомераПозиций.Caption = "Отправлять внешние номера позиций";
            barCheckItemОтправлятьВнешниеНомераПозиций.Id = 0;
            barCheckItemОтправлятьВнешниеНомераПозиций.Name = "barCheckItemОтправлятьВнешниеНомераПозиций";
            // 
            // barManager1
            // 
            barManager1.DockControls.Add(barDockControlTop);
            barManager1.DockControls.Add(barDockControlBottom);
            barManager1.DockControls.Add(barDockControlLeft);
            barManager1.DockControls.Add(barDockControlRight);
            barManager1.Form = this;
            barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            barCheckItemОтправлятьВнешниеНомераПозиций});
            barManager1.MaxItemId = 1;
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            barDockControlTop.Location = new System.Drawing.Point(0, 0);
            barDockControlTop.Manager = barManager1;
            barDockControlTop.Size = new System.Drawing.Size(1275, 0);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            barDockControlBottom.Location = new System.Drawing.Point(0, 735);
            barDockControlBottom.Manager = barManager1;
            barDockControlBottom.Size = new System.Drawing.Size(1275, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            barDockControlLeft.Manager = barManager1;
            barDockControlLeft.Size = new System.Drawing.Size(0, 735);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            barDockControlRight.Location = new System.Drawing.Point(1275, 0);
            barDockControlRight.Manager = barManager1;
            barDockControlRight.Size = new System.Drawing.Size(0, 735);
            // 
            // TenderPlan20EditView
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1275, 735);
            Controls.Add(layoutControl1);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            MinimumSize = new System.Drawing.Size(1291, 774);
            Name = "TenderPlan20EditView";
            Text = "";
            Title = "";
            Load += new System.EventHandler(TenderPlan20EditView_Load);
            Controls.SetChildIndex(barDockControlTop, 0);
            Controls.SetChildIndex(barDockControlBottom, 0);
            Controls.SetChildIndex(barDockControlRight, 0);
            Controls.SetChildIndex(barDockControlLeft, 0);
            Controls.SetChildIndex(buttonPanel, 0);
            Controls.SetChildIndex(layoutControl1, 0);
            ((System.ComponentModel.ISupportInitialize)(buttonPanel)).EndInit();
            buttonPanel.ResumeLayout(false);
            buttonPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(layoutControl1)).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(layoutControl3)).EndInit();
            layoutControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControl4)).EndInit();
            layoutControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(xtraTabControlWithButtons1)).EndInit();
            xtraTabControlWithButtons1.ResumeLayout(false);
            xtraTabPageWithButtons1.ResumeLayout(false);
            xtraTabPageWithButtons2.ResumeLayout(false);
            xtraTabPageWithButtons3.ResumeLayout(false);
            xtraTabPageWithButtons4.ResumeLayout(false);
            xtraTabPageWithButtons5.ResumeLayout(false);
            xtraTabPageWithButtons7.ResumeLayout(false);
            xtraTabPageWithButtons8.ResumeLayout(false);
            xtraTabPageWithButtons9.ResumeLayout(false);
            xtraTabPageWithButtons11.ResumeLayout(false);
            xtraTabPageWithButtons10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControl2)).EndInit();
            layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(regNumLabel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(датаВерсииdateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(датаВерсииdateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(датаБазовойВерсииdateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(датаБазовойВерсииdateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemEisVersionText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemEisVersion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemUpdateBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(tabbedControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(особыеlayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(общееlayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(позицииlayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(tabbedControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(popupMenuСкрытоеМеню)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(barManager1)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup2;
        private DevExpress.XtraLayout.LayoutControlGroup общееlayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlGroup позицииlayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlGroup особыеlayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraEditors.DateEdit датаВерсииdateEdit;
        private DevExpress.XtraEditors.DateEdit датаБазовойВерсииdateEdit;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private Mirivex.Controls.DXLookupControls.DXLookupControlОтветственноеЛицо ответственныйЗаУтверждениеdxLookupControl;
        private DevExpress.XtraLayout.LayoutControl layoutControl4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup7;
        private DevExpress.XtraLayout.LayoutControl layoutControl3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private Costs.Presentation.View.ListControls.ПозицииПланГрафика20ListControl позицииПланГрафика20ListControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private Costs.Presentation.View.Controls.TabWithButtons.XtraTabControlWithButtons xtraTabControlWithButtons1;
        private Costs.Presentation.View.Controls.TabWithButtons.XtraTabPageWithButtons xtraTabPageWithButtons1;
        private Costs.Presentation.View.Controls.TabWithButtons.XtraTabPageWithButtons xtraTabPageWithButtons2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private Costs.Presentation.View.Controls.TabWithButtons.XtraTabPageWithButtons xtraTabPageWithButtons3;
        private Costs.Presentation.View.Controls.TabWithButtons.XtraTabPageWithButtons xtraTabPageWithButtons4;
        private Costs.Presentation.View.Controls.TabWithButtons.XtraTabPageWithButtons xtraTabPageWithButtons5;
        private Costs.Presentation.View.Controls.TabWithButtons.XtraTabPageWithButtons xtraTabPageWithButtons7;
        private Costs.Presentation.View.Controls.TabWithButtons.XtraTabPageWithButtons xtraTabPageWithButtons8;
        private Costs.Presentation.View.Controls.TabWithButtons.XtraTabPageWithButtons xtraTabPageWithButtons9;
        private Costs.Presentation.View.Controls.TabWithButtons.XtraTabPageWithButtons xtraTabPageWithButtons10;
        private Costs.Presentation.View.Controls.TabWithButtons.XtraTabPageWithButtons xtraTabPageWithButtons11;
        private Costs.Presentation.View.ListControls.ОсобыеЗакупкиListControl малыйОбъемДо300ListControl;
        private Costs.Presentation.View.ListControls.ОсобыеЗакупкиListControl малыйОбъемДо600ListControl;
        private Costs.Presentation.View.ListControls.ОсобыеЗакупкиListControl услугиПоРемонтуПомещенийListControl;
        private Costs.Presentation.View.ListControls.ОсобыеЗакупкиListControl служебнаяКомандировкаListControl;
        private Costs.Presentation.View.ListControls.ОсобыеЗакупкиListControl преподавательскиеУслугиListControl;
        private Costs.Presentation.View.ListControls.ОсобыеЗакупкиListControl обработкаСтатистическихДанныхListControl;
        private Costs.Presentation.View.ListControls.ОсобыеЗакупкиListControl итоговыеПозицииListControlДоступКБазам;
        private Costs.Presentation.View.ListControls.ОсобыеЗакупкиListControl лекарственныеСредстваListControl;
        private Costs.Presentation.View.ListControls.ИтоговыеПоказателиControl _итоговыеПоказателиControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private System.Windows.Forms.Label customerLabel;
        private System.Windows.Forms.Label yearLabel;
        private DevExpress.XtraEditors.SimpleButton журналверсийButton;
        private DevExpress.XtraEditors.SimpleButton веисButton;
        private DevExpress.XtraEditors.SimpleButton печатьButton;
        private DevExpress.XtraEditors.CheckButton проверитьButton;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private System.Windows.Forms.Label npaLabel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.LabelControl labelВерсияЕИС;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraEditors.SimpleButton btnUpdate;
        private DevExpress.XtraEditors.LabelControl labelControlEisVersion;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemEisVersionText;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemEisVersion;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemUpdateBtn;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private Mirivex.Controls.DXLookupControls.DXLookupControlЗаказчик заказчикLookup;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraEditors.ButtonEdit regNumLabel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraBars.PopupMenu popupMenuСкрытоеМеню;
        private DevExpress.XtraBars.BarCheckItem barCheckItemОтправлятьВнешниеНомераПозиций;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private Costs.Presentation.View.ListControls.ОсобыеЗакупкиListControl единственныйПоставщикListControl;
        private Costs.Presentation.View.ListControls.ОсобыеЗакупкиListControl лекарственныеСредства2022ListControl;
    }
}
