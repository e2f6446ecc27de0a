// Stands in for DevExpress WinForms (DevExpress.XtraBars: BarManager, bars, bar items, popup menus): bars are shown
// as ToolStrips in their dock controls, popup menus as ContextMenuStrips; items raise ItemClick; written from the
// callers in this tree.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars
{
    public enum BarItemPaintStyle { Standard, Caption, CaptionInMenu, CaptionGlyph }
    public enum BarButtonStyle { Default, Check, DropDown, CheckDropDown }
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }
    public enum BarItemLinkAlignment { Default, Left, Right }
    public enum BarAutoPopupMode { Default, All, OnlyMenu, None }
    public enum BarCanDockStyle { None = 0, Floating = 1, Left = 2, Top = 4, Right = 8, Bottom = 16, Standalone = 32, All = 63 }
    public enum BarMdiMenuMergeStyle { Default, Always, WhenChildActivated, OnlyWhenChildMaximized, Never }
    public enum BarMenuMerge { Add, Replace, MergeItems, Remove }
    public enum BarStaticItemSize { None, Content, Spring }
    public enum MenuDrawMode { Default, LargeImagesText, SmallImagesText, LargeImagesTextDescription }
    public enum BarLinkUserDefines { None = 0, Caption = 1, Width = 2, PaintStyle = 4, Glyph = 8, KeyTip = 16 }
    public enum BorderStyles { Default, NoBorder, Simple }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link) { Item = item; Link = link; }
        public BarItem Item { get; }
        public BarItemLink Link { get; }
    }
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class BarItemImageOptions
    {
        internal BarItem Owner;
        private Image image, largeImage;
        public Image Image { get => image; set { image = value; Owner?.Changed(); } }
        public Image LargeImage { get => largeImage; set { largeImage = value; Owner?.Changed(); } }
        public int ImageIndex { get; set; } = -1;
        public int LargeImageIndex { get; set; } = -1;
        public Image SvgImage { get; set; }
        public Size SvgImageSize { get; set; }
        public DefaultBoolean AllowGlyphSkinning { get; set; }
        public Image DisabledImage { get; set; }
    }
    public class BarItemAppearance
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
        public AppearanceObject Hovered { get; } = new AppearanceObject();
        public AppearanceObject Pressed { get; } = new AppearanceObject();
        public AppearanceObject Disabled { get; } = new AppearanceObject();
    }

    /// <summary>A bar/menu command. Each link shows as a ToolStrip item that raises ItemClick.</summary>
    public class BarItem : Component
    {
        private string caption = "";
        private bool enabled = true;
        private BarItemVisibility visibility;
        internal readonly List<ToolStripItem> Views = new List<ToolStripItem>();
        public BarItem() { ImageOptions.Owner = this; }
        public virtual string Caption { get => caption; set { caption = value ?? ""; Changed(); } }
        public string Name { get; set; } = "";
        public int Id { get; set; }
        public object Tag { get; set; }
        public string Hint { get; set; }
        public string Description { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public bool Enabled { get => enabled; set { enabled = value; Changed(); } }
        public BarItemVisibility Visibility { get => visibility; set { visibility = value; Changed(); } }
        public BarItemPaintStyle PaintStyle { get; set; }
        public BarItemLinkAlignment Alignment { get; set; }
        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();
        public Image Glyph { get => ImageOptions.Image; set => ImageOptions.Image = value; }
        public Image LargeGlyph { get => ImageOptions.LargeImage; set => ImageOptions.LargeImage = value; }
        public int ImageIndex { get => ImageOptions.ImageIndex; set => ImageOptions.ImageIndex = value; }
        public int LargeImageIndex { get; set; } = -1;
        /// <summary>
        /// In this stub these appearances are never applied to the shown items, unlike DevExpress,
        /// which draws the item with their font and colors.
        /// </summary>
        public BarItemAppearance ItemAppearance { get; } = new BarItemAppearance();
        public BarItemAppearance ItemInMenuAppearance { get; } = new BarItemAppearance();
        public AppearanceObject Appearance => ItemAppearance.Normal;
        /// <summary>
        /// In this stub the shortcut is only stored and pressing it runs nothing, unlike
        /// DevExpress, whose BarManager raises the item's click when its shortcut is pressed.
        /// </summary>
        public BarShortcut ItemShortcut { get; set; } = BarShortcut.Empty;
        public string ShortcutKeyDisplayString { get; set; }
        public DefaultBoolean ShowItemShortcut { get; set; }
        public Guid CategoryGuid { get; set; }
        public BarManager Manager { get; set; }
        public Ribbon.RibbonItemStyles RibbonStyle { get; set; }
        public BarItemLinkCollection Links { get; } = new BarItemLinkCollection();
        public bool CausesValidation { get; set; }
        public bool AllowRightClickInMenu { get; set; } = true;
        public DefaultBoolean AllowHtmlText { get; set; }
        public int Width { get; set; }
        public int SmallWithTextWidth { get; set; }
        public BarMenuMerge MergeType { get; set; }
        public int MergeOrder { get; set; }
        public string AccessibleName { get; set; }
        public DevExpress.XtraBars.Ribbon.RibbonControl Ribbon { get; set; }
        public event ItemClickEventHandler ItemClick;
        public event ItemClickEventHandler ItemPress;
        /// <summary>
        /// ItemDoubleClick and HyperlinkClick are never raised in this stub, unlike DevExpress,
        /// which raises them on a double click and on a click on a hyperlink in the caption.
        /// </summary>
        public event ItemClickEventHandler ItemDoubleClick;
        public event HyperlinkClickEventHandler HyperlinkClick;
        public void PerformClick() => OnClick(null);
        public void PerformClick(BarItemLink link) => OnClick(link);
        /// <summary>
        /// In this stub ItemPress comes on each click (and on PerformClick) just before ItemClick,
        /// unlike DevExpress, which raises it when the item is pressed down.
        /// </summary>
        internal virtual void OnClick(BarItemLink link)
        {
            var e = new ItemClickEventArgs(this, link);
            ItemPress?.Invoke(this, e);
            ItemClick?.Invoke(this, e);
            Manager?.RaiseItemClick(e);
        }
        internal bool IsShown => visibility == BarItemVisibility.Always || visibility == BarItemVisibility.OnlyInRuntime;
        internal virtual void Changed()
        {
            void Update() { foreach (var v in Views.ToList()) UpdateView(v); }
            // a change made off the thread that shows the item (a finalizer, a worker) touches no window there: its views
            // follow on their own thread
            if (viewThread != null && viewThread != Thread.CurrentThread) viewContext?.Post(_ => Update(), null);
            else Update();
        }
        private Thread viewThread;
        private WindowsFormsSynchronizationContext viewContext;
        internal void AddView(ToolStripItem v)
        {
            viewThread = Thread.CurrentThread;
            viewContext = SynchronizationContext.Current as WindowsFormsSynchronizationContext;
            Views.Add(v);
        }
        /// <summary>
        /// The view's image comes only from Image or LargeImage. In this stub an ImageIndex is
        /// never looked up in the manager's Images, so an item given only an index shows no image,
        /// unlike DevExpress.
        /// </summary>
        internal virtual void UpdateView(ToolStripItem v)
        {
            v.Text = DxHtml.Strip(Caption);
            v.Enabled = enabled;
            v.Visible = IsShown;
            v.Image = ImageOptions.Image ?? ImageOptions.LargeImage;
            v.ToolTipText = Hint ?? SuperTip?.ToString();
            if (v.Owner is XtraBars.Ribbon.RibbonPageStrip) XtraBars.Ribbon.RibbonPageStrip.Style(this, v);
            else if (v.Owner is ToolStrip ts && !(ts is ToolStripDropDown)) v.DisplayStyle = PaintStyle == BarItemPaintStyle.Caption || v.Image == null ? ToolStripItemDisplayStyle.Text : (PaintStyle == BarItemPaintStyle.CaptionGlyph ? ToolStripItemDisplayStyle.ImageAndText : ToolStripItemDisplayStyle.Image);
        }
        /// <summary>Makes the ToolStrip item shown for one link.</summary>
        internal virtual ToolStripItem CreateView(BarItemLink link, bool inMenu)
        {
            var v = inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
            Bind(v, link);
            return v;
        }
        protected void Bind(ToolStripItem v, BarItemLink link)
        {
            v.Tag = this;
            v.Click += (s, e) => OnClick(link);
            AddView(v);
            v.Disposed += (s, e) => Views.Remove(v);
            UpdateView(v);
            if (link != null && link.Alignment == BarItemLinkAlignment.Right) v.Alignment = ToolStripItemAlignment.Right;
        }
        public void Refresh() => Changed();
        public void ResetSuperTip() { SuperTip = null; }
        public BarItemLink GetLink() => Links.Count > 0 ? Links[0] : null;
    }

    public class BarShortcut
    {
        public BarShortcut() { }
        public BarShortcut(Keys key) { Key = key; }
        public BarShortcut(Keys key1, Keys key2) { Key = key1; SecondKey = key2; }
        public Keys Key { get; }
        public Keys SecondKey { get; }
        public bool IsExist => Key != Keys.None;
        public static BarShortcut Empty => new BarShortcut();
    }

    public class BarButtonItem : BarItem
    {
        private bool down;
        public BarButtonItem() { }
        public BarButtonItem(BarManager manager, string caption) { Manager = manager; Caption = caption; manager?.Items.Add(this); }
        public BarButtonItem(BarManager manager, string caption, int imageIndex) : this(manager, caption) { ImageIndex = imageIndex; }
        public BarButtonStyle ButtonStyle { get; set; }
        public object DropDownControl { get; set; }
        public bool DropDownEnabled { get; set; } = true;
        public bool ActAsDropDown { get; set; }
        public bool AllowAllUp { get; set; }
        public int GroupIndex { get; set; }
        public bool Down { get => down; set { if (down == value) return; down = value; Changed(); DownChanged?.Invoke(this, new ItemClickEventArgs(this, null)); } }
        public bool RememberLastCommand { get; set; }
        public event ItemClickEventHandler DownChanged;
        internal override void OnClick(BarItemLink link)
        {
            // Pressing a button that has a GroupIndex leaves the other buttons of that group down
            // in this stub, unlike DevExpress, which releases them.
            if (ButtonStyle == BarButtonStyle.Check || ButtonStyle == BarButtonStyle.CheckDropDown) Down = AllowAllUp || GroupIndex == 0 ? !Down : true;
            if (ActAsDropDown && DropDownControl is PopupMenu pm) { pm.ShowPopup(Control.MousePosition); return; }
            base.OnClick(link);
        }
        internal override ToolStripItem CreateView(BarItemLink link, bool inMenu)
        {
            if (ButtonStyle == BarButtonStyle.DropDown && DropDownControl is PopupMenu pm && !inMenu)
            {
                var split = new ToolStripSplitButton();
                split.DropDownOpening += (s, e) => { split.DropDownItems.Clear(); foreach (var i in pm.BuildItems()) split.DropDownItems.Add(i); };
                split.DropDownItems.Add(new ToolStripMenuItem(""));
                split.ButtonClick += (s, e) => OnClick(link);
                split.Tag = this; AddView(split); UpdateView(split);
                if (link != null && link.Alignment == BarItemLinkAlignment.Right) split.Alignment = ToolStripItemAlignment.Right;
                return split;
            }
            return base.CreateView(link, inMenu);
        }
        internal override void UpdateView(ToolStripItem v)
        {
            base.UpdateView(v);
            if (v is ToolStripButton b) b.Checked = down;
            if (v is ToolStripMenuItem m) m.Checked = down;
        }
    }

    public class BarCheckItem : BarItem
    {
        private bool isChecked;
        public BarCheckItem() { }
        public BarCheckItem(BarManager manager, bool check) { Manager = manager; isChecked = check; }
        public BarCheckItem(BarManager manager) : this(manager, false) { }
        public bool Checked { get => isChecked; set { if (isChecked == value) return; isChecked = value; Changed(); CheckedChanged?.Invoke(this, new ItemClickEventArgs(this, null)); } }
        public bool BindableChecked { get => Checked; set => Checked = value; }
        public CheckBoxVisibility CheckBoxVisibility { get; set; }
        /// <summary>
        /// In this stub GroupIndex is never read, so check items that share a group are not
        /// exclusive, unlike DevExpress, where they act as radio items.
        /// </summary>
        public int GroupIndex { get; set; }
        public CheckStyles CheckStyle { get; set; }
        public event ItemClickEventHandler CheckedChanged;
        internal override void OnClick(BarItemLink link) { Checked = !Checked; base.OnClick(link); }
        internal override void UpdateView(ToolStripItem v)
        {
            base.UpdateView(v);
            if (v is ToolStripButton b) b.Checked = isChecked;
            if (v is ToolStripMenuItem m) m.Checked = isChecked;
        }
    }
    public enum CheckStyles { Standard, Radio }
    public class BarToggleSwitchItem : BarCheckItem { }

    public class BarStaticItem : BarItem
    {
        /// <summary>
        /// In this stub AutoSize (Spring included) is never read, and a static item is as wide as
        /// its label, unlike DevExpress, where Spring stretches it over the bar's free room.
        /// </summary>
        public BarStaticItemSize AutoSize { get; set; }
        public StringAlignment TextAlignment { get; set; }
        public int LeftIndent { get; set; }
        public int RightIndent { get; set; }
        public bool ShowImageInToolbar { get; set; } = true;
        internal override ToolStripItem CreateView(BarItemLink link, bool inMenu)
        {
            var v = inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripLabel();
            Bind(v, link);
            return v;
        }
    }
    public class BarHeaderItem : BarStaticItem { }
    public class BarLargeButtonItem : BarButtonItem { }

    public class BarLinkContainerItem : BarItem
    {
        public BarLinkContainerItem() { LinksPersistInfo = new LinksInfo(ItemLinks); }
        public LinksInfo LinksPersistInfo { get; }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public BarItemLink AddItem(BarItem item) => ItemLinks.Add(item);
        public void AddItems(BarItem[] items) { foreach (var i in items) ItemLinks.Add(i); }
        public void ClearLinks() => ItemLinks.Clear();
        internal override ToolStripItem CreateView(BarItemLink link, bool inMenu)
        {
            var v = new ToolStripMenuItem();
            Bind(v, link);
            v.DropDownOpening += (s, e) => { Popup?.Invoke(this, EventArgs.Empty); v.DropDownItems.Clear(); foreach (var i in ItemLinks.BuildMenu()) v.DropDownItems.Add(i); };
            foreach (var i in ItemLinks.BuildMenu()) v.DropDownItems.Add(i);
            if (v.DropDownItems.Count == 0) v.DropDownItems.Add(new ToolStripMenuItem("") { Visible = false });
            return v;
        }
        public event EventHandler Popup;
        /// <summary>
        /// CloseUp is never raised in this stub, unlike DevExpress, which raises it when the
        /// submenu closes.
        /// </summary>
        public event EventHandler CloseUp;
        public MenuDrawMode MenuDrawMode { get; set; }
        public bool ShowMenuCaption { get; set; }
        public string MenuCaption { get; set; }
    }
    public class BarSubItem : BarLinkContainerItem
    {
        public BarSubItem() { }
        public BarSubItem(BarManager manager, string caption) { Manager = manager; Caption = caption; manager?.Items.Add(this); }
        internal override ToolStripItem CreateView(BarItemLink link, bool inMenu)
        {
            if (inMenu) return base.CreateView(link, true);
            var v = new ToolStripDropDownButton();
            Bind(v, link);
            v.DropDownOpening += (s, e) => { v.DropDownItems.Clear(); foreach (var i in ItemLinks.BuildMenu()) v.DropDownItems.Add(i); };
            foreach (var i in ItemLinks.BuildMenu()) v.DropDownItems.Add(i);
            return v;
        }
    }
    public class BarButtonGroup : BarLinkContainerItem { public int ButtonGroupsLayout { get; set; } }
    /// <summary>
    /// In this stub this item shows only its own links and does not list the form's MDI children,
    /// unlike DevExpress, which does.
    /// </summary>
    public class BarMdiChildrenListItem : BarLinkContainerItem { }
    public class BarWorkspaceMenuItem : BarLinkContainerItem { public Utils.WorkspaceManager WorkspaceManager { get; set; } }
    public class BarDockingMenuItem : BarLinkContainerItem { }
    /// <summary>
    /// In this stub Strings are never shown and ListItemClick is never raised, unlike DevExpress,
    /// which shows each string as a menu entry and raises ListItemClick with its index.
    /// </summary>
    public class BarListItem : BarLinkContainerItem { public List<string> Strings { get; } = new List<string>(); public int DataIndex { get; set; } public event ListItemClickEventHandler ListItemClick; }
    public class ListItemClickEventArgs : EventArgs { public int Index { get; set; } }
    public delegate void ListItemClickEventHandler(object sender, ListItemClickEventArgs e);
    /// <summary>The skin gallery: lists the registered skins (SkinManager.Default.Skins), the active one checked;
    /// choosing one makes it the default look and feel's skin.</summary>
    public class SkinRibbonGalleryBarItem : BarItem
    {
        public object Gallery { get; set; }
        internal override ToolStripItem CreateView(BarItemLink link, bool inMenu)
        {
            var v = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
            Bind(v, link);
            v.DropDownOpening += (s, e) => FillSkins(v);
            FillSkins(v);
            return v;
        }
        private static void FillSkins(ToolStripDropDownItem v)
        {
            v.DropDownItems.Clear();
            foreach (var skin in Skins.SkinManager.Default.Skins.Select(x => x.SkinName).ToList())
            {
                var i = new ToolStripMenuItem(skin) { Checked = skin == LookAndFeel.UserLookAndFeel.Default.ActiveSkinName };
                i.Click += (s, e) => LookAndFeel.UserLookAndFeel.Default.SetSkinStyle(skin);
                v.DropDownItems.Add(i);
            }
        }
    }
    /// <summary>
    /// In this stub this shows only its own links and lists no skins, unlike DevExpress, where the
    /// sub-item lists the skins to choose from.
    /// </summary>
    public class SkinBarSubItem : BarSubItem { }
    public class BarEditItem : BarItem
    {
        private object editValue;
        public XtraEditors.Repository.RepositoryItem Edit { get; set; }
        public int EditWidth { get; set; } = 100;
        public int EditHeight { get; set; }
        public object EditValue { get => editValue; set { if (Equals(editValue, value)) return; editValue = value; foreach (var v in Views) if (v is ToolStripControlHost h && h.Control is XtraEditors.BaseEdit be) be.EditValue = value; EditValueChanged?.Invoke(this, EventArgs.Empty); } }
        public event EventHandler EditValueChanged;
        /// <summary>
        /// ShownEditor and HiddenEditor are never raised in this stub, which hosts the editor as
        /// soon as the item is shown, unlike DevExpress, which activates the editor in place and
        /// raises them then.
        /// </summary>
        public event EventHandler ShownEditor;
        public event EventHandler HiddenEditor;
        public bool CanOpenEdit { get; set; } = true;
        public bool AutoFillWidth { get; set; }
        internal override ToolStripItem CreateView(BarItemLink link, bool inMenu)
        {
            var editor = Edit?.CreateEditor() ?? new XtraEditors.TextEdit();
            if (Edit != null) editor.PropertiesCore.Assign(Edit);
            editor.EditValue = editValue;
            editor.Width = EditWidth;
            editor.EditValueChanged += (s, e) => EditValue = editor.EditValue;
            var host = new ToolStripControlHost(editor) { AutoSize = false, Width = EditWidth, Height = 22 };
            host.Tag = this; AddView(host);
            return host;
        }
        internal override void UpdateView(ToolStripItem v) { v.Enabled = Enabled; v.Visible = IsShown; }
    }

    public class BarItemLink
    {
        public BarItemLink(BarItem item) { Item = item; }
        public BarItem Item { get; }
        public bool BeginGroup { get; set; }
        public bool Visible { get; set; } = true;
        public string Caption { get => UserCaption ?? Item.Caption; set => UserCaption = value; }
        public string UserCaption { get; set; }
        public BarItemPaintStyle PaintStyle { get; set; }
        public BarItemLinkAlignment Alignment => Item.Alignment;
        public Image Glyph => Item.Glyph;
        public bool Enabled => Item.Enabled;
        public int Width { get; set; }
        public BarItemLinkCollection Links { get; internal set; }
        public void Dispose() { Links?.Remove(this); }
        /// <summary>
        /// In this stub Focus does nothing and both bounds are always empty, unlike DevExpress,
        /// which focuses the link and gives its rectangle on screen and in its bar.
        /// </summary>
        public void Focus() { }
        public Rectangle ScreenBounds => Rectangle.Empty;
        public Rectangle Bounds => Rectangle.Empty;
        public BarManager Manager => Item.Manager;
        public object Data { get; set; }
    }

    public class BarItemLinkCollection : CollectionBase, IEnumerable<BarItemLink>
    {
        public event EventHandler Changed;
        public BarItemLink this[int i] => (BarItemLink)List[i];
        public BarItemLink Add(BarItem item) => Add(item, false);
        public BarItemLink Add(BarItem item, bool beginGroup) { var l = new BarItemLink(item) { BeginGroup = beginGroup, Links = this }; List.Add(l); item.Links.AddLinkOnly(l); return l; }
        public BarItemLink Add(BarItem item, string caption) { var l = Add(item); l.UserCaption = caption; return l; }
        public BarItemLink Insert(int index, BarItem item) { var l = new BarItemLink(item) { Links = this }; List.Insert(Math.Min(index, List.Count), l); return l; }
        public BarItemLink Insert(BarItemLink before, BarItem item) => Insert(Math.Max(0, IndexOf(before)), item);
        public void Remove(BarItemLink link) => List.Remove(link);
        public void Remove(BarItem item) { foreach (var l in this.Where(x => x.Item == item).ToList()) List.Remove(l); }
        public int IndexOf(BarItemLink link) => List.IndexOf(link);
        public bool Contains(BarItem item) => this.Any(l => l.Item == item);
        internal void AddLinkOnly(BarItemLink l) => InnerList.Add(l);
        public BarItemLink[] AddRange(BarItem[] items) => items.Select(i => Add(i)).ToArray();
        protected override void OnInsertComplete(int index, object value) => Changed?.Invoke(this, EventArgs.Empty);
        protected override void OnRemoveComplete(int index, object value) => Changed?.Invoke(this, EventArgs.Empty);
        protected override void OnClearComplete() => Changed?.Invoke(this, EventArgs.Empty);
        IEnumerator<BarItemLink> IEnumerable<BarItemLink>.GetEnumerator() { foreach (BarItemLink l in List) yield return l; }
        public new IEnumerator<BarItemLink> GetEnumerator() { foreach (BarItemLink x in InnerList) yield return x; }
        internal IEnumerable<ToolStripItem> BuildMenu()
        {
            bool first = true;
            foreach (var l in this)
            {
                if (!l.Visible) continue;
                if (l.BeginGroup && !first) yield return new ToolStripSeparator();
                first = false;
                // a link container in a menu shows its own links in place
                if (l.Item.GetType() == typeof(BarLinkContainerItem)) { if (l.Item.IsShown) foreach (var i in ((BarLinkContainerItem)l.Item).ItemLinks.BuildMenu()) yield return i; continue; }
                var v = l.Item.CreateView(l, true);
                if (l.UserCaption != null) v.Text = l.UserCaption;
                yield return v;
            }
        }
    }

    /// <summary>Designer form of a link: the item and whether it starts a group.</summary>
    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) { Item = item; }
        public LinkPersistInfo(BarItem item, bool beginGroup) : this(item) { BeginGroup = beginGroup; }
        public LinkPersistInfo(BarLinkUserDefines userDefines, BarItem item, bool beginGroup) : this(item, beginGroup) { }
        public LinkPersistInfo(BarLinkUserDefines userDefines, BarItem item, string caption, bool beginGroup, bool visible, bool showCaption, int width, Image glyph, BarItemPaintStyle paintStyle) : this(item, beginGroup) { Caption = caption; Visible = visible; PaintStyle = paintStyle; }
        public LinkPersistInfo(BarLinkUserDefines userDefines, BarItem item, string caption, bool beginGroup, bool visible, bool showCaption, int width, Image glyph, BarItemPaintStyle paintStyle, string keyTip, string dropDownKeyTip) : this(userDefines, item, caption, beginGroup, visible, showCaption, width, glyph, paintStyle) { }
        public LinkPersistInfo(BarLinkUserDefines userDefines, BarItem item, bool beginGroup, BarItemPaintStyle paintStyle) : this(item, beginGroup) { PaintStyle = paintStyle; }
        public LinkPersistInfo(BarLinkUserDefines userDefines, BarItem item, string caption) : this(item) { Caption = caption; }
        public BarItem Item { get; set; }
        public bool BeginGroup { get; set; }
        public string Caption { get; set; }
        public bool Visible { get; set; } = true;
        public BarItemPaintStyle PaintStyle { get; set; }
    }
    /// <summary>Adding persist infos adds links.</summary>
    public class LinksInfo : CollectionBase
    {
        private readonly BarItemLinkCollection links;
        public LinksInfo(BarItemLinkCollection links) { this.links = links; }
        public LinkPersistInfo this[int i] => (LinkPersistInfo)List[i];
        public int Add(LinkPersistInfo info) { var l = links.Add(info.Item, info.BeginGroup); if (info.Caption != null) l.UserCaption = info.Caption; l.Visible = info.Visible; return List.Add(info); }
        public void AddRange(LinkPersistInfo[] infos) { foreach (var i in infos) Add(i); }
        public void Insert(int index, LinkPersistInfo info) { var l = links.Insert(index, info.Item); l.BeginGroup = info.BeginGroup; List.Insert(Math.Min(index, List.Count), info); }
        public void Remove(LinkPersistInfo info) { links.Remove(info.Item); List.Remove(info); }
    }

    public class BarItems : CollectionBase, IEnumerable<BarItem>
    {
        private readonly BarManager manager;
        public BarItems(BarManager manager) { this.manager = manager; }
        public BarItem this[int i] => (BarItem)List[i];
        public BarItem this[string name] => this.FirstOrDefault(i => i.Name == name);
        public int Add(BarItem item) { item.Manager = manager; return List.Contains(item) ? List.IndexOf(item) : List.Add(item); }
        public void AddRange(BarItem[] items) { foreach (var i in items) Add(i); }
        public BarButtonItem CreateButton(string caption) => new BarButtonItem(manager, caption);
        public void Remove(BarItem item) => List.Remove(item);
        public bool Contains(BarItem item) => List.Contains(item);
        public BarItem FindById(int id) => this.FirstOrDefault(i => i.Id == id);
        IEnumerator<BarItem> IEnumerable<BarItem>.GetEnumerator() { foreach (BarItem i in List) yield return i; }
        public new IEnumerator<BarItem> GetEnumerator() { foreach (BarItem x in InnerList) yield return x; }
    }

    public class OptionsBar
    {
        public bool DisableCustomization { get; set; }
        public bool DrawDragBorder { get; set; } = true;
        public bool DrawBorder { get; set; } = true;
        public bool UseWholeRow { get; set; }
        public BarAutoPopupMode AutoPopupMode { get; set; }
        public bool AllowQuickCustomization { get; set; } = true;
        public bool AllowDelete { get; set; }
        public bool AllowRename { get; set; }
        public bool AllowCollapse { get; set; }
        public bool DisableClose { get; set; }
        public bool DrawSizeGrip { get; set; }
        public bool MultiLine { get; set; }
        public bool RotateWhenVertical { get; set; } = true;
        public bool Hidden { get; set; }
        public int MinHeight { get; set; }
    }

    /// <summary>A toolbar: a ToolStrip with the bar's links, placed in the dock control of its DockStyle.</summary>
    public class Bar
    {
        private bool visible = true;
        public Bar() { LinksPersistInfo = new LinksInfo(ItemLinks); ItemLinks.Changed += (s, e) => Manager?.RequestRebuild(); }
        public Bar(BarManager manager) : this() { Manager = manager; }
        public Bar(BarManager manager, string name) : this(manager) { BarName = name; Text = name; }
        public BarManager Manager { get; set; }
        public string BarName { get; set; } = "";
        public string Text { get; set; } = "";
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; } = BarDockStyle.Top;
        public BarCanDockStyle CanDockStyle { get; set; } = BarCanDockStyle.All;
        public Point FloatLocation { get; set; }
        public Size FloatSize { get; set; }
        public OptionsBar OptionsBar { get; } = new OptionsBar();
        public LinksInfo LinksPersistInfo { get; }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public bool Visible { get => visible; set { visible = value; if (Strip != null) Strip.Visible = value; } }
        public bool IsMainMenu => Manager?.MainMenu == this;
        public bool IsStatusBar => Manager?.StatusBar == this;
        public StandaloneBarDockControl StandaloneBarDockControl { get; set; }
        public BarAppearances BarAppearance { get; } = new BarAppearances();
        public AppearanceObject Appearance => BarAppearance.Normal;
        public BarItemLink AddItem(BarItem item) => ItemLinks.Add(item);
        public void AddItems(BarItem[] items) { foreach (var i in items) ItemLinks.Add(i); }
        public void ClearLinks() => ItemLinks.Clear();
        private readonly List<BarItemLink> mergedLinks = new List<BarItemLink>();
        /// <summary>Shows the other bar's items at the end of this bar (until UnMerge).</summary>
        public void Merge(Bar bar)
        {
            if (bar == null || bar == this) return;
            foreach (var l in bar.ItemLinks.ToList()) mergedLinks.Add(ItemLinks.Add(l.Item, l.BeginGroup));
        }
        public void UnMerge() { foreach (var l in mergedLinks) ItemLinks.Remove(l); mergedLinks.Clear(); }
        /// <summary>
        /// In this stub both methods do nothing, unlike DevExpress, where ApplyDockRowCol places
        /// the bar by DockRow and DockCol and Offset moves it along its row.
        /// </summary>
        public void ApplyDockRowCol() { }
        public void Offset(int x) { }
        internal ToolStrip Strip;
        internal ToolStrip BuildStrip()
        {
            var ts = IsMainMenu ? new MenuStrip() : IsStatusBar ? new StatusStrip() : new ToolStrip { GripStyle = ToolStripGripStyle.Hidden };
            if (OptionsBar.UseWholeRow || IsMainMenu || IsStatusBar) ts.Stretch = true;
            ts.Dock = System.Windows.Forms.DockStyle.Top;
            bool first = true;
            foreach (var l in ItemLinks)
            {
                if (!l.Visible) continue;
                if (l.BeginGroup && !first) ts.Items.Add(new ToolStripSeparator());
                first = false;
                var v = l.Item.CreateView(l, IsMainMenu);
                if (l.UserCaption != null) v.Text = l.UserCaption;
                ts.Items.Add(v);
                l.Item.UpdateView(v);
            }
            ts.Visible = visible && !OptionsBar.Hidden;
            Strip = ts;
            return ts;
        }
    }
    public class BarAppearances { public AppearanceObject Normal { get; } = new AppearanceObject(); public AppearanceObject Hovered { get; } = new AppearanceObject(); public AppearanceObject Pressed { get; } = new AppearanceObject(); public AppearanceObject Disabled { get; } = new AppearanceObject(); }
    public class Bars : CollectionBase, IEnumerable<Bar>
    {
        private readonly BarManager manager;
        public Bars(BarManager manager) { this.manager = manager; }
        public Bar this[int i] => (Bar)List[i];
        public Bar this[string name] => this.FirstOrDefault(b => b.BarName == name);
        public int Add(Bar bar) { bar.Manager = manager; var i = List.Add(bar); manager.RequestRebuild(); return i; }
        public void AddRange(Bar[] bars) { foreach (var b in bars) Add(b); }
        public void Remove(Bar bar) { List.Remove(bar); manager.RequestRebuild(); }
        IEnumerator<Bar> IEnumerable<Bar>.GetEnumerator() { foreach (Bar b in List) yield return b; }
        public new IEnumerator<Bar> GetEnumerator() { foreach (Bar x in InnerList) yield return x; }
    }

    /// <summary>The edge area of a form where bars dock; holds their ToolStrips.</summary>
    public class BarDockControl : Control
    {
        public BarDockControl() { CausesValidation = false; }
        public BarManager Manager { get; set; }
        public virtual BarDockStyle DockStyle2 => Dock == DockStyle.Top ? BarDockStyle.Top : Dock == DockStyle.Bottom ? BarDockStyle.Bottom : Dock == DockStyle.Left ? BarDockStyle.Left : Dock == DockStyle.Right ? BarDockStyle.Right : BarDockStyle.None;
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        internal virtual BarDockStyle Edge => DockStyle2;
        protected override void OnCreateControl() { base.OnCreateControl(); if (Controls.Count == 0) Manager?.Rebuild(); }
        internal void Rebuild(IEnumerable<Bar> bars)
        {
            SuspendLayout();
            foreach (Control c in Controls.Cast<Control>().ToList()) { Controls.Remove(c); c.Dispose(); }
            int h = 0;
            foreach (var b in bars.OrderByDescending(b => b.DockRow).ThenByDescending(b => b.DockCol))
            {
                var ts = b.BuildStrip();
                if (Edge == BarDockStyle.Left || Edge == BarDockStyle.Right) { ts.Dock = System.Windows.Forms.DockStyle.Left; ts.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow; }
                Controls.Add(ts);
                if (b.Visible && !b.OptionsBar.Hidden) h += ts.PreferredSize.Height;
            }
            ResumeLayout();
            if (Edge == BarDockStyle.Top || Edge == BarDockStyle.Bottom || Edge == BarDockStyle.Standalone) Height = h;
            else Width = Controls.Count == 0 ? 0 : Controls.Cast<Control>().Max(c => c.PreferredSize.Width);
        }
    }
    public class StandaloneBarDockControl : BarDockControl
    {
        internal override BarDockStyle Edge => BarDockStyle.Standalone;
        public bool AutoSizeInLayoutControl { get; set; }
        public bool IsVertical { get; set; }
    }
    public class BarDockControls : CollectionBase
    {
        public BarDockControl this[int i] => (BarDockControl)List[i];
        public BarDockControl this[BarDockStyle dock] => List.Cast<BarDockControl>().FirstOrDefault(d => d.Edge == dock);
        public int Add(BarDockControl c) => List.Add(c);
        public void AddRange(BarDockControl[] cs) { foreach (var c in cs) List.Add(c); }
    }

    public class BarManagerAppearances { public AppearanceObject Item { get; } = new AppearanceObject(); public AppearanceObject ItemHovered { get; } = new AppearanceObject(); public AppearanceObject ItemPressed { get; } = new AppearanceObject(); public AppearanceObject PageHeader { get; } = new AppearanceObject(); public AppearanceObject Bar { get; } = new AppearanceObject(); public AppearanceObject MainMenu { get; } = new AppearanceObject(); public AppearanceObject StatusBar { get; } = new AppearanceObject(); public AppearanceObject SubMenu { get; } = new AppearanceObject(); }

    /// <summary>Owns bars and items; shows each bar in the dock control of its DockStyle on the form.</summary>
    public class BarManager : Component, ISupportInitialize
    {
        private bool initializing, rebuildPending;
        private Control form;
        public BarManager() { Items = new BarItems(this); Bars = new Bars(this); }
        public BarManager(IContainer container) : this() { container?.Add(this); }
        public BarItems Items { get; }
        public Bars Bars { get; }
        public BarDockControls DockControls { get; } = new BarDockControls();
        public bool ShowScreenTipsInMenus { get; set; }
        public Control Form { get => form; set { form = value; if (form != null) form.HandleCreated += (s, e) => Rebuild(); RequestRebuild(); } }
        public int MaxItemId { get; set; }
        public bool AllowCustomization { get; set; }
        public bool AllowQuickCustomization { get; set; }
        public bool AllowShowToolbarsPopup { get; set; }
        public bool AllowMoveBarOnToolbar { get; set; }
        public bool ShowFullMenus { get; set; }
        public bool ShowFullMenusAfterDelay { get; set; }
        public bool ShowScreenTipsInToolbars { get; set; } = true;
        public bool ShowShortcutInScreenTips { get; set; }
        public bool CloseButtonAffectAllTabs { get; set; }
        public BarMdiMenuMergeStyle MdiMenuMergeStyle { get; set; }
        public Bar MainMenu { get; set; }
        public Bar StatusBar { get; set; }
        public object Images { get; set; }
        public object LargeImages { get; set; }
        public ToolTipController ToolTipController { get; set; }
        public BarAndDockingController Controller { get; set; }
        public Docking.DockManager DockManager { get; set; }
        public BarManagerAppearances AppearancesBar { get; } = new BarManagerAppearances();
        public BarManagerAppearances Appearances => AppearancesBar;
        public int ProcessShortcutsWhenInvisible { get; set; }
        public bool UseAltKeyForMenu { get; set; } = true;
        public bool TransparentEditors { get; set; }
        public event ItemClickEventHandler ItemClick;
        public event ItemClickEventHandler ItemPress;
        /// <summary>
        /// HighlightedLinkChanged and ShortcutItemClick are never raised in this stub, unlike
        /// DevExpress, which raises them when the hot link changes and when a shortcut runs an
        /// item.
        /// </summary>
        public event EventHandler HighlightedLinkChanged;
        public event EventHandler ShortcutItemClick;
        internal void RaiseItemClick(ItemClickEventArgs e) => ItemClick?.Invoke(this, e);
        public void BeginInit() { initializing = true; }
        public void EndInit() { initializing = false; RequestRebuild(); }
        public void BeginUpdate() { initializing = true; }
        public void EndUpdate() { initializing = false; RequestRebuild(); }
        public int GetNewItemId() => ++MaxItemId;
        public void ForceInitialize() => Rebuild();
        public void ForceLinkCreate() => Rebuild();
        public void RefreshBars() => Rebuild();
        internal void RequestRebuild()
        {
            if (initializing || rebuildPending) return;
            if (form != null && form.IsHandleCreated) { rebuildPending = true; form.BeginInvoke((Action)(() => { rebuildPending = false; Rebuild(); })); }
        }
        /// <summary>Puts every bar's ToolStrip into its dock control.</summary>
        internal void Rebuild()
        {
            foreach (BarDockControl dc in DockControls)
            {
                var edge = dc.Edge;
                dc.Rebuild(Bars.Where(b => edge == BarDockStyle.Standalone ? b.StandaloneBarDockControl == dc : b.DockStyle == edge && b.StandaloneBarDockControl == null));
            }
            // Bars without a dock control of their edge go to the form's top.
            var orphans = Bars.Where(b => b.Strip == null && b.DockStyle != BarDockStyle.None).ToList();
            if (orphans.Count > 0 && form != null)
                foreach (var b in orphans) { var ts = b.BuildStrip(); form.Controls.Add(ts); }
        }
        /// <summary>
        /// In this stub this is always null, unlike DevExpress, which gives the link under the
        /// mouse.
        /// </summary>
        public BarItemLink GetLinkUnderCursor() => null;
        internal readonly List<PopupControlContainer> Popups = new List<PopupControlContainer>();
        public void CloseMenus() { foreach (var p in Popups) p.HidePopup(); foreach (BarItem i in Items) foreach (var v in i.Views.OfType<ToolStripDropDownItem>().ToList()) v.HideDropDown(); }
        /// <summary>
        /// In this stub this is always false, unlike DevExpress, where it is true while the bars
        /// are being customized.
        /// </summary>
        public bool IsCustomizing => false;
        public void SetPopupContextMenu(Control control, PopupMenuBase menu) { if (control != null && menu != null) control.MouseUp += (s, e) => { if (e.Button == MouseButtons.Right) menu.ShowPopup(control.PointToScreen(e.Location)); }; }
        /// <summary>
        /// In this stub this is null even after SetPopupContextMenu, unlike DevExpress, which gives
        /// the menu set for the control.
        /// </summary>
        public PopupMenuBase GetPopupContextMenu(Control control) => null;
        public object SelectionInfo => null;
    }

    public class BarAndDockingController : Component, ISupportInitialize
    {
        public BarAndDockingController() { }
        public BarAndDockingController(IContainer c) { c?.Add(this); }
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel(null);
        public BarControllerProperties PropertiesBar { get; } = new BarControllerProperties();
        public DockingControllerProperties PropertiesDocking { get; } = new DockingControllerProperties();
        public BarManagerAppearances AppearancesBar { get; } = new BarManagerAppearances();
        public BarManagerAppearances AppearancesRibbon { get; } = new BarManagerAppearances();
        public BarManagerAppearances AppearancesDocking { get; } = new BarManagerAppearances();
        public BarManagerAppearances AppearancesDocumentManager { get; } = new BarManagerAppearances();
        public void BeginInit() { }
        public void EndInit() { }
    }
    public class BarControllerProperties { public bool AllowLinkLighting { get; set; } public Size DefaultGlyphSize { get; set; } public Size DefaultLargeGlyphSize { get; set; } public bool ScaleIcons { get; set; } public DefaultBoolean AllowDisabledStateIndicator { get; set; } }
    public class DockingControllerProperties { public bool ShowAutoHideButton { get; set; } = true; public bool ShowCloseButton { get; set; } = true; public bool ShowMaximizeButton { get; set; } public DefaultBoolean ShowCaptionImage { get; set; } }

    /// <summary>Base of popup menus: builds a ContextMenuStrip from its links when shown.</summary>
    public class PopupMenuBase : PopupControl, ISupportInitialize
    {
        public PopupMenuBase() { LinksPersistInfo = new LinksInfo(ItemLinks); }
        public PopupMenuBase(IContainer c) : this() { c?.Add(this); }
        public PopupMenuBase(BarManager manager) : this() { Manager = manager; }
        public BarManager Manager { get; set; }
        public string Name { get; set; }
        public LinksInfo LinksPersistInfo { get; }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public MenuDrawMode MenuDrawMode { get; set; }
        public string MenuCaption { get; set; }
        public bool ShowCaption { get; set; }
        public bool ShowNavigationHeader { get; set; }
        public object Ribbon { get; set; }
        public MenuAppearance MenuAppearance { get; } = new MenuAppearance();
        public bool Visible => menu != null && menu.Visible;
        public event CancelEventHandler BeforePopup;
        public event EventHandler Popup;
        public event EventHandler CloseUp;
        private ContextMenuStrip menu;
        public BarItemLink AddItem(BarItem item) => ItemLinks.Add(item);
        public void AddItems(BarItem[] items) { foreach (var i in items) ItemLinks.Add(i); }
        public void ClearLinks() => ItemLinks.Clear();
        internal IEnumerable<ToolStripItem> BuildItems() => ItemLinks.BuildMenu();
        public void ShowPopup(Point screenPoint)
        {
            var e = new CancelEventArgs();
            BeforePopup?.Invoke(this, e);
            if (e.Cancel) return;
            menu?.Dispose();
            menu = new ContextMenuStrip();
            foreach (var i in BuildItems()) menu.Items.Add(i);
            menu.Closed += (s, a) => CloseUp?.Invoke(this, EventArgs.Empty);
            Popup?.Invoke(this, EventArgs.Empty);
            if (menu.Items.Count > 0) menu.Show(screenPoint);
        }
        public void ShowPopup(BarManager manager, Point screenPoint) { if (manager != null) Manager = manager; ShowPopup(screenPoint); }
        public void ShowPopup(Point p, object link) => ShowPopup(p);
        public void HidePopup() { menu?.Close(); }
        public void BeginInit() { }
        public void EndInit() { }
    }
    public class MenuAppearance { public AppearanceObject Menu { get; } = new AppearanceObject(); public AppearanceObject MenuCaption { get; } = new AppearanceObject(); public AppearanceObject HeaderItemAppearance { get; } = new AppearanceObject(); public AppearanceObject AppearanceMenu { get; } = new AppearanceObject(); }
    public class PopupMenu : PopupMenuBase
    {
        public PopupMenu() { }
        public PopupMenu(IContainer c) : base(c) { }
        public PopupMenu(BarManager manager) : base(manager) { }
    }

    /// <summary>A panel shown as a drop-down.</summary>
    public class PopupControlContainer : Panel, ISupportInitialize
    {
        public new XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
        /// <summary>The smallest size of the drop-down the container is shown in.</summary>
        public Size FormMinimumSize { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
        private ToolStripDropDown dropDown;
        public PopupControlContainer() { Visible = false; }
        public BarManager Manager { get; set; }
        public object Ribbon { get; set; }
        /// <summary>
        /// In this stub ShowCloseButton, ShowSizeGrip and CloseOnLostFocus are never read, unlike
        /// DevExpress, which shows a close button and a size grip and closes the popup when it
        /// loses focus.
        /// </summary>
        public bool ShowCloseButton { get; set; }
        public bool ShowSizeGrip { get; set; }
        public bool CloseOnOuterMouseClick { get; set; } = true;
        public bool CloseOnLostFocus { get; set; } = true;
        public new BorderStyles BorderStyle2 { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public event EventHandler Popup;
        public event EventHandler CloseUp;
        public bool IsPopupOpen => dropDown != null && dropDown.Visible;
        public void ShowPopup(Point screenPoint) => ShowPopup(Manager, screenPoint);
        public void ShowPopup(BarManager manager, Point screenPoint)
        {
            if (Parent != null && !(Parent is ToolStripDropDown)) Parent.Controls.Remove(this);
            Visible = true;
            Location = Point.Empty; // the drop-down keeps the container where it stood on its form
            if (manager != null && !manager.Popups.Contains(this)) manager.Popups.Add(this);
            // Mono's grid leaves added rows at the template's height where Windows Forms sizes them by AutoSizeRowsMode (a
            // container may size itself by its rows)
            foreach (var list in Controls.OfType<DataGridView>().Where(g => g.AutoSizeRowsMode != DataGridViewAutoSizeRowsMode.None)) list.AutoResizeRows();
            var host = new ToolStripControlHost(this) { AutoSize = false, Size = Size, Margin = System.Windows.Forms.Padding.Empty, Padding = System.Windows.Forms.Padding.Empty };
            // the drop-down draws the frame around the container (a border of its own would take its content's room)
            dropDown = new ToolStripDropDown { Padding = new System.Windows.Forms.Padding(1), AutoClose = CloseOnOuterMouseClick };
            if (!FormMinimumSize.IsEmpty) dropDown.MinimumSize = FormMinimumSize;
            dropDown.Items.Add(host);
            var input = new DropDownInput(this, dropDown);
            dropDown.Closed += (s, e) => { Application.RemoveMessageFilter(input); CloseUp?.Invoke(this, EventArgs.Empty); };
            dropDown.Show(screenPoint);
            // Mono's drop-down takes every key from the editor it opens under: the editor keeps them, save the list's keys,
            // and a click outside the drop-down closes it
            typeof(ToolStrip).GetProperty("KeyboardActive", BindingFlags.Instance | BindingFlags.NonPublic)?.SetValue(dropDown, false);
            Application.AddMessageFilter(input);
            Popup?.Invoke(this, EventArgs.Empty);
        }
        public void HidePopup() => dropDown?.Close();
        private sealed class DropDownInput : IMessageFilter
        {
            private readonly PopupControlContainer container;
            private readonly ToolStripDropDown dropDown;
            public DropDownInput(PopupControlContainer container, ToolStripDropDown dropDown) { this.container = container; this.dropDown = dropDown; }
            public bool PreFilterMessage(ref Message m)
            {
                if (container.CloseOnOuterMouseClick && (m.Msg == 0x201 || m.Msg == 0x204 || m.Msg == 0x207) && !dropDown.Bounds.Contains(Control.MousePosition)) dropDown.Close();
                return m.Msg == 0x100 /* WM_KEYDOWN */ && ListKey((Keys)(int)m.WParam & Keys.KeyCode);
            }

            /// <summary>The list the container holds takes Up and Down (its current row) and Return (the current row, as a click
            /// takes it); Escape closes the drop-down.</summary>
            private bool ListKey(Keys key)
            {
                var list = container.Controls.OfType<DataGridView>().FirstOrDefault();
                if (key == Keys.Escape) dropDown.Close();
                else if (list == null || list.RowCount == 0 || (key != Keys.Up && key != Keys.Down && key != Keys.Return)) return false;
                else if (key != Keys.Return) list.CurrentCell = list.Rows[Math.Max(0, Math.Min(list.RowCount - 1, (list.CurrentCell?.RowIndex ?? -1) + (key == Keys.Down ? 1 : -1)))].Cells[list.CurrentCell?.ColumnIndex ?? 0];
                else if (list.CurrentCell != null) typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { new DataGridViewCellEventArgs(list.CurrentCell.ColumnIndex, list.CurrentCell.RowIndex) });
                return true;
            }
        }
    }
    public class PopupControl : Component { public PopupControl() { } public PopupControl(IContainer c) { c?.Add(this); } }

}

