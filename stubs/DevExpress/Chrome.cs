// Stands in for DevExpress WinForms: ribbon, docking, tabbed documents (Docking2010), alerts, nav bar, wizard,
// charts and rich edit; plain WinForms stand-ins (the tabbed document view keeps MDI children as tabs), written from
// the callers in this tree.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars.Ribbon
{
    [Flags] public enum RibbonItemStyles { Default = 0, Large = 1, SmallWithText = 2, SmallWithoutText = 4, All = 7 }
    public enum RibbonControlStyle { Default, Office2007, Office2010, Office2013, MacOffice, Office2019, TabletOffice, OfficeUniversal, Office }
    public enum RibbonQuickAccessToolbarLocation { Default, Above, Below, Hidden }
    public enum RibbonPageGroupItemsLayout { Default, OneRow, TwoRows, ThreeRows }
    public enum ShowPageHeadersMode { Default, Show, Hide, ShowOnMultiplePages }
    public enum RibbonItemsVerticalAlignment { Center, Top }
    public enum DrawGroupsBorderModeShim { Default }

    public class RibbonPageGroup : Component
    {
        public RibbonPageGroup() { }
        public RibbonPageGroup(string text) { Text = text; }
        public string Text { get; set; } = "";
        public string Name { get; set; } = "";
        public bool Visible { get; set; } = true;
        public bool ShowCaptionButton { get; set; } = true;
        public bool AllowTextClipping { get; set; } = true;
        public bool AllowMinimize { get; set; } = true;
        public RibbonPageGroupItemsLayout ItemsLayout { get; set; }
        public RibbonPageGroupImageOptions ImageOptions { get; } = new RibbonPageGroupImageOptions();
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public RibbonPage Page { get; internal set; }
        public object Tag { get; set; }
        public event EventHandler CaptionButtonClick;
    }
    public class RibbonPageGroupImageOptions { public Image Image { get; set; } public Image SvgImage { get; set; } public HorzAlignment Alignment { get; set; } }
    public class RibbonPage : Component
    {
        public RibbonPage() { }
        public RibbonPage(string text) { Text = text; }
        public string Text { get; set; } = "";
        public string Name { get; set; } = "";
        public bool Visible { get; set; } = true;
        public object Tag { get; set; }
        public string KeyTip { get; set; }
        public RibbonPageGroupCollection Groups { get; } = new RibbonPageGroupCollection();
        public RibbonPageImageOptions ImageOptions { get; } = new RibbonPageImageOptions();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }
    public class RibbonPageImageOptions { public Image Image { get; set; } public HorzAlignment Alignment { get; set; } }
    public class RibbonPageGroupCollection : List<RibbonPageGroup> { public void AddRange(RibbonPageGroup[] g) => base.AddRange(g); public RibbonPageGroup this[string text] => this.FirstOrDefault(x => x.Text == text); }
    public class RibbonPageCollection : List<RibbonPage> { public void AddRange(RibbonPage[] p) => base.AddRange(p); public RibbonPage this[string text] => this.FirstOrDefault(x => x.Text == text); }
    public class RibbonQuickAccessToolbar { public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection(); public bool ShowCustomizeItem { get; set; } }

    /// <summary>The ribbon as a tab strip of pages; each page shows its groups' items as tool buttons.</summary>
    public class RibbonControl : Control, ISupportInitialize
    {
        private readonly TabControl tabs = new TabControl { Dock = DockStyle.Fill };
        private bool initializing;
        private readonly Button appButton = new Button { Text = "Файл", Dock = DockStyle.Left, Width = 64, FlatStyle = FlatStyle.Flat, Visible = false };
        public RibbonControl()
        {
            Dock = DockStyle.Top; Height = 100; Manager = new RibbonBarManager(this); Controls.Add(tabs); Controls.Add(appButton);
            // the application button opens and closes the application menu (ApplicationButtonDropDownControl)
            appButton.Click += (s, e) => { ApplicationButtonClick?.Invoke(this, EventArgs.Empty); if ((ApplicationButtonDropDownControl as Control)?.Visible == true) HideApplicationButtonContentControl(); else ShowApplicationButtonContentControl(); };
        }
        public RibbonBarManager Manager { get; }
        public BarItems Items => Manager.Items;
        public RibbonPageCollection Pages { get; } = new RibbonPageCollection();
        public BarItemLinkCollection PageHeaderItemLinks { get; } = new BarItemLinkCollection();
        public RibbonQuickAccessToolbar Toolbar { get; } = new RibbonQuickAccessToolbar();
        public int MaxItemId { get; set; }
        public BarItem ExpandCollapseItem { get; set; } = new BarButtonItem();
        public RibbonControlStyle RibbonStyle { get; set; }
        public RibbonQuickAccessToolbarLocation ToolbarLocation { get; set; }
        public ShowPageHeadersMode ShowPageHeadersMode { get; set; }
        public DefaultBoolean ShowPageHeadersInFormCaption { get; set; }
        public DefaultBoolean ShowExpandCollapseButton { get; set; }
        public DefaultBoolean ShowDisplayOptionsMenuButton { get; set; }
        public bool ShowCategoryInCaption { get; set; }
        public bool ShowApplicationButton2 { get; set; }
        public DefaultBoolean ShowApplicationButton { get; set; }
        public bool ShowToolbarCustomizeItem { get; set; }
        public bool ShowQatLocationSelector { get; set; }
        public bool TransparentEditorsMode2 { get; set; }
        public DefaultBoolean TransparentEditorsMode { get; set; }
        public bool DrawGroupCaptions2 { get; set; }
        public DefaultBoolean DrawGroupCaptions { get; set; }
        public DrawGroupsBorderModeShim DrawGroupsBorderMode2 { get; set; }
        public DefaultBoolean DrawGroupsBorderMode { get; set; }
        public VertAlignment ItemsVertAlign { get; set; }
        public bool AllowMdiChildButtons { get; set; } = true;
        public bool AllowTrimPageText { get; set; } = true;
        public bool ShowItemCaptionsInPageHeader { get; set; }
        public BarItemLinkCollection QuickToolbarItemLinks => Toolbar.ItemLinks;
        public XtraEditors.Repository.RepositoryItemCollection RepositoryItems { get; } = new XtraEditors.Repository.RepositoryItemCollection();
        /// <summary>
        /// Setting Minimized here only stores the flag and the ribbon stays fully shown, unlike
        /// DevExpress, where a minimized ribbon collapses to its page headers.
        /// </summary>
        public bool Minimized { get; set; }
        public bool AllowMinimizeRibbon { get; set; } = true;
        public bool AllowKeyTips { get; set; } = true;
        public bool AutoSizeItems { get; set; }
        public object ApplicationButtonDropDownControl { get; set; }
        public Image ApplicationIcon { get; set; }
        public string ApplicationCaption { get; set; }
        public string ApplicationDocumentCaption { get; set; }
        public object Images { get; set; }
        public object LargeImages { get; set; }
        public RibbonStatusBar StatusBar { get; set; }
        public object MdiMergeStyle { get; set; }
        public object Controller { get; set; }
        public object SearchEditItem { get; set; }
        public RibbonPage SelectedPage { get => tabs.SelectedTab?.Tag as RibbonPage; set { foreach (TabPage t in tabs.TabPages) if (t.Tag == value) tabs.SelectedTab = t; } }
        public event ItemClickEventHandler ItemClick { add => Manager.ItemClick += value; remove => Manager.ItemClick -= value; }
        public event EventHandler SelectedPageChanged;
        public event EventHandler MinimizedChanged;
        public event EventHandler ApplicationButtonClick;
        public void BeginInit() { initializing = true; }
        public void EndInit() { initializing = false; Rebuild(); }
        public void ForceInitialize() => Rebuild();
        protected override void OnCreateControl() { base.OnCreateControl(); Rebuild(); }
        private void Rebuild()
        {
            if (initializing) return;
            appButton.Visible = ApplicationButtonDropDownControl is Control && ShowApplicationButton != DefaultBoolean.False;
            tabs.TabPages.Clear();
            foreach (var page in Pages.Where(p => p.Visible))
            {
                var tp = new TabPage(page.Text) { Tag = page };
                var strip = new RibbonPageStrip { Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden, ImageScalingSize = new Size(32, 32) };
                bool firstGroup = true;
                foreach (var g in page.Groups.Where(x => x.Visible))
                {
                    if (!firstGroup) strip.Items.Add(new ToolStripSeparator());
                    firstGroup = false;
                    foreach (var l in g.ItemLinks)
                    {
                        var v = l.Item.CreateView(l, false);
                        strip.Items.Add(v);
                        l.Item.UpdateView(v);
                    }
                }
                tp.Controls.Add(strip);
                tabs.TabPages.Add(tp);
            }
            tabs.SelectedIndexChanged -= OnTab;
            tabs.SelectedIndexChanged += OnTab;
        }
        private void OnTab(object s, EventArgs e) => SelectedPageChanged?.Invoke(this, EventArgs.Empty);
        public void ShowApplicationButtonContentControl() { if (ApplicationButtonDropDownControl is Control c) { c.Visible = true; c.BringToFront(); } }
        public void HideApplicationButtonContentControl() { if (ApplicationButtonDropDownControl is Control c) c.Visible = false; }
    }
    /// <summary>The tool strip of a ribbon page: its items keep the ribbon's look whenever their item changes.</summary>
    internal class RibbonPageStrip : ToolStrip
    {
        /// <summary>A large (or default) item shows its large image above its caption, a small one its image beside it.</summary>
        internal static void Style(BarItem item, ToolStripItem v)
        {
            if ((item.RibbonStyle & RibbonItemStyles.Large) != 0 || item.RibbonStyle == RibbonItemStyles.Default) { v.TextImageRelation = TextImageRelation.ImageAboveText; if (item.ImageOptions.LargeImage != null) v.Image = item.ImageOptions.LargeImage; }
        }
    }
    public class RibbonBarManager : BarManager { public RibbonBarManager(RibbonControl ribbon) { Ribbon = ribbon; } public RibbonControl Ribbon { get; } }
    public class RibbonStatusBar : Control
    {
        private readonly StatusStrip strip = new StatusStrip { Dock = DockStyle.Fill, SizingGrip = false };
        public RibbonStatusBar() { Dock = DockStyle.Bottom; Height = 24; Controls.Add(strip); }
        public RibbonControl Ribbon { get; set; }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        protected override void OnCreateControl() { base.OnCreateControl(); strip.Items.Clear(); foreach (var l in ItemLinks) strip.Items.Add(l.Item.CreateView(l, false)); }
    }
    public class RibbonForm : XtraEditors.XtraForm
    {
        public DefaultBoolean AllowFormGlass { get; set; }
        public RibbonControl Ribbon { get; set; }
        public RibbonStatusBar StatusBar { get; set; }
        public bool AllowDisplayRibbon { get; set; } = true;
        public bool AllowRibbonFormArea { get; set; }
        public DefaultBoolean RibbonVisibility { get; set; }
        /// <summary>
        /// A form opened maximized takes the screen's working area first: where nothing maximizes it (no window manager)
        /// it keeps that size instead of its designer size, which Mono scales up past the screen.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            if (WindowState == FormWindowState.Maximized)
            {
                WindowState = FormWindowState.Normal;
                Bounds = Screen.FromControl(this).WorkingArea;
                WindowState = FormWindowState.Maximized;
            }
            base.OnLoad(e);
        }
    }
    public class GalleryItem { public GalleryItem() { } public GalleryItem(Image image, string caption, string description) { Image = image; Caption = caption; Description = description; } public Image Image { get; set; } public string Caption { get; set; } public string Description { get; set; } public object Tag { get; set; } public bool Checked { get; set; } public string Hint { get; set; } public GalleryItemImageOptions ImageOptions { get; } = new GalleryItemImageOptions(); public event EventHandler<Gallery.GalleryItemClickEventArgs> ItemClick; }
    public class GalleryItemImageOptions { public Image Image { get; set; } }
    public class GalleryItemAppearances { public AppearanceObject Normal { get; } = new AppearanceObject(); public AppearanceObject Hovered { get; } = new AppearanceObject(); public AppearanceObject Pressed { get; } = new AppearanceObject();
        /// <summary>The appearance of a link state: pressed and hovered have their own, the rest use Normal.</summary>
        public AppearanceObject GetAppearance(DevExpress.XtraBars.ViewInfo.BarLinkState state) => state == DevExpress.XtraBars.ViewInfo.BarLinkState.Pressed ? Pressed : state == DevExpress.XtraBars.ViewInfo.BarLinkState.Highlighted ? Hovered : Normal;
    }
    public class GalleryItemCollection : List<GalleryItem> { public void AddRange(GalleryItem[] i) => base.AddRange(i); }
    public class GalleryItemGroup { public string Caption { get; set; } public GalleryItemCollection Items { get; } = new GalleryItemCollection(); public bool Visible { get; set; } = true; }
    public class GalleryItemGroupCollection : List<GalleryItemGroup> { public void AddRange(GalleryItemGroup[] g) => base.AddRange(g); }
    public class GalleryDropDown : PopupMenuBase
    {
        public GalleryDropDown() { }
        public GalleryDropDown(IContainer c) : base(c) { }
        public Gallery.InDropDownGallery Gallery { get; } = new Gallery.InDropDownGallery();
        public void BeginUpdate() { }
        public void EndUpdate() { }
    }
    /// <summary>The application menu: hidden until the ribbon's application button opens it; it fills the form below the
    /// ribbon, its tab items stand in a column on the left and the chosen tab's content control fills the rest.</summary>
    public class BackstageViewControl : Control, ISupportInitialize
    {
        private readonly FlowLayoutPanel menu = new FlowLayoutPanel { Dock = DockStyle.Left, Width = 168, FlowDirection = FlowDirection.TopDown, WrapContents = false };
        private object selectedTab;
        public BackstageViewControl() { Visible = false; Dock = DockStyle.Fill; Controls.Add(menu); }
        public List<object> Items { get; } = new List<object>(); public RibbonControl Ribbon { get; set; } public object Controller { get; set; } public object OwnerControl { get; set; }
        public object SelectedTab { get => selectedTab; set { selectedTab = value; ShowSelected(); SelectedTabChanged?.Invoke(this, EventArgs.Empty); } }
        public int SelectedTabIndex { get => TabItems.IndexOf(selectedTab as BackstageViewTabItem); set { if (value >= 0 && value < TabItems.Count) SelectedTab = TabItems[value]; } }
        private List<BackstageViewTabItem> TabItems => Items.OfType<BackstageViewTabItem>().ToList();
        /// <summary>
        /// In this stub ItemClick is declared but never raised, unlike DevExpress, which raises it
        /// when an item of the menu is clicked.
        /// </summary>
        public event EventHandler SelectedTabChanged; public event EventHandler ItemClick; public void BeginInit() { } public void EndInit() { }
        protected override void OnVisibleChanged(EventArgs e)
        {
            if (Visible)
            {
                menu.Controls.Clear();
                // Only tab items get a button in the menu column, so button items and separators
                // in Items are not shown, unlike DevExpress, which lists every visible item.
                foreach (var t in TabItems.Where(x => x.Visible))
                {
                    var b = new Button { Text = t.Caption, Width = menu.Width - 8, Height = 32, FlatStyle = FlatStyle.Flat, Enabled = t.Enabled };
                    b.Click += (s, a) => SelectedTab = t;
                    menu.Controls.Add(b);
                }
                ShowSelected();
            }
            base.OnVisibleChanged(e);
        }
        private void ShowSelected()
        {
            foreach (var t in TabItems) { t.Selected = t == selectedTab; if (t.ContentControl != null) t.ContentControl.Visible = t.Selected; }
            PerformLayout();
        }
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            foreach (var c in TabItems.Select(t => t.ContentControl).Where(c => c != null && c.Parent == this))
                c.Bounds = new Rectangle(menu.Right, 0, Math.Max(0, ClientSize.Width - menu.Right), ClientSize.Height);
        }
    }
    public class BackstageViewItemBase : Component { public string Caption { get; set; } public string Name { get; set; } public bool Visible { get; set; } = true; public bool Enabled { get; set; } = true; public Image Glyph { get; set; } public object Tag { get; set; } public BackstageViewItemImageOptions ImageOptions { get; } = new BackstageViewItemImageOptions(); }
    public class BackstageViewItemImageOptions { public Image Image { get; set; } public Image ItemNormal { get; set; } }
    public class BackstageViewTabItem : BackstageViewItemBase { public BackstageViewClientControl ContentControl { get; set; } public bool Selected { get; set; } public event EventHandler SelectedChanged; }
    /// <summary>
    /// This stub never raises ItemClick, because its button items get no control in the menu; in
    /// DevExpress a click on the button item raises it.
    /// </summary>
    public class BackstageViewButtonItem : BackstageViewItemBase { public event EventHandler ItemClick; }
    public class BackstageViewItemSeparator : BackstageViewItemBase { }
    public class BackstageViewClientControl : Panel { }
}
namespace DevExpress.XtraBars.Ribbon.Gallery
{
    public class InDropDownGallery
    {
        public Ribbon.GalleryItemGroupCollection Groups { get; } = new Ribbon.GalleryItemGroupCollection();
        public int ColumnCount { get; set; }
        public int RowCount { get; set; }
        public bool ShowItemText { get; set; }
        public bool AllowFilter { get; set; }
        public Size ImageSize { get; set; }
        public Utils.Drawing.ImageLayoutMode ItemImageLayout { get; set; }
        public Locations ItemImageLocation { get; set; }
        public GalleryAppearanceShim Appearance { get; } = new GalleryAppearanceShim();
        public event EventHandler<GalleryItemClickEventArgs> ItemClick;
    }
    public class GalleryItemClickEventArgs : EventArgs { public Ribbon.GalleryItem Item { get; set; } }
    public class GalleryAppearanceShim { public Ribbon.GalleryItemAppearances ItemCaptionAppearance { get; } = new Ribbon.GalleryItemAppearances(); public Ribbon.GalleryItemAppearances ItemDescriptionAppearance { get; } = new Ribbon.GalleryItemAppearances(); }
}
namespace DevExpress.XtraBars.Ribbon.ViewInfo { public static class DxNamespacePlaceholder { } }
namespace DevExpress.XtraBars.Navigation
{
    public class TileNavPane : Control { }
    public class OfficeNavigationBar : Control { }
}

