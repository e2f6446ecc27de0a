// Stands in for DevExpress WinForms (DevExpress.XtraLayout: LayoutControl, groups and items): keeps the designer's
// item/control positions, adds item captions, stretches with the control, narrows and shrinks to a smaller control and
// scrolls what still does not fit, hides hidden items, switches tabbed groups; written from the callers in this tree.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout.Utils
{
    public enum LayoutVisibility { Always, Never, OnlyInCustomization, OnlyInRuntime }
    public enum LayoutMode { Regular, Flow, Table }
    public enum LayoutType { Horizontal, Vertical }

    public struct Padding
    {
        public Padding(int all) { Left = Top = Right = Bottom = all; }
        public Padding(int left, int right, int top, int bottom) { Left = left; Right = right; Top = top; Bottom = bottom; }
        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
        public int All { get => Left == Right && Left == Top && Left == Bottom ? Left : -1; set { Left = Right = Top = Bottom = value; } }
        public int Width => Left + Right;
        public int Height => Top + Bottom;
        public static readonly Padding Empty = new Padding(0);
        public static Padding Invalid => new Padding(-1);
        public static implicit operator System.Windows.Forms.Padding(Padding p) => new System.Windows.Forms.Padding(p.Left, p.Top, p.Right, p.Bottom);
        public static implicit operator Padding(System.Windows.Forms.Padding p) => new Padding(p.Left, p.Right, p.Top, p.Bottom);
        public static bool operator ==(Padding a, Padding b) => a.Left == b.Left && a.Right == b.Right && a.Top == b.Top && a.Bottom == b.Bottom;
        public static bool operator !=(Padding a, Padding b) => !(a == b);
        public override bool Equals(object o) => o is Padding p && p == this;
        public override int GetHashCode() => Left ^ (Right << 8) ^ (Top << 16) ^ (Bottom << 24);
    }

    public class BaseItemCollection : CollectionBase, IEnumerable<BaseLayoutItem>
    {
        public BaseLayoutItem this[int i] => (BaseLayoutItem)List[i];
        public int Add(BaseLayoutItem item) => List.Contains(item) ? List.IndexOf(item) : List.Add(item);
        public void AddRange(BaseLayoutItem[] items) { foreach (var i in items) Add(i); }
        public void Remove(BaseLayoutItem item) => List.Remove(item);
        public bool Contains(BaseLayoutItem item) => List.Contains(item);
        public int IndexOf(BaseLayoutItem item) => List.IndexOf(item);
        public BaseLayoutItem FindByName(string name) { foreach (BaseLayoutItem i in List) if (i.Name == name) return i; return null; }
        public int ItemCount => Count;
        IEnumerator<BaseLayoutItem> IEnumerable<BaseLayoutItem>.GetEnumerator() { foreach (BaseLayoutItem i in List) yield return i; }
        public new IEnumerator<BaseLayoutItem> GetEnumerator() { foreach (BaseLayoutItem x in InnerList) yield return x; }
    }

    public class LayoutGroupEventArgs : EventArgs { public LayoutGroupEventArgs(LayoutGroup group) { Group = group; } public LayoutGroup Group { get; } }
    public delegate void LayoutGroupEventHandler(object sender, LayoutGroupEventArgs e);
}

namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType { Default, SupportHorzAlignment, Custom }
    public enum TextAlignModeItem { UseParentOptions, AutoSize, CustomSize, AutoSizeInGroup }
    public enum TextAlignModeGroup { UseParentOptions, AlignLocal, AlignWithChildren, AutoSize, CustomSize }
    public enum ControlMaxSizeCalcMode { Default, UseControlMaximumSize, UseControlMaximumSizeIfNotZero, CombineControlMaximumSizeAndIXtraResizableMaxSize }
    public enum ItemDragDropMode { Default, Allow, Disable }
    public enum SplitterItemResizeMode { Default, OnlyAdjacentControls, AllSiblings }
    public enum SizeMode { Absolute, Percent, AutoSize }

    public class OptionsTableLayoutItem { public int RowIndex { get; set; } public int ColumnIndex { get; set; } public int RowSpan { get; set; } = 1; public int ColumnSpan { get; set; } = 1; }
    public class RowDefinition { public RowDefinition() { } public RowDefinition(double height, SizeType type) { Height = height; SizeType = type; } public double Height { get; set; } public SizeType SizeType { get; set; } }
    public class ColumnDefinition { public ColumnDefinition() { } public ColumnDefinition(double width, SizeType type) { Width = width; SizeType = type; } public double Width { get; set; } public SizeType SizeType { get; set; } }
    public class RowDefinitions : List<RowDefinition> { public void AddRange(RowDefinition[] r) => base.AddRange(r); }
    public class ColumnDefinitions : List<ColumnDefinition> { public void AddRange(ColumnDefinition[] c) => base.AddRange(c); }
    public class OptionsTableLayoutGroup { public RowDefinitions RowDefinitions { get; } = new RowDefinitions(); public ColumnDefinitions ColumnDefinitions { get; } = new ColumnDefinitions(); public int AutoSizeDefaultDefinitionLength { get; set; } }
    public class OptionsToolTip { public string ToolTip { get; set; } public string ToolTipTitle { get; set; } public ToolTipIconType ToolTipIconType { get; set; } public bool EnableIconToolTip { get; set; } public string IconToolTip { get; set; } public DefaultBoolean AllowHtmlString { get; set; } }
    public class OptionsPrintItem { public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject(); public AppearanceObject AppearanceItem { get; } = new AppearanceObject(); public bool AllowPrint { get; set; } = true; }
    public class OptionsItemText { public int TextToControlDistance { get; set; } = 5; public TextAlignModeGroup TextAlignMode { get; set; } }

    public abstract class BaseLayoutItem : Component, ISupportInitialize
    {
        private LayoutVisibility visibility;
        private string text = "";
        internal LayoutGroup ParentGroup;
        internal bool Dirty() { Owner?.RequestArrange(); return true; }
        public string Name { get; set; } = "";
        public virtual string Text { get => text; set { text = value ?? ""; Dirty(); } }
        public string CustomizationFormText { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public int Width { get => Size.Width; set => Size = new Size(value, Size.Height); }
        public int Height { get => Size.Height; set => Size = new Size(Size.Width, value); }
        public int X => Location.X;
        public int Y => Location.Y;
        public Rectangle Bounds => new Rectangle(Location, Size);
        private Size minSize;
        /// <summary>A root group with none set answers what its visible items need (forms size themselves by it).</summary>
        public Size MinSize { get => minSize.IsEmpty && this is LayoutGroup && Owner?.Root == this ? Owner.NaturalSize : minSize; set => minSize = value; }
        public Size MaxSize { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }
        public Utils.Padding Padding { get; set; } = new Utils.Padding(2);
        public Utils.Padding Spacing { get; set; }
        public bool TextVisible { get; set; } = true;
        public Size TextSize { get; set; }
        public Locations TextLocation { get; set; }
        public TextAlignModeItem TextAlignMode { get; set; }
        public int TextToControlDistance { get; set; } = 5;
        public bool AllowHotTrack { get; set; }
        public bool AllowHide { get; set; } = true;
        public bool AllowHtmlStringInCaption { get; set; }
        public bool ShowInCustomizationForm { get; set; } = true;
        public bool StartNewLine { get; set; }
        public double BestFitWeight { get; set; } = 100;
        public object Tag { get; set; }
        public Image Image { get; set; }
        public ItemImageOptions ImageOptions { get; } = new ItemImageOptions();
        public int ImageIndex { get; set; } = -1;
        public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();
        public AppearanceObject AppearanceItemCaptionDisabled { get; } = new AppearanceObject();
        public OptionsTableLayoutItem OptionsTableLayoutItem { get; } = new OptionsTableLayoutItem();
        public OptionsToolTip OptionsToolTip { get; } = new OptionsToolTip();
        public OptionsPrintItem OptionsPrint { get; } = new OptionsPrintItem();
        public LayoutVisibility Visibility { get => visibility; set { var was = IsHidden; visibility = value; Dirty(); if (was != IsHidden) (IsHidden ? Hidden : Shown)?.Invoke(this, EventArgs.Empty); } }
        public event EventHandler Shown;
        public event EventHandler Hidden;
        public bool Enabled { get => enabled; set { enabled = value; if (this is LayoutControlItem li && li.Control != null) li.Control.Enabled = value; if (this is LayoutGroup g) foreach (var d in g.Descendants().OfType<LayoutControlItem>()) if (d.Control != null) d.Control.Enabled = value; } }
        private bool enabled = true;
        public bool IsHidden => visibility == LayoutVisibility.Never || visibility == LayoutVisibility.OnlyInCustomization;
        public bool Visible => !IsHidden && (ParentGroup == null || (ParentGroup.Visible && ParentGroup.ChildVisible(this)));
        public LayoutGroup Parent { get => ParentGroup; set => ParentGroup = value; }
        private LayoutControl owner;
        public virtual LayoutControl Owner { get => owner ?? ParentGroup?.Owner; set => owner = value; }
        public virtual void BeginInit() { }
        public virtual void EndInit() { }
        /// <summary>
        /// Does nothing in this stub, and only EndUpdate asks for a new arrangement, so changes
        /// made in between still rearrange one by one; in DevExpress, BeginUpdate holds back layout
        /// updates until the matching EndUpdate.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() => Dirty();
        public void HideToCustomization() => Visibility = LayoutVisibility.OnlyInCustomization;
        public void RestoreFromCustomization() => Visibility = LayoutVisibility.Always;
        /// <summary>
        /// Ignores baseItem and type in this stub and only makes the item visible again; DevExpress
        /// also inserts the restored item beside baseItem, on the side that type names.
        /// </summary>
        public void RestoreFromCustomization(BaseLayoutItem baseItem, InsertType type) => Visibility = LayoutVisibility.Always;
        /// <summary>
        /// Empty in this stub, so the item keeps its Location; in DevExpress, Move places the item
        /// beside baseItem, on the side that type names.
        /// </summary>
        public void Move(BaseLayoutItem baseItem, InsertType type) { }
        public void Invalidate() => Owner?.Invalidate();
        public bool IsGroup => this is LayoutGroup;
        public virtual string TypeName => GetType().Name;
        public bool Selected { get; set; }
        public override string ToString() => Name;
    }
    public enum InsertType { Left, Right, Top, Bottom }
    public class ItemImageOptions { public Image Image { get; set; } public int ImageIndex { get; set; } = -1; }

    /// <summary>Places a control with its caption.</summary>
    public class LayoutControlItem : BaseLayoutItem
    {
        private Control control;
        public LayoutControlItem() { }
        public LayoutControlItem(LayoutControl layoutControl, Control control) { Owner = layoutControl; Control = control; }
        public LayoutControlItem(LayoutControlGroup parent) { parent?.Items.Add(this); }
        public Control Control { get => control; set { control = value; Dirty(); } }
        public ContentAlignment ControlAlignment { get; set; }
        public bool TrimClientAreaToControl { get; set; } = true;
        public bool FillControlToClientArea { get; set; } = true;
        public ControlMaxSizeCalcMode ControlMaxSizeCalcMode { get; set; }
        public bool ContentVisible { get; set; } = true;
        internal Label CaptionLabel;
        internal bool? LastHidden;
        /// <summary>Added by code with no place of its own (not by the designer): where the layout put it.</summary>
        internal Rectangle? Appended;
    }

    public class EmptySpaceItem : LayoutControlItem { public EmptySpaceItem() { TextVisible = false; } public EmptySpaceItem(LayoutControlGroup parent) : this() { } }
    public class SimpleSeparator : LayoutControlItem { public SimpleSeparator() { TextVisible = false; } }
    public class SimpleLabelItem : LayoutControlItem { }
    /// <summary>
    /// This stub never raises PositionChanged, and a splitter has no control, so the arrangement
    /// never places it; DevExpress shows a splitter the user can drag to resize the neighbouring
    /// items.
    /// </summary>
    public class SplitterItem : LayoutControlItem { public SplitterItemResizeMode ResizeMode { get; set; } public bool IsCollapsible { get; set; } public bool IsVertical { get; set; } public bool ShowSplitGlyph { get; set; } public event EventHandler PositionChanged; }

    public class LayoutGroup : BaseLayoutItem
    {
        private bool expanded = true;
        public LayoutGroup() { Items = new GroupItems(this); Padding = new Utils.Padding(9); }
        public BaseItemCollection Items { get; }
        public bool GroupBordersVisible { get; set; } = true;
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public bool ExpandButtonVisible { get; set; }
        public bool ExpandOnDoubleClick { get; set; }
        public bool Expanded { get => expanded; set { if (expanded == value) return; expanded = value; Dirty(); Owner?.RaiseGroupExpandChanged(this); } }
        public bool AllowDrawBackground { get; set; } = true;
        public bool AllowCustomizeChildren { get; set; } = true;
        public bool AllowBorderColorBlending { get; set; }
        public LayoutMode LayoutMode { get; set; }
        public AppearanceObject AppearanceGroup { get; } = new AppearanceObject();
        public GroupCaptionImageOptionsShim CaptionImageOptions { get; } = new GroupCaptionImageOptionsShim();
        public LayoutGroupCustomizationOptions OptionsCustomization { get; } = new LayoutGroupCustomizationOptions();
        public AppearanceTabPageShim AppearanceTabPage { get; } = new AppearanceTabPageShim();
        public LayoutGroupViewInfoShim ViewInfo => new LayoutGroupViewInfoShim(Owner?.GroupCaptionRect(this) ?? Rectangle.Empty);
        public OptionsTableLayoutGroup OptionsTableLayoutGroup { get; } = new OptionsTableLayoutGroup();
        public OptionsItemText OptionsItemText { get; } = new OptionsItemText();
        public TextAlignModeGroup TextAlignModeGroup { get; set; }
        public Locations CaptionImageLocation { get; set; }
        public LayoutType DefaultLayoutType { get; set; }
        public XtraEditors.ButtonPanel.BaseButtonCollection CustomHeaderButtons { get; } = new XtraEditors.ButtonPanel.BaseButtonCollection();
        internal virtual bool ChildVisible(BaseLayoutItem child) => Expanded;
        public LayoutControlItem AddItem() { var i = new LayoutControlItem(); Items.Add(i); return i; }
        public LayoutControlItem AddItem(string text) { var i = new LayoutControlItem { Text = text }; Items.Add(i); return i; }
        public LayoutControlItem AddItem(string text, Control control) { var i = new LayoutControlItem { Text = text, Control = control }; Items.Add(i); return i; }
        public BaseLayoutItem AddItem(BaseLayoutItem item) { Items.Add(item); return item; }
        /// <summary>
        /// Ignores baseItem and type in this stub and appends the item to Items; DevExpress places
        /// the new item next to baseItem, on the side that type gives.
        /// </summary>
        public BaseLayoutItem AddItem(BaseLayoutItem item, BaseLayoutItem baseItem, InsertType type) { Items.Add(item); return item; }
        public LayoutControlGroup AddGroup() { var g = new LayoutControlGroup(); Items.Add(g); return g; }
        public LayoutControlGroup AddGroup(string text) { var g = new LayoutControlGroup { Text = text }; Items.Add(g); return g; }
        public TabbedControlGroup AddTabbedGroup() { var g = new TabbedControlGroup(); Items.Add(g); return g; }
        public void Remove(BaseLayoutItem item) => Items.Remove(item);
        public void RemoveAll() => Items.Clear();
        public void Clear() => Items.Clear();
        public IEnumerable<BaseLayoutItem> Descendants()
        {
            foreach (BaseLayoutItem i in Items)
            {
                yield return i;
                if (i is LayoutGroup g && !(i is TabbedGroup)) foreach (var d in g.Descendants()) yield return d;
                if (i is TabbedGroup t) foreach (LayoutGroup p in t.TabPages) { yield return p; foreach (var d in p.Descendants()) yield return d; }
            }
        }
        public int ItemCount => Items.Count;
        private sealed class GroupItems : BaseItemCollection
        {
            private readonly LayoutGroup owner;
            public GroupItems(LayoutGroup owner) { this.owner = owner; }
            protected override void OnInsertComplete(int index, object value)
            {
                ((BaseLayoutItem)value).ParentGroup = owner;
                if (value is LayoutControlItem i && i.Control != null && i.Bounds.IsEmpty && owner.Owner != null && !owner.Owner.IsUpdateLocked) i.Appended = Rectangle.Empty;
                owner.Dirty();
            }
            protected override void OnRemoveComplete(int index, object value) { owner.Dirty(); }
        }
    }
    public class GroupCaptionImageOptionsShim { public Image Image { get; set; } public Locations Location { get; set; } public int ImageIndex { get; set; } = -1; }
    public class LayoutGroupCustomizationOptions { public ItemDragDropMode AllowDrag { get; set; } public ItemDragDropMode AllowDrop { get; set; } }
    public class LayoutGroupViewInfoShim { public LayoutGroupViewInfoShim(Rectangle caption) { BorderInfo = new BorderInfoShim { CaptionBounds = caption }; } public BorderInfoShim BorderInfo { get; } }
    public class BorderInfoShim { public Rectangle CaptionBounds { get; set; } }
    public class LayoutControlGroup : LayoutGroup
    {
        public LayoutControlGroup() { }
        public LayoutControlGroup(LayoutControl owner) { Owner = owner; }
        public System.Windows.Forms.FlowDirection FlowDirection { get; set; }
    }

    public class TabbedGroup : LayoutGroup
    {
        private LayoutGroup selected;
        public TabbedGroup() { TabPages = new TabPageCollection(this); }
        public TabPageCollection TabPages { get; }
        public LayoutGroup SelectedTabPage
        {
            get => selected ?? (TabPages.Count > 0 ? TabPages[0] : null);
            set
            {
                var prev = SelectedTabPage;
                if (prev == value) return;
                selected = value;
                Dirty();
                SelectedPageChanged?.Invoke(this, new LayoutTabPageChangedEventArgs(prev, value));
            }
        }
        public int SelectedTabPageIndex { get => SelectedTabPage == null ? -1 : TabPages.IndexOf(SelectedTabPage); set { if (value >= 0 && value < TabPages.Count) SelectedTabPage = TabPages[value]; } }
        public DefaultBoolean MultiLine { get; set; }
        public DefaultBoolean ShowTabHeader { get; set; }
        public XtraTab.TabHeaderLocation HeaderLocation { get; set; }
        public XtraTab.TabOrientation HeaderOrientation { get; set; }
        public DefaultBoolean HeaderAutoFill { get; set; }
        public event LayoutTabPageChangedEventHandler SelectedPageChanged;
        /// <summary>
        /// This stub never raises SelectedPageChanging, so a handler cannot set Cancel to stop a
        /// page switch; DevExpress raises it before the selected page changes and keeps the old
        /// page when Cancel is set.
        /// </summary>
        public event LayoutTabPageChangingEventHandler SelectedPageChanging;
        public LayoutControlGroup AddTabPage() { var g = new LayoutControlGroup(); TabPages.Add(g); return g; }
        public LayoutControlGroup AddTabPage(string text) { var g = new LayoutControlGroup { Text = text }; TabPages.Add(g); return g; }
        public LayoutGroup InsertTabPage(int index, LayoutGroup page) { TabPages.Insert(index, page); return page; }
        internal TabControl HeaderControl;
        public class TabPageCollection : CollectionBase, IEnumerable<LayoutGroup>
        {
            private readonly TabbedGroup owner;
            public TabPageCollection(TabbedGroup owner) { this.owner = owner; }
            public LayoutGroup this[int i] => (LayoutGroup)List[i];
            public int Add(LayoutGroup g) => List.Add(g);
            public void AddRange(BaseLayoutItem[] pages) { foreach (var p in pages) List.Add(p); }
            public void Insert(int index, LayoutGroup g) => List.Insert(index, g);
            public void Remove(LayoutGroup g) => List.Remove(g);
            public int IndexOf(LayoutGroup g) => List.IndexOf(g);
            public bool Contains(LayoutGroup g) => List.Contains(g);
            protected override void OnInsertComplete(int index, object value) { ((LayoutGroup)value).ParentGroup = new TabPageParent(owner); owner.Dirty(); }
            IEnumerator<LayoutGroup> IEnumerable<LayoutGroup>.GetEnumerator() { foreach (LayoutGroup g in List) yield return g; }
        public new IEnumerator<LayoutGroup> GetEnumerator() { foreach (LayoutGroup x in InnerList) yield return x; }
        }
        /// <summary>Links a tab page to its tabbed group: its items show only while it is the selected page.</summary>
        internal sealed class TabPageParent : LayoutGroup
        {
            public readonly TabbedGroup Tabbed;
            public TabPageParent(TabbedGroup t) { Tabbed = t; }
            internal override bool ChildVisible(BaseLayoutItem child) => Tabbed.SelectedTabPage == child && !Tabbed.IsHidden && (Tabbed.ParentGroup == null || Tabbed.ParentGroup.Visible);
            public override LayoutControl Owner { get => Tabbed.Owner; set { } }
        }
    }
    public class TabbedControlGroup : TabbedGroup
    {
        public TabbedControlGroup() { }
        public TabbedControlGroup(LayoutControlGroup parent) { }
    }
    public class AppearanceTabPageShim
    {
        public AppearanceObject Header { get; } = new AppearanceObject();
        public AppearanceObject HeaderActive { get; } = new AppearanceObject();
        public AppearanceObject HeaderHotTracked { get; } = new AppearanceObject();
        public AppearanceObject HeaderDisabled { get; } = new AppearanceObject();
        public AppearanceObject PageClient { get; } = new AppearanceObject();
    }
    public class LayoutTabPageChangedEventArgs : EventArgs { public LayoutTabPageChangedEventArgs(LayoutGroup prev, LayoutGroup page) { PrevPage = prev; Page = page; } public LayoutGroup PrevPage { get; } public LayoutGroup Page { get; } }
    public delegate void LayoutTabPageChangedEventHandler(object sender, LayoutTabPageChangedEventArgs e);
    public class LayoutTabPageChangingEventArgs : LayoutTabPageChangedEventArgs { public LayoutTabPageChangingEventArgs(LayoutGroup prev, LayoutGroup page) : base(prev, page) { } public bool Cancel { get; set; } }
    public delegate void LayoutTabPageChangingEventHandler(object sender, LayoutTabPageChangingEventArgs e);

    public class OptionsCustomizationForm { public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; } public bool ShowLayoutTreeView { get; set; } = true; public bool ShowPropertyGrid { get; set; } public bool EnableUndoManager { get; set; } = true; public bool ShowLoadButton { get; set; } = true; public bool ShowSaveButton { get; set; } = true; public bool AllowHandleDeleteKey { get; set; } }
    public class LayoutControlOptionsView { public bool UseDefaultDragAndDropRendering { get; set; } = true; public bool DrawItemBorders { get; set; } public bool AlwaysScrollActiveControlIntoView { get; set; } = true; public bool ShareLookAndFeelWithChildren { get; set; } = true; public Color ItemBorderColor { get; set; } public bool UseParentAutoScaleFactor { get; set; } public bool AutoSizeInLayoutControl { get; set; } public DefaultBoolean AllowItemSkinning { get; set; } public bool HighlightFocusedItem { get; set; } public ControlMaxSizeCalcMode ControlDefaultMaxSizeCalcMode { get; set; } public bool EnableIndentsInGroupsWithoutBorders { get; set; } public bool DrawAdornerLayer { get; set; } public bool AllowHotTrack { get; set; } }
    public class LayoutControlOptionsFocus { public bool AllowFocusReadonlyEditors { get; set; } = true; public bool AllowFocusGroups { get; set; } = true; public bool AllowFocusTabbedGroups { get; set; } = true; public bool EnableAutoTabOrder { get; set; } = true; public bool AllowFocusControlOnLabelClick { get; set; } public bool MoveFocusRightToLeft { get; set; } public bool MoveFocusDirection { get; set; } public bool ActivateSelectedControlOnGotFocus { get; set; } = true; }
    public class LayoutControlOptionsCustomization { public bool AllowDrag { get; set; } = true; public bool AllowDrop { get; set; } = true; }
    public class LayoutControlOptionsItemText { public int TextToControlDistance { get; set; } = 5; public TextAlignModeGroup TextAlignMode { get; set; } }
    public class LayoutControlOptionsPrint { public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject(); public AppearanceObject AppearanceGroupCaption { get; } = new AppearanceObject(); }

    /// <summary>A panel whose Root group describes where its controls go.</summary>
    public class LayoutControl : Panel, ISupportInitialize, IStyleController
    {
        private LayoutControlGroup root;
        private readonly Dictionary<Control, Rectangle> designRects = new Dictionary<Control, Rectangle>();
        private Size designSize;
        private bool captured, arranging, initializing, scrolling;
        private SizeF scale = new SizeF(1, 1);
        private Size? initSize;
        private Size natural;
        private bool noScroll;
        private readonly Dictionary<LayoutGroup, Rectangle> bars = new Dictionary<LayoutGroup, Rectangle>();
        /// <summary>The layout scrolls what does not fit unless its code turned scrolling off.</summary>
        public override bool AutoScroll { get => base.AutoScroll; set { base.AutoScroll = value; noScroll = !value; } }
        /// <summary>The size the visible items take at the design's scale, rows of hidden items closed up.</summary>
        internal Size NaturalSize { get { if (captured || IsHandleCreated) Arrange(); return natural; } }
        public override Size GetPreferredSize(Size proposedSize) => AutoSize && root != null ? NaturalSize : base.GetPreferredSize(proposedSize);

        public LayoutControl() { DoubleBuffered = true; }
        public LayoutControl(bool createDefaultRoot) : this() { if (createDefaultRoot) Root = new LayoutControlGroup { Name = "Root", GroupBordersVisible = false, TextVisible = false }; }
        public LayoutControlGroup Root
        {
            get => root ?? (root = new LayoutControlGroup { Name = "Root", GroupBordersVisible = false, TextVisible = false, Owner = this });
            set { root = value; if (value != null) value.Owner = this; RequestArrange(); }
        }
        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();
        public LayoutControlOptionsView OptionsView { get; } = new LayoutControlOptionsView();
        public LayoutControlOptionsFocus OptionsFocus { get; } = new LayoutControlOptionsFocus();
        public LayoutControlOptionsCustomization OptionsCustomization { get; } = new LayoutControlOptionsCustomization();
        public LayoutControlOptionsItemText OptionsItemText { get; } = new LayoutControlOptionsItemText();
        public LayoutControlOptionsPrint OptionsPrint { get; } = new LayoutControlOptionsPrint();
        public bool AllowCustomization { get; set; }
        public bool AllowCustomizationMenu { get; set; } = true;
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel(null);
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public LayoutAppearanceShim AppearanceShim { get; } = new LayoutAppearanceShim();
        public IEnumerable<BaseLayoutItem> Items => new[] { (BaseLayoutItem)Root }.Concat(Root.Descendants());
        /// <summary>
        /// Nothing in this stub adds to HiddenItems, since HideToCustomization only changes
        /// Visibility; DevExpress lists the items hidden to customization in this collection.
        /// </summary>
        public BaseItemCollection HiddenItems { get; } = new BaseItemCollection();
        public object MenuManager { get; set; }
        public ToolTipController ToolTipController { get; set; }
        public bool IsUpdateLocked => initializing;
        public event Utils.LayoutGroupEventHandler GroupExpandChanged;
        /// <summary>
        /// Never raised in this stub: only GroupExpandChanged fires, from the Expanded setter,
        /// whereas DevExpress also raises GroupExpandChanging before a group expands or collapses.
        /// </summary>
        public event Utils.LayoutGroupEventHandler GroupExpandChanging;
        public event EventHandler LayoutUpdate;
        public event EventHandler Changed;
        public event EventHandler PropertiesChanged;
        internal void RaiseGroupExpandChanged(LayoutGroup g) => GroupExpandChanged?.Invoke(this, new Utils.LayoutGroupEventArgs(g));

        public void BeginInit() { initializing = true; }
        public void EndInit() { initializing = false; if (!captured && initSize == null) initSize = ClientSize; RequestArrange(); }
        public void BeginUpdate() { initializing = true; }
        public void EndUpdate() { initializing = false; RequestArrange(); }
        /// <summary>
        /// Only rearranges with the items' existing sizes in this stub; DevExpress BestFit resizes
        /// the items to suit their contents.
        /// </summary>
        public void BestFit() => RequestArrange();
        public void Refresh(bool a, bool b) => RequestArrange();
        public LayoutControlItem GetItemByControl(Control c) => Root.Descendants().OfType<LayoutControlItem>().FirstOrDefault(i => i.Control == c);
        public LayoutControlItem GetItemByControl(Control c, LayoutControlGroup g) => GetItemByControl(c);
        public BaseLayoutItem GetItemByName(string name) => Items.FirstOrDefault(i => i.Name == name);
        public LayoutControlGroup AddGroup(string text) => Root.AddGroup(text);
        public LayoutControlItem AddItem(string text, Control c) { if (c.Parent != this) Controls.Add(c); return Root.AddItem(text, c); }
        /// <summary>
        /// Empty in this stub, as is HideCustomizationForm: no customization form appears, unlike
        /// DevExpress, where ShowCustomizationForm opens a form in which the user can rearrange and
        /// hide items.
        /// </summary>
        public void ShowCustomizationForm() { }
        public void HideCustomizationForm() { }
        /// <summary>
        /// RestoreDefaultLayout and SetDefaultLayout are empty in this stub, so no default is kept
        /// or restored; DevExpress stores the current layout as the default and can later return to
        /// it.
        /// </summary>
        public void RestoreDefaultLayout() { }
        public void SetDefaultLayout() { }
        /// <summary>
        /// This and the other save and restore methods below are empty in this stub: no XML file,
        /// stream or registry key is written or read, unlike DevExpress, which saves the layout
        /// there and loads it back.
        /// </summary>
        public void SaveLayoutToXml(string path) { }
        public void RestoreLayoutFromXml(string path) { }
        public void SaveLayoutToStream(System.IO.Stream s) { }
        public void RestoreLayoutFromStream(System.IO.Stream s) { }
        public void SaveLayoutToRegistry(string path) { }
        public void RestoreLayoutFromRegistry(string path) { }

        internal void RequestArrange()
        {
            if (initializing || arranging) return;
            if (IsHandleCreated) BeginInvoke((Action)Arrange); else if (captured) Arrange();
        }
        protected override void OnCreateControl() { base.OnCreateControl(); Arrange(); }
        protected override void OnLayout(LayoutEventArgs e) { base.OnLayout(e); if (captured && !arranging) Arrange(); }
        protected override void OnResize(EventArgs e) { base.OnResize(e); if (captured) Arrange(); }

        private void Capture()
        {
            if (captured) return;
            captured = true;
            designSize = root != null && root.Size.Width > 0 ? Scaled(new Rectangle(Point.Empty, root.Size)).Size : ClientSize;
            var placed = new List<LayoutControlItem>();
            // a control the designer anchored to the right or bottom moved or grew when the form first sized the layout
            // control; it goes back to where the designer put it
            var initial = initSize.HasValue ? Scaled(new Rectangle(Point.Empty, initSize.Value)).Size : designSize;
            int dw = ClientSize.Width - initial.Width, dh = ClientSize.Height - initial.Height;
            foreach (var item in Root.Descendants().OfType<LayoutControlItem>())
                // (one the designer anchored to no side moved by half the change, one sized to nothing has no place: the item places them)
                if (item.Control != null && item.Control.Width > 0 && item.Control.Height > 0 && (item.Control.Location != Point.Empty || item.Size.IsEmpty)
                    && (item.Control.Anchor & (AnchorStyles.Left | AnchorStyles.Right)) != 0 && (item.Control.Anchor & (AnchorStyles.Top | AnchorStyles.Bottom)) != 0)
                {
                    var r = item.Control.Bounds;
                    var a = item.Control.Anchor;
                    if ((a & AnchorStyles.Right) != 0) { if ((a & AnchorStyles.Left) != 0) r.Width -= dw; else r.X -= dw; }
                    if ((a & AnchorStyles.Bottom) != 0) { if ((a & AnchorStyles.Top) != 0) r.Height -= dh; else r.Y -= dh; }
                    designRects[item.Control] = r;
                    placed.Add(item);
                }
            // a designer that saved the layout scrolled left its controls shifted up (or left) past the origin: they go
            // back by the shift between the items' own bounds and their controls
            bool up = placed.Any(i => designRects[i.Control].Top < 0), left = placed.Any(i => designRects[i.Control].Left < 0);
            int dx = left ? Median(placed.Select(i => ComputeRect(i).X - designRects[i.Control].X)) : 0;
            int dy = up ? Median(placed.Select(i => ComputeRect(i).Y - designRects[i.Control].Y)) : 0;
            foreach (var i in placed) { var r = designRects[i.Control]; r.Offset(dx, dy); designRects[i.Control] = r; }
            // a left caption that does not fit before the saved position: the control goes across as the item lays it out
            foreach (var i in placed.Where(i => i.TextVisible && !string.IsNullOrEmpty(i.Text) && i.TextLocation != Locations.Top && i.TextLocation != Locations.Right))
            {
                var r = designRects[i.Control];
                if (r.X - i.TextToControlDistance - TextWidth(i) < ItemRect(i).X) { var c = ComputeRect(i); designRects[i.Control] = new Rectangle(c.X, r.Y, c.Width, r.Height); }
            }
        }
        private static int Median(IEnumerable<int> values) { var v = values.OrderBy(x => x).ToList(); return v[v.Count / 2]; }

        /// <summary>Positions controls and captions for the current size and visibility.</summary>
        private void Arrange()
        {
            if (root == null || arranging || IsDisposed) return;
            arranging = true;
            SuspendLayout();
            try
            {
                Capture();
                var items = Root.Descendants().OfType<LayoutControlItem>().Where(i => i.Control != null).ToList();
                // an item code added with no place goes at the bottom of its group, a row of its own sized to its caption and
                // control, as the layout adds it; the design area grows to take it
                foreach (var item in items.Where(i => i.Appended == i.Bounds))
                {
                    var c = item.Control.GetPreferredSize(Size.Empty);
                    var caption = item.TextVisible && !string.IsNullOrEmpty(item.Text) ? TextWidth(item) + item.TextToControlDistance : 0;
                    item.Location = new Point(0, item.ParentGroup.Items.Cast<BaseLayoutItem>().TakeWhile(x => x != item).Select(x => x.Location.Y + x.Size.Height).DefaultIfEmpty(0).Max());
                    item.Size = new Size(Math.Max(item.ParentGroup.Size.Width, caption + c.Width + item.Padding.Width), c.Height + item.Padding.Height);
                    item.Appended = item.Bounds;
                    designRects[item.Control] = ComputeRect(item);
                    var r = ItemRect(item);
                    designSize = new Size(Math.Max(designSize.Width, r.Right), Math.Max(designSize.Height, r.Bottom));
                }
                foreach (var item in items)
                    if (!designRects.ContainsKey(item.Control)) designRects[item.Control] = ComputeRect(item);
                var W = ClientSize.Width; var H = ClientSize.Height;
                // Mono keeps the scroll bars inside the client area: the items go beside them
                if (scrolling && VScroll) W -= SystemInformation.VerticalScrollBarWidth;
                if (scrolling && HScroll) H -= SystemInformation.HorizontalScrollBarHeight;
                double sx = designSize.Width > 0 && W > designSize.Width && (!AutoScroll || scrolling) ? (double)W / designSize.Width : 1.0;
                // Rows held only by hidden items close up, as the layout does when items are hidden.
                var shown = items.Where(i => i.Visible).Select(i => Band(i)).ToList();
                var gaps = Merge(items.Where(i => !i.Visible && !UnderTabPage(i)).Select(i => Band(i))
                    .SelectMany(h => Subtract(h, shown))).ToList();
                Func<int, int> collapse = y => y - gaps.Sum(g => Math.Max(0, Math.Min(y, g.Item2) - g.Item1));
                var stretch = items.Where(i => i.Visible && designRects[i.Control].Height > 60 && !IsSingleLine(i.Control))
                    .Select(i => { var r = designRects[i.Control]; var t = collapse(r.Top); return new Rectangle(r.X, t, r.Width, Math.Max(0, collapse(r.Bottom) - t)); }).ToList();
                int designH = collapse(designSize.Height);
                // the designer's margins past the last items, at most 20 px and the root's own indent (empty space there gives way first)
                int marginR = items.Count == 0 ? 0 : Math.Min((int)Math.Min(20, (Root.Padding.Right + 2) * scale.Width), Math.Max(0, designSize.Width - items.Max(i => designRects[i.Control].Right)));
                int bottom = items.Count == 0 ? 0 : items.Max(i => designRects[i.Control].Bottom);
                int marginB = Math.Min(20, Math.Max(0, designSize.Height - bottom));
                var shownItems = items.Where(i => i.Visible).ToList();
                natural = shownItems.Count == 0 ? Size.Empty : new Size(shownItems.Max(i => designRects[i.Control].Right) + marginR, collapse(shownItems.Max(i => designRects[i.Control].Bottom)) + marginB);
                // a narrower area takes the width from the percent columns of a table group, as the table layout does
                Func<int, int> mapX = x => x;
                var table = W >= designSize.Width ? null : Root.Descendants().OfType<LayoutGroup>().FirstOrDefault(g => g.Visible && g.LayoutMode == LayoutMode.Table && g.OptionsTableLayoutGroup.ColumnDefinitions.Any(c => c.SizeType == SizeType.Percent));
                if (table != null)
                {
                    var cols = table.OptionsTableLayoutGroup.ColumnDefinitions;
                    double fixedW = cols.Where(c => c.SizeType != SizeType.Percent).Sum(c => c.Width), pct = cols.Where(c => c.SizeType == SizeType.Percent).Sum(c => c.Width);
                    var widths = cols.Select(c => (c.SizeType == SizeType.Percent ? (table.Width - fixedW) * c.Width / pct : c.Width) * scale.Width).ToList();
                    double elastic = widths.Where((w, k) => cols[k].SizeType == SizeType.Percent).Sum(), shed = Math.Min(designSize.Width - W, elastic), f = elastic <= 0 ? 1 : 1 - shed / elastic;
                    int left0 = ItemRect(table).Left;
                    mapX = x =>
                    {
                        double left = left0, nx = left0;
                        if (x <= left0) return x;
                        for (int k = 0; k < widths.Count; k++)
                        {
                            var k1 = cols[k].SizeType == SizeType.Percent ? f : 1;
                            if (x <= left + widths[k]) return (int)(nx + (x - left) * k1);
                            left += widths[k]; nx += widths[k] * k1;
                        }
                        return (int)(x - shed);
                    };
                }
                // a lower area takes the height from the stretching items, down to 60 px each; what still does not fit scrolls
                int extraY = designSize.Height <= 0 ? 0 : H >= designH ? H - designH
                    : Math.Max(Math.Min(0, H - collapse(bottom) - marginB), -Spans(stretch).Sum(t => Math.Max(0, t.Item2 - t.Item1 - 60)));
                var o = AutoScrollPosition;
                Func<int, int> mapY = y0 => { var y = collapse(y0); return y + (extraY == 0 ? 0 : (int)(extraY * StretchBelow(stretch, y))); };
                int contentW = 0, contentH = 0;
                foreach (var item in items)
                {
                    var c = item.Control;
                    if (c.Parent != this && c.Parent == null) Controls.Add(c);
                    var d = designRects[c];
                    int x1 = (int)(mapX(d.Left) * sx), x2 = (int)(mapX(d.Right) * sx);
                    if (item.SizeConstraintsType == SizeConstraintsType.Custom && item.MaxSize.Width > 0 && item.MaxSize.Width <= d.Width) x2 = x1 + d.Width;
                    // a narrower area narrows the item that crosses its right edge, keeping the designer's right margin
                    if (x1 < W && x2 > W - marginR) x2 = Math.Max(x1 + Math.Max((int)(item.MinSize.Width * scale.Width) - item.Padding.Width, Math.Min(d.Width, 60)), W - marginR);
                    int y1 = mapY(d.Top), y2 = IsSingleLine(c) ? y1 + d.Height : mapY(d.Bottom);
                    if (item.Visible) { contentW = Math.Max(contentW, x2 + marginR); contentH = Math.Max(contentH, y2 + marginB); }
                    x1 += o.X; x2 += o.X; y1 += o.Y; y2 += o.Y;
                    var hidden = !item.Visible;
                    if (item.LastHidden != hidden)
                    {
                        if (hidden) c.Visible = false; else if (item.LastHidden == true) c.Visible = true;
                        item.LastHidden = hidden;
                    }
                    if (c.Parent == this) c.Bounds = new Rectangle(x1, y1, Math.Max(1, x2 - x1), Math.Max(1, y2 - y1));
                    PlaceCaption(item, c.Bounds, hidden);
                }
                foreach (var label in Root.Descendants().OfType<SimpleLabelItem>()) PlaceLabelItem(label, sx, y => mapY(y) + o.Y, o.X);
                foreach (var tabbed in Root.Descendants().OfType<TabbedGroup>()) PlaceTabs(tabbed, o);
                // a collapsed group with an expand button shows its caption bar where the group starts
                bars.Clear();
                foreach (var g in Root.Descendants().OfType<LayoutGroup>().Where(g => g.ExpandButtonVisible && !g.Expanded && g.Visible && g.GroupBordersVisible && g.TextVisible))
                {
                    var r = ItemRect(g);
                    int x1 = (int)(mapX(r.Left) * sx) + o.X, y1 = mapY(r.Top);
                    bars[g] = new Rectangle(x1, y1 + o.Y, Math.Max(40, (int)(mapX(r.Right) * sx) + o.X - x1), 20);
                    contentH = Math.Max(contentH, y1 + 20 + marginB);
                    natural.Height = Math.Max(natural.Height, collapse(r.Top) + 20 + marginB);
                }
                // what lies past the area scrolls, as the layout control does
                var need = new Size(contentW > W ? contentW : 0, contentH > H ? contentH : 0);
                if (need != Size.Empty && !noScroll && (scrolling || !AutoScroll)) { scrolling = true; AutoScrollMinSize = need; }
                else if (scrolling && need == Size.Empty) { scrolling = false; AutoScrollMinSize = Size.Empty; base.AutoScroll = false; }
                LayoutUpdate?.Invoke(this, EventArgs.Empty);
            }
            finally { ResumeLayout(false); arranging = false; Invalidate(); }
        }
        /// <summary>The vertical band an item takes: its control with its caption.</summary>
        private Tuple<int, int> Band(LayoutControlItem i)
        {
            var r = designRects[i.Control];
            int top = r.Top - (i.TextVisible && i.TextLocation == Locations.Top && !string.IsNullOrEmpty(i.Text) ? (i.TextSize.Height > 0 ? i.TextSize.Height : Font.Height) + i.TextToControlDistance : 0);
            return Tuple.Create(top - i.Padding.Top, r.Bottom + i.Padding.Bottom);
        }
        private static bool UnderTabPage(BaseLayoutItem i) { for (var p = i.ParentGroup; p != null; p = p.ParentGroup) if (p is TabbedGroup.TabPageParent) return true; return false; }
        private static IEnumerable<Tuple<int, int>> Subtract(Tuple<int, int> band, List<Tuple<int, int>> others)
        {
            var parts = new List<Tuple<int, int>> { band };
            foreach (var o in others)
                parts = parts.SelectMany(p => o.Item2 <= p.Item1 || o.Item1 >= p.Item2 ? new[] { p } : new[] { Tuple.Create(p.Item1, Math.Max(p.Item1, o.Item1)), Tuple.Create(Math.Min(p.Item2, o.Item2), p.Item2) }).Where(p => p.Item2 > p.Item1).ToList();
            return parts;
        }
        private static IEnumerable<Tuple<int, int>> Merge(IEnumerable<Tuple<int, int>> bands)
        {
            Tuple<int, int> cur = null;
            foreach (var b in bands.OrderBy(x => x.Item1))
            {
                if (cur != null && b.Item1 <= cur.Item2) cur = Tuple.Create(cur.Item1, Math.Max(cur.Item2, b.Item2));
                else { if (cur != null) yield return cur; cur = b; }
            }
            if (cur != null) yield return cur;
        }
        private static bool IsSingleLine(Control c) => (c is BaseEdit && !(c is MemoEdit) && !(c is XtraEditors.PictureEdit)) || c is Button || c is CheckBox || (c is Label && c.Height < 40);
        /// <summary>The vertical spans the stretching items take, overlapping ones merged.</summary>
        private static List<Tuple<int, int>> Spans(List<Rectangle> stretch)
        {
            var intervals = stretch.Select(r => Tuple.Create(r.Top, r.Bottom)).OrderBy(t => t.Item1).ToList();
            var merged = new List<Tuple<int, int>>();
            foreach (var t in intervals)
            {
                if (merged.Count > 0 && t.Item1 <= merged[merged.Count - 1].Item2) merged[merged.Count - 1] = Tuple.Create(merged[merged.Count - 1].Item1, Math.Max(merged[merged.Count - 1].Item2, t.Item2));
                else merged.Add(t);
            }
            return merged;
        }
        private static double StretchBelow(List<Rectangle> stretch, int y)
        {
            if (stretch.Count == 0) return 0;
            var merged = Spans(stretch);
            double total = merged.Sum(t => t.Item2 - t.Item1), above = merged.Sum(t => Math.Max(0, Math.Min(y, t.Item2) - t.Item1));
            return total <= 0 ? 0 : above / total;
        }

        private Point GroupOrigin(LayoutGroup g)
        {
            if (g == null || g == root) return new Point(root?.Padding.Left ?? 0, root?.Padding.Top ?? 0);
            if (g is TabbedGroup.TabPageParent tp)
            {
                var o = GroupOrigin(tp.Tabbed.ParentGroup);
                return new Point(o.X + tp.Tabbed.Location.X, o.Y + tp.Tabbed.Location.Y + 24);
            }
            var parent = GroupOrigin(g.ParentGroup);
            var borders = g.GroupBordersVisible;
            return new Point(parent.X + g.Location.X + (borders ? g.Padding.Left + 2 : 0), parent.Y + g.Location.Y + (borders ? g.Padding.Top + (g.TextVisible ? 20 : 2) : 0));
        }
        /// <summary>An item's bounds in the control, scaled as the form scaled the controls.</summary>
        private Rectangle ItemRect(BaseLayoutItem item) { var o = GroupOrigin(item.ParentGroup); return Scaled(new Rectangle(o.X + item.Location.X, o.Y + item.Location.Y, item.Size.Width, item.Size.Height)); }
        private Rectangle Scaled(Rectangle r) => Rectangle.FromLTRB((int)Math.Round(r.Left * scale.Width), (int)Math.Round(r.Top * scale.Height), (int)Math.Round(r.Right * scale.Width), (int)Math.Round(r.Bottom * scale.Height));
        /// <summary>The form's font scaling moves and sizes the controls, not the items: the items follow by the same factor.</summary>
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified) { scale = new SizeF(scale.Width * factor.Width, scale.Height * factor.Height); base.ScaleControl(factor, specified); }
        private Rectangle ComputeRect(LayoutControlItem item)
        {
            var r = ItemRect(item);
            r = new Rectangle(r.X + item.Padding.Left, r.Y + item.Padding.Top, Math.Max(1, r.Width - item.Padding.Width), Math.Max(1, r.Height - item.Padding.Height));
            // a control that does not fill its item keeps its own size, placed by the item's alignment
            if (!item.FillControlToClientArea && item.Control != null && item.Control.Width > 0 && item.Control.Height > 0)
            {
                int w = Math.Min(r.Width, item.Control.Width), h = Math.Min(r.Height, item.Control.Height), a = (int)item.ControlAlignment;
                r = new Rectangle(r.X + ((a & 0x444) != 0 ? r.Width - w : (a & 0x222) != 0 ? (r.Width - w) / 2 : 0), r.Y + (a >= 0x100 ? r.Height - h : a >= 0x10 ? (r.Height - h) / 2 : 0), w, h);
            }
            if (item.TextVisible && !string.IsNullOrEmpty(item.Text))
            {
                var tw = TextWidth(item);
                if (item.TextLocation == Locations.Top) { var th = item.TextSize.Height > 0 ? item.TextSize.Height : Font.Height; r = new Rectangle(r.X, r.Y + th + item.TextToControlDistance, r.Width, Math.Max(1, r.Height - th - item.TextToControlDistance)); }
                else r = new Rectangle(r.X + tw + item.TextToControlDistance, r.Y, Math.Max(1, r.Width - tw - item.TextToControlDistance), r.Height);
            }
            return r;
        }
        private int TextWidth(BaseLayoutItem item)
        {
            if (item.TextSize.Width > 0) return (int)Math.Round(item.TextSize.Width * scale.Width);
            return TextRenderer.MeasureText(DxHtml.Strip(item.Text), CaptionFont(item)).Width;
        }
        private Font CaptionFont(BaseLayoutItem item) => item.AppearanceItemCaption.Options.UseFont ? item.AppearanceItemCaption.Font : Font;

        private void PlaceCaption(LayoutControlItem item, Rectangle ctrl, bool hidden)
        {
            bool show = !hidden && item.TextVisible && !string.IsNullOrEmpty(item.Text);
            if (!show) { if (item.CaptionLabel != null) item.CaptionLabel.Visible = false; return; }
            if (item.CaptionLabel == null)
            {
                item.CaptionLabel = new Label { AutoSize = false, BackColor = Color.Transparent, AutoEllipsis = true };
                Controls.Add(item.CaptionLabel);
            }
            var l = item.CaptionLabel;
            l.Text = item.AllowHtmlStringInCaption ? DxHtml.Strip(item.Text) : item.Text;
            l.Font = CaptionFont(item);
            if (item.AppearanceItemCaption.Options.UseForeColor) l.ForeColor = item.AppearanceItemCaption.ForeColor;
            var tw = TextWidth(item);
            var dist = item.TextToControlDistance;
            switch (item.TextLocation)
            {
                case Locations.Top:
                    { var th = Math.Max(item.TextSize.Height, l.Font.Height + 2); l.TextAlign = System.Drawing.ContentAlignment.BottomLeft; l.Bounds = new Rectangle(ctrl.X, ctrl.Y - dist - th, Math.Max(ctrl.Width, tw), th); break; }
                case Locations.Right:
                    l.TextAlign = System.Drawing.ContentAlignment.MiddleLeft; l.Bounds = new Rectangle(ctrl.Right + dist, ctrl.Y, tw + 2, Math.Min(ctrl.Height, 24)); break;
                default:
                    var wrap = item.AppearanceItemCaption.TextOptions.WordWrap == WordWrap.Wrap;
                    l.TextAlign = ctrl.Height > 30 && !wrap ? System.Drawing.ContentAlignment.TopLeft : System.Drawing.ContentAlignment.MiddleLeft;
                    l.Bounds = new Rectangle(ctrl.X - dist - tw, ctrl.Y + (ctrl.Height > 30 && !wrap ? 3 : 0), tw + 1, wrap ? ctrl.Height : Math.Max(ctrl.Height > 30 ? l.Font.Height + 4 : ctrl.Height, 1));
                    break;
            }
            if (!string.IsNullOrEmpty(item.OptionsToolTip.ToolTip)) ToolTipController.DefaultController.SetToolTip(l, item.OptionsToolTip.ToolTip);
            l.Visible = true;
        }

        private void PlaceLabelItem(SimpleLabelItem item, double sx, Func<int, int> mapY, int dx)
        {
            if (item.CaptionLabel == null) { item.CaptionLabel = new Label { AutoSize = false, BackColor = Color.Transparent }; Controls.Add(item.CaptionLabel); }
            var r = ItemRect(item);
            item.CaptionLabel.Text = DxHtml.Strip(item.Text);
            item.CaptionLabel.Font = CaptionFont(item);
            item.CaptionLabel.Bounds = new Rectangle((int)(r.X * sx) + item.Padding.Left + dx, mapY(r.Y) + item.Padding.Top, Math.Max(1, (int)(r.Width * sx) - item.Padding.Width), Math.Max(1, r.Height - item.Padding.Height));
            item.CaptionLabel.Visible = item.Visible && item.TextVisible;
        }

        private void PlaceTabs(TabbedGroup tabbed, Point o)
        {
            if (tabbed.HeaderControl == null)
            {
                var tc = new TabControl();
                tabbed.HeaderControl = tc;
                tc.SelectedIndexChanged += (s, e) => { if (tc.SelectedIndex >= 0 && tc.SelectedIndex < tabbed.TabPages.Count) tabbed.SelectedTabPage = tabbed.TabPages[tc.SelectedIndex]; };
                Controls.Add(tc);
            }
            var h = tabbed.HeaderControl;
            var names = tabbed.TabPages.Cast<LayoutGroup>().Select(p => p.Text).ToList();
            if (h.TabPages.Count != names.Count || !h.TabPages.Cast<TabPage>().Select(p => p.Text).SequenceEqual(names))
            {
                h.TabPages.Clear();
                foreach (var n in names) h.TabPages.Add(new TabPage(n));
            }
            if (h.SelectedIndex != tabbed.SelectedTabPageIndex && tabbed.SelectedTabPageIndex >= 0) h.SelectedIndex = tabbed.SelectedTabPageIndex;
            var r = ItemRect(tabbed);
            var sx = designSize.Width > 0 && ClientSize.Width > designSize.Width ? (double)ClientSize.Width / designSize.Width : 1.0;
            h.Bounds = new Rectangle((int)(r.X * sx) + o.X, r.Y + o.Y, Math.Max(10, (int)(r.Width * sx)), Math.Max(24, r.Height));
            h.Visible = tabbed.Visible && tabbed.ShowTabHeader != DefaultBoolean.False;
            h.SendToBack();
        }

        internal Rectangle GroupCaptionRect(LayoutGroup g)
        {
            if (GroupBox(g) is Rectangle box) return new Rectangle(box.X, box.Y, box.Width, 20);
            var rects = g.Descendants().OfType<LayoutControlItem>().Where(i => i.Control != null && i.Control.Parent == this).Select(i => i.Control.Bounds).ToList();
            if (rects.Count == 0) return new Rectangle(0, 0, 0, 20);
            var u = rects.Aggregate(Rectangle.Union);
            return new Rectangle(u.Left - 6, u.Top - 22, u.Width + 12, 20);
        }
        /// <summary>The frame drawn around a group's shown items with its caption above them; for a collapsed group with an
        /// expand button, its caption bar.</summary>
        private Rectangle? GroupBox(LayoutGroup g)
        {
            if (!g.Expanded && bars.TryGetValue(g, out var bar)) return bar;
            if (!g.GroupBordersVisible || !g.Visible || g.ParentGroup is TabbedGroup.TabPageParent) return null;
            var rects = g.Descendants().OfType<LayoutControlItem>().Where(i => i.Control != null && i.Control.Visible && i.Control.Parent == this).Select(i => i.CaptionLabel != null && i.CaptionLabel.Visible ? Rectangle.Union(i.Control.Bounds, i.CaptionLabel.Bounds) : i.Control.Bounds).ToList();
            if (rects.Count == 0) return null;
            var u = rects.Aggregate(Rectangle.Union);
            return Rectangle.FromLTRB(u.Left - 6, u.Top - (g.TextVisible ? 22 : 6), u.Right + 6, u.Bottom + 6);
        }
        private static Rectangle ExpandButton(Rectangle box) => new Rectangle(box.Left + 4, box.Top + 4, 12, 12);
        /// <summary>The expand button expands or collapses its group, as a double click on the caption does where the group allows it.</summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (root == null || e.Button != MouseButtons.Left) return;
            foreach (var g in Root.Descendants().OfType<LayoutGroup>().Where(x => x.ExpandButtonVisible).ToList())
                if (GroupBox(g) is Rectangle box && (ExpandButton(box).Contains(e.Location) || (e.Clicks == 2 && g.ExpandOnDoubleClick && new Rectangle(box.X, box.Y, box.Width, 20).Contains(e.Location)))) { g.Expanded = !g.Expanded; return; }
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (root == null) return;
            foreach (var g in Root.Descendants().OfType<LayoutGroup>())
            {
                if (!(GroupBox(g) is Rectangle box)) continue;
                using (var pen = new Pen(SystemColors.ControlDark))
                {
                    e.Graphics.DrawRectangle(pen, box);
                    if (g.ExpandButtonVisible)
                    {
                        var b = ExpandButton(box);
                        e.Graphics.DrawRectangle(pen, b);
                        e.Graphics.DrawLine(Pens.Black, b.Left + 3, b.Top + 6, b.Right - 3, b.Top + 6);
                        if (!g.Expanded) e.Graphics.DrawLine(Pens.Black, b.Left + 6, b.Top + 3, b.Left + 6, b.Bottom - 3);
                    }
                }
                if (g.TextVisible && !string.IsNullOrEmpty(g.Text))
                {
                    var f = g.AppearanceGroup.Options.UseFont ? g.AppearanceGroup.Font : new Font(Font, FontStyle.Bold);
                    using (var b = new SolidBrush(g.AppearanceGroup.Options.UseForeColor ? g.AppearanceGroup.ForeColor : ForeColor)) e.Graphics.DrawString(DxHtml.Strip(g.Text), f, b, box.Left + (g.ExpandButtonVisible ? 20 : 4), box.Top + 3);
                }
            }
        }
    }
    public class LayoutAppearanceShim { public AppearanceObject Control { get; } = new AppearanceObject(); }
}

namespace DevExpress.XtraLayout.Converter
{
    using System.ComponentModel;
    public class LayoutConverter : Component
    {
        public LayoutConverter(LayoutControl layout) { Layout = layout; }
        public LayoutConverter(IContainer container) { container?.Add(this); }
        public LayoutControl Layout { get; }
        /// <summary>
        /// Empty in this stub, as is the overload below: the container's controls are not turned
        /// into layout items, unlike the DevExpress converter, which builds a layout from them.
        /// </summary>
        public void ConvertToLayout(Control container) { }
        public void ConvertToLayout(Control container, bool flag) { }
        public static LayoutConverter Default => new LayoutConverter((LayoutControl)null);
    }
}
namespace DevExpress.XtraLayout.ViewInfo { public static class DxNamespacePlaceholder { } }