namespace DevExpress.XtraBars.Localization
{
    public enum BarString { None, SkinsCommonSection, FormSkins, HolidaySkins, SkinsBonus, SkinsOffice, SkinsCustom, SkinsTheme, ToolbarAddToQat, ToolbarRemoveFromQat, CollapseOptionsPanel, ToolbarCustomizeItemCollapseOptionsRibbonPanel, ToolbarCustomizeItemExpandOptionsRibbonPanel, DropDownGalleryDisplayIconAndText, DropDownGalleryDisplayTextOnly, AddOrRemove, ResetBar, ResetBarCaption, ResetButton, CustomizeButton, CustomizeWindowCaption, MenuAnimationSystem, MenuAnimationNone, MenuAnimationSlide, MenuAnimationFade, MenuAnimationUnfold, MenuAnimationRandom, RibbonToolbarAbove, RibbonToolbarBelow, RibbonToolbarAdd, RibbonToolbarRemove, RibbonToolbarMinimizeRibbon, RibbonUnMinimizeRibbon, RibbonCaptionTextSeparator, PopupMenuEditor_Text, ToolBarMenu, ShowOnlyInRuntime, RibbonGalleryFilter, RibbonGalleryFilterNone, ToolbarNameCaption, NewToolbarCaption, DockPanelCaption, AutoHideButton, CloseButton, MaximizeButton, RestoreButton, Customize, MinimizeButton, MoreButtons, CloseRibbonPageCategory }
    public class BarLocalizer
    {
        private static BarLocalizer active = new BarLocalizer();
        public static BarLocalizer Active { get => active; set => active = value ?? new BarLocalizer(); }
        public virtual string Language => "English";
        /// <summary>
        /// In this stub the text is the enum name (CloseButton gives "CloseButton"), unlike
        /// DevExpress, which gives the English caption.
        /// </summary>
        public virtual string GetLocalizedString(BarString id) => id.ToString();
        public static BarLocalizer CreateDefaultLocalizer() => new BarLocalizer();
    }
    public class BarResLocalizer : BarLocalizer { }
}
namespace DevExpress.XtraBars.Helpers
{
    /// <summary>
    /// In this stub these methods do nothing, unlike DevExpress, which fills the gallery or menu
    /// with the available skins.
    /// </summary>
    public static class SkinHelper { public static void InitSkinGallery(object gallery) { } public static void InitSkinGallery(object gallery, bool a) { } public static void InitSkinPopupMenu(object menu) { } }
}
namespace DevExpress.XtraBars.ViewInfo
{
    public static class DxNamespacePlaceholder { }
    /// <summary>The states a bar or gallery link is drawn in.</summary>
    public enum BarLinkState { Normal, Highlighted, Pressed, Checked, Disabled }
}
