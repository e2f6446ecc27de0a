// Stands in for DevExpress WinForms (DevExpress.XtraEditors.Controls / .Mask / .DXErrorProvider: editor buttons,
// item collections, editor event args, masks, error provider), written from the callers in this tree.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Glyph, Down, Up, Left, Right, Ellipsis, Close, OK, Plus, Minus, Redo, Undo, Delete, Search, Clear, Separator, SpinUp, SpinDown, SpinLeft, SpinRight, Combo, DropDown }
    public enum BorderStyles { Default, NoBorder, Flat, HotFlat, UltraFlat, Style3D, Office2003, Simple }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum ShowDropDown { Never, SingleClick, DoubleClick }
    public enum BestFitMode { None, BestFit, BestFitResizePopup }
    public enum CheckStyles { Standard, Radio, UserDefined, Style1, Style2, Style3, Style4, Style5, Style6, Style7, Style8, Style9, Style10, Style11, Style12, Style13, Style14, Style15, Style16 }
    public enum EditValueChangedFiringMode { Default, Buffered }
    public enum ExceptionMode { DisplayError, ThrowException, NoAction, Ignore }
    public enum FilterButtonShowMode { Default, Button, SmartTag }
    public enum CalendarInactiveDaysVisibility { Visible, Hidden }
    public enum NullStyles { Inactive, Unchecked }
    public enum PictureSizeMode { Clip, Stretch, Zoom, Squeeze, StretchHorizontal, StretchVertical }
    public enum ShowButtonMode { Default, ShowAlways, ShowOnlyInEditor, ShowForFocusedRow, ShowForFocusedCell }
    public enum ExportMode { Default, Value, DisplayText }
    public enum SearchMode { OnlyInPopup, AutoComplete, AutoFilter, AutoSearch }
    public enum HighlightStyle { Default, Standard, Skinned }
    public enum ButtonsStyle { Default }
    public enum EditValueTypeCollection { CSV, List }

    public class EditorButtonImageOptions
    {
        public Image Image { get; set; }
        public ImageLocation Location { get; set; }
        public int ImageIndex { get; set; } = -1;
        public object Images { get; set; }
        public Image SvgImage { get; set; }
        public Size SvgImageSize { get; set; }
        public bool AllowGlyphSkinning { get; set; }
    }

    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public EditorButton(ButtonPredefines kind, string caption) : this(kind) { Caption = caption; }
        public EditorButton(EditorButtonImageOptions imageOptions, ButtonPredefines kind) : this(kind) { ImageOptions = imageOptions ?? new EditorButtonImageOptions(); }
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, ImageLocation imageLocation, Image image, params object[] rest)
            : this(kind, caption)
        {
            Width = width; Enabled = enabled; Visible = visible; IsLeft = isLeft; ImageOptions.Location = imageLocation; ImageOptions.Image = image;
            TakeRest(rest);
        }
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, Utils.ImageLocation imageLocation, Image image, params object[] rest)
            : this(kind, caption, width, enabled, visible, isLeft, (ImageLocation)(int)imageLocation, image, rest) { }
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, EditorButtonImageOptions imageOptions, params object[] rest)
            : this(kind, caption)
        {
            Width = width; Enabled = enabled; Visible = visible; IsLeft = isLeft; if (imageOptions != null) ImageOptions = imageOptions;
            TakeRest(rest);
        }
        public EditorButton(object tag, ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, ImageLocation imageLocation, Image image, params object[] rest)
            : this(kind, caption, width, enabled, visible, isLeft, imageLocation, image, rest) { Tag = tag; }
        private void TakeRest(object[] rest)
        {
            // The real constructor's order: shortcut, appearances, tooltip, tag, super tip, anchor.
            if (rest == null) return;
            var i = 0;
            if (i < rest.Length && rest[i] is KeyShortcut k) { Shortcut = k; i++; }
            while (i < rest.Length && rest[i] is AppearanceObject) i++;
            if (i < rest.Length) ToolTip = rest[i++] as string;
            if (i < rest.Length) Tag = rest[i++];
            if (i < rest.Length) SuperTip = rest[i] as SuperToolTip;
        }
        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; } = "";
        public int Width { get; set; } = -1;
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool IsLeft { get; set; }
        public bool IsDefaultButton { get; set; }
        public string ToolTip { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public KeyShortcut Shortcut { get; set; }
        public object Tag { get; set; }
        public Image Image { get => ImageOptions.Image; set => ImageOptions.Image = value; }
        public ImageLocation ImageLocation { get => ImageOptions.Location; set => ImageOptions.Location = value; }
        public EditorButtonImageOptions ImageOptions { get; set; } = new EditorButtonImageOptions();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHovered { get; } = new AppearanceObject();
        public AppearanceObject AppearancePressed { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public EditorButtonCollection Collection { get; internal set; }
        public event EventHandler Click;
        internal void RaiseClick(object sender) => Click?.Invoke(sender, EventArgs.Empty);
        public int Index => Collection?.IndexOf(this) ?? -1;
        /// <summary>
        /// Predefined kinds are shown as text characters here, and Glyph, Separator, Left, Right
        /// and the Spin kinds get an empty string. DevExpress draws skinned glyph images for
        /// predefined kinds instead.
        /// </summary>
        internal string DisplayCaption()
        {
            if (!string.IsNullOrEmpty(Caption)) return Caption;
            switch (Kind)
            {
                case ButtonPredefines.Ellipsis: return "…";
                case ButtonPredefines.Delete: case ButtonPredefines.Close: case ButtonPredefines.Clear: return "×";
                case ButtonPredefines.Combo: case ButtonPredefines.DropDown: case ButtonPredefines.Down: return "▾";
                case ButtonPredefines.Up: return "▴";
                case ButtonPredefines.Plus: return "+";
                case ButtonPredefines.Minus: return "−";
                case ButtonPredefines.Redo: return "↻";
                case ButtonPredefines.Undo: return "↺";
                case ButtonPredefines.Search: return "?";
                case ButtonPredefines.OK: return "OK";
                default: return "";
            }
        }
    }

    public class EditorButtonCollection : CollectionBase, IEnumerable<EditorButton>
    {
        public event CollectionChangeEventHandler CollectionChanged;
        public EditorButton this[int i] => (EditorButton)List[i];
        public int Add(EditorButton b) { b.Collection = this; return List.Add(b); }
        public void AddRange(EditorButton[] buttons) { foreach (var b in buttons) Add(b); }
        public void Insert(int index, EditorButton b) { b.Collection = this; List.Insert(index, b); }
        public void Remove(EditorButton b) => List.Remove(b);
        public bool Contains(EditorButton b) => List.Contains(b);
        public int IndexOf(EditorButton b) => List.IndexOf(b);
        public int VisibleCount => this.Count(b => b.Visible);
        public void Assign(EditorButtonCollection other) { Clear(); foreach (EditorButton b in other) Add(b); }
        protected override void OnInsertComplete(int index, object value) { base.OnInsertComplete(index, value); CollectionChanged?.Invoke(this, new CollectionChangeEventArgs(CollectionChangeAction.Add, value)); }
        protected override void OnRemoveComplete(int index, object value) { base.OnRemoveComplete(index, value); CollectionChanged?.Invoke(this, new CollectionChangeEventArgs(CollectionChangeAction.Remove, value)); }
        protected override void OnClearComplete() { base.OnClearComplete(); CollectionChanged?.Invoke(this, new CollectionChangeEventArgs(CollectionChangeAction.Refresh, null)); }
        IEnumerator<EditorButton> IEnumerable<EditorButton>.GetEnumerator() { foreach (EditorButton b in List) yield return b; }
        public new IEnumerator<EditorButton> GetEnumerator() { foreach (EditorButton x in InnerList) yield return x; }
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue) { OldValue = oldValue; NewValue = newValue; }
        public ChangingEventArgs(object oldValue, object newValue, bool cancel) : base(cancel) { OldValue = oldValue; NewValue = newValue; }
        public object OldValue { get; }
        public object NewValue { get; set; }
    }
    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    public class ClosedEventArgs : EventArgs
    {
        public ClosedEventArgs(PopupCloseMode mode) { CloseMode = mode; }
        public PopupCloseMode CloseMode { get; }
    }
    public delegate void ClosedEventHandler(object sender, ClosedEventArgs e);

    public class CloseUpEventArgs : EventArgs
    {
        public CloseUpEventArgs(object value) { Value = value; }
        public CloseUpEventArgs(object value, bool accept) { Value = value; AcceptValue = accept; }
        public CloseUpEventArgs(object value, bool accept, PopupCloseMode mode) : this(value, accept) { CloseMode = mode; }
        public object Value { get; set; }
        public bool AcceptValue { get; set; } = true;
        public PopupCloseMode CloseMode { get; }
    }
    public delegate void CloseUpEventHandler(object sender, CloseUpEventArgs e);

    public class ConvertEditValueEventArgs : EventArgs
    {
        public ConvertEditValueEventArgs(object value) { Value = value; }
        public object Value { get; set; }
        public bool Handled { get; set; }
    }
    public delegate void ConvertEditValueEventHandler(object sender, ConvertEditValueEventArgs e);

    public class CustomDisplayTextEventArgs : EventArgs
    {
        public CustomDisplayTextEventArgs(object value, string displayText) { Value = value; DisplayText = displayText; }
        public object Value { get; }
        public string DisplayText { get; set; }
    }
    public delegate void CustomDisplayTextEventHandler(object sender, CustomDisplayTextEventArgs e);

    public class OpenLinkEventArgs : EventArgs
    {
        public OpenLinkEventArgs(object link) { EditValue = link; }
        public object EditValue { get; set; }
        public bool Handled { get; set; }
    }
    public delegate void OpenLinkEventHandler(object sender, OpenLinkEventArgs e);

    public class QueryResultValueEventArgs : EventArgs
    {
        public QueryResultValueEventArgs() { }
        public QueryResultValueEventArgs(object value) { Value = value; }
        public object Value { get; set; }
    }
    public delegate void QueryResultValueEventHandler(object sender, QueryResultValueEventArgs e);

    public class QueryDisplayTextEventArgs : EventArgs
    {
        public QueryDisplayTextEventArgs(object value, string text) { EditValue = value; DisplayText = text; }
        public object EditValue { get; }
        public string DisplayText { get; set; }
    }
    public delegate void QueryDisplayTextEventHandler(object sender, QueryDisplayTextEventArgs e);

    public class SpinEventArgs : HandledEventArgs
    {
        public SpinEventArgs(bool isSpinUp) { IsSpinUp = isSpinUp; }
        public bool IsSpinUp { get; }
    }
    public delegate void SpinEventHandler(object sender, SpinEventArgs e);

    public class BaseContainerValidateEditorEventArgs : EventArgs
    {
        public BaseContainerValidateEditorEventArgs(object value) { Value = value; }
        public object Value { get; set; }
        public bool Valid { get; set; } = true;
        public string ErrorText { get; set; }
    }
    public delegate void BaseContainerValidateEditorEventHandler(object sender, BaseContainerValidateEditorEventArgs e);

    public class ListBoxItem
    {
        public ListBoxItem() { }
        public ListBoxItem(object value) { Value = value; }
        public object Value { get; set; }
        public object Tag { get; set; }
        public override string ToString() => Convert.ToString(Value);
    }

    public class ComboBoxItem : ListBoxItem { public ComboBoxItem(object value) : base(value) { } }

    public class ComboBoxItemCollection : CollectionBase
    {
        public event CollectionChangeEventHandler CollectionChanged;
        private int updating;
        public object this[int i] { get => List[i]; set => List[i] = value; }
        public int Add(object item) => List.Add(item);
        public void AddRange(object[] items) { BeginUpdate(); foreach (var i in items) List.Add(i); EndUpdate(); }
        public void AddRange(ICollection items) { BeginUpdate(); foreach (var i in items) List.Add(i); EndUpdate(); }
        public void Insert(int index, object item) => List.Insert(index, item);
        public void Remove(object item) => List.Remove(item);
        public bool Contains(object item) => List.Contains(item);
        public int IndexOf(object item) => List.IndexOf(item);
        public void BeginUpdate() { updating++; }
        public void EndUpdate() { if (--updating <= 0) { updating = 0; Raise(); } }
        private void Raise() { if (updating == 0) CollectionChanged?.Invoke(this, new CollectionChangeEventArgs(CollectionChangeAction.Refresh, null)); }
        protected override void OnInsertComplete(int index, object value) => Raise();
        protected override void OnRemoveComplete(int index, object value) => Raise();
        protected override void OnClearComplete() => Raise();
        protected override void OnSetComplete(int index, object oldValue, object newValue) => Raise();
    }

    public class CheckedListBoxItem : ListBoxItem
    {
        public CheckedListBoxItem() { }
        public CheckedListBoxItem(object value) : base(value) { }
        public CheckedListBoxItem(object value, bool isChecked) : base(value) { CheckState = isChecked ? CheckState.Checked : CheckState.Unchecked; }
        public CheckedListBoxItem(object value, string description) : base(value) { Description = description; }
        public CheckedListBoxItem(object value, string description, CheckState state) : this(value, description) { CheckState = state; }
        public CheckedListBoxItem(object value, string description, CheckState state, bool enabled) : this(value, description, state) { Enabled = enabled; }
        public CheckedListBoxItem(object value, CheckState state) : base(value) { CheckState = state; }
        public string Description { get; set; }
        private CheckState checkState;
        public CheckState CheckState { get => checkState; set { if (checkState == value) return; checkState = value; CheckStateChanged?.Invoke(this, EventArgs.Empty); } }
        /// <summary>Tells the collection holding the item, which raises ItemChanged for it.</summary>
        internal event EventHandler CheckStateChanged;
        public bool Enabled { get; set; } = true;
        public bool Checked { get => CheckState == CheckState.Checked; set => CheckState = value ? CheckState.Checked : CheckState.Unchecked; }
        public override string ToString() => Description ?? Convert.ToString(Value);
    }

    public class CheckedListBoxItemCollection : CollectionBase, IEnumerable<CheckedListBoxItem>
    {
        public event ListChangedEventHandler ListChanged;
        private int updating;
        public CheckedListBoxItem this[int i] { get => (CheckedListBoxItem)List[i]; set => List[i] = value; }
        public CheckedListBoxItem this[object value] { get { foreach (CheckedListBoxItem i in List) if (Equals(i.Value, value)) return i; return null; } }
        public int Add(CheckedListBoxItem item) => List.Add(item);
        public int Add(object value) => List.Add(value as CheckedListBoxItem ?? new CheckedListBoxItem(value));
        public int Add(object value, bool isChecked) => List.Add(new CheckedListBoxItem(value, isChecked));
        public int Add(object value, string description) => List.Add(new CheckedListBoxItem(value, description));
        public int Add(object value, string description, CheckState state, bool enabled) => List.Add(new CheckedListBoxItem(value, description, state, enabled));
        public int Add(object value, CheckState state) => List.Add(new CheckedListBoxItem(value, state));
        public void AddRange(CheckedListBoxItem[] items) { foreach (var i in items) List.Add(i); }
        public void AddRange(object[] items) { foreach (var i in items) Add(i); }
        public void Insert(int index, CheckedListBoxItem item) => List.Insert(index, item);
        public void Remove(CheckedListBoxItem item) => List.Remove(item);
        public int IndexOf(CheckedListBoxItem item) => List.IndexOf(item);
        public bool Contains(CheckedListBoxItem item) => List.Contains(item);
        public IEnumerable<CheckedListBoxItem> GetCheckedItems() => this.Where(i => i.CheckState == CheckState.Checked);
        public void BeginUpdate() { updating++; }
        public void EndUpdate() { if (updating > 0) updating--; Raise(); }
        private void Raise() => ListChanged?.Invoke(this, new ListChangedEventArgs(ListChangedType.Reset, -1));
        /// <summary>An item's check state changed: ItemChanged at its index, held back while the list is updated (EndUpdate raises once).</summary>
        private void OnItemCheckStateChanged(object item, EventArgs e) { if (updating == 0) ListChanged?.Invoke(this, new ListChangedEventArgs(ListChangedType.ItemChanged, List.IndexOf(item))); }
        protected override void OnInsertComplete(int index, object value) { ((CheckedListBoxItem)value).CheckStateChanged += OnItemCheckStateChanged; Raise(); }
        protected override void OnRemoveComplete(int index, object value) { ((CheckedListBoxItem)value).CheckStateChanged -= OnItemCheckStateChanged; Raise(); }
        protected override void OnSetComplete(int index, object oldValue, object newValue) { ((CheckedListBoxItem)oldValue).CheckStateChanged -= OnItemCheckStateChanged; ((CheckedListBoxItem)newValue).CheckStateChanged += OnItemCheckStateChanged; }
        protected override void OnClear() { foreach (CheckedListBoxItem i in List) i.CheckStateChanged -= OnItemCheckStateChanged; }
        protected override void OnClearComplete() => Raise();
        IEnumerator<CheckedListBoxItem> IEnumerable<CheckedListBoxItem>.GetEnumerator() { foreach (CheckedListBoxItem i in List) yield return i; }
        public new IEnumerator<CheckedListBoxItem> GetEnumerator() { foreach (CheckedListBoxItem x in InnerList) yield return x; }
    }

    public class ImageComboBoxItem : ComboBoxItem
    {
        public ImageComboBoxItem() : base(null) { }
        public ImageComboBoxItem(object value) : base(value) { }
        public ImageComboBoxItem(string description, object value) : base(value) { Description = description; }
        public ImageComboBoxItem(string description, object value, int imageIndex) : this(description, value) { ImageIndex = imageIndex; }
        public ImageComboBoxItem(string description, int imageIndex) : base(null) { Description = description; ImageIndex = imageIndex; }
        public string Description { get; set; }
        public int ImageIndex { get; set; } = -1;
        public override string ToString() => Description ?? Convert.ToString(Value);
    }
    public class ImageComboBoxItemCollection : ComboBoxItemCollection
    {
        public new ImageComboBoxItem this[int i] => (ImageComboBoxItem)List[i];
        public void Add(ImageComboBoxItem item) => base.Add(item);
        public void AddRange(ImageComboBoxItem[] items) { foreach (var i in items) base.Add(i); }
        public ImageComboBoxItem GetItem(object value) { foreach (ImageComboBoxItem i in List) if (Equals(i.Value, value)) return i; return null; }
    }

    public class LookUpColumnInfo
    {
        public LookUpColumnInfo() { }
        public LookUpColumnInfo(string fieldName) { FieldName = fieldName; }
        public LookUpColumnInfo(string fieldName, string caption) : this(fieldName) { Caption = caption; }
        public LookUpColumnInfo(string fieldName, int width) : this(fieldName) { Width = width; }
        public LookUpColumnInfo(string fieldName, string caption, int width) : this(fieldName, caption) { Width = width; }
        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString, bool visible, HorzAlignment alignment)
            : this(fieldName, caption, width) { FormatType = formatType; FormatString = formatString; Visible = visible; Alignment = alignment; }
        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString, bool visible, HorzAlignment alignment, Data.ColumnSortOrder sortOrder)
            : this(fieldName, caption, width, formatType, formatString, visible, alignment) { SortOrder = sortOrder; }
        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString, bool visible, HorzAlignment alignment, Data.ColumnSortOrder sortOrder, DefaultBoolean allowSort)
            : this(fieldName, caption, width, formatType, formatString, visible, alignment, sortOrder) { }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; } = 20;
        public bool Visible { get; set; } = true;
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; }
        public HorzAlignment Alignment { get; set; }
        public Data.ColumnSortOrder SortOrder { get; set; }
    }
    public class LookUpColumnInfoCollection : CollectionBase, IEnumerable<LookUpColumnInfo>
    {
        public LookUpColumnInfo this[int i] => (LookUpColumnInfo)List[i];
        public LookUpColumnInfo this[string fieldName] { get { foreach (LookUpColumnInfo c in List) if (c.FieldName == fieldName) return c; return null; } }
        public int Add(LookUpColumnInfo c) => List.Add(c);
        public void AddRange(LookUpColumnInfo[] cols) { foreach (var c in cols) List.Add(c); }
        public int VisibleCount => this.Count(c => c.Visible);
        IEnumerator<LookUpColumnInfo> IEnumerable<LookUpColumnInfo>.GetEnumerator() { foreach (LookUpColumnInfo c in List) yield return c; }
        public new IEnumerator<LookUpColumnInfo> GetEnumerator() { foreach (LookUpColumnInfo x in InnerList) yield return x; }
    }

    /// <summary>
    /// This stub is a PictureBox. SlideNext, SlidePrev and SetCurrentImageIndex only swap its
    /// Image, with no transition. DevExpress ImageSlider is its own control that animates the slide
    /// between images.
    /// </summary>
    public class ImageSlider : PictureBox
    {
        public new BorderStyles BorderStyle { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public DefaultBoolean ScrollButtonVisibility { get; set; }
        public void SetCurrentImageIndex(int index) { if (index >= 0 && index < Images.Count) { CurrentImageIndex = index; Image = Images[index]; } }
        public List<Image> Images { get; } = new List<Image>();
        public int CurrentImageIndex { get; set; }
        public bool AllowLooping { get; set; }
        public bool AnimationTime { get; set; }
        public Utils.Drawing.ImageLayoutMode LayoutMode { get; set; }
        public bool SlideNext() { if (Images.Count == 0) return false; CurrentImageIndex = (CurrentImageIndex + 1) % Images.Count; Image = Images[CurrentImageIndex]; return true; }
        public bool SlidePrev() { if (Images.Count == 0) return false; CurrentImageIndex = (CurrentImageIndex - 1 + Images.Count) % Images.Count; Image = Images[CurrentImageIndex]; return true; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class ListBoxDrawItemEventArgsPlaceholder { }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom }
    public enum AutoCompleteType { Default, None, Strong, Optimistic }
    public class MaskProperties
    {
        public MaskType MaskType { get; set; }
        public string EditMask { get; set; } = "";
        public bool UseMaskAsDisplayFormat { get; set; }
        public AutoCompleteType AutoComplete { get; set; }
        public bool IgnoreMaskBlank { get; set; } = true;
        public bool SaveLiteral { get; set; } = true;
        public bool ShowPlaceHolders { get; set; } = true;
        public char PlaceHolder { get; set; } = '_';
        public bool BeepOnError { get; set; }
        public System.Globalization.CultureInfo Culture { get; set; }
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public enum ErrorType { None, Default, Information, Warning, Critical, User1, User2, User3, User4, User5, User6, User7, User8, User9 }

    public class ErrorInfo
    {
        public ErrorInfo() { }
        public ErrorInfo(string errorText, ErrorType errorType) { ErrorText = errorText; ErrorType = errorType; }
        public string ErrorText { get; set; } = "";
        public ErrorType ErrorType { get; set; }
    }

    public interface IDXDataErrorInfo
    {
        void GetPropertyError(string propertyName, ErrorInfo info);
        void GetError(ErrorInfo info);
    }

    /// <summary>Shows errors next to controls with the plain WinForms ErrorProvider.</summary>
    public class DXErrorProvider : Component, ISupportInitialize
    {
        private readonly ErrorProvider provider = new ErrorProvider();
        private readonly Dictionary<Control, Tuple<string, ErrorType>> errors = new Dictionary<Control, Tuple<string, ErrorType>>();
        public DXErrorProvider() { provider.BlinkStyle = ErrorBlinkStyle.NeverBlink; }
        public DXErrorProvider(IContainer container) : this() { container?.Add(this); }
        public DXErrorProvider(ContainerControl parent) : this() { ContainerControl = parent; }
        public ContainerControl ContainerControl { get => provider.ContainerControl; set => provider.ContainerControl = value; }
        public object DataSource { get => provider.DataSource; set => provider.DataSource = value; }
        public string DataMember { get => provider.DataMember; set => provider.DataMember = value; }
        public bool HasErrors => errors.Values.Any(e => !string.IsNullOrEmpty(e.Item1));
        public event EventHandler ErrorsChanged;
        public void SetError(Control control, string errorText) => SetError(control, errorText, ErrorType.Default);
        /// <summary>
        /// Every error type goes to one WinForms ErrorProvider, so any type but None shows the same
        /// standard error icon. DevExpress DXErrorProvider shows a separate icon for information,
        /// warning and critical errors.
        /// </summary>
        public void SetError(Control control, string errorText, ErrorType errorType)
        {
            if (control == null) return;
            errors[control] = Tuple.Create(errorText ?? "", errorType);
            provider.SetError(control, errorType == ErrorType.None ? "" : errorText ?? "");
            ErrorsChanged?.Invoke(this, EventArgs.Empty);
        }
        public string GetError(Control control) => control != null && errors.TryGetValue(control, out var e) ? e.Item1 : "";
        public ErrorType GetErrorType(Control control) => control != null && errors.TryGetValue(control, out var e) ? e.Item2 : ErrorType.None;
        public void SetIconAlignment(Control control, ErrorIconAlignment alignment) => provider.SetIconAlignment(control, alignment);
        public void SetIconPadding(Control control, int padding) => provider.SetIconPadding(control, padding);
        public Control[] GetControlsWithError() => errors.Where(e => !string.IsNullOrEmpty(e.Value.Item1)).Select(e => e.Key).ToArray();
        public Control[] GetControlsWithError(ErrorType type) => errors.Where(e => !string.IsNullOrEmpty(e.Value.Item1) && e.Value.Item2 == type).Select(e => e.Key).ToArray();
        public static Image GetErrorIconInternal(ErrorType type) => type == ErrorType.None ? null : (type == ErrorType.Information ? SystemIcons.Information : type == ErrorType.Warning ? SystemIcons.Warning : SystemIcons.Error).ToBitmap();
        public void ClearErrors() { foreach (var c in errors.Keys.ToList()) provider.SetError(c, ""); errors.Clear(); ErrorsChanged?.Invoke(this, EventArgs.Empty); }
        public void UpdateBinding() => provider.UpdateBinding();
        public void RefreshControls() { }
        public void RefreshControl(Control c) { }
        public void BeginInit() { }
        public void EndInit() { }
        protected override void Dispose(bool disposing) { if (disposing) provider.Dispose(); base.Dispose(disposing); }
    }
}
