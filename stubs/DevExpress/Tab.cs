// Stands in for DevExpress WinForms (DevExpress.XtraTab: XtraTabControl and XtraTabPage on TabControl/TabPage),
// written from the callers in this tree.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    /// <summary>
    /// Imitates the DevExpress tab control on top of the WinForms TabControl. The control's own
    /// page collection keeps every page in order, hidden ones included, while only the shown pages
    /// sit in the base tab strip. Hiding a page takes it out of the strip, and showing it puts it
    /// back at its place among the shown ones. Skins, header buttons, close buttons and tooltips
    /// are kept as settings but not drawn. The one exception is horizontal headers at a side, which
    /// are drawn as wrapped text.
    /// </summary>
    public enum TabHeaderLocation { Top, Bottom, Left, Right }
    public enum TabOrientation { Default, Horizontal, Vertical }
    public enum ClosePageButtonShowMode { Default, InActiveTabPageHeader, InAllTabPageHeaders, InTabControlHeader, InActiveTabPageAndTabControlHeader, InAllTabPagesAndTabControlHeader, InActiveTabPageHeaderAndOnMouseHover }
    public enum TabButtons { None = 0, Prev = 1, Next = 2, Close = 4, Default = 8 }
    public enum TabButtonShowMode { Default, Always, WhenNeeded, Never }
    public enum TabPageImagePosition { Near, Center, Far }

    public class PageAppearance
    {
        public AppearanceObject Header { get; } = new AppearanceObject();
        public AppearanceObject HeaderActive { get; } = new AppearanceObject();
        public AppearanceObject HeaderHotTracked { get; } = new AppearanceObject();
        public AppearanceObject HeaderDisabled { get; } = new AppearanceObject();
        public AppearanceObject PageClient { get; } = new AppearanceObject();
    }
    public class TabPageImageOptions { public Image Image { get; set; } public int ImageIndex { get; set; } = -1; public Image SvgImage { get; set; } public Size SvgImageSize { get; set; } }

    public class XtraTabPage : TabPage
    {
        private bool pageVisible = true;
        public XtraTabPage() { UseVisualStyleBackColor = true; }
        public XtraTabPage(string text) : this() { Text = text; }
        public PageAppearance Appearance { get; } = new PageAppearance();
        public TabPageImageOptions ImageOptions { get; } = new TabPageImageOptions();
        public Image Image { get => ImageOptions.Image; set => ImageOptions.Image = value; }
        public DefaultBoolean ShowCloseButton { get; set; }
        public bool PageEnabled { get => Enabled; set => Enabled = value; }
        public string Tooltip { get; set; }
        public string TooltipTitle { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public int TabPageWidth { get; set; }
        public bool AllowTouchScroll { get; set; }
        public TabControlAppearanceShim AppearanceShim { get; } = new TabControlAppearanceShim();
        public XtraTabControl TabControl => Parent as XtraTabControl ?? owner;
        internal XtraTabControl owner;
        /// <summary>Hidden pages are taken out of the tab strip and put back at their place when shown.</summary>
        public bool PageVisible
        {
            get => pageVisible;
            set { if (pageVisible == value) return; pageVisible = value; TabControl?.UpdatePageVisibility(this); }
        }
    }
    public class TabControlAppearanceShim { }

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        private readonly List<XtraTabPage> allPages = new List<XtraTabPage>();
        private XtraTabPage lastSelected;
        public XtraTabControl()
        {
            TabPages = new XtraTabPageCollection(this);
        }
        public new XtraTabPageCollection TabPages { get; }
        internal TabControl.TabPageCollection BasePages => base.TabPages;
        public PageAppearance AppearancePage { get; } = new PageAppearance();
        public new AppearanceObject Appearance { get; } = new AppearanceObject();
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel(null);
        /// <summary>Skin name of the tab headers; skins are not drawn here, the name is kept.</summary>
        public string PaintStyleName { get; set; }
        public TabHeaderLocation HeaderLocation
        {
            get => Alignment == TabAlignment.Bottom ? TabHeaderLocation.Bottom : Alignment == TabAlignment.Left ? TabHeaderLocation.Left : Alignment == TabAlignment.Right ? TabHeaderLocation.Right : TabHeaderLocation.Top;
            set { Alignment = value == TabHeaderLocation.Bottom ? TabAlignment.Bottom : value == TabHeaderLocation.Left ? TabAlignment.Left : value == TabHeaderLocation.Right ? TabAlignment.Right : TabAlignment.Top; SideHeadersHorizontal(); }
        }
        public TabOrientation HeaderOrientation { get => orientation; set { orientation = value; SideHeadersHorizontal(); } }
        private TabOrientation orientation;
        private bool sideHeaders;
        /// <summary>Headers at a side asked horizontal: drawn here as wrapped horizontal text, TabPageWidth wide and up to
        /// four lines high, lower when that keeps all the headers in one column.</summary>
        private void SideHeadersHorizontal()
        {
            if (orientation != TabOrientation.Horizontal || (Alignment != TabAlignment.Left && Alignment != TabAlignment.Right)) return;
            sideHeaders = true; DrawMode = TabDrawMode.OwnerDrawFixed; SizeMode = TabSizeMode.Fixed;
            var size = new Size(Math.Max(Font.Height * 2 + 6, Math.Min(Font.Height * 4 + 8, (Height - 8) / Math.Max(1, base.TabPages.Count))), tabPageWidth > 0 ? tabPageWidth : 160);
            if (ItemSize != size) ItemSize = size;
        }
        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); if (sideHeaders) SideHeadersHorizontal(); }
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);
            if (sideHeaders && e.Index >= 0 && e.Index < base.TabPages.Count)
                TextRenderer.DrawText(e.Graphics, base.TabPages[e.Index].Text, Font, Rectangle.Inflate(e.Bounds, -4, -2), ForeColor, TextFormatFlags.WordBreak | TextFormatFlags.VerticalCenter);
        }
        public DefaultBoolean HeaderAutoFill { get; set; }
        public int MaxTabPageWidth { get; set; }
        public int TabPageWidth { get => tabPageWidth; set { tabPageWidth = value; SideHeadersHorizontal(); } }
        private int tabPageWidth;
        public DefaultBoolean ShowTabHeader { get => Appearance2; set { Appearance2 = value; if (value == DefaultBoolean.False) { base.Appearance = TabAppearance.FlatButtons; ItemSize = new Size(0, 1); SizeMode = TabSizeMode.Fixed; } } }
        private DefaultBoolean Appearance2;
        public DefaultBoolean ShowHeaderFocus { get; set; }
        public DefaultBoolean ShowToolTips { get; set; }
        public ClosePageButtonShowMode ClosePageButtonShowMode { get; set; }
        public TabButtons HeaderButtons { get; set; }
        public TabButtonShowMode HeaderButtonsShowMode { get; set; }
        public DefaultBoolean MultiLine { get => base.Multiline ? DefaultBoolean.True : DefaultBoolean.False; set => base.Multiline = value == DefaultBoolean.True; }
        public object Images { get; set; }
        public TabPageImagePosition PageImagePosition { get; set; }
        public new BorderStyles BorderStyle { get; set; }
        public BorderStyles BorderStylePage { get; set; }
        public ToolTipController ToolTipController { get; set; }
        public object CustomHeaderButtons { get; } = new XtraEditors.ButtonPanel.BaseButtonCollection();
        public bool AllowDrag { get; set; }

        // Mono's selected index can stay past the last shown page (pages hidden while the card is being set up), and its
        // SelectedTab then throws: such an index selects no page
        private TabPage ShownSelectedTab => base.SelectedIndex >= 0 && base.SelectedIndex < base.TabPages.Count ? base.SelectedTab : null;
        public XtraTabPage SelectedTabPage
        {
            get => ShownSelectedTab as XtraTabPage;
            set { if (value != null && base.TabPages.Contains(value)) KeepFocus(() => base.SelectedTab = value); }
        }
        public int SelectedTabPageIndex
        {
            get { var p = SelectedTabPage; return p == null ? -1 : TabPages.IndexOf(p); }
            set { if (value >= 0 && value < TabPages.Count) SelectedTabPage = TabPages[value]; }
        }
        public event TabPageChangedEventHandler SelectedPageChanged;
        public event TabPageChangingEventHandler SelectedPageChanging;
        public event EventHandler CloseButtonClick;
        /// <summary>
        /// HeaderButtonClick and CustomHeaderButtonClick are never raised here, since no header
        /// buttons are drawn; DevExpress raises them when a header button is clicked.
        /// </summary>
        public event EventHandler HeaderButtonClick;
        public event EventHandler CustomHeaderButtonClick;
        public event TabPageCancelEventHandler TabPageClosing;

        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            base.OnSelecting(e);
            if (SelectedPageChanging != null)
            {
                var args = new TabPageChangingEventArgs(lastSelected, e.TabPage as XtraTabPage);
                SelectedPageChanging(this, args);
                e.Cancel = args.Cancel;
            }
        }
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            var prev = lastSelected;
            lastSelected = SelectedTabPage;
            SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(prev, lastSelected));
        }
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is XtraTabPage p) { p.owner = this; if (!allPages.Contains(p)) allPages.Add(p); if (lastSelected == null) lastSelected = p; }
            if (sideHeaders) SideHeadersHorizontal();
        }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // No close buttons are drawn on the headers, so CloseButtonClick comes only from a
            // middle-button release over a header while the mode is not Default; DevExpress raises
            // it when a drawn close button is clicked.
            if (e.Button == MouseButtons.Middle && ClosePageButtonShowMode != ClosePageButtonShowMode.Default)
                for (int i = 0; i < base.TabPages.Count; i++)
                    if (GetTabRect(i).Contains(e.Location)) CloseButtonClick?.Invoke(this, new XtraTab.ViewInfo.ClosePageButtonEventArgs(base.TabPages[i] as XtraTabPage, base.TabPages[i] as XtraTabPage));
        }
        internal List<XtraTabPage> AllPages => allPages;
        /// <summary>Mono's tab control takes the focus when its pages go out, in or over; the library's leaves it where it
        /// is (a box beside the tabs whose value rebuilds them keeps taking keys).</summary>
        internal void KeepFocus(Action change)
        {
            var focused = FocusedIn(FindForm());
            change();
            if (focused != null && focused != this && ContainsFocus && !Contains(focused)) focused.Focus();
        }
        /// <summary>The control that has the focus within <paramref name="c"/>, if any.</summary>
        internal static Control FocusedIn(Control c) => c == null || !c.ContainsFocus ? null : FocusedIn(c.Controls.Cast<Control>().FirstOrDefault(x => x.ContainsFocus)) ?? c;
        internal void UpdatePageVisibility(XtraTabPage page) => KeepFocus(() =>
        {
            if (page.PageVisible)
            {
                if (base.TabPages.Contains(page)) return;
                var index = 0;
                foreach (var p in allPages) { if (p == page) break; if (base.TabPages.Contains(p)) index++; }
                var selected = ShownSelectedTab;
                base.TabPages.Insert(Math.Min(index, base.TabPages.Count), page);
                // Mono keeps the selected index, not the page, when a page goes in before it: the shown page would stay
                // shown under every header chosen later
                if (selected != null && base.SelectedTab != selected) base.SelectedTab = selected;
            }
            else if (base.TabPages.Contains(page)) base.TabPages.Remove(page);
        });
        public void BeginInit() { }
        public void EndInit() { }
        public void BeginUpdate() => SuspendLayout();
        public void EndUpdate() => ResumeLayout();
        /// <summary>
        /// Only a point over a page header is found, reported as PageHeader with its page; anywhere
        /// else gives None and a null page, where DevExpress also reports the page client area and
        /// header buttons.
        /// </summary>
        public XtraTab.ViewInfo.XtraTabHitInfo CalcHitInfo(Point p)
        {
            var hi = new XtraTab.ViewInfo.XtraTabHitInfo();
            for (int i = 0; i < base.TabPages.Count; i++) if (GetTabRect(i).Contains(p)) { hi.Page = base.TabPages[i] as XtraTabPage; hi.HitTest = XtraTab.ViewInfo.XtraTabHitTest.PageHeader; }
            return hi;
        }
        /// <summary>
        /// Here the page is unhidden and true is returned; DevExpress scrolls the header strip so
        /// that the page's header comes into view.
        /// </summary>
        public bool MakePageVisible(XtraTabPage page) { page.PageVisible = true; return true; }
        /// <summary>Hidden pages stand outside the tab strip: they go with the control as the shown ones do.</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing) foreach (var p in allPages.Where(x => !base.TabPages.Contains(x)).ToList()) p.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>All pages of the control (shown or hidden), in their order.</summary>
    public class XtraTabPageCollection : IEnumerable<XtraTabPage>, IEnumerable
    {
        private readonly XtraTabControl owner;
        internal XtraTabPageCollection(XtraTabControl owner) { this.owner = owner; }
        private List<XtraTabPage> Pages => owner.AllPages;
        public int Count => Pages.Count;
        public XtraTabPage this[int i] => Pages[i];
        public XtraTabPage Add() { var p = new XtraTabPage(); Add(p); return p; }
        public XtraTabPage Add(string text) { var p = new XtraTabPage(text); Add(p); return p; }
        public void Add(XtraTabPage page)
        {
            page.owner = owner;
            if (!Pages.Contains(page)) Pages.Add(page);
            if (page.PageVisible && !owner.BasePages.Contains(page)) owner.KeepFocus(() => owner.BasePages.Add(page));
        }
        public void AddRange(XtraTabPage[] pages) { foreach (var p in pages) Add(p); }
        public void Insert(int index, XtraTabPage page) { page.owner = owner; Pages.Remove(page); Pages.Insert(Math.Min(index, Pages.Count), page); if (owner.BasePages.Contains(page)) owner.KeepFocus(() => owner.BasePages.Remove(page)); owner.UpdatePageVisibility(page); }
        public void Remove(XtraTabPage page) { Pages.Remove(page); if (owner.BasePages.Contains(page)) owner.KeepFocus(() => owner.BasePages.Remove(page)); }
        public void RemoveAt(int index) => Remove(Pages[index]);
        public void Clear() { Pages.Clear(); owner.KeepFocus(owner.BasePages.Clear); }
        public bool Contains(XtraTabPage page) => Pages.Contains(page);
        public int IndexOf(XtraTabPage page) => Pages.IndexOf(page);
        public void Move(int newIndex, XtraTabPage page) => Insert(newIndex, page);
        public IEnumerator<XtraTabPage> GetEnumerator() => Pages.ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class TabPageChangedEventArgs : EventArgs { public TabPageChangedEventArgs(XtraTabPage prev, XtraTabPage page) { PrevPage = prev; Page = page; } public XtraTabPage PrevPage { get; } public XtraTabPage Page { get; } }
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);
    public class TabPageChangingEventArgs : TabPageChangedEventArgs { public TabPageChangingEventArgs(XtraTabPage prev, XtraTabPage page) : base(prev, page) { } public bool Cancel { get; set; } }
    public delegate void TabPageChangingEventHandler(object sender, TabPageChangingEventArgs e);
    public class TabPageCancelEventArgs : CancelEventArgs { public TabPageCancelEventArgs(XtraTabPage page) { Page = page; } public XtraTabPage Page { get; } }
    public delegate void TabPageCancelEventHandler(object sender, TabPageCancelEventArgs e);
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
}

namespace DevExpress.XtraTab.ViewInfo
{
    public enum XtraTabHitTest { None, PageHeader, PageHeaderButtons, PageClient }
    public class XtraTabHitInfo { public XtraTabPage Page { get; set; } public XtraTabHitTest HitTest { get; set; } }
    public class ClosePageButtonEventArgs : EventArgs { public ClosePageButtonEventArgs(XtraTabPage prev, XtraTabPage page) { PrevPage = prev; Page = page; } public XtraTabPage PrevPage { get; } public XtraTabPage Page { get; } }
}
namespace DevExpress.XtraTabbedMdi { public class XtraTabbedMdiManager : System.ComponentModel.Component { public XtraTabbedMdiManager() { } public XtraTabbedMdiManager(System.ComponentModel.IContainer c) { c?.Add(this); } public System.Windows.Forms.Form MdiParent { get; set; } } }