namespace DevExpress.XtraBars.Docking
{
    public enum DockingStyle { Float, Top, Bottom, Left, Right, Fill }
    public enum DockVisibility { Visible, Hidden, AutoHide }
    public class DockPanelOptions { public bool ShowCloseButton { get; set; } = true; public bool ShowAutoHideButton { get; set; } = true; public bool ShowMaximizeButton { get; set; } public bool AllowFloating { get; set; } = true; public bool AllowDockTop { get; set; } = true; public bool AllowDockLeft { get; set; } = true; public bool AllowDockRight { get; set; } = true; public bool AllowDockBottom { get; set; } = true; public bool AllowDockFill { get; set; } = true; public bool AllowDockAsTabbedDocument { get; set; } public bool FloatOnDblClick { get; set; } = true; }
    public class DxImageUri { public string Uri { get; set; } public bool HasImage => !string.IsNullOrEmpty(Uri); }
    public class CustomHeaderButtonImageOptions { public DxImageUri ImageUri { get; } = new DxImageUri(); public Image Image { get; set; } public Image SvgImage { get; set; } public Size SvgImageSize { get; set; } }
    public class CustomHeaderButton : Docking2010.IButton
    {
        public CustomHeaderButton() { }
        public CustomHeaderButton(string caption, Image image, int imageIndex, Docking2010.ButtonStyle style, string toolTip, object tag, bool useCaption, int visibleIndex, bool enabled, bool visible, bool isChecked, object groupIndex, SerializableAppearanceObject appearance, params object[] rest) { Caption = caption; Image = image; Style = style; ToolTip = toolTip; Tag = tag; Enabled = enabled; Visible = visible; }
        public CustomHeaderButton(string caption, bool isChecked, CustomHeaderButtonImageOptions imageOptions, Docking2010.ButtonStyle style, string toolTip, int groupIndex, bool enabled, params object[] rest) { Caption = caption; ImageOptions = imageOptions ?? new CustomHeaderButtonImageOptions(); Style = style; ToolTip = toolTip; Enabled = enabled; }
        public string Caption { get; set; }
        public Image Image { get => ImageOptions.Image; set => ImageOptions.Image = value; }
        public CustomHeaderButtonImageOptions ImageOptions { get; set; } = new CustomHeaderButtonImageOptions();
        public Docking2010.ButtonStyle Style { get; set; }
        public string ToolTip { get; set; }
        public object Tag { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool Checked { get; set; }
        /// <summary>
        /// Properties is always null in this stub, unlike DevExpress, where a header button returns
        /// an object holding its caption, visibility and enabled state.
        /// </summary>
        public Docking2010.IButtonProperties Properties => null;
    }
    public class CustomHeaderButtonCollection : List<CustomHeaderButton> { public void AddRange(CustomHeaderButton[] b) => base.AddRange(b); public void AddRange(Docking2010.IButton[] b) => base.AddRange(b.OfType<CustomHeaderButton>()); }
    public class ControlContainer : Panel { }
    /// <summary>
    /// The strip at a form's side that holds auto-hidden dock panels: a tab per panel; a tab's click slides its panel out
    /// over the form beside the strip, and a second click, a click elsewhere in the form or the panel's Hide slides it back.
    /// </summary>
    public class AutoHideContainer : Panel, IMessageFilter
    {
        private DockPanel shown;
        public DockStyle Position { get; set; }
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (!(e.Control is DockPanel p) || p.AutoHideHost == this) return;
            p.AutoHideHost = this;
            p.Visible = false;
            var tab = new AutoHideTab(p);
            tab.Click += (s, a) => { if (shown == p) SlideIn(); else SlideOut(p); };
            p.TextChanged += (s, a) => PlaceTabs();
            Controls.Add(tab);
            PlaceTabs();
        }
        private void PlaceTabs()
        {
            var y = 2;
            foreach (var tab in Controls.OfType<AutoHideTab>())
            {
                var length = TextRenderer.MeasureText(tab.Panel.Text, tab.Font).Width + 16;
                tab.Bounds = new Rectangle(0, y, Width, length);
                tab.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                y += length + 4;
            }
        }
        /// <summary>Shows <paramref name="p"/> over the form beside the strip, as high as the strip.</summary>
        internal void SlideOut(DockPanel p)
        {
            if (Parent == null) return;
            if (shown != null && shown != p) SlideIn();
            var width = p.Width > 0 ? p.Width : p.OriginalSize.Width;
            ((Control)p).Dock = DockStyle.None;
            if (p.Parent != Parent) Parent.Controls.Add(p);
            p.Bounds = Position == DockStyle.Left || Dock == DockStyle.Left ? new Rectangle(Right, Top, width, Height) : new Rectangle(Left - width, Top, width, Height);
            shown = p;
            p.Visible = true;
            p.BringToFront();
            Application.RemoveMessageFilter(this);
            Application.AddMessageFilter(this);
        }
        internal void SlideIn()
        {
            var p = shown;
            shown = null;
            Application.RemoveMessageFilter(this);
            if (p != null) p.Visible = false;
        }
        internal void Hidden(DockPanel p) { if (shown == p) SlideIn(); }
        /// <summary>A press of a mouse button in the form outside the panel and its strip slides the panel back.</summary>
        bool IMessageFilter.PreFilterMessage(ref Message m)
        {
            if (shown == null || (m.Msg != 0x201 && m.Msg != 0x204)) return false;
            var c = Control.FromHandle(m.HWnd);
            if (c == null || IsDisposed || c.TopLevelControl != TopLevelControl || c == shown || shown.Contains(c) || c == this || Contains(c)) return false;
            SlideIn();
            return false;
        }
        protected override void Dispose(bool disposing) { if (disposing) Application.RemoveMessageFilter(this); base.Dispose(disposing); }
        /// <summary>A tab of the strip: the panel's caption written along the strip.</summary>
        internal sealed class AutoHideTab : Button
        {
            public readonly DockPanel Panel;
            public AutoHideTab(DockPanel panel) { Panel = panel; Text = panel.Text; FlatStyle = FlatStyle.Flat; TabStop = false; panel.TextChanged += (s, e) => { Text = panel.Text; Invalidate(); }; }
            protected override void OnPaint(PaintEventArgs e)
            {
                e.Graphics.Clear(Panel.AutoHideHost?.ShownPanel == Panel ? SystemColors.ControlLight : BackColor);
                using (var pen = new Pen(SystemColors.ControlDark)) e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
                e.Graphics.TranslateTransform(Width, 0);
                e.Graphics.RotateTransform(90);
                using (var b = new SolidBrush(ForeColor))
                using (var f = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                    e.Graphics.DrawString(Text, Font, b, new RectangleF(0, 0, Height, Width), f);
            }
        }
        internal DockPanel ShownPanel => shown;
    }
    public class DockPanel : Panel
    {
        private DockVisibility visibility;
        public DockPanel() { ControlContainer = new ControlContainer { Dock = DockStyle.Fill }; Controls.Add(ControlContainer); }
        /// <summary>The panel's content; a container the designer adds takes the place of the panel's own, below the caption.</summary>
        public ControlContainer ControlContainer { get; private set; }
        internal AutoHideContainer AutoHideHost;
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (!(e.Control is ControlContainer c) || c == ControlContainer || ControlContainer == null) return;
            var own = ControlContainer;
            ControlContainer = c;
            Controls.Remove(own);
            c.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var f = new Font(Font, FontStyle.Bold)) TextRenderer.DrawText(e.Graphics, Text, f, new Rectangle(5, 2, Width - 10, 20), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }
        protected override void OnVisibleChanged(EventArgs e) { base.OnVisibleChanged(e); if (!Visible) AutoHideHost?.Hidden(this); }
        public DockPanelOptions Options { get; } = new DockPanelOptions();
        public CustomHeaderButtonImageOptions ImageOptions { get; } = new CustomHeaderButtonImageOptions();
        public Guid ID { get; set; }
        public Size OriginalSize { get; set; }
        public Size FloatSize { get; set; }
        public Point FloatLocation { get; set; }
        public bool FloatVertical { get; set; }
        public int SavedIndex { get; set; }
        public DockingStyle SavedDock { get; set; }
        public DockPanel SavedParent { get; set; }
        public DockManager DockManager { get; set; }
        public new DockingStyle Dock { get => dockStyle; set { dockStyle = value; base.Dock = value == DockingStyle.Top ? DockStyle.Top : value == DockingStyle.Bottom ? DockStyle.Bottom : value == DockingStyle.Left ? DockStyle.Left : value == DockingStyle.Right ? DockStyle.Right : value == DockingStyle.Fill ? DockStyle.Fill : DockStyle.None; } }
        private DockingStyle dockStyle;
        /// <summary>An auto-hidden panel in its strip shows only while slid out.</summary>
        public DockVisibility Visibility { get => visibility; set { visibility = value; Visible = value == DockVisibility.Visible || (value == DockVisibility.AutoHide && (AutoHideHost == null || AutoHideHost.ShownPanel == this)); VisibilityChanged?.Invoke(this, EventArgs.Empty); } }
        public CustomHeaderButtonCollection CustomHeaderButtons { get; } = new CustomHeaderButtonCollection();
        public object TabsPosition { get; set; }
        public string Hint { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public event EventHandler VisibilityChanged;
        public event EventHandler ClosingPanel;
        public event EventHandler ClosedPanel;
        public event Docking2010.ButtonEventHandler CustomButtonClick;
        /// <summary>
        /// In this stub Close raises only ClosedPanel. DevExpress raises ClosingPanel first, and a
        /// handler of that event can cancel the close.
        /// </summary>
        public void Close() { Visibility = DockVisibility.Hidden; ClosedPanel?.Invoke(this, EventArgs.Empty); }
        /// <summary>An auto-hidden panel slides out from its strip; another becomes visible.</summary>
        public void Show() { if (visibility == DockVisibility.AutoHide && AutoHideHost != null) AutoHideHost.SlideOut(this); else Visibility = DockVisibility.Visible; }
        public void HideImmediately() { Visibility = DockVisibility.Hidden; }
        public void ShowSliding() => Show();
        public void HideSliding() { if (visibility == DockVisibility.AutoHide && AutoHideHost != null) AutoHideHost.SlideIn(); else HideImmediately(); }
    }
    public class DockPanelCollection : List<DockPanel> { public void AddRange(DockPanel[] p) => base.AddRange(p); }
    public class DockManager : Component, ISupportInitialize
    {
        public DockManager() { }
        public DockManager(IContainer c) { c?.Add(this); }
        public ContainerControl Form { get; set; }
        public DockPanelCollection RootPanels { get; } = new DockPanelCollection();
        /// <summary>
        /// In this stub Panels is the same list as RootPanels. In DevExpress, Panels holds every
        /// panel of the manager, including nested ones, while RootPanels holds only the top-level
        /// panels.
        /// </summary>
        public DockPanelCollection Panels => RootPanels;
        public List<AutoHideContainer> AutoHideContainers { get; } = new List<AutoHideContainer>();
        public List<string> TopZIndexControls { get; } = new List<string>();
        public DockPanelCollection HiddenPanels { get; } = new DockPanelCollection();
        public BarAndDockingController Controller { get; set; }
        public object MenuManager { get; set; }
        public DockManagerOptions DockingOptions { get; } = new DockManagerOptions();
        public DockPanel ActivePanel { get; set; }
        public event EventHandler ClosingPanel;
        public event EventHandler ClosedPanel;
        public event EventHandler ActivePanelChanged;
        public void BeginInit() { }
        public void EndInit() { }
        public DockPanel AddPanel(DockingStyle dock) { var p = new DockPanel { Dock = dock, DockManager = this }; RootPanels.Add(p); Form?.Controls.Add(p); return p; }
        public void RemovePanel(DockPanel p) { RootPanels.Remove(p); p.Parent?.Controls.Remove(p); }
        /// <summary>
        /// In this stub saving and restoring the layout do nothing and the file is never touched.
        /// DevExpress writes the panels' layout to the XML file and reads it back.
        /// </summary>
        public void SaveLayoutToXml(string path) { }
        public void RestoreLayoutFromXml(string path) { }
    }
    public class DockManagerOptions { public bool ShowCaptionImage { get; set; } public bool ShowCloseButton { get; set; } = true; public bool ShowAutoHideButton { get; set; } = true; public bool ShowMaximizeButton { get; set; } public bool HideImmediatelyOnAutoHide { get; set; } public bool FloatOnDblClick { get; set; } = true; }
}

namespace DevExpress.XtraBars.Docking2010
{
    public enum ButtonStyle { PushButton, CheckButton, Separator }
    public interface IButtonProperties { string Caption { get; set; } bool Visible { get; set; } bool Enabled { get; set; } }
    public interface IButton { IButtonProperties Properties { get; } }
    public class ButtonEventArgs : EventArgs { public ButtonEventArgs(IButton button) { Button = button; } public IButton Button { get; } }
    public delegate void ButtonEventHandler(object sender, ButtonEventArgs e);

