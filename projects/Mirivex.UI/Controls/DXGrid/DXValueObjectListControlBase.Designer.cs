namespace Mirivex.Controls.DXGrid
{
    partial class DXValueObjectListControlBase<T>
    {
        private System.ComponentModel.IContainer components;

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
            this.dxGridView = new DXGridView();
            this.barManager = new DevExpress.XtraBars.BarManager();
            this.ToolBar = new DevExpress.XtraBars.Bar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.addBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.AddButtonMenu = new DevExpress.XtraBars.PopupMenu();
            this.addCopyBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenu = new DevExpress.XtraBars.PopupMenu();
            this.deletePopupMenu = new DevExpress.XtraBars.PopupMenu();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AddButtonMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deletePopupMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // dxGridView
            // 
            this.dxGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dxGridView.DrawFocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.dxGridView.ExportToExcelEnabled = true;
            this.dxGridView.FocusedRowSourceIndex = null;
            this.dxGridView.Location = new System.Drawing.Point(0, 29);
            this.dxGridView.Margin = new System.Windows.Forms.Padding(4);
            this.dxGridView.Multiselect = false;
            this.dxGridView.Name = "dxGridView";
            this.dxGridView.RowPopupMenu = null;
            this.dxGridView.ShowBottomPanel = true;
            this.dxGridView.ShowIndicator = true;
            this.dxGridView.Size = new System.Drawing.Size(424, 234);
            this.dxGridView.TabIndex = 49;
            this.dxGridView.TopBarVisible = true;
            this.dxGridView.УсловноеФорматированиеVisible = true;
            // 
            // barManager
            // 
            this.barManager.AllowCustomization = false;
            this.barManager.AllowQuickCustomization = false;
            this.barManager.AllowShowToolbarsPopup = false;
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.ToolBar});
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.addBarButtonItem,
            this.addCopyBarButtonItem});
            this.barManager.MaxItemId = 7;
            // 
            // ToolBar
            // 
            this.ToolBar.BarName = "Tools";
            this.ToolBar.DockCol = 0;
            this.ToolBar.DockRow = 0;
            this.ToolBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.ToolBar.OptionsBar.DisableCustomization = true;
            this.ToolBar.OptionsBar.DrawBorder = false;
            this.ToolBar.OptionsBar.DrawDragBorder = false;
            this.ToolBar.OptionsBar.UseWholeRow = true;
            this.ToolBar.Text = "Tools";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager;
            this.barDockControlTop.Size = new System.Drawing.Size(424, 29);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 263);
            this.barDockControlBottom.Manager = this.barManager;
            this.barDockControlBottom.Size = new System.Drawing.Size(424, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 29);
            this.barDockControlLeft.Manager = this.barManager;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 234);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(424, 29);
            this.barDockControlRight.Manager = this.barManager;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 234);
            // 
            // addBarButtonItem
            // 
            this.addBarButtonItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.addBarButtonItem.Caption = "Добавить";
            this.addBarButtonItem.DropDownControl = this.AddButtonMenu;
            this.addBarButtonItem.Id = 5;
            this.addBarButtonItem.ImageOptions.Image = global::Costs.Controls.Properties.Resources.add_16_2;
            this.addBarButtonItem.Name = "addBarButtonItem";
            this.addBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.addButton_ItemClick);
            // 
            // AddButtonMenu
            // 
            this.AddButtonMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.addCopyBarButtonItem)});
            this.AddButtonMenu.Manager = this.barManager;
            this.AddButtonMenu.Name = "AddButtonMenu";
            // 
            // addCopyBarButtonItem
            // 
            this.addCopyBarButtonItem.Caption = "Добавить копию";
            this.addCopyBarButtonItem.Id = 6;
            this.addCopyBarButtonItem.ImageOptions.Image = global::Costs.Controls.Properties.Resources.copy;
            this.addCopyBarButtonItem.Name = "addCopyBarButtonItem";
            this.addCopyBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.addCopyBarButton_ItemClick);
            // 
            // popupMenu
            // 
            this.popupMenu.Manager = this.barManager;
            this.popupMenu.Name = "popupMenu";
            // 
            // deletePopupMenu
            // 
            this.deletePopupMenu.Manager = this.barManager;
            this.deletePopupMenu.Name = "deletePopupMenu";
            // 
            // DXValueObjectListControlBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dxGridView);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.MinimumSize = new System.Drawing.Size(303, 65);
            this.Name = "DXValueObjectListControlBase";
            this.Size = new System.Drawing.Size(424, 263);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AddButtonMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deletePopupMenu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected DXGridView dxGridView;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.Bar ToolBar;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem addBarButtonItem;
        private DevExpress.XtraBars.PopupMenu AddButtonMenu;
        private DevExpress.XtraBars.BarButtonItem addCopyBarButtonItem;
        private DevExpress.XtraBars.PopupMenu popupMenu;
        private DevExpress.XtraBars.PopupMenu deletePopupMenu;
    }
}
