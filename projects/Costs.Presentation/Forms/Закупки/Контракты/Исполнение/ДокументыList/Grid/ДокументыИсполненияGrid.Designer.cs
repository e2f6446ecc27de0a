namespace Costs.Presentation.Forms.Закупки.Контракты.Исполнение.ДокументыList.Grid
{
  partial class ДокументыИсполненияGrid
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
      this.components = new System.ComponentModel.Container();
      DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ДокументыИсполненияGrid));
      this.barManager = new DevExpress.XtraBars.BarManager(this.components);
      this.bar = new DevExpress.XtraBars.Bar();
      this.barButtonItemОткрыть = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItemAdd = new DevExpress.XtraBars.BarButtonItem();
      this.popupMenuДобавить = new DevExpress.XtraBars.PopupMenu(this.components);
      this.barButtonItemОплата = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItemПоставка = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItemНеустойка = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItemРасторжение = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItemКопия = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItemСписание = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItemПереплатаИВозвратПереплаты = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItemУдалить = new DevExpress.XtraBars.BarButtonItem();
      this.popupMenuУдалить = new DevExpress.XtraBars.PopupMenu(this.components);
      this.barButtonItemУдалитьНесколько2 = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItemВЕис = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItemИзЕис = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItemExport = new DevExpress.XtraBars.BarButtonItem();
      this.popupMenuExport = new DevExpress.XtraBars.PopupMenu(this.components);
      this.barButtonItemСписокДокументов = new DevExpress.XtraBars.BarButtonItem();
      this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
      this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
      this.gridControl = new DevExpress.XtraGrid.GridControl();
      this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
      this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
      this.layoutControlBack = new DevExpress.XtraLayout.LayoutControl();
      this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
      this.labelControlStatus = new DevExpress.XtraEditors.LabelControl();
      this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
      this.barButtonItemПрекращениеОбязательств = new DevExpress.XtraBars.BarButtonItem();
      ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.popupMenuДобавить)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.popupMenuУдалить)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.popupMenuExport)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlBack)).BeginInit();
      this.layoutControlBack.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
      this.panelControl1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
      this.SuspendLayout();
      // 
      // barManager
      // 
      this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar});
      this.barManager.DockControls.Add(this.barDockControlTop);
      this.barManager.DockControls.Add(this.barDockControlBottom);
      this.barManager.DockControls.Add(this.barDockControlLeft);
      this.barManager.DockControls.Add(this.barDockControlRight);
      this.barManager.Form = this;
      this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItemКопия,
            this.barButtonItemОткрыть,
            this.barButtonItemAdd,
            this.barButtonItemУдалить,
            this.barButtonItemОплата,
            this.barButtonItemПоставка,
            this.barButtonItemНеустойка,
            this.barButtonItemРасторжение,
            this.barButtonItemИзЕис,
            this.barButtonItemВЕис,
            this.barStaticItem1,
            this.barButtonItemExport,
            this.barButtonItemУдалитьНесколько2,
            this.barButtonItemСписокДокументов,
            this.barButtonItemСписание,
            this.barButtonItemПереплатаИВозвратПереплаты,
            this.barButtonItemПрекращениеОбязательств});
      this.barManager.MaxItemId = 24;
      // 
      // bar
      // 
      this.bar.BarName = "Tools";
      this.bar.DockCol = 0;
      this.bar.DockRow = 0;
      this.bar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
      this.bar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemОткрыть),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemAdd),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemУдалить),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemВЕис),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemИзЕис, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemExport),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemСписокДокументов, true)});
      this.bar.OptionsBar.DisableClose = true;
      this.bar.OptionsBar.DisableCustomization = true;
      this.bar.OptionsBar.DrawBorder = false;
      this.bar.OptionsBar.DrawDragBorder = false;
      this.bar.OptionsBar.RotateWhenVertical = false;
      this.bar.OptionsBar.UseWholeRow = true;
      this.bar.Text = "Tools";
      // 
      // barButtonItemОткрыть
      // 
      this.barButtonItemОткрыть.Caption = "Открыть";
      this.barButtonItemОткрыть.Id = 0;
      this.barButtonItemОткрыть.ImageOptions.Image = global::Costs.Presentation.Properties.Resources.open_16;
      this.barButtonItemОткрыть.Name = "barButtonItemОткрыть";
      this.barButtonItemОткрыть.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
      // 
      // barButtonItemAdd
      // 
      this.barButtonItemAdd.ActAsDropDown = true;
      this.barButtonItemAdd.AllowRightClickInMenu = false;
      this.barButtonItemAdd.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
      this.barButtonItemAdd.Caption = "Добавить";
      this.barButtonItemAdd.DropDownControl = this.popupMenuДобавить;
      this.barButtonItemAdd.Id = 2;
      this.barButtonItemAdd.ImageOptions.Image = global::Costs.Presentation.Properties.Resources.add_16_2;
      this.barButtonItemAdd.Name = "barButtonItemAdd";
      this.barButtonItemAdd.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
      // 
      // popupMenuДобавить
      // 
      this.popupMenuДобавить.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemОплата),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemПоставка),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemНеустойка),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemРасторжение),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemКопия),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemСписание),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemПереплатаИВозвратПереплаты),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemПрекращениеОбязательств)});
      this.popupMenuДобавить.Manager = this.barManager;
      this.popupMenuДобавить.Name = "popupMenuДобавить";
      // 
      // barButtonItemОплата
      // 
      this.barButtonItemОплата.Caption = "Оплата";
      this.barButtonItemОплата.Id = 7;
      this.barButtonItemОплата.Name = "barButtonItemОплата";
      // 
      // barButtonItemПоставка
      // 
      this.barButtonItemПоставка.Caption = "Поставка";
      this.barButtonItemПоставка.Id = 8;
      this.barButtonItemПоставка.Name = "barButtonItemПоставка";
      // 
      // barButtonItemНеустойка
      // 
      this.barButtonItemНеустойка.Caption = "Неустойка";
      this.barButtonItemНеустойка.Id = 9;
      this.barButtonItemНеустойка.Name = "barButtonItemНеустойка";
      // 
      // barButtonItemРасторжение
      // 
      this.barButtonItemРасторжение.Caption = "Расторжение";
      this.barButtonItemРасторжение.Id = 10;
      this.barButtonItemРасторжение.Name = "barButtonItemРасторжение";
      // 
      // barButtonItemКопия
      // 
      this.barButtonItemКопия.AllowRightClickInMenu = false;
      this.barButtonItemКопия.Caption = "Добавить копию";
      this.barButtonItemКопия.Id = 3;
      this.barButtonItemКопия.ImageOptions.Image = global::Costs.Presentation.Properties.Resources.copy_16;
      this.barButtonItemКопия.Name = "barButtonItemКопия";
      // 
      // barButtonItemСписание
      // 
      this.barButtonItemСписание.Caption = "Списание неустойки (штрафа, пени)";
      this.barButtonItemСписание.Id = 21;
      this.barButtonItemСписание.Name = "barButtonItemСписание";
      // 
      // barButtonItemПереплатаИВозвратПереплаты
      // 
      this.barButtonItemПереплатаИВозвратПереплаты.Caption = "Переплата и возврат переплаты";
      this.barButtonItemПереплатаИВозвратПереплаты.Id = 22;
      this.barButtonItemПереплатаИВозвратПереплаты.Name = "barButtonItemПереплатаИВозвратПереплаты";
      // 
      // barButtonItemУдалить
      // 
      this.barButtonItemУдалить.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
      this.barButtonItemУдалить.Caption = "Удалить";
      this.barButtonItemУдалить.DropDownControl = this.popupMenuУдалить;
      this.barButtonItemУдалить.Id = 6;
      this.barButtonItemУдалить.ImageOptions.Image = global::Costs.Presentation.Properties.Resources.delete_16_1;
      this.barButtonItemУдалить.Name = "barButtonItemУдалить";
      this.barButtonItemУдалить.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
      // 
      // popupMenuУдалить
      // 
      this.popupMenuУдалить.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemУдалитьНесколько2)});
      this.popupMenuУдалить.Manager = this.barManager;
      this.popupMenuУдалить.Name = "popupMenuУдалить";
      // 
      // barButtonItemУдалитьНесколько2
      // 
      this.barButtonItemУдалитьНесколько2.Caption = "Удалить несколько";
      this.barButtonItemУдалитьНесколько2.Id = 19;
      this.barButtonItemУдалитьНесколько2.ImageOptions.Image = global::Costs.Presentation.Properties.Resources.DeleteList2_16x16;
      this.barButtonItemУдалитьНесколько2.Name = "barButtonItemУдалитьНесколько2";
      // 
      // barButtonItemВЕис
      // 
      this.barButtonItemВЕис.Caption = "Отправить в ЕИС";
      this.barButtonItemВЕис.Id = 12;
      this.barButtonItemВЕис.ImageOptions.Image = global::Costs.Presentation.Properties.Resources.publish_16x16;
      this.barButtonItemВЕис.Name = "barButtonItemВЕис";
      this.barButtonItemВЕис.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
      toolTipItem1.Text = "Будет отправлена информация об исполнениии соответствующая выбранной строке";
      superToolTip1.Items.Add(toolTipItem1);
      this.barButtonItemВЕис.SuperTip = superToolTip1;
      // 
      // barButtonItemИзЕис
      // 
      this.barButtonItemИзЕис.Caption = "Загрузить из ЕИС";
      this.barButtonItemИзЕис.Id = 11;
      this.barButtonItemИзЕис.ImageOptions.Image = global::Costs.Presentation.Properties.Resources.import_161;
      this.barButtonItemИзЕис.Name = "barButtonItemИзЕис";
      this.barButtonItemИзЕис.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
      // 
      // barButtonItemExport
      // 
      this.barButtonItemExport.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
      this.barButtonItemExport.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
      this.barButtonItemExport.Description = "Выгрузить в Excel";
      this.barButtonItemExport.DropDownControl = this.popupMenuExport;
      this.barButtonItemExport.Hint = "Раскройте список, чтобы выгрузить в других форматах";
      this.barButtonItemExport.Id = 14;
      this.barButtonItemExport.ImageOptions.Image = global::Costs.Presentation.Properties.Resources.excel;
      this.barButtonItemExport.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItemExport.ImageOptions.LargeImage")));
      this.barButtonItemExport.Name = "barButtonItemExport";
      this.barButtonItemExport.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
      // 
      // popupMenuExport
      // 
      this.popupMenuExport.Manager = this.barManager;
      this.popupMenuExport.Name = "popupMenuExport";
      // 
      // barButtonItemСписокДокументов
      // 
      this.barButtonItemСписокДокументов.Caption = "Список документов";
      this.barButtonItemСписокДокументов.Hint = "Список документов";
      this.barButtonItemСписокДокументов.Id = 20;
      this.barButtonItemСписокДокументов.ImageOptions.Image = global::Costs.Presentation.Properties.Resources.Article_16x16;
      this.barButtonItemСписокДокументов.Name = "barButtonItemСписокДокументов";
      this.barButtonItemСписокДокументов.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
      // 
      // barDockControlTop
      // 
      this.barDockControlTop.CausesValidation = false;
      this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
      this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
      this.barDockControlTop.Manager = this.barManager;
      this.barDockControlTop.Size = new System.Drawing.Size(905, 31);
      // 
      // barDockControlBottom
      // 
      this.barDockControlBottom.CausesValidation = false;
      this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.barDockControlBottom.Location = new System.Drawing.Point(0, 384);
      this.barDockControlBottom.Manager = this.barManager;
      this.barDockControlBottom.Size = new System.Drawing.Size(905, 0);
      // 
      // barDockControlLeft
      // 
      this.barDockControlLeft.CausesValidation = false;
      this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
      this.barDockControlLeft.Location = new System.Drawing.Point(0, 31);
      this.barDockControlLeft.Manager = this.barManager;
      this.barDockControlLeft.Size = new System.Drawing.Size(0, 353);
      // 
      // barDockControlRight
      // 
      this.barDockControlRight.CausesValidation = false;
      this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
      this.barDockControlRight.Location = new System.Drawing.Point(905, 31);
      this.barDockControlRight.Manager = this.barManager;
      this.barDockControlRight.Size = new System.Drawing.Size(0, 353);
      // 
      // barStaticItem1
      // 
      this.barStaticItem1.Caption = "Показано 0 из 0";
      this.barStaticItem1.Id = 13;
      this.barStaticItem1.Name = "barStaticItem1";
      // 
      // gridControl
      // 
      this.gridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.gridControl.Location = new System.Drawing.Point(2, 2);
      this.gridControl.MainView = this.gridView;
      this.gridControl.MenuManager = this.barManager;
      this.gridControl.Name = "gridControl";
      this.gridControl.Size = new System.Drawing.Size(901, 322);
      this.gridControl.TabIndex = 4;
      this.gridControl.ToolTipController = this.toolTipController1;
      this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
      // 
      // gridView
      // 
      this.gridView.GridControl = this.gridControl;
      this.gridView.Name = "gridView";
      // 
      // barButtonItem1
      // 
      this.barButtonItem1.Caption = "barButtonItem1";
      this.barButtonItem1.Id = 1;
      this.barButtonItem1.Name = "barButtonItem1";
      // 
      // layoutControlBack
      // 
      this.layoutControlBack.Controls.Add(this.panelControl1);
      this.layoutControlBack.Controls.Add(this.gridControl);
      this.layoutControlBack.Dock = System.Windows.Forms.DockStyle.Fill;
      this.layoutControlBack.Location = new System.Drawing.Point(0, 31);
      this.layoutControlBack.Name = "layoutControlBack";
      this.layoutControlBack.Root = this.layoutControlGroup1;
      this.layoutControlBack.Size = new System.Drawing.Size(905, 353);
      this.layoutControlBack.TabIndex = 10;
      this.layoutControlBack.Text = "layoutControl1";
      // 
      // panelControl1
      // 
      this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.panelControl1.Controls.Add(this.labelControlStatus);
      this.panelControl1.Location = new System.Drawing.Point(1, 327);
      this.panelControl1.MaximumSize = new System.Drawing.Size(0, 25);
      this.panelControl1.MinimumSize = new System.Drawing.Size(0, 25);
      this.panelControl1.Name = "panelControl1";
      this.panelControl1.Size = new System.Drawing.Size(903, 25);
      this.panelControl1.TabIndex = 5;
      // 
      // labelControlStatus
      // 
      this.labelControlStatus.Location = new System.Drawing.Point(8, 5);
      this.labelControlStatus.Name = "labelControlStatus";
      this.labelControlStatus.Size = new System.Drawing.Size(80, 13);
      this.labelControlStatus.TabIndex = 0;
      this.labelControlStatus.Text = "Показано 0 из 0";
      // 
      // layoutControlGroup1
      // 
      this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      this.layoutControlGroup1.GroupBordersVisible = false;
      this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2});
      this.layoutControlGroup1.Name = "layoutControlGroup1";
      this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.layoutControlGroup1.Size = new System.Drawing.Size(905, 353);
      this.layoutControlGroup1.TextVisible = false;
      // 
      // layoutControlItem1
      // 
      this.layoutControlItem1.Control = this.gridControl;
      this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItem1.Name = "layoutControlItem1";
      this.layoutControlItem1.Size = new System.Drawing.Size(905, 326);
      this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem1.TextVisible = false;
      // 
      // layoutControlItem2
      // 
      this.layoutControlItem2.Control = this.panelControl1;
      this.layoutControlItem2.Location = new System.Drawing.Point(0, 326);
      this.layoutControlItem2.Name = "layoutControlItem2";
      this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
      this.layoutControlItem2.Size = new System.Drawing.Size(905, 27);
      this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem2.TextVisible = false;
      // 
      // barButtonItemПрекращениеОбязательств
      // 
      this.barButtonItemПрекращениеОбязательств.Caption = "Прекращение обязательств";
      this.barButtonItemПрекращениеОбязательств.Id = 23;
      this.barButtonItemПрекращениеОбязательств.Name = "barButtonItemПрекращениеОбязательств";
      // 
      // ДокументыИсполненияGrid
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.layoutControlBack);
      this.Controls.Add(this.barDockControlLeft);
      this.Controls.Add(this.barDockControlRight);
      this.Controls.Add(this.barDockControlBottom);
      this.Controls.Add(this.barDockControlTop);
      this.Name = "ДокументыИсполненияGrid";
      this.Size = new System.Drawing.Size(905, 384);
      ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.popupMenuДобавить)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.popupMenuУдалить)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.popupMenuExport)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlBack)).EndInit();
      this.layoutControlBack.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
      this.panelControl1.ResumeLayout(false);
      this.panelControl1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private DevExpress.XtraBars.BarManager barManager;
    private DevExpress.XtraBars.Bar bar;
    private DevExpress.XtraBars.BarButtonItem barButtonItemОткрыть;
    private DevExpress.XtraBars.BarDockControl barDockControlTop;
    private DevExpress.XtraBars.BarDockControl barDockControlBottom;
    private DevExpress.XtraBars.BarDockControl barDockControlLeft;
    private DevExpress.XtraBars.BarDockControl barDockControlRight;
    private DevExpress.XtraGrid.GridControl gridControl;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView;
    private DevExpress.XtraBars.BarButtonItem barButtonItemAdd;
    private DevExpress.XtraBars.BarButtonItem barButtonItemКопия;
    private DevExpress.XtraBars.BarButtonItem barButtonItem1;
    private DevExpress.XtraBars.BarButtonItem barButtonItemУдалить;
    private DevExpress.XtraBars.PopupMenu popupMenuДобавить;
    private DevExpress.XtraBars.BarButtonItem barButtonItemОплата;
    private DevExpress.XtraBars.BarButtonItem barButtonItemПоставка;
    private DevExpress.XtraBars.BarButtonItem barButtonItemНеустойка;
    private DevExpress.XtraBars.BarButtonItem barButtonItemРасторжение;
    private DevExpress.XtraBars.BarButtonItem barButtonItemИзЕис;
    private DevExpress.XtraBars.BarButtonItem barButtonItemВЕис;
    private DevExpress.XtraBars.BarStaticItem barStaticItem1;
    private DevExpress.XtraLayout.LayoutControl layoutControlBack;
    private DevExpress.XtraEditors.PanelControl panelControl1;
    private DevExpress.XtraEditors.LabelControl labelControlStatus;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
    private DevExpress.XtraBars.BarButtonItem barButtonItemExport;
    private DevExpress.XtraBars.PopupMenu popupMenuExport;
    private DevExpress.Utils.ToolTipController toolTipController1;
    private DevExpress.XtraBars.PopupMenu popupMenuУдалить;
    private DevExpress.XtraBars.BarButtonItem barButtonItemУдалитьНесколько2;
    private DevExpress.XtraBars.BarButtonItem barButtonItemСписокДокументов;
    private DevExpress.XtraBars.BarButtonItem barButtonItemСписание;
    private DevExpress.XtraBars.BarButtonItem barButtonItemПереплатаИВозвратПереплаты;
    private DevExpress.XtraBars.BarButtonItem barButtonItemПрекращениеОбязательств;
  }
}