    /// <summary>Tabbed MDI: the view shows the MDI children of MdiParent as tabs.</summary>
    public class DocumentManager : Component, ISupportInitialize
    {
        private Views.BaseView view;
        private Form mdiParent;
        public DocumentManager() { ViewCollection = new ViewCollectionShim(this); }
        public DocumentManager(IContainer c) : this() { c?.Add(this); }
        public Form MdiParent { get => mdiParent; set { mdiParent = value; view?.Attach(this); } }
        public ContainerControl ContainerControl { get; set; }
        public Views.BaseView View { get => view; set { view = value; view?.Attach(this); } }
        public ViewCollectionShim ViewCollection { get; }
        public BarAndDockingController BarAndDockingController { get; set; }
        public object MenuManager { get; set; }
        public bool ShowThumbnailsInTaskBar { get; set; }
        public object SnapMode { get; set; }
        public void BeginInit() { }
        public void EndInit() { view?.Attach(this); }
        public Views.BaseDocument GetDocument(Control control) => view?.Documents.FirstOrDefault(d => d.Control == control);
    }
    public class ViewCollectionShim : List<Views.BaseView>
    {
        private readonly DocumentManager owner;
        public ViewCollectionShim(DocumentManager owner) { this.owner = owner; }
        public void AddRange(Views.BaseView[] views) { foreach (var v in views) if (!Contains(v)) Add(v); }
    }
}
namespace DevExpress.XtraBars.Docking2010.Customization { public static class DxNamespacePlaceholder { } }
namespace DevExpress.XtraBars.Docking2010.Views.WindowsUI { public static class DxNamespacePlaceholder { } }

namespace DevExpress.XtraBars.Docking2010.Views
{
    public class BaseDocument
    {
        public Control Control { get; internal set; }
        public Form Form => Control as Form;
        public string Caption { get; set; }
        public string ControlName { get; set; }
        public object Tag { get; set; }
        public Image Image { get; set; }
        public bool IsVisible => Control != null && Control.Visible;
        public bool IsActive { get; internal set; }
        public bool IsDeferredControlLoad => Control == null;
        public BaseDocumentProperties Properties { get; } = new BaseDocumentProperties();
        public DocumentImageOptions ImageOptions { get; } = new DocumentImageOptions();
        internal TabPage Tab;
    }
    public class DocumentImageOptions { public Image Image { get; set; } }
    public class BaseDocumentProperties { public DefaultBoolean AllowClose { get; set; } public DefaultBoolean AllowFloat { get; set; } public DefaultBoolean AllowActivate { get; set; } public DefaultBoolean AllowDock { get; set; } }
    public class DocumentEventArgs : EventArgs { public DocumentEventArgs(BaseDocument d) { Document = d; } public BaseDocument Document { get; } }
    public delegate void DocumentEventHandler(object sender, DocumentEventArgs e);
    public class DocumentCancelEventArgs : CancelEventArgs { public DocumentCancelEventArgs(BaseDocument d) { Document = d; } public BaseDocument Document { get; } }
    public delegate void DocumentCancelEventHandler(object sender, DocumentCancelEventArgs e);
    public class DeferredControlLoadEventArgs : EventArgs { public DeferredControlLoadEventArgs(BaseDocument d, Control c) { Document = d; Control = c; } public BaseDocument Document { get; } public Control Control { get; } }
    public delegate void DeferredControlLoadEventHandler(object sender, DeferredControlLoadEventArgs e);
    public class QueryControlEventArgs : EventArgs { public QueryControlEventArgs(BaseDocument d) { Document = d; } public BaseDocument Document { get; } public Control Control { get; set; } public bool HasControl => Control != null; }
    public delegate void QueryControlEventHandler(object sender, QueryControlEventArgs e);
    public class NextDocumentEventArgs : EventArgs { public NextDocumentEventArgs(BaseDocument d, bool forward) { Document = d; Forward = forward; } public BaseDocument Document { get; } public bool Forward { get; } public bool Handled { get; set; } }
    public delegate void NextDocumentEventHandler(object sender, NextDocumentEventArgs e);

    /// <summary>Keeps the documents; their controls (MDI child forms) are shown one at a time, chosen by a tab strip.</summary>
    public class BaseView : Component, ISupportInitialize
    {
        private readonly List<BaseDocument> documents = new List<BaseDocument>();
        private DocumentManager manager;
        private TabControl strip;
        private bool muted;
        public BaseView() { }
        public BaseView(IContainer c) : this() { c?.Add(this); }
        public DocumentManager Manager => manager;
        public IList<BaseDocument> Documents => documents;
        public BaseDocument ActiveDocument { get; private set; }
        public object DocumentProperties { get; } = new BaseDocumentProperties();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public object Controller => this;
        public event DocumentEventHandler DocumentActivated;
        public event DocumentEventHandler DocumentDeactivated;
        public event DocumentEventHandler DocumentClosed;
        public event DocumentCancelEventHandler DocumentClosing;
        public event DocumentEventHandler DocumentRemoved;
        public event DocumentEventHandler DocumentAdded;
        public event QueryControlEventHandler QueryControl;
        public event DeferredControlLoadEventHandler ControlShown;
        public event DeferredControlLoadEventHandler ControlReleasing;
        public event EventHandler Layout;
        public void BeginInit() { }
        public void EndInit() { }
        internal void Attach(DocumentManager m)
        {
            manager = m;
            var parent = m.MdiParent;
            if (parent == null) return;
            parent.IsMdiContainer = true;
            parent.MdiChildActivate -= OnMdiChildActivate;
            parent.MdiChildActivate += OnMdiChildActivate;
            if (strip == null)
            {
                strip = new TabControl { Dock = DockStyle.Top, Height = 24, Visible = false };
                strip.SelectedIndexChanged += (s, e) => { if (!muted && strip.SelectedTab?.Tag is BaseDocument d) { RaiseTabActivating(d); Activate(d); } };
                // a middle click closes the one tab under it (the tabs after it slide under the pointer); a click on the
                // marked tab shows its document if another one is shown
                strip.MouseUp += (s, e) =>
                {
                    var d = strip.TabPages.Cast<TabPage>().Where((p, i) => strip.GetTabRect(i).Contains(e.Location)).Select(p => p.Tag).OfType<BaseDocument>().FirstOrDefault();
                    if (d != null && e.Button == MouseButtons.Middle) Close(d);
                    else if (d != null && e.Button == MouseButtons.Left && d.Control != manager?.MdiParent?.ActiveMdiChild) Activate(d);
                };
                parent.Controls.Add(strip);
            }
        }
        protected virtual void RaiseTabActivating(BaseDocument d) { }
        private void OnMdiChildActivate(object sender, EventArgs e)
        {
            var child = manager?.MdiParent?.ActiveMdiChild;
            if (child == null) return;
            var doc = documents.FirstOrDefault(d => d.Control == child);
            if (doc == null) doc = AddDocumentCore(child, child.Text, child.Name);
            Fill(child);
            child.BeginInvoke((Action)(() => { if (manager?.MdiParent?.ActiveMdiChild == child) Fill(child); }));
            SetActive(doc);
        }
        /// <summary>Mono's MDI can mark a child Maximized and leave it at its normal size, narrower or wider than the tab
        /// area (the first child, or one activated in place of a maximized one): the state is set again so the document
        /// fills the tab area (a maximized child is as wide as the area and its two borders).</summary>
        private static void Fill(Form f)
        {
            var client = f.MdiParent?.Controls.OfType<MdiClient>().FirstOrDefault();
            if (f.IsDisposed || client == null || (f.WindowState == FormWindowState.Maximized && f.Width >= client.ClientSize.Width && f.Width <= client.ClientSize.Width + 2 * SystemInformation.FrameBorderSize.Width)) return;
            f.WindowState = FormWindowState.Normal;
            f.WindowState = FormWindowState.Maximized;
        }
        private BaseDocument AddDocumentCore(Control control, string caption, string name)
        {
            var doc = new BaseDocument { Control = control, Caption = caption, ControlName = name };
            documents.Add(doc);
            if (strip != null)
            {
                doc.Tab = new TabPage(caption ?? "") { Tag = doc };
                muted = true; try { strip.TabPages.Add(doc.Tab); strip.Visible = true; } finally { muted = false; }
            }
            if (control is Form f)
            {
                f.FormClosed += (s, e) => RemoveDocument(doc, true);
                f.TextChanged += (s, e) => { doc.Caption = f.Text; if (doc.Tab != null) doc.Tab.Text = f.Text; };
            }
            DocumentAdded?.Invoke(this, new DocumentEventArgs(doc));
            return doc;
        }
        private void RemoveDocument(BaseDocument doc, bool closed)
        {
            if (!documents.Remove(doc)) return;
            if (doc.Tab != null && strip != null) { muted = true; try { strip.TabPages.Remove(doc.Tab); strip.Visible = strip.TabCount > 0; } finally { muted = false; } }
            if (ActiveDocument == doc) { ActiveDocument = null; doc.IsActive = false; DocumentDeactivated?.Invoke(this, new DocumentEventArgs(doc)); }
            if (closed) DocumentClosed?.Invoke(this, new DocumentEventArgs(doc));
            DocumentRemoved?.Invoke(this, new DocumentEventArgs(doc));
            // the strip moves its mark by index when a tab goes; Mono's MDI picks the child it shows by its own order
            var shown = documents.FirstOrDefault(d => d.Control != null && d.Control == manager?.MdiParent?.ActiveMdiChild);
            if (shown != null) SetActive(shown);
        }
        private void SetActive(BaseDocument doc)
        {
            if (doc.Tab != null && strip != null && strip.SelectedTab != doc.Tab) { muted = true; try { strip.SelectedTab = doc.Tab; } finally { muted = false; } }
            if (ActiveDocument == doc) return;
            var prev = ActiveDocument;
            if (prev != null) { prev.IsActive = false; DocumentDeactivated?.Invoke(this, new DocumentEventArgs(prev)); }
            ActiveDocument = doc;
            doc.IsActive = true;
            DocumentActivated?.Invoke(this, new DocumentEventArgs(doc));
        }
        /// <summary>A document whose control is asked for (QueryControl) when it is first activated.</summary>
        public BaseDocument AddDocument(string caption, string controlName)
        {
            var doc = new BaseDocument { Caption = caption, ControlName = controlName };
            documents.Add(doc);
            if (strip != null) { doc.Tab = new TabPage(caption ?? "") { Tag = doc }; muted = true; try { strip.TabPages.Add(doc.Tab); strip.Visible = true; } finally { muted = false; } }
            DocumentAdded?.Invoke(this, new DocumentEventArgs(doc));
            return doc;
        }
        public BaseDocument AddDocument(Control control)
        {
            if (control is Form f && manager?.MdiParent != null) { f.MdiParent = manager.MdiParent; f.Show(); return documents.FirstOrDefault(d => d.Control == f) ?? AddDocumentCore(f, f.Text, f.Name); }
            return AddDocumentCore(control, control.Text, control.Name);
        }
        public BaseDocument AddDocument(Control control, string caption) { var d = AddDocument(control); d.Caption = caption; if (d.Tab != null) d.Tab.Text = caption; return d; }
        public void ActivateDocument(Control control)
        {
            var doc = documents.FirstOrDefault(d => d.Control == control);
            if (doc == null && control is Form f && manager?.MdiParent != null && f.MdiParent == manager.MdiParent) doc = AddDocumentCore(f, f.Text, f.Name);
            if (doc != null) Activate(doc);
        }
        internal void Activate(BaseDocument doc)
        {
            if (doc.Control == null)
            {
                var q = new QueryControlEventArgs(doc);
                QueryControl?.Invoke(this, q);
                if (q.Control == null) return;
                doc.Control = q.Control;
                if (q.Control is Form f)
                {
                    f.FormClosed += (s, e) => RemoveDocument(doc, true);
                    if (manager?.MdiParent != null) { f.MdiParent = manager.MdiParent; f.WindowState = FormWindowState.Maximized; }
                    f.Show();
                }
                ControlShown?.Invoke(this, new DeferredControlLoadEventArgs(doc, doc.Control));
            }
            if (doc.Control is Form form) { if (!form.Visible) form.Show(); form.WindowState = FormWindowState.Maximized; form.Activate(); form.BringToFront(); }
            else doc.Control?.BringToFront();
            SetActive(doc);
        }
        public void ActivateDocument(BaseDocument doc) => Activate(doc);
        public void Close(BaseDocument doc)
        {
            var e = new DocumentCancelEventArgs(doc);
            DocumentClosing?.Invoke(this, e);
            if (e.Cancel) return;
            if (doc.Control is Form f && !f.IsDisposed) f.Close(); else RemoveDocument(doc, true);
        }
        /// <summary>
        /// These release methods have empty bodies in this stub, so a deferred control stays loaded
        /// and ControlReleasing is never raised. DevExpress releases the control and raises that
        /// event.
        /// </summary>
        public void ReleaseDeferredLoadControl(BaseDocument doc) { }
        public void ReleaseDeferredLoadControls() { }
        public void BeginUpdate() { }
        public void EndUpdate() { }
        /// <summary>
        /// No document ever floats in this stub, so IsFloating is always false. In DevExpress it is
        /// true for a document that has been torn off into its own window.
        /// </summary>
        public bool IsFloating(BaseDocument d) => false;
    }
}
namespace DevExpress.XtraBars.Docking2010.Views.Tabbed
{
    public class TabbedView : BaseView
    {
        public TabbedView() { }
        public TabbedView(IContainer c) : base(c) { }
        public event DocumentCancelEventHandler TabMouseActivating;
        public event NextDocumentEventHandler NextDocument;
        public event EventHandler DocumentGroupAdded;
        public object DocumentGroupProperties { get; } = new object();
        public object DocumentGroups { get; } = new List<object>();
        public DocumentProperties TabbedDocumentProperties { get; } = new DocumentProperties();
        public new DocumentProperties DocumentProperties { get; } = new DocumentProperties();
        public AppearanceObject AppearancePage { get; } = new AppearanceObject();
        public object RootContainer { get; } = new object();
        public int DocumentSelectorProperties { get; set; }
        public bool EnableFreeLayoutMode { get; set; }
        /// <summary>
        /// The Cancel flag of the event arguments is not read after this call: the clicked tab's
        /// document is activated anyway. In DevExpress, setting Cancel to true in
        /// TabMouseActivating keeps the current document active.
        /// </summary>
        protected override void RaiseTabActivating(BaseDocument d) => TabMouseActivating?.Invoke(this, new DocumentCancelEventArgs(d));
    }
    public class DocumentProperties { public bool AllowClose { get; set; } = true; public bool AllowFloat { get; set; } = true; public bool AllowPin { get; set; } public bool ShowPinButton { get; set; } public int MaxTabWidth { get; set; } public bool AllowAnimation { get; set; } public bool UseFormIconAsDocumentImage { get; set; } public bool AllowFloatOnDoubleClick { get; set; } public DefaultBoolean ShowInDocumentSelector { get; set; } }
    public class Document : BaseDocument { }
}

namespace DevExpress.XtraBars.Alerter
{
    public enum AlertFormShowingEffect { FadeIn, SlideHorizontal, SlideVertical, MoveHorizontal, MoveVertical }
    public enum AlertFormLocation { TopLeft, TopRight, BottomLeft, BottomRight }
    public class AlertInfo { public AlertInfo(string caption, string text) { Caption = caption; Text = text; } public AlertInfo(string caption, string text, Image image) : this(caption, text) { Image = image; } public AlertInfo(string caption, string text, string hotTrackedText) : this(caption, text) { HotTrackedText = hotTrackedText; } public string Caption { get; set; } public string Text { get; set; } public string HotTrackedText { get; set; } public Image Image { get; set; } public object Tag { get; set; } }
    public class AlertButton { public AlertButton() { } public AlertButton(Image image) { Image = image; } public AlertButton(Image image, string hint) : this(image) { Hint = hint; } public string Name { get; set; } public string Hint { get; set; } public Image Image { get; set; } public bool Down { get; set; } public AlertButtonStyle Style { get; set; } public AlertButtonImageOptions ImageOptions { get; } = new AlertButtonImageOptions(); }
    public class AlertButtonImageOptions { public Image Image { get; set; } }
    public enum AlertButtonStyle { Button, CheckButton }
    public class AlertButtonCollection : List<AlertButton> { public void AddRange(AlertButton[] b) => base.AddRange(b); }
    public class AlertFormEventArgs : EventArgs { public AlertFormEventArgs(Form form) { AlertForm = form; } public Form AlertForm { get; } public Point Location { get => AlertForm.Location; set => AlertForm.Location = value; } }
    public delegate void AlertFormEventHandler(object sender, AlertFormEventArgs e);
    public class AlertButtonClickEventArgs : EventArgs { public AlertButtonClickEventArgs(AlertButton button, AlertInfo info, Form form) { Button = button; Info = info; AlertForm = form; } public AlertButton Button { get; } public AlertInfo Info { get; } public Form AlertForm { get; } public string ButtonName => Button?.Name; }
    public delegate void AlertButtonClickEventHandler(object sender, AlertButtonClickEventArgs e);
    public class AlertClickEventArgs : EventArgs { public AlertClickEventArgs(AlertInfo info, Form form) { Info = info; AlertForm = form; } public AlertInfo Info { get; } public Form AlertForm { get; } }
    public delegate void AlertClickEventHandler(object sender, AlertClickEventArgs e);
    /// <summary>Shows a small notification window near the owner's corner that closes itself.</summary>
    public class AlertControl : Component
    {
        public AlertControl() { }
        public AlertControl(IContainer c) { c?.Add(this); }
        public AlertButtonCollection Buttons { get; } = new AlertButtonCollection();
        public int AutoFormDelay { get; set; } = 7000;
        public AlertFormShowingEffect ShowingEffect { get; set; }
        public AlertFormLocation FormLocation { get; set; } = AlertFormLocation.BottomRight;
        public bool ShowPinButton { get; set; } = true;
        public bool ShowCloseButton { get; set; } = true;
        public bool ShowToolTips { get; set; } = true;
        public bool AllowHtmlText { get; set; }
        public bool AutoHeight { get; set; }
        public int FormMaxCount { get; set; }
        public bool AllowHotTrack { get; set; } = true;
        public AlertFormShowingEffect FormShowingEffect { get; set; }
        public List<Form> AlertFormList { get; } = new List<Form>();
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
        public AppearanceObject AppearanceText { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHotTrackedText { get; } = new AppearanceObject();
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel(null);
        public event AlertButtonClickEventHandler ButtonClick;
        public event AlertClickEventHandler AlertClick;
        public event AlertFormEventHandler FormLoad;
        public event AlertFormEventHandler BeforeFormShow;
        public event EventHandler FormClosing;
        public void Show(Form owner, string caption, string text) => Show(owner, new AlertInfo(caption, text));
        public void Show(Form owner, string caption, string text, Image image) => Show(owner, new AlertInfo(caption, text, image));
        public void Show(Form owner, string caption, string text, string hotTrackedText) => Show(owner, new AlertInfo(caption, text, hotTrackedText));
        public void Show(Form owner, string caption, string text, string hotTrackedText, Image image) => Show(owner, new AlertInfo(caption, text, hotTrackedText) { Image = image });
        public void Show(Form owner, string caption, string text, string hotTrackedText, Image image, object tag) => Show(owner, new AlertInfo(caption, text, hotTrackedText) { Image = image, Tag = tag });
        public void Show(Form owner, AlertInfo info)
        {
            // The alert form shows only the caption and the text. Buttons, the pin and close
            // buttons, FormLocation, FormMaxCount and the showing effect are not used, and
            // ButtonClick is never raised; every alert is placed at the bottom-right corner of the
            // working area. DevExpress honours these settings.
            var f = new Form { FormBorderStyle = FormBorderStyle.FixedToolWindow, ShowInTaskbar = false, TopMost = true, StartPosition = FormStartPosition.Manual, Size = new Size(320, 110), Text = DxHtml.Strip(info.Caption) };
            var l = new LinkLabel { Dock = DockStyle.Fill, Text = DxHtml.Strip(info.Text), Padding = new System.Windows.Forms.Padding(6) };
            l.LinkBehavior = LinkBehavior.HoverUnderline;
            l.Click += (s, e) => AlertClick?.Invoke(this, new AlertClickEventArgs(info, f));
            f.Controls.Add(l);
            var area = Screen.FromControl((Control)owner ?? f).WorkingArea;
            f.Location = new Point(area.Right - f.Width - 8, area.Bottom - f.Height - 8);
            FormLoad?.Invoke(this, new AlertFormEventArgs(f)); BeforeFormShow?.Invoke(this, new AlertFormEventArgs(f));
            AlertFormList.Add(f);
            f.Disposed += (s, e) => AlertFormList.Remove(f);
            var t = new Timer { Interval = Math.Max(1000, AutoFormDelay) };
            t.Tick += (s, e) => { t.Stop(); t.Dispose(); if (!f.IsDisposed) f.Close(); };
            if (owner != null) f.Show(owner); else f.Show();
            t.Start();
        }
    }
}

namespace DevExpress.XtraNavBar
{
    public enum NavBarGroupStyle { Default, LargeIconsText, SmallIconsText, LargeIconsList, SmallIconsList, ControlContainer }
    public class NavBarGroupControlContainer : Panel { public AppearanceObject Appearance { get; } = new AppearanceObject(); }
    public class NavBarItem : Component { public string Caption { get; set; } public string Name { get; set; } public Image SmallImage { get; set; } public bool Visible { get; set; } = true; public bool Enabled { get; set; } = true; public object Tag { get; set; } public event NavBarLinkEventHandler LinkClicked; }
    public class NavBarItemLink { public NavBarItemLink(NavBarItem item) { Item = item; } public NavBarItem Item { get; } }
    public class NavBarLinkEventArgs : EventArgs { public NavBarLinkEventArgs(NavBarItemLink link) { Link = link; } public NavBarItemLink Link { get; } }
    public delegate void NavBarLinkEventHandler(object sender, NavBarLinkEventArgs e);
    /// <summary>A nav-bar group: a caption with its control container below it.</summary>
    public class NavBarGroup : Component
    {
        private bool expanded = true;
        public NavBarGroup() { }
        public NavBarGroup(string caption) { Caption = caption; }
        public string Caption { get; set; } = "";
        public string Name { get; set; } = "";
        public object Tag { get; set; }
        public bool Visible { get; set; } = true;
        public bool Expanded { get => expanded; set { expanded = value; NavBar?.Relayout(); } }
        public NavBarGroupStyle GroupStyle { get; set; }
        public int GroupClientHeight { get; set; } = 100;
        public NavBarGroupControlContainer ControlContainer { get; set; }
        public Image SmallImage { get; set; }
        public Image LargeImage { get; set; }
        public bool UseSmallImage { get; set; }
        public NavBarGroupImageOptions ImageOptions { get; } = new NavBarGroupImageOptions();
        public List<NavBarItemLink> ItemLinks { get; } = new List<NavBarItemLink>();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceBackground { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHotTracked { get; } = new AppearanceObject();
        public AppearanceObject AppearancePressed { get; } = new AppearanceObject();
        public NavBarControl NavBar { get; internal set; }
        public bool Hint2 { get; set; }
        public string Hint { get; set; }
        public NavBarItemLink AddItem() { var l = new NavBarItemLink(new NavBarItem()); ItemLinks.Add(l); return l; }
        internal Button Header;
    }
    public class NavBarGroupImageOptions { public Image SmallImage { get; set; } public Image LargeImage { get; set; } }
    public class NavBarGroupCollection : List<NavBarGroup>
    {
        private readonly NavBarControl owner;
        public NavBarGroupCollection(NavBarControl owner) { this.owner = owner; }
        public new void Add(NavBarGroup g) { g.NavBar = owner; base.Add(g); owner.Relayout(); }
        public NavBarGroup Add() { var g = new NavBarGroup(); Add(g); return g; }
        public void AddRange(NavBarGroup[] groups) { foreach (var g in groups) Add(g); }
    }
    public class NavBarAppearances
    {
        public AppearanceObject GroupHeader { get; } = new AppearanceObject();
        public AppearanceObject GroupHeaderActive { get; } = new AppearanceObject();
        public AppearanceObject GroupHeaderHotTracked { get; } = new AppearanceObject();
        public AppearanceObject GroupHeaderPressed { get; } = new AppearanceObject();
        public AppearanceObject GroupBackground { get; } = new AppearanceObject();
        public AppearanceObject Background { get; } = new AppearanceObject();
        public AppearanceObject Item { get; } = new AppearanceObject();
        public AppearanceObject ItemHotTracked { get; } = new AppearanceObject();
        public AppearanceObject NavigationPaneHeader { get; } = new AppearanceObject();
    }
    public class OptionsNavPane { public int ExpandedWidth { get; set; } public bool ShowOverflowPanel { get; set; } public bool ShowExpandButton { get; set; } public bool ShowSplitter { get; set; } public NavPaneState NavPaneState { get; set; } public int CollapsedWidth { get; set; } }
    public enum NavPaneState { Expanded, Collapsed }
    /// <summary>Groups stacked vertically: a header button per group, its container below when expanded.</summary>
    public class NavBarControl : Panel, ISupportInitialize
    {
        public NavBarControl() { Groups = new NavBarGroupCollection(this); AutoScroll = true; }
        public NavBarGroupCollection Groups { get; }
        public List<NavBarItem> Items { get; } = new List<NavBarItem>();
        public NavBarGroup ActiveGroup { get; set; }
        public NavBarAppearances Appearance { get; } = new NavBarAppearances();
        public OptionsNavPane OptionsNavPane { get; } = new OptionsNavPane();
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel(null);
        public ViewInfo.BaseViewInfoRegistrator View { get; set; } = new ViewInfo.BaseViewInfoRegistrator();
        public object PaintStyleKind { get; set; }
        public string PaintStyleName { get; set; }
        public bool ExplorerBarShowGroupButtons { get; set; } = true;
        public bool AllowSelectedLink { get; set; }
        public bool ShowGroupHint { get; set; }
        public bool SkinExplorerBarViewScrollStyle { get; set; }
        public int ExplorerBarGroupInterval { get; set; }
        public int ExplorerBarGroupOuterIndent { get; set; }
        public object ExplorerBarStretchLastGroup { get; set; }
        public ViewInfo.NavBarViewInfo ViewInfo => new ViewInfo.NavBarViewInfo(this);
        public event CustomDrawNavBarElementEventHandler CustomDrawGroupCaption;
        public event CustomDrawNavBarElementEventHandler CustomDrawGroupClientBackground;
        public event NavBarGroupEventHandler GroupExpanded;
        public event NavBarGroupEventHandler GroupCollapsed;
        public event NavBarGroupCancelEventHandler GroupExpanding;
        public event NavBarLinkEventHandler LinkClicked;
        public event EventHandler ActiveGroupChanged;
        public void BeginInit() { }
        public void EndInit() { Relayout(); }
        public void BeginUpdate() => SuspendLayout();
        public void EndUpdate() { ResumeLayout(); Relayout(); }
        public ViewInfo.NavBarHitInfo CalcHitInfo(Point p)
        {
            var hi = new ViewInfo.NavBarHitInfo();
            foreach (var g in Groups) if (g.Header != null && g.Header.Bounds.Contains(p)) { hi.Group = g; hi.InGroupCaption = true; }
            return hi;
        }
        protected override void OnCreateControl() { base.OnCreateControl(); Relayout(); }
        /// <summary>
        /// Only group headers and control containers are laid out. A group's ItemLinks get no
        /// controls, so LinkClicked is never raised, unlike DevExpress, which draws the links
        /// inside the group.
        /// </summary>
        internal void Relayout()
        {
            if (!IsHandleCreated && !Created) return;
            SuspendLayout();
            int y = 0;
            foreach (var g in Groups)
            {
                if (g.Header == null)
                {
                    var captured = g;
                    g.Header = new Button { Text = g.Caption, TextAlign = System.Drawing.ContentAlignment.MiddleLeft, FlatStyle = FlatStyle.Flat, Height = 26 };
                    g.Header.Click += (s, e) =>
                    {
                        var c = new NavBarGroupCancelEventArgs(captured);
                        if (!captured.Expanded) GroupExpanding?.Invoke(this, c);
                        if (c.Cancel) return;
                        captured.Expanded = !captured.Expanded;
                        (captured.Expanded ? GroupExpanded : GroupCollapsed)?.Invoke(this, new NavBarGroupEventArgs(captured));
                    };
                    Controls.Add(g.Header);
                }
                g.Header.Text = g.Caption;
                g.Header.Visible = g.Visible;
                if (!g.Visible) { if (g.ControlContainer != null) g.ControlContainer.Visible = false; continue; }
                g.Header.Bounds = new Rectangle(0, y, ClientSize.Width, 26);
                y += 26;
                if (g.ControlContainer != null)
                {
                    if (g.ControlContainer.Parent != this) Controls.Add(g.ControlContainer);
                    g.ControlContainer.Visible = g.Expanded;
                    if (g.Expanded) { g.ControlContainer.Bounds = new Rectangle(0, y, ClientSize.Width, g.GroupClientHeight); y += g.GroupClientHeight; }
                }
            }
            ResumeLayout();
        }
        protected override void OnResize(EventArgs e) { base.OnResize(e); Relayout(); }
    }
    public class NavBarGroupEventArgs : EventArgs { public NavBarGroupEventArgs(NavBarGroup g) { Group = g; } public NavBarGroup Group { get; } }
    public delegate void NavBarGroupEventHandler(object sender, NavBarGroupEventArgs e);
    public class NavBarGroupCancelEventArgs : NavBarGroupEventArgs { public NavBarGroupCancelEventArgs(NavBarGroup g) : base(g) { } public bool Cancel { get; set; } }
    public delegate void NavBarGroupCancelEventHandler(object sender, NavBarGroupCancelEventArgs e);
    public class CustomDrawNavBarElementEventArgs : EventArgs
    {
        public CustomDrawNavBarElementEventArgs(Utils.Drawing.ObjectInfoArgs info, Rectangle bounds, AppearanceObject appearance) { ObjectInfo = info; RealBounds = bounds; Appearance = appearance; }
        public Utils.Drawing.ObjectInfoArgs ObjectInfo { get; }
        public Rectangle RealBounds { get; }
        public AppearanceObject Appearance { get; }
        public Utils.Drawing.GraphicsCache Cache => ObjectInfo?.Cache;
        public Graphics Graphics => Cache?.Graphics;
        public bool Handled { get; set; }
        public string Caption { get; set; }
        public Image Image { get; set; }
    }
    public delegate void CustomDrawNavBarElementEventHandler(object sender, CustomDrawNavBarElementEventArgs e);
}
namespace DevExpress.XtraNavBar.ViewInfo
{
    public class NavBarViewInfo { public NavBarViewInfo(NavBarControl nav) { NavBar = nav; } public NavBarControl NavBar { get; } public void Calc(Rectangle bounds) { } public NavGroupInfoArgs GetGroupInfo(NavBarGroup group) => new NavGroupInfoArgs(group, group?.Header?.Bounds ?? Rectangle.Empty) { CaptionBounds = group?.Header?.Bounds ?? Rectangle.Empty }; public NavBarHitInfo CalcHitInfo(Point p) => NavBar.CalcHitInfo(p); public List<NavGroupInfoArgs> Groups { get; } = new List<NavGroupInfoArgs>(); }
    public class NavBarHitInfo { public NavBarGroup Group { get; set; } public bool InGroupCaption { get; set; } public bool InGroup => Group != null; public NavBarItemLink Link { get; set; } public bool InLink => Link != null; public Point HitPoint { get; set; } }
    public class NavGroupInfoArgs : Utils.Drawing.ObjectInfoArgs { public NavGroupInfoArgs() { } public NavGroupInfoArgs(NavBarGroup group, Rectangle bounds) { Group = group; Bounds = bounds; } public NavBarGroup Group { get; set; } public Rectangle CaptionBounds { get; set; } public Rectangle CaptionClientBounds { get; set; } public Rectangle ButtonBounds { get; set; } public Rectangle ImageBounds { get; set; } public Rectangle ClientInfoBounds { get; set; } }
    public class BaseNavGroupPainter : Utils.Drawing.ObjectPainter { public BaseNavGroupPainter() { } public BaseNavGroupPainter(object navBar) { } public virtual void DrawCaption(Utils.Drawing.ObjectInfoArgs e) { } }
    /// <summary>The nav bar's paint style: makes its painters.</summary>
    public class BaseViewInfoRegistrator { public virtual BaseNavGroupPainter CreateGroupPainter(NavBarControl navBar) => new BaseNavGroupPainter(navBar); }
}

namespace DevExpress.XtraWizard
{
    public enum WizardStyle { Wizard97, WizardAero }
    public class BaseWizardPage : Panel
    {
        public string Text2 { get; set; }
        public bool AllowNext { get; set; } = true;
        public bool AllowBack { get; set; } = true;
        public bool AllowCancel { get; set; } = true;
        public bool AllowFinish { get; set; } = true;
        public WizardControl Owner => Parent as WizardControl;
        public event EventHandler PageInit;
        public event EventHandler PageCommit;
        public event EventHandler PageRollback;
        public event CancelEventHandler PageValidating;
        internal void RaiseInit() => PageInit?.Invoke(this, EventArgs.Empty);
        internal void RaiseCommit() => PageCommit?.Invoke(this, EventArgs.Empty);
        internal bool RaiseValidating() { var e = new CancelEventArgs(); PageValidating?.Invoke(this, e); return !e.Cancel; }
    }
    public class WizardPage : BaseWizardPage { public string DescriptionText { get; set; } }
    public class WelcomeWizardPage : BaseWizardPage { public string IntroductionText { get; set; } public string ProceedText { get; set; } }
    public class CompletionWizardPage : BaseWizardPage { public string FinishText { get; set; } public string ProceedText { get; set; } }
    public class WizardPageChangedEventArgs : EventArgs { public WizardPageChangedEventArgs(BaseWizardPage prev, BaseWizardPage page, Direction d) { PrevPage = prev; Page = page; Direction = d; } public BaseWizardPage PrevPage { get; } public BaseWizardPage Page { get; } public Direction Direction { get; } }
    public delegate void WizardPageChangedEventHandler(object sender, WizardPageChangedEventArgs e);
    public class WizardPageChangingEventArgs : WizardPageChangedEventArgs { public WizardPageChangingEventArgs(BaseWizardPage prev, BaseWizardPage page, Direction d) : base(prev, page, d) { } public bool Cancel { get; set; } public new BaseWizardPage Page { get; set; } }
    public delegate void WizardPageChangingEventHandler(object sender, WizardPageChangingEventArgs e);
    public enum Direction { Forward, Backward }
    public class WizardButtonClickEventArgs : CancelEventArgs { public bool Handled { get; set; } }
    /// <summary>Pages shown one at a time with Back/Next/Finish/Cancel buttons.</summary>
    public class WizardControl : Control, ISupportInitialize
    {
        private readonly Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 40 };
        private readonly Button back = new Button { Text = "< Назад", Width = 90 }, next = new Button { Text = "Далее >", Width = 90 }, cancel = new Button { Text = "Отмена", Width = 90 };
        private BaseWizardPage selected;
        public WizardControl()
        {
            Dock = DockStyle.Fill;
            buttons.Controls.AddRange(new Control[] { back, next, cancel });
            buttons.Resize += (s, e) => { cancel.Location = new Point(buttons.Width - 100, 8); next.Location = new Point(buttons.Width - 200, 8); back.Location = new Point(buttons.Width - 295, 8); };
            back.Click += (s, e) => Go(-1);
            next.Click += (s, e) => { if (IsLast) { var a = new CancelEventArgs(); FinishClick?.Invoke(this, a); } else Go(1); };
            cancel.Click += (s, e) => CancelClick?.Invoke(this, new CancelEventArgs());
            Controls.Add(buttons);
        }
        public IList<BaseWizardPage> Pages => Controls.OfType<BaseWizardPage>().ToList();
        public BaseWizardPage SelectedPage { get => selected ?? Pages.FirstOrDefault(); set => Select(value, Direction.Forward); }
        public int SelectedPageIndex => Pages.IndexOf(SelectedPage);
        public WizardStyle WizardStyle { get; set; }
        public string Text2 { get; set; }
        public string NextText { get => next.Text; set => next.Text = value; }
        public string PreviousText { get => back.Text; set => back.Text = value; }
        public string CancelText { get => cancel.Text; set => cancel.Text = value; }
        public string FinishText { get; set; } = "Готово";
        public Image Image { get; set; }
        public Image HeaderImage { get; set; }
        public bool UseCancelButton { get; set; } = true;
        public bool AllowPagePadding { get; set; }
        public bool ShowHeaderImage { get; set; }
        public WizardAppearanceCollection Appearance { get; } = new WizardAppearanceCollection();
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel(null);
        public event WizardPageChangedEventHandler SelectedPageChanged;
        public event WizardPageChangingEventHandler SelectedPageChanging;
        public event CancelEventHandler FinishClick;
        public event CancelEventHandler CancelClick;
        public event EventHandler HelpClick;
        public event EventHandler<WizardCommandButtonClickEventArgs> NextClick;
        public event EventHandler<WizardCommandButtonClickEventArgs> PrevClick;
        protected virtual WizardViewInfo CreateViewInfo() => new WizardViewInfo(this);
        protected virtual WizardPainter CreatePainter() => new WizardPainter();
        private WizardViewInfo viewInfo;
        public WizardViewInfo ViewInfo => viewInfo ?? (viewInfo = CreateViewInfo());
        private bool IsLast => SelectedPageIndex == Pages.Count - 1;
        private void Go(int delta)
        {
            var pages = Pages;
            var i = pages.IndexOf(SelectedPage) + delta;
            if (i < 0 || i >= pages.Count) return;
            var args = new WizardCommandButtonClickEventArgs(SelectedPage);
            (delta > 0 ? NextClick : PrevClick)?.Invoke(this, args);
            if (args.Handled) return;
            if (delta > 0 && !SelectedPage.RaiseValidating()) return;
            if (delta > 0) SelectedPage.RaiseCommit();
            Select(pages[i], delta > 0 ? Direction.Forward : Direction.Backward);
        }
        private void Select(BaseWizardPage page, Direction d)
        {
            if (page == null) return;
            var prev = selected;
            if (SelectedPageChanging != null) { var e = new WizardPageChangingEventArgs(prev, page, d); SelectedPageChanging(this, e); if (e.Cancel) return; page = e.Page ?? page; }
            selected = page;
            foreach (var p in Pages) { p.Visible = p == page; if (p == page) { p.Dock = DockStyle.Fill; p.BringToFront(); } }
            page.RaiseInit();
            back.Enabled = SelectedPageIndex > 0 && page.AllowBack;
            // After every page change the Next button gets this fixed caption or FinishText, so a
            // value set through NextText is lost. In DevExpress, NextText stays the caption of the
            // Next button.
            next.Text = IsLast ? FinishText : "Далее >";
            next.Enabled = IsLast ? page.AllowFinish : page.AllowNext;
            SelectedPageChanged?.Invoke(this, new WizardPageChangedEventArgs(prev, page, d));
        }
        protected override void OnCreateControl() { base.OnCreateControl(); Select(SelectedPage, Direction.Forward); }
        public void BeginInit() { }
        public void EndInit() { }
        public void SetNextPage() => Go(1);
        public void SetPreviousPage() => Go(-1);
    }
    public class WizardCommandButtonClickEventArgs : EventArgs { public WizardCommandButtonClickEventArgs(BaseWizardPage page) { Page = page; } public BaseWizardPage Page { get; } public bool Handled { get; set; } }
    public class WizardAppearanceCollection { public AppearanceObject Page { get; } = new AppearanceObject(); public AppearanceObject PageTitle { get; } = new AppearanceObject(); public AppearanceObject ExteriorPage { get; } = new AppearanceObject(); public AppearanceObject AeroWizardTitle { get; } = new AppearanceObject(); }
    public class WizardViewInfo
    {
        public WizardViewInfo(WizardControl wizard) { Wizard = wizard; }
        public WizardControl Wizard { get; }
        public WizardAppearanceCollection PaintAppearance { get; } = new WizardAppearanceCollection();
        public WizardModelBase WizardModel => model ?? (model = CreateWizardModelCore(Wizard?.WizardStyle ?? WizardStyle.WizardAero));
        protected string GetPageDescriptionText() => (Wizard?.SelectedPage as WizardPage)?.DescriptionText ?? "";
        private WizardModelBase model;
        protected virtual WizardModelBase CreateWizardModelCore(WizardStyle style) => style == WizardStyle.WizardAero ? new WizardAeroModel(this) : new WizardModelBase(this);
        public class WizardAeroModel : WizardModelBase
        {
            public WizardAeroModel(WizardViewInfo viewInfo) : base(viewInfo) { }
            public virtual Rectangle GetTitleBarBounds() => new Rectangle(0, 0, Wizard?.Width ?? 0, 38);
            public virtual Rectangle GetContentBounds() => new Rectangle(0, 38, Wizard?.Width ?? 0, Math.Max(0, (Wizard?.Height ?? 0) - 78));
            public virtual Rectangle GetBackButtonBounds() => new Rectangle(4, 4, 30, 30);
            public virtual Rectangle GetHeaderTitleBounds(BaseWizardPage page) => new Rectangle(12, 40, Math.Max(0, (Wizard?.Width ?? 0) - 24), 24);
            public Rectangle GetHeaderTitleBounds() => GetHeaderTitleBounds(Wizard?.SelectedPage);
            protected Size CalcTextSize(string text, AppearanceObject appearance, int width) => TextRenderer.MeasureText(text ?? "", appearance.Font, new Size(Math.Max(1, width), int.MaxValue), TextFormatFlags.WordBreak);
        }
    }
    public class WizardModelBase
    {
        public WizardModelBase(WizardViewInfo viewInfo) { ViewInfo = viewInfo; }
        public WizardViewInfo ViewInfo { get; }
        public WizardControl Wizard => ViewInfo?.Wizard;
    }
    public class WizardPainter { protected virtual WizardClientPainterBase CreateClientPainter(WizardViewInfo viewInfo) => new WizardAeroClientPainter(viewInfo); }
    public class WizardClientPainterBase
    {
        public WizardClientPainterBase(WizardViewInfo viewInfo) { ViewInfo = viewInfo; }
        public WizardViewInfo ViewInfo { get; }
        public WizardModelBase Model => ViewInfo?.WizardModel;
    }
    public class WizardAeroClientPainter : WizardClientPainterBase
    {
        public WizardAeroClientPainter(WizardViewInfo viewInfo) : base(viewInfo) { }
        protected virtual void DrawHeaderTitleText(Utils.Drawing.GraphicsInfoArgs e) { }
        protected virtual void DrawDividers(Utils.Drawing.GraphicsInfoArgs e) { }
    }
}

namespace DevExpress.XtraCharts
{
    public enum DashStyle { Empty, Solid, Dash, Dot, DashDot, DashDotDot }
    public enum FillMode { Empty, Solid, Gradient, Hatch }
    public enum LegendAlignmentHorizontal { Left, LeftOutside, Center, Right, RightOutside }
    public enum LegendAlignmentVertical { Top, TopOutside, Center, Bottom, BottomOutside }
    public enum LegendDirection { TopToBottom, BottomToTop, LeftToRight, RightToLeft }
    public enum PieSweepDirection { Clockwise, Counterclockwise }
    public enum ScaleType { Auto, Qualitative, Numerical, DateTime }
    public enum ViewType { Bar, Line, Pie, Doughnut, Point, Area, SideBySideBar }
    public enum BarSeriesLabelPosition { Auto, Center, Top, TopInside, BottomInside }
    public class FillStyleShim { public FillMode FillMode { get; set; } }
    public class BorderShim { public DefaultBoolean Visibility { get; set; } public Color Color { get; set; } public int Thickness { get; set; } }
    public class ChartTitle { public string Text { get; set; } public Font Font { get; set; } public Color TextColor { get; set; } public DefaultBoolean Visibility { get; set; } public StringAlignment Alignment { get; set; } public bool WordWrap { get; set; } }
    public class ChartTitleCollection : List<ChartTitle> { public void AddRange(ChartTitle[] t) => base.AddRange(t); }
    public class SeriesPoint { public SeriesPoint() { } public SeriesPoint(object argument, params double[] values) { Argument = Convert.ToString(argument); Values = values; } public SeriesPoint(object argument, params object[] values) { Argument = Convert.ToString(argument); Values = values?.Select(Convert.ToDouble).ToArray(); } public string Argument { get; set; } public double[] Values { get; set; } public Color Color { get; set; } public object Tag { get; set; } }
    public class SeriesPointCollection : List<SeriesPoint> { public void AddRange(SeriesPoint[] p) => base.AddRange(p); public void BeginUpdate() { } public void EndUpdate() { } }
    public class SeriesLabelBase : ISupportInitialize { public void BeginInit() { } public void EndInit() { } public string TextPattern { get; set; } public Font Font { get; set; } public Color BackColor { get; set; } public Color TextColor { get; set; } public bool Antialiasing { get; set; } public BorderShim Border { get; } = new BorderShim(); public FillStyleShim FillStyle { get; } = new FillStyleShim(); public DefaultBoolean ResolveOverlappingMode { get; set; } public int LineLength { get; set; } public bool LineVisible { get; set; } public DefaultBoolean LineVisibility { get; set; } }
    public class SideBySideBarSeriesLabel : SeriesLabelBase { public BarSeriesLabelPosition Position { get; set; } }
    public class PointSeriesLabel : SeriesLabelBase { public int Angle { get; set; } public StringAlignment TextAlignment { get; set; } }
    public class DoughnutSeriesLabel : SeriesLabelBase { public object Position { get; set; } }
    public class PieSeriesLabel : SeriesLabelBase { }
    /// <summary>
    /// Assign copies only Color and ColorEach here, unlike DevExpress, which copies all the
    /// settings of the other view of the same type.
    /// </summary>
    public class SeriesViewBase : ISupportInitialize { public void BeginInit() { } public void EndInit() { } public void Assign(SeriesViewBase other) { if (other != null) { Color = other.Color; ColorEach = other.ColorEach; } } public Color Color { get; set; } public FillStyleShim FillStyle { get; } = new FillStyleShim(); public BorderShim Border { get; } = new BorderShim(); public bool ColorEach { get; set; } }
    public class SideBySideBarSeriesView : SeriesViewBase { public double BarWidth { get; set; } }
    public class LineSeriesView : SeriesViewBase { public LineStyleShim LineStyle { get; } = new LineStyleShim(); public DefaultBoolean MarkerVisibility { get; set; } }
    public class LineStyleShim { public DashStyle DashStyle { get; set; } public int Thickness { get; set; } }
    public class DoughnutSeriesView : SeriesViewBase { public bool RuntimeExploding { get; set; } public int HoleRadiusPercent { get; set; } public PieSweepDirection SweepDirection { get; set; } public ChartTitleCollection Titles { get; } = new ChartTitleCollection(); }
    public class PieSeriesView : DoughnutSeriesView { }
    public class Series : ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public Series() { }
        /// <summary>
        /// The viewType argument is ignored, so View stays a bar view whatever type is passed.
        /// DevExpress creates the view that matches the given type.
        /// </summary>
        public Series(string name, ViewType viewType) { Name = name; }
        public string Name { get; set; }
        public SeriesPointCollection Points { get; } = new SeriesPointCollection();
        public SeriesViewBase View { get; set; } = new SideBySideBarSeriesView();
        public SeriesLabelBase Label { get; set; } = new SideBySideBarSeriesLabel();
        public DefaultBoolean LabelsVisibility { get; set; }
        public bool ShowInLegend { get; set; } = true;
        public ScaleType ArgumentScaleType { get; set; }
        public ScaleType ValueScaleType { get; set; }
        public object DataSource { get; set; }
        public string ArgumentDataMember { get; set; }
        public ValueDataMemberCollectionShim ValueDataMembers { get; } = new ValueDataMemberCollectionShim();
        public string LegendText { get; set; }
        public string LegendTextPattern { get; set; }
        public object Tag { get; set; }
        public bool Visible { get; set; } = true;
        public object CrosshairLabelPattern { get; set; }
    }
    public class ValueDataMemberCollectionShim : List<string> { public void AddRange(string[] s) => base.AddRange(s); }
    public class SeriesCollection : List<Series> { public void AddRange(Series[] s) => base.AddRange(s); public void BeginUpdate() { } public void EndUpdate() { } }
    public class AxisRange { public string MinValueSerializable { get; set; } public string MaxValueSerializable { get; set; } public object MinValue { get; set; } public object MaxValue { get; set; } public bool Auto { get; set; } = true; public bool AutoSideMargins { get; set; } = true; public double SideMarginsValue { get; set; } public void SetMinMaxValues(object min, object max) { MinValue = min; MaxValue = max; } }
    public class AxisBase { public bool Visible { get; set; } = true; public string VisibleInPanesSerializable { get; set; } public AxisRange WholeRange { get; } = new AxisRange(); public AxisRange VisualRange { get; } = new AxisRange(); public AxisTitle Title { get; } = new AxisTitle(); public AxisLabel Label { get; } = new AxisLabel(); public DefaultBoolean Visibility { get; set; } public bool Reverse { get; set; } public object NumericScaleOptions { get; set; } public object DateTimeScaleOptions { get; set; } public GridLinesShim GridLines { get; } = new GridLinesShim(); }
    public class GridLinesShim { public bool Visible { get; set; } public bool MinorVisible { get; set; } }
    public class AxisTitle { public string Text { get; set; } public DefaultBoolean Visibility { get; set; } public Font Font { get; set; } }
    public class AxisLabel { public int Angle { get; set; } public string TextPattern { get; set; } public Font Font { get; set; } public bool Staggered { get; set; } public DefaultBoolean Visible { get; set; } }
    public class AxisX : AxisBase { }
    public class AxisY : AxisBase { }
    public class Diagram : ISupportInitialize { public void BeginInit() { } public void EndInit() { } }
    public class XYDiagram : Diagram { public AxisX AxisX { get; } = new AxisX(); public AxisY AxisY { get; } = new AxisY(); public bool Rotated { get; set; } public bool EnableAxisXScrolling { get; set; } public bool EnableAxisXZooming { get; set; } public bool EnableAxisYScrolling { get; set; } public bool EnableAxisYZooming { get; set; } }
    public class SimpleDiagram : Diagram { public bool EqualPieSize { get; set; } = true; public int Dimension { get; set; } public object LayoutDirection { get; set; } }
    public class Legend { public bool Visible { get; set; } = true; public LegendAlignmentHorizontal AlignmentHorizontal { get; set; } public LegendAlignmentVertical AlignmentVertical { get; set; } public LegendDirection Direction { get; set; } public DefaultBoolean Visibility { get; set; } public Font Font { get; set; } public BorderShim Border { get; } = new BorderShim(); public int MaxHorizontalPercentage { get; set; } public Color BackColor { get; set; } public DefaultBoolean MarkerVisible { get; set; } public bool EquallySpacedItems { get; set; } = true; }
    public class CrosshairOptions { public bool ShowCrosshairLabels { get; set; } = true; }
    /// <summary>Chart stand-in: a panel that lists its series' points as text.</summary>
    public class ChartControl : Control, ISupportInitialize
    {
        public ChartControl() { BackColor = Color.White; }
        public SeriesCollection Series { get; } = new SeriesCollection();
        public Series[] SeriesSerializable { get => Series.ToArray(); set { Series.Clear(); if (value != null) Series.AddRange(value); } }
        public ChartTitleCollection Titles { get; } = new ChartTitleCollection();
        public Diagram Diagram { get; set; } = new XYDiagram();
        public Legend Legend { get; } = new Legend();
        public object DataSource { get; set; }
        public SeriesPointCollectionShim SeriesTemplate { get; } = new SeriesPointCollectionShim();
        public string SeriesDataMember { get; set; }
        public BorderShim BorderOptions { get; } = new BorderShim();
        public object AppearanceNameSerializable { get; set; }
        public object PaletteName { get; set; }
        public CrosshairOptions CrosshairOptions { get; } = new CrosshairOptions();
        public DefaultBoolean CrosshairEnabled { get; set; }
        public DefaultBoolean ToolTipEnabled { get; set; }
        public bool RuntimeHitTesting { get; set; }
        public SmallChartTextShim EmptyChartText { get; } = new SmallChartTextShim();
        public SmallChartTextShim SmallChartText { get; } = new SmallChartTextShim();
        public void BeginInit() { }
        public void EndInit() { Invalidate(); }
        public void RefreshData() => Invalidate();
        /// <summary>
        /// The saved image is this control as drawn, the text list of titles and points, not a
        /// rendered chart as DevExpress exports.
        /// </summary>
        public void ExportToImage(string path, System.Drawing.Imaging.ImageFormat format) { using (var bmp = new Bitmap(Math.Max(1, Width), Math.Max(1, Height))) { DrawToBitmap(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height)); bmp.Save(path, format); } }
        /// <summary>
        /// Print preview does nothing in this stub, unlike DevExpress, which opens a preview window
        /// of the chart.
        /// </summary>
        public void ShowPrintPreview() { }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            float y = 4;
            foreach (var t in Titles) { e.Graphics.DrawString(t.Text ?? "", t.Font ?? Font, Brushes.Black, 4, y); y += (t.Font ?? Font).Height + 4; }
            foreach (var s in Series.Where(x => x.Visible))
            {
                e.Graphics.DrawString(s.Name ?? "", new Font(Font, FontStyle.Bold), Brushes.Black, 4, y); y += Font.Height + 2;
                foreach (var p in s.Points) { e.Graphics.DrawString($"{p.Argument}: {string.Join("; ", p.Values ?? new double[0])}", Font, Brushes.Black, 12, y); y += Font.Height; }
            }
        }
    }
    public class SeriesPointCollectionShim { public SeriesLabelBase Label { get; set; } public SeriesViewBase View { get; set; } public string ArgumentDataMember { get; set; } }
    public class SmallChartTextShim { public string Text { get; set; } }
}

namespace DevExpress.XtraRichEdit
{
    public enum DocumentFormat { Undefined, PlainText, Rtf, Html, OpenXml, Mht, WordML, OpenDocument, Doc, ePub }
    public enum RichEditBaseValueSource { Auto, Document, Control }
    public enum RichEditViewType { Simple, Draft, PrintLayout }
    public enum RichEditScrollbarVisibility { Auto, Visible, Hidden }
    public class HyperlinkClickEventArgs : EventArgs { public HyperlinkClickEventArgs() { } public API.Native.Hyperlink Hyperlink { get; set; } public bool Handled { get; set; } public Keys ModifierKeys { get; set; } }
    public delegate void HyperlinkClickEventHandler(object sender, HyperlinkClickEventArgs e);
    public class RichEditControlOptions
    {
        public VerticalScrollbarOptionsShim VerticalScrollbar { get; } = new VerticalScrollbarOptionsShim();
        public VerticalScrollbarOptionsShim HorizontalScrollbar { get; } = new VerticalScrollbarOptionsShim();
        public BehaviorOptionsShim Behavior { get; } = new BehaviorOptionsShim();
        public HyperlinksOptionsShim Hyperlinks { get; } = new HyperlinksOptionsShim();
        public object DocumentCapabilities { get; } = new object();
        public object Fields { get; } = new object();
    }
    public class VerticalScrollbarOptionsShim { public RichEditScrollbarVisibility Visibility { get; set; } }
    public class BehaviorOptionsShim { public RichEditBaseValueSource FontSource { get; set; } public RichEditBaseValueSource ForeColorSource { get; set; } public bool ShowPopupMenu { get; set; } public DefaultBoolean Drag { get; set; } public DefaultBoolean Drop { get; set; } public DefaultBoolean Printing { get; set; } public DefaultBoolean Zooming { get; set; } }
    public class HyperlinksOptionsShim { public Keys ModifierKeys { get; set; } public bool ShowToolTip { get; set; } }
    public class RichEditViews { public SimpleViewShim SimpleView { get; } = new SimpleViewShim(); public SimpleViewShim DraftView { get; } = new SimpleViewShim(); }
    public class RichEditAppearance { public AppearanceObject Text { get; } = new AppearanceObject(); }
    public class SimpleViewShim { public System.Windows.Forms.Padding Padding { get; set; } public bool AllowDisplayLineNumbers { get; set; } public Color BackColor { get; set; } }
    /// <summary>Rich text editor stand-in on RichTextBox.</summary>
    public class RichEditControl : RichTextBox
    {
        private readonly API.Native.Document document;
        public RichEditControl() { document = new API.Native.Document(this); Appearance.Text.Changed += (s, e) => { if (Appearance.Text.IsFontSet) Font = Appearance.Text.Font; if (Appearance.Text.Options.UseForeColor) ForeColor = Appearance.Text.ForeColor; }; base.BorderStyle = System.Windows.Forms.BorderStyle.None; LinkClicked += (s, e) => HyperlinkClick?.Invoke(this, new HyperlinkClickEventArgs { Hyperlink = new API.Native.Hyperlink { NavigateUri = e.LinkText } }); }
        public API.Native.Document Document => document;
        /// <summary>Text appearance: its font and fore colour apply to the whole text.</summary>
        public RichEditAppearance Appearance { get; } = new RichEditAppearance();
        public RichEditViewType ActiveViewType { get; set; }
        public RichEditControlOptions Options { get; } = new RichEditControlOptions();
        public RichEditViews Views { get; } = new RichEditViews();
        public XtraEditors.Controls.BorderStyles BorderStyle2 { get; set; }
        /// <summary>
        /// The getter always returns Default whatever was set. The setter maps NoBorder to no
        /// border and every other value to a single line. DevExpress returns the value that was
        /// set.
        /// </summary>
        public new XtraEditors.Controls.BorderStyles BorderStyle { get { return XtraEditors.Controls.BorderStyles.Default; } set { base.BorderStyle = value == XtraEditors.Controls.BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; } }
        /// <summary>
        /// The getter returns the plain text, not HTML markup as DevExpress does. The setter stores
        /// the stripped text, so any formatting in the HTML is lost.
        /// </summary>
        public string HtmlText { get => Text; set => Text = DxHtml.Strip(value); }
        public string RtfText { get => Rtf; set { try { Rtf = value; } catch (ArgumentException) { Text = value; } } }
        /// <summary>
        /// WordMLText reads and writes plain text in this stub. DevExpress reads and writes
        /// WordprocessingML markup.
        /// </summary>
        public string WordMLText { get => Text; set => Text = value; }
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel(null);
        public object MenuManager { get; set; }
        public bool ShowCaretInReadOnly { get; set; }
        public new event HyperlinkClickEventHandler HyperlinkClick;
        public event EventHandler ContentChanged { add => TextChanged += value; remove => TextChanged -= value; }
        public event EventHandler DocumentLoaded;
        public event EventHandler PopupMenuShowing;
        /// <summary>
        /// DevExpress picks the format from the file's extension. Here the file is first loaded as
        /// RTF, and if that throws an ArgumentException it is loaded again as plain text.
        /// </summary>
        public void LoadDocument(string path) { try { LoadFile(path); } catch (ArgumentException) { LoadFile(path, RichTextBoxStreamType.PlainText); } DocumentLoaded?.Invoke(this, EventArgs.Empty); }
        /// <summary>
        /// Every format other than RTF is read as raw text here, so an HTML or DOCX file shows its
        /// markup or bytes, unlike DevExpress, which parses the format.
        /// </summary>
        public void LoadDocument(string path, DocumentFormat format) { if (format == DocumentFormat.Rtf) LoadFile(path); else Text = System.IO.File.ReadAllText(path); DocumentLoaded?.Invoke(this, EventArgs.Empty); }
        public void LoadDocument(System.IO.Stream s, DocumentFormat format) { using (var r = new System.IO.StreamReader(s)) { var t = r.ReadToEnd(); if (format == DocumentFormat.Rtf) RtfText = t; else if (format == DocumentFormat.Html) HtmlText = t; else Text = t; } DocumentLoaded?.Invoke(this, EventArgs.Empty); }
        /// <summary>
        /// Every format other than RTF is written as plain text, unlike DevExpress, which writes
        /// the requested format.
        /// </summary>
        public void SaveDocument(string path, DocumentFormat format) { if (format == DocumentFormat.Rtf) SaveFile(path); else System.IO.File.WriteAllText(path, Text); }
        public void CreateNewDocument() => Clear();
        public void BeginUpdate() { }
        public void EndUpdate() { }
        /// <summary>
        /// Print preview and printing have empty bodies in this stub. DevExpress opens a preview
        /// window or sends the document to the printer.
        /// </summary>
        public void ShowPrintPreview() { }
        public void Print() { }
        /// <summary>
        /// This stub has no services, so GetService always returns null. DevExpress returns the
        /// editor's registered service for the requested type, such as its command factory.
        /// </summary>
        public object GetService(Type t) => null;
        public float DpiX { get { using (var g = CreateGraphics()) return g.DpiX; } }
        public float DpiY { get { using (var g = CreateGraphics()) return g.DpiY; } }
        /// <summary>The box of the character at the position, in documents (1/300 inch), as Office.Utils.Units converts.</summary>
        public Rectangle GetBoundsFromPosition(API.Native.DocumentPosition pos)
        {
            var p = GetPositionFromCharIndex(Math.Min(pos.Pos, Math.Max(0, TextLength)));
            float dx = DpiX, dy = DpiY;
            return new Rectangle((int)(p.X * 300f / dx), (int)(p.Y * 300f / dy), 0, (int)(Font.Height * 300f / dy));
        }
        protected override void OnTextChanged(EventArgs e) { if (!document.Replacing) document.Hyperlinks.Clear(); base.OnTextChanged(e); }
        /// <summary>A click with the hyperlink modifier keys (Ctrl unless set) on a link raises HyperlinkClick, then opens the link unless handled.</summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            var mods = Options.Hyperlinks.ModifierKeys == Keys.None ? Keys.Control : Options.Hyperlinks.ModifierKeys;
            if (e.Button != MouseButtons.Left || Control.ModifierKeys != mods) return;
            int i = GetCharIndexFromPosition(e.Location);
            var h = document.Hyperlinks.FirstOrDefault(x => x.Range != null && x.Range.Start.Pos <= i && i < x.Range.Start.Pos + x.Range.Length);
            if (h == null) return;
            var a = new HyperlinkClickEventArgs { Hyperlink = h, ModifierKeys = mods };
            HyperlinkClick?.Invoke(this, a);
            if (!a.Handled && !string.IsNullOrEmpty(h.NavigateUri)) try { System.Diagnostics.Process.Start(h.NavigateUri); } catch (Exception) { }
        }
    }
}
namespace DevExpress.XtraRichEdit.API.Native
{
    public class Hyperlink { public string NavigateUri { get; set; } public string Anchor { get; set; } public string ToolTip { get; set; } public DocumentRange Range { get; set; } }
    public class DocumentRange { public DocumentPosition Start { get; set; } = new DocumentPosition(); public DocumentPosition End { get; set; } = new DocumentPosition(); public int Length { get; set; } }
    /// <summary>A character offset in the text; the document moves the positions it handed out when text is replaced before them.</summary>
    public class DocumentPosition { internal int Pos; public DocumentPosition() { } internal DocumentPosition(int pos) { Pos = pos; } public int ToInt() => Pos; }
    /// <summary>Links of the document; a new link is shown blue and underlined.</summary>
    public class HyperlinkCollection : List<Hyperlink>
    {
        private readonly XtraRichEdit.RichEditControl owner;
        public HyperlinkCollection() { }
        internal HyperlinkCollection(XtraRichEdit.RichEditControl owner) { this.owner = owner; }
        public Hyperlink Create(DocumentRange range)
        {
            var h = new Hyperlink { Range = range }; Add(h);
            if (owner != null && range.Length > 0 && range.Start.Pos + range.Length <= owner.TextLength)
            {
                int ss = owner.SelectionStart, sl = owner.SelectionLength;
                owner.Document.Replacing = true;
                try { owner.Select(range.Start.Pos, range.Length); owner.SelectionColor = Color.Blue; owner.SelectionFont = new Font(owner.Font, FontStyle.Underline); owner.Select(ss, sl); }
                finally { owner.Document.Replacing = false; }
            }
            return h;
        }
    }
    /// <summary>The document of a RichEditControl: its text.</summary>
    public class Document
    {
        private readonly XtraRichEdit.RichEditControl owner;
        private readonly List<DocumentPosition> positions = new List<DocumentPosition>();
        internal bool Replacing;
        internal Document(XtraRichEdit.RichEditControl owner) { this.owner = owner; Hyperlinks = new HyperlinkCollection(owner); }
        public string Text { get => owner.Text; set => owner.Text = value; }
        public string RtfText { get => owner.RtfText; set => owner.RtfText = value; }
        public string HtmlText { get => owner.HtmlText; set => owner.HtmlText = value; }
        public HyperlinkCollection Hyperlinks { get; }
        public DocumentRange Range => new DocumentRange { Length = owner.TextLength };
        public bool IsEmpty => owner.TextLength == 0;
        /// <summary>
        /// The text is appended but the returned range is empty at position 0. DevExpress returns
        /// the range that covers the appended text.
        /// </summary>
        public DocumentRange AppendText(string text) { owner.AppendText(text); return new DocumentRange(); }
        /// <summary>
        /// The position argument is ignored and the text is always added at the end. DevExpress
        /// inserts the text at the given position.
        /// </summary>
        public DocumentRange InsertText(DocumentPosition pos, string text) { owner.AppendText(text); return new DocumentRange(); }
        public string GetText(DocumentRange range) => range.Length > 0 && range.Start.Pos + range.Length <= owner.TextLength ? owner.Text.Substring(range.Start.Pos, range.Length) : owner.Text;
        public void BeginUpdate() { }
        public void EndUpdate() { }
        /// <summary>
        /// The whole text is cleared whatever the range, unlike DevExpress, which deletes only the
        /// range's characters.
        /// </summary>
        public void Delete(DocumentRange range) => owner.Clear();
        public DocumentPosition CreatePosition(int pos) => Track(pos);
        public DocumentRange CreateRange(int start, int length) => new DocumentRange { Start = Track(start), End = Track(start + length), Length = length };
        /// <summary>
        /// The string search always gives an empty array here. DevExpress returns the range of each
        /// match in the document.
        /// </summary>
        public DocumentRange[] FindAll(string text, object options) => new DocumentRange[0];
        /// <summary>Every match of the pattern in the text, in order.</summary>
        public DocumentRange[] FindAll(System.Text.RegularExpressions.Regex regex)
        {
            positions.Clear();
            return regex.Matches(owner.Text).Cast<System.Text.RegularExpressions.Match>().Select(m => CreateRange(m.Index, m.Length)).ToArray();
        }
        /// <summary>Puts the text in place of the range; the range then covers the new text and later positions move with it.</summary>
        public void Replace(DocumentRange range, string text)
        {
            int start = range.Start.Pos, oldEnd = start + range.Length, delta = (text ?? "").Length - range.Length;
            Replacing = true;
            try { owner.Select(start, range.Length); owner.SelectedText = text ?? ""; }
            finally { Replacing = false; }
            foreach (var p in positions) if (p != range.Start && p.Pos >= oldEnd) p.Pos += delta;
            if (!positions.Contains(range.End)) range.End.Pos = oldEnd + delta;
            range.Length = (text ?? "").Length;
        }
        private DocumentPosition Track(int pos) { var p = new DocumentPosition(pos); positions.Add(p); return p; }
        public object DefaultCharacterProperties { get; } = new object();
        public object DefaultParagraphProperties { get; } = new object();
    }
}
