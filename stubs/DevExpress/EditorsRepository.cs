// Stands in for DevExpress WinForms (DevExpress.XtraEditors.Repository: the editors' property bags, shared by the
// editors and the grid's in-place editors), written from the callers in this tree.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// Holds the editor settings (repository items) used by standalone editors and by grid in-place
    /// editors, modelled as a hierarchy that runs from plain text through button, popup, combo,
    /// lookup, date, check and other editors. Setters, appearance changes and item or button
    /// collections call OnPropertiesChanged, which raises the internal PropertiesChanged event.
    /// Editor events are declared here and fired through internal Raise methods that take the
    /// editor as sender, so handlers attached to an item run for whichever editor uses it. Display
    /// text comes from GetDisplayText: each subclass forms its own text (lookups by finding the
    /// DataSource row whose ValueMember equals the value) and then passes it through
    /// CustomDisplayText, with OwnerEdit as sender when one is set. Assign copies settings and
    /// handlers from another item, which is how Clone builds its copy, and EnsureLoaded runs
    /// OnLoaded once, either after EndInit or when the item is added to a RepositoryItemCollection
    /// outside BeginInit.
    /// </summary>
    public enum CalendarSelectionMode { Single, Multiple }
    public enum DateEditCalendarViewType { MonthInfo, YearInfo, YearsInfo, YearsGroupInfo, QuarterInfo }
    public enum GridLookUpViewType { GridView, BandedView, AdvBandedView, LayoutView, CardView, Default }

    /// <summary>Settings and events of an editor; editors hand their events through it, so a handler on
    /// Properties and one on the editor both run.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        private bool readOnly;
        internal event EventHandler PropertiesChanged;
        protected internal void OnPropertiesChanged() => PropertiesChanged?.Invoke(this, EventArgs.Empty);

        public RepositoryItem() { Appearance.Changed += (s, e) => OnPropertiesChanged(); }
        public string Name { get; set; }
        public virtual string EditorTypeName => GetType().Name.Replace("RepositoryItem", "");
        public bool ReadOnly { get => readOnly; set { readOnly = value; OnPropertiesChanged(); } }
        public bool AllowFocused { get; set; } = true;
        public bool AutoHeight { get; set; } = true;
        public bool UseReadOnlyAppearance { get; set; } = true;
        public bool AllowMouseWheel { get; set; } = true;
        public DefaultBoolean AllowHtmlDraw { get; set; }
        public BorderStyles BorderStyle { get; set; }
        public object Tag { get; set; }
        public ExportMode ExportMode { get; set; }
        public bool Enabled { get; set; } = true;
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();
        public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel(null);
        public BaseEdit OwnerEdit { get; internal set; }
        public bool IsLoading { get; private set; }
        /// <summary>
        /// Always false in this stub, whereas in DevExpress the item reports true while it is
        /// hosted in the Visual Studio designer.
        /// </summary>
        public bool IsDesignMode => false;
        public string NullText { get => nullText; set { nullText = value; OnPropertiesChanged(); } }
        private string nullText = "";
        public int EditValueChangedDelay { get; set; }
        public EditValueChangedFiringMode EditValueChangedFiringMode { get; set; }
        public ContextMenuStrip ContextMenuStrip { get; set; }

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        public event ConvertEditValueEventHandler ParseEditValue;
        public event ConvertEditValueEventHandler FormatEditValue;
        public event CustomDisplayTextEventHandler CustomDisplayText;
        public event CancelEventHandler Validating;
        public event EventHandler Click;
        public event EventHandler DoubleClick;
        public event EventHandler Enter;
        public event EventHandler Leave;
        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;
        public event KeyPressEventHandler KeyPress;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseUp;
        public event EventHandler PropertiesChangedEvent;

        internal void RaiseEditValueChanged(object sender) => EditValueChanged?.Invoke(sender, EventArgs.Empty);
        internal void RaiseEditValueChanging(object sender, ChangingEventArgs e) => EditValueChanging?.Invoke(sender, e);
        internal void RaiseParseEditValue(object sender, ConvertEditValueEventArgs e) => ParseEditValue?.Invoke(sender, e);
        internal void RaiseFormatEditValue(object sender, ConvertEditValueEventArgs e) => FormatEditValue?.Invoke(sender, e);
        internal void RaiseValidating(object sender, CancelEventArgs e) => Validating?.Invoke(sender, e);
        internal void RaiseClick(object sender) => Click?.Invoke(sender, EventArgs.Empty);
        internal void RaiseDoubleClick(object sender) => DoubleClick?.Invoke(sender, EventArgs.Empty);
        internal void RaiseKeyDown(object sender, KeyEventArgs e) => KeyDown?.Invoke(sender, e);
        internal void RaiseKeyPress(object sender, KeyPressEventArgs e) => KeyPress?.Invoke(sender, e);
        internal void RaiseEnter(object sender) => Enter?.Invoke(sender, EventArgs.Empty);
        internal void RaiseLeave(object sender) => Leave?.Invoke(sender, EventArgs.Empty);
        internal void RaiseMouseDown(object sender, MouseEventArgs e) => MouseDown?.Invoke(sender, e);
        internal void RaiseMouseUp(object sender, MouseEventArgs e) => MouseUp?.Invoke(sender, e);
        internal bool HasCustomDisplayText => CustomDisplayText != null;

        /// <summary>The text shown for a value (display format, then CustomDisplayText).</summary>
        public virtual string GetDisplayText(object editValue) => GetDisplayText(DisplayFormat, editValue);
        public virtual string GetDisplayText(FormatInfo format, object editValue)
        {
            string text = editValue == null || editValue == DBNull.Value ? "" : (format ?? DisplayFormat).GetDisplayText(editValue);
            return RaiseCustomDisplayText(editValue, text);
        }
        protected string RaiseCustomDisplayText(object value, string text)
        {
            if (CustomDisplayText == null) return text;
            var e = new CustomDisplayTextEventArgs(value, text);
            CustomDisplayText(OwnerEdit ?? (object)this, e);
            return e.DisplayText;
        }

        /// <summary>Makes a standalone editor of this kind (used by grid in-place editing).</summary>
        public virtual BaseEdit CreateEditor() => new TextEdit();
        public virtual Drawing.BaseEditPainter CreatePainter() => new Drawing.BaseEditPainter();
        public virtual ViewInfo.BaseEditViewInfo CreateViewInfo() => new ViewInfo.BaseEditViewInfo(this);
        public virtual void Assign(RepositoryItem item)
        {
            if (item == null) return;
            readOnly = item.readOnly; nullText = item.nullText; AllowFocused = item.AllowFocused; AutoHeight = item.AutoHeight; BorderStyle = item.BorderStyle;
            Appearance.Assign(item.Appearance);
            DisplayFormat.FormatString = item.DisplayFormat.FormatString; DisplayFormat.FormatType = item.DisplayFormat.FormatType;
            EditFormat.FormatString = item.EditFormat.FormatString; EditFormat.FormatType = item.EditFormat.FormatType;
            EditValueChanged += item.EditValueChanged; EditValueChanging += item.EditValueChanging; ParseEditValue += item.ParseEditValue;
            CustomDisplayText += item.CustomDisplayText; Validating += item.Validating; Click += item.Click; DoubleClick += item.DoubleClick;
            KeyDown += item.KeyDown; KeyPress += item.KeyPress;
        }
        public virtual RepositoryItem Clone() { var r = (RepositoryItem)Activator.CreateInstance(GetType()); r.Assign(this); return r; }
        private bool loaded;
        public virtual void BeginInit() { IsLoading = true; }
        public virtual void EndInit() { IsLoading = false; OnPropertiesChanged(); EnsureLoaded(); }
        /// <summary>Runs OnLoaded once, when the item is first put to use outside designer initialisation.</summary>
        internal void EnsureLoaded() { if (loaded || IsLoading) return; loaded = true; OnLoaded(); }
        protected virtual void OnLoaded() { }
        /// <summary>
        /// BeginUpdate and CancelUpdate do nothing in this stub, so each setter still raises
        /// PropertiesChanged at once and EndUpdate raises it once more; in DevExpress the calls are
        /// counted and change notifications wait until the outermost EndUpdate, while CancelUpdate
        /// ends the batch without raising one.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() { OnPropertiesChanged(); }
        public void CancelUpdate() { }
        public virtual void ResetEvents() { }
        public virtual bool IsNullValue(object v) => v == null || v == DBNull.Value;
    }

    public class RepositoryItemCollection : CollectionBase, IEnumerable<RepositoryItem>
    {
        public RepositoryItem this[int i] => (RepositoryItem)List[i];
        public RepositoryItem this[string name] { get { foreach (RepositoryItem r in List) if (r.Name == name) return r; return null; } }
        public int Add(RepositoryItem item) { item.EnsureLoaded(); return List.Contains(item) ? List.IndexOf(item) : List.Add(item); }
        public RepositoryItem Add(string editorName) { var t = typeof(RepositoryItem).Assembly.GetType("DevExpress.XtraEditors.Repository.RepositoryItem" + editorName); var r = t == null ? new RepositoryItemTextEdit() : (RepositoryItem)Activator.CreateInstance(t); Add(r); return r; }
        public void AddRange(RepositoryItem[] items) { foreach (var i in items) Add(i); }
        public void Remove(RepositoryItem item) => List.Remove(item);
        public bool Contains(RepositoryItem item) => List.Contains(item);
        IEnumerator<RepositoryItem> IEnumerable<RepositoryItem>.GetEnumerator() { foreach (RepositoryItem r in List) yield return r; }
        public new IEnumerator<RepositoryItem> GetEnumerator() { foreach (RepositoryItem x in InnerList) yield return x; }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private int maxLength;
        public int MaxLength { get => maxLength; set { maxLength = value; OnPropertiesChanged(); } }
        public MaskProperties Mask { get; } = new MaskProperties();
        public CharacterCasing CharacterCasing { get; set; }
        public char PasswordChar { get; set; }
        public bool UseSystemPasswordChar { get; set; }
        public DefaultBoolean AllowNullInput { get; set; }
        public string NullValuePrompt { get; set; }
        public bool NullValuePromptShowForEmptyValue { get; set; }
        public bool ShowNullValuePromptWhenFocused { get; set; }
        public bool ValidateOnEnterKey { get; set; }
        public bool HideSelection { get; set; } = true;
        public HorzAlignment TextAlignment { get; set; }
        public bool AutoComplete { get; set; }
        public DefaultBoolean ShowToolTipForTrimmedText { get; set; }
        public override BaseEdit CreateEditor() => new TextEdit();
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemTextEdit t) { maxLength = t.maxLength; Mask.MaskType = t.Mask.MaskType; Mask.EditMask = t.Mask.EditMask; PasswordChar = t.PasswordChar; CharacterCasing = t.CharacterCasing; }
        }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private TextEditStyles textEditStyle;
        private EditorButton defaultButton;
        public RepositoryItemButtonEdit()
        {
            if (CreateDefaultButton) Buttons.Add(defaultButton = new EditorButton(DefaultButtonKind));
            Buttons.CollectionChanged += (s, e) => OnPropertiesChanged();
        }
        /// <summary>Designer code lists every button itself: the default one goes when it starts.</summary>
        public override void BeginInit()
        {
            base.BeginInit();
            if (Buttons.Count == 1 && Buttons[0] == defaultButton) Buttons.Clear();
        }
        protected virtual bool CreateDefaultButton => true;
        protected virtual ButtonPredefines DefaultButtonKind => ButtonPredefines.Ellipsis;
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get => textEditStyle; set { textEditStyle = value; OnPropertiesChanged(); } }
        public BorderStyles ButtonsBorderStyle { get; set; }
        public BorderStyles ButtonsStyle { get; set; }
        public int ActionButtonIndex { get; set; }
        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;
        internal void RaiseButtonClick(object sender, ButtonPressedEventArgs e) => ButtonClick?.Invoke(sender, e);
        internal void RaiseButtonPressed(object sender, ButtonPressedEventArgs e) => ButtonPressed?.Invoke(sender, e);
        public override BaseEdit CreateEditor() => new ButtonEdit();
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemButtonEdit b) { Buttons.Assign(b.Buttons); textEditStyle = b.textEditStyle; ButtonClick += b.ButtonClick; ButtonPressed += b.ButtonPressed; }
        }
    }

    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        protected override ButtonPredefines DefaultButtonKind => ButtonPredefines.Combo;
        public bool PopupSizeable { get; set; } = true;
        public bool ShowPopupCloseButton { get; set; }
        public bool ShowPopupShadow { get; set; }
        public bool CloseOnOuterMouseClick { get; set; } = true;
        public bool CloseOnLostFocus { get; set; } = true;
        public Size PopupFormSize { get; set; }
        public Size PopupFormMinSize { get; set; }
        public ShowDropDown ShowDropDown { get; set; }
        public DefaultBoolean AllowDropDownWhenReadOnly { get; set; }
        public bool ImmediatePopup { get; set; }
        public PopupWidthMode PopupWidthMode { get; set; }
        public event EventHandler Popup;
        public event EventHandler CloseUpEvent;
        public event CloseUpEventHandler CloseUp;
        public event ClosedEventHandler Closed;
        public event CancelEventHandler QueryPopUp;
        public event CancelEventHandler QueryCloseUp;
        internal void RaisePopup(object s) => Popup?.Invoke(s, EventArgs.Empty);
        internal void RaiseCloseUp(object s, CloseUpEventArgs e) => CloseUp?.Invoke(s, e);
        internal void RaiseClosed(object s, ClosedEventArgs e) => Closed?.Invoke(s, e);
        internal void RaiseQueryPopUp(object s, CancelEventArgs e) => QueryPopUp?.Invoke(s, e);
        internal void RaiseQueryCloseUp(object s, CancelEventArgs e) => QueryCloseUp?.Invoke(s, e);
        public override BaseEdit CreateEditor() => new PopupContainerEdit();
    }

    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        public RepositoryItemComboBox() { Items.CollectionChanged += (s, e) => OnPropertiesChanged(); }
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
        public int DropDownRows { get; set; } = 7;
        public int DropDownItemHeight { get; set; }
        public bool Sorted { get; set; }
        public bool CycleOnDblClick { get; set; } = true;
        public bool UseCtrlScroll { get; set; }
        public bool HotTrackItems { get; set; } = true;
        public HighlightStyle HighlightedItemStyle { get; set; }
        public event ListBoxDrawItemEventHandler DrawItem;
        public event EventHandler<CustomItemDisplayTextEventArgsShim> CustomItemDisplayText;
        public event ChangingEventHandler SelectedValueChanging;
        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;
        internal void RaiseSelectedIndexChanged(object s) { SelectedIndexChanged?.Invoke(s, EventArgs.Empty); SelectedValueChanged?.Invoke(s, EventArgs.Empty); }
        public override BaseEdit CreateEditor() => new ComboBoxEdit();
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemComboBox c) { Items.Clear(); foreach (var i in c.Items) Items.Add(i); DropDownRows = c.DropDownRows; }
        }
    }

    public class RepositoryItemMRUEdit : RepositoryItemComboBox { }

    public class RepositoryItemImageComboBox : RepositoryItemComboBox
    {
        public new ImageComboBoxItemCollection Items { get; } = new ImageComboBoxItemCollection();
        public object SmallImages { get; set; }
        public object LargeImages { get; set; }
        public HorzAlignment GlyphAlignment { get; set; }
        public override string GetDisplayText(FormatInfo format, object editValue)
        {
            var it = Items.GetItem(editValue);
            return RaiseCustomDisplayText(editValue, it != null ? it.ToString() : base.GetDisplayText(format, editValue));
        }
        public override BaseEdit CreateEditor() => new ImageComboBoxEdit();
    }

    public class RepositoryItemCheckedComboBoxEdit : RepositoryItemPopupBase
    {
        public RepositoryItemCheckedComboBoxEdit() { Items.ListChanged += (s, e) => OnPropertiesChanged(); }
        public CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();
        public char SeparatorChar { get; set; } = ',';
        public EditValueTypeCollection EditValueType { get; set; }
        public bool SelectAllItemVisible { get; set; } = true;
        public string SelectAllItemCaption { get; set; }
        public bool AllowMultiSelect { get; set; }
        public bool ShowButtons { get; set; } = true;
        public bool ShowAllItemVisible { get; set; }
        public event ListBoxDrawItemEventHandler DrawItem;
        public bool IncrementalSearch { get; set; }
        public int DropDownRows { get; set; } = 7;
        public object DataSource { get; set; }
        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }
        public event EventHandler<CustomItemDisplayTextEventArgsShim> CustomItemDisplayText;
        public CheckedListBoxItemCollection GetItems() => Items;
        public void SetFlags(Type enumType) { Items.Clear(); foreach (var v in Enum.GetValues(enumType)) Items.Add(v); }
        public override BaseEdit CreateEditor() => new CheckedComboBoxEdit();
    }
    public class CustomItemDisplayTextEventArgsShim : EventArgs { public object Value { get; set; } public string DisplayText { get; set; } }

    public class RepositoryItemLookUpEditBase : RepositoryItemPopupBase
    {
        private object dataSource; private string displayMember = "", valueMember = "";
        public object DataSource
        {
            get => dataSource;
            set
            {
                if (ListHelper.GetList(dataSource) is IBindingList old) old.ListChanged -= OnSourceListChanged;
                dataSource = value;
                if (ListHelper.GetList(dataSource) is IBindingList now) now.ListChanged += OnSourceListChanged;
                OnPropertiesChanged();
            }
        }
        private void OnSourceListChanged(object sender, ListChangedEventArgs e) { if (e.ListChangedType != ListChangedType.ItemChanged) OnPropertiesChanged(); }
        public string DisplayMember { get => displayMember; set { displayMember = value ?? ""; OnPropertiesChanged(); } }
        public string ValueMember { get => valueMember; set { valueMember = value ?? ""; OnPropertiesChanged(); } }
        public string KeyMember { get; set; }
        public int PopupWidth { get; set; }
        public DefaultBoolean AcceptEditorTextAsNewValue { get; set; }
        public bool ProcessNewValue { get; set; }
        public BestFitMode BestFitMode { get; set; }
        public int DropDownRows { get; set; } = 7;
        public event EventHandler<ProcessNewValueEventArgsShim> ProcessNewValueEvent;
        public event EventHandler<GetNotInListValueEventArgsShim> GetNotInListValue;
        public void ForceInitialize() => OnPropertiesChanged();

        /// <summary>The rows of DataSource (a list, a DataTable/DataView or a BindingSource).</summary>
        public IList GetRows() => ListHelper.GetList(RowsSource);
        protected virtual object RowsSource => dataSource;
        public object GetValueOfRow(object row) => string.IsNullOrEmpty(valueMember) ? row : ListHelper.GetMemberValue(row, valueMember);
        public string GetDisplayOfRow(object row)
        {
            var member = !string.IsNullOrEmpty(displayMember) ? displayMember : FirstColumnField();
            var v = string.IsNullOrEmpty(member) ? row : ListHelper.GetMemberValue(row, member);
            return v == null ? "" : DisplayFormat.GetDisplayText(v);
        }
        protected virtual string FirstColumnField() => null;
        public object GetDataSourceRowByKeyValue(object keyValue)
        {
            if (keyValue == null) return null;
            foreach (var row in GetRows()) if (ListHelper.ValuesEqual(GetValueOfRow(row), keyValue)) return row;
            return null;
        }
        public object GetDisplayValueByKeyValue(object keyValue)
        {
            var row = GetDataSourceRowByKeyValue(keyValue);
            if (row == null) return null;
            var member = !string.IsNullOrEmpty(displayMember) ? displayMember : FirstColumnField();
            return string.IsNullOrEmpty(member) ? row : ListHelper.GetMemberValue(row, member);
        }
        public object GetKeyValue(int index) { var rows = GetRows(); return index >= 0 && index < rows.Count ? GetValueOfRow(rows[index]) : null; }
        public int GetIndexByKeyValue(object keyValue) { var rows = GetRows(); for (int i = 0; i < rows.Count; i++) if (ListHelper.ValuesEqual(GetValueOfRow(rows[i]), keyValue)) return i; return -1; }
        public object GetDataSourceValue(string fieldName, int rowIndex) { var rows = GetRows(); return rowIndex >= 0 && rowIndex < rows.Count ? ListHelper.GetMemberValue(rows[rowIndex], fieldName) : null; }
        public override string GetDisplayText(FormatInfo format, object editValue)
        {
            if (editValue == null || editValue == DBNull.Value) return RaiseCustomDisplayText(editValue, NullText ?? "");
            var row = GetDataSourceRowByKeyValue(editValue);
            var text = row != null ? GetDisplayOfRow(row) : (string.IsNullOrEmpty(valueMember) ? Convert.ToString(editValue) : "");
            return RaiseCustomDisplayText(editValue, text);
        }
    }
    public class ProcessNewValueEventArgsShim : EventArgs { public object DisplayValue { get; set; } public bool Handled { get; set; } }
    public class GetNotInListValueEventArgsShim : EventArgs { public string FieldName { get; set; } public object Value { get; set; } public int RecordIndex { get; set; } }

    public class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
    {
        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
        public bool ShowHeader { get; set; } = true;
        public bool ShowFooter { get; set; } = true;
        public bool ShowLines { get; set; } = true;
        public SearchMode SearchMode { get; set; }
        public int AutoSearchColumnIndex { get; set; }
        public bool HotTrackItems { get; set; } = true;
        public bool CaseSensitiveSearch { get; set; }
        public HighlightStyle HighlightedItemStyle { get; set; }
        public int DropDownItemHeight { get; set; }
        public Data.ColumnSortOrder SortColumnIndex { get; set; }
        public AppearanceObject AppearanceDropDown { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDropDownHeader { get; } = new AppearanceObject();
        public void PopulateColumns() { Columns.Clear(); var rows = GetRows(); if (rows.Count > 0) foreach (PropertyDescriptor p in TypeDescriptor.GetProperties(rows[0])) Columns.Add(new LookUpColumnInfo(p.Name, p.DisplayName)); }
        protected override string FirstColumnField() => Columns.Cast<LookUpColumnInfo>().FirstOrDefault(c => c.Visible)?.FieldName;
        public override BaseEdit CreateEditor() => new LookUpEdit();
    }

    public class RepositoryItemGridLookUpEditBase : RepositoryItemLookUpEditBase
    {
        private XtraGrid.Views.Grid.GridView view;
        public XtraGrid.Views.Grid.GridView View { get => view ?? (view = CreateView()); set => view = value; }
        public XtraGrid.Views.Grid.GridView PopupView { get => View; set => View = value; }
        protected virtual XtraGrid.Views.Grid.GridView CreateView() => new XtraGrid.Views.Grid.GridView();
        public GridLookUpViewType PopupViewType { get; set; }
        public PopupFilterMode PopupFilterMode { get; set; }
        public bool ShowFooter { get; set; }
        public bool AutoComplete { get; set; }
        public bool ImmediatePopup { get; set; }
        protected override string FirstColumnField()
        {
            foreach (XtraGrid.Columns.GridColumn c in View.Columns) if (c.Visible) return c.FieldName;
            return null;
        }
    }
    public class RepositoryItemGridLookUpEdit : RepositoryItemGridLookUpEditBase { public override BaseEdit CreateEditor() => new GridLookUpEdit(); }
    public class RepositoryItemSearchLookUpEdit : RepositoryItemGridLookUpEditBase
    {
        public bool ShowClearButton { get; set; }
        public bool ShowAddNewButton { get; set; }
        public event EventHandler AddNewValue;
        public override BaseEdit CreateEditor() => new SearchLookUpEdit();
    }

    public class RepositoryItemTreeListLookUpEdit : RepositoryItemLookUpEditBase
    {
        private XtraTreeList.TreeList treeList;
        public XtraTreeList.TreeList TreeList { get { if (treeList == null) TreeList = new XtraTreeList.TreeList(); return treeList; } set { if (treeList != null) treeList.DataSourceChanged -= OnTreeDataSourceChanged; treeList = value; if (treeList != null) treeList.DataSourceChanged += OnTreeDataSourceChanged; OnPropertiesChanged(); } }
        private void OnTreeDataSourceChanged(object sender, EventArgs e) => OnPropertiesChanged();
        public PopupFilterMode PopupFilterMode { get; set; }
        public bool AutoExpandAllNodes { get; set; }
        public bool TextEditStyleAllowFilter { get; set; }
        public new object DataSource { get => base.DataSource ?? TreeList.DataSource; set { base.DataSource = value; } }
        protected override object RowsSource => DataSource;
        // with no DisplayMember a row shows the text of the tree's first visible column (the tree lookups of the cards set none)
        protected override string FirstColumnField() => TreeList.Columns.Cast<XtraTreeList.Columns.TreeListColumn>().Where(c => c.Visible).OrderBy(c => c.VisibleIndex).FirstOrDefault()?.FieldName;
        public override BaseEdit CreateEditor() => new TreeListLookUpEdit();
    }

    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        public RepositoryItemTimeEdit CalendarTimeProperties { get; } = new RepositoryItemTimeEdit();
        public DateTime MinValue { get; set; } = DateTime.MinValue;
        public DateTime MaxValue { get; set; } = DateTime.MaxValue;
        public object NullDate { get; set; }
        public DefaultBoolean CalendarTimeEditing { get; set; }
        public bool CalendarDateEditing { get; set; } = true;
        public DateEditCalendarViewType CalendarView { get; set; }
        public DefaultBoolean VistaDisplayMode { get; set; }
        public VistaCalendarViewStyle VistaCalendarViewStyle { get; set; }
        public DefaultBoolean VistaEditTime { get; set; }
        public bool ShowToday { get; set; } = true;
        public bool ShowClear { get; set; } = true;
        public bool ShowWeekNumbers { get; set; }
        public DefaultBoolean ShowYearNavigationButtons { get; set; }
        public bool HighlightHolidays { get; set; }
        public CalendarSelectionMode SelectionMode { get; set; }
        public DateEditCalendarViewType MinCalendarView { get; set; }
        public CalendarInactiveDaysVisibility InactiveDaysVisibility { get; set; }
        public DevExpress.XtraEditors.Calendar.CustomDrawDayNumberCellEventHandler DrawItemHandler { get; set; }
        public event DevExpress.XtraEditors.Calendar.CustomDrawDayNumberCellEventHandler DrawItem;
        public override string GetDisplayText(FormatInfo format, object editValue)
        {
            if (editValue is DateTime d)
            {
                var fmt = !string.IsNullOrEmpty(format?.FormatString) ? format.FormatString : (!string.IsNullOrEmpty(Mask.EditMask) && Mask.UseMaskAsDisplayFormat ? Mask.EditMask : "d");
                string text;
                try { text = d.ToString(fmt); } catch (FormatException) { text = d.ToShortDateString(); }
                return RaiseCustomDisplayText(editValue, text);
            }
            return base.GetDisplayText(format, editValue);
        }
        public override BaseEdit CreateEditor() => new DateEdit();
    }

    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit
    {
        protected override ButtonPredefines DefaultButtonKind => ButtonPredefines.SpinUp;
        public bool TimeEditStyle { get; set; }
        public DateTime NullDate { get; set; }
        public bool ShowMeridian { get; set; }
        public override BaseEdit CreateEditor() => new TimeEdit();
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string caption = "";
        public string Caption { get => caption; set { caption = value ?? ""; OnPropertiesChanged(); } }
        public CheckStyles CheckStyle { get; set; }
        public object ValueChecked { get; set; } = true;
        public object ValueUnchecked { get; set; } = false;
        public object ValueGrayed { get; set; }
        public bool AllowGrayed { get; set; }
        public NullStyles NullStyle { get; set; }
        public HorzAlignment GlyphAlignment { get; set; }
        public HorzAlignment GlyphVAlignment { get; set; }
        public bool AutoWidth { get; set; }
        public int RadioGroupIndex { get; set; } = -1;
        public bool FullFocusRect { get; set; }
        public Image PictureChecked { get; set; }
        public Image PictureUnchecked { get; set; }
        public Image PictureGrayed { get; set; }
        public Image ImageChecked { get => PictureChecked; set => PictureChecked = value; }
        public Image ImageUnchecked { get => PictureUnchecked; set => PictureUnchecked = value; }
        public DefaultBoolean AllowFocusedOnly { get; set; }
        public CheckBoxOptions CheckBoxOptions { get; } = new CheckBoxOptions();
        public CheckEditImageOptions ImageOptions { get; } = new CheckEditImageOptions();
        public event QueryCheckStateByValueEventHandler QueryCheckStateByValue;
        public event QueryValueByCheckStateEventHandler QueryValueByCheckState;
        public event EventHandler CheckedChanged;
        public event EventHandler CheckStateChanged;
        internal void RaiseCheckedChanged(object s) { CheckedChanged?.Invoke(s, EventArgs.Empty); CheckStateChanged?.Invoke(s, EventArgs.Empty); }
        public CheckState GetStateByValue(object v)
        {
            if (QueryCheckStateByValue != null) { var q = new QueryCheckStateByValueEventArgs(v); QueryCheckStateByValue(OwnerEdit ?? (object)this, q); if (q.Handled) return q.CheckState; }
            if (Equals(v, ValueChecked) || (v is bool b && b && ValueChecked is bool)) return CheckState.Checked;
            if (v == null || v == DBNull.Value || Equals(v, ValueGrayed)) return AllowGrayed || NullStyle == NullStyles.Inactive ? (v == null && !AllowGrayed ? CheckState.Unchecked : CheckState.Indeterminate) : CheckState.Unchecked;
            return CheckState.Unchecked;
        }
        public object GetValueByState(CheckState s) => QueryValueByCheckState != null ? QueryValue(s) : s == CheckState.Checked ? ValueChecked : s == CheckState.Unchecked ? ValueUnchecked : ValueGrayed;
        private object QueryValue(CheckState s) { var q = new QueryValueByCheckStateEventArgs(s); QueryValueByCheckState(OwnerEdit ?? (object)this, q); return q.Handled ? q.Value : (s == CheckState.Checked ? ValueChecked : s == CheckState.Unchecked ? ValueUnchecked : ValueGrayed); }
        public override string GetDisplayText(FormatInfo format, object editValue) => RaiseCustomDisplayText(editValue, GetStateByValue(editValue) == CheckState.Checked ? "Checked" : "Unchecked");
        public override BaseEdit CreateEditor() => new CheckEdit();
        public override Drawing.BaseEditPainter CreatePainter() => new Drawing.CheckEditPainter();
        public override ViewInfo.BaseEditViewInfo CreateViewInfo() => new ViewInfo.CheckEditViewInfo(this);
    }
    public class CheckEditImageOptions { public Image ImageChecked { get; set; } public Image ImageUnchecked { get; set; } public Image ImageGrayed { get; set; } public Image GetImageChecked() => ImageChecked; public Image GetImageUnchecked() => ImageUnchecked; public Image GetImageGrayed() => ImageGrayed; public object SvgImageChecked { get; set; } public object SvgImageUnchecked { get; set; } public Size SvgImageSize { get; set; } }
    public class QueryCheckStateByValueEventArgs : EventArgs { public QueryCheckStateByValueEventArgs(object value) { Value = value; } public object Value { get; } public CheckState CheckState { get; set; } public bool Handled { get; set; } }
    public delegate void QueryCheckStateByValueEventHandler(object sender, QueryCheckStateByValueEventArgs e);
    public class QueryValueByCheckStateEventArgs : EventArgs { public QueryValueByCheckStateEventArgs(CheckState state) { CheckState = state; } public CheckState CheckState { get; } public object Value { get; set; } public bool Handled { get; set; } }
    public delegate void QueryValueByCheckStateEventHandler(object sender, QueryValueByCheckStateEventArgs e);
    public class CheckBoxOptions { public CheckStyles Style { get; set; } public Color SvgColorChecked { get; set; } public Color SvgColorUnchecked { get; set; } }

    public class RepositoryItemToggleSwitch : RepositoryItemCheckEdit { public string OnText { get; set; } public string OffText { get; set; } public bool ShowText { get; set; } }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        public ScrollBars ScrollBars { get; set; } = ScrollBars.Vertical;
        public bool WordWrap { get; set; } = true;
        public bool AcceptsTab { get; set; }
        public bool AcceptsReturn { get; set; } = true;
        public int LinesCount { get; set; }
        public override BaseEdit CreateEditor() => new MemoEdit();
    }
    public class RepositoryItemMemoExEdit : RepositoryItemMemoEdit { public bool ShowIcon { get; set; } }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        protected override ButtonPredefines DefaultButtonKind => ButtonPredefines.Combo;
        public decimal MinValue { get; set; }
        public decimal MaxValue { get; set; }
        public decimal Increment { get; set; } = 1;
        public bool IsFloatValue { get; set; } = true;
        public event SpinEventHandler Spin;
        internal void RaiseSpin(object s, SpinEventArgs e) => Spin?.Invoke(s, e);
        public override BaseEdit CreateEditor() => new SpinEdit();
    }

    public class RepositoryItemCalcEdit : RepositoryItemPopupBase
    {
        public int Precision { get; set; } = 6;
        public bool ShowCloseButton { get; set; }
        public override BaseEdit CreateEditor() => new CalcEdit();
    }

    public class RepositoryItemHyperLinkEdit : RepositoryItemButtonEdit
    {
        protected override bool CreateDefaultButton => false;
        public string Caption { get; set; }
        public bool SingleClick { get; set; }
        public Color LinkColor { get; set; }
        public string StartKey { get; set; }
        public bool StartLinkOnClickingEmptySpace { get; set; } = true;
        public Image Image { get; set; }
        public HorzAlignment ImageAlignment { get; set; }
        public event OpenLinkEventHandler OpenLink;
        internal void RaiseOpenLink(object s, OpenLinkEventArgs e) => OpenLink?.Invoke(s, e);
        protected internal void RaiseOpenLink(OpenLinkEventArgs e) => OpenLink?.Invoke(this, e);
        public override string GetDisplayText(FormatInfo format, object editValue) => !string.IsNullOrEmpty(Caption) ? RaiseCustomDisplayText(editValue, Caption) : base.GetDisplayText(format, editValue);
        public override BaseEdit CreateEditor() => new HyperLinkEdit();
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        public PictureSizeMode SizeMode { get; set; }
        public bool ShowMenu { get; set; } = true;
        public bool ShowZoomSubMenu { get; set; }
        public Image NullImage { get; set; }
        public HorzAlignment PictureAlignment { get; set; }
        public bool PictureStoreMode { get; set; }
        public override BaseEdit CreateEditor() => new PictureEdit();
    }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        public int Minimum { get; set; }
        public int Maximum { get; set; } = 100;
        public int Step { get; set; } = 10;
        public bool ShowTitle { get; set; }
        public bool PercentView { get; set; } = true;
        public override BaseEdit CreateEditor() => new ProgressBarControl();
    }
    public class RepositoryItemMarqueeProgressBar : RepositoryItem
    {
        public bool Stopped { get; set; }
        public int MarqueeAnimationSpeed { get; set; } = 100;
        public bool ShowTitle { get; set; }
        public override BaseEdit CreateEditor() => new MarqueeProgressBarControl();
    }

    public class RepositoryItemPopupContainerEdit : RepositoryItemPopupBase
    {
        public PopupContainerControl PopupControl { get; set; }
        public event QueryResultValueEventHandler QueryResultValue;
        public event QueryDisplayTextEventHandler QueryDisplayText;
        internal void RaiseQueryResultValue(object s, QueryResultValueEventArgs e) => QueryResultValue?.Invoke(s, e);
        internal string RaiseQueryDisplayText(object s, object value, string text) { if (QueryDisplayText == null) return text; var e = new QueryDisplayTextEventArgs(value, text); QueryDisplayText(s, e); return e.DisplayText; }
        public override BaseEdit CreateEditor() => new PopupContainerEdit();
    }

    public class RepositoryItemRichTextEdit : RepositoryItem
    {
        public XtraRichEdit.DocumentFormat DocumentFormat { get; set; }
        public bool ShowCaretInReadOnly { get; set; }
        public RichEditScrollOptionsShim OptionsVerticalScrollbar { get; } = new RichEditScrollOptionsShim();
        public RichEditScrollOptionsShim OptionsHorizontalScrollbar { get; } = new RichEditScrollOptionsShim();
        public int MaxHeight { get; set; }
        public override string GetDisplayText(FormatInfo format, object editValue)
        {
            var s = Convert.ToString(editValue) ?? "";
            if (s.StartsWith("{\\rtf")) { try { using (var r = new RichTextBox { Rtf = s }) s = r.Text; } catch (ArgumentException) { } }
            else if (DocumentFormat == XtraRichEdit.DocumentFormat.Html) s = DxHtml.Strip(s);
            return RaiseCustomDisplayText(editValue, s);
        }
        public override BaseEdit CreateEditor() => new RichTextEdit();
    }

    public class RichEditScrollOptionsShim { public XtraRichEdit.RichEditScrollbarVisibility Visibility { get; set; } }
    public class RepositoryItemHypertextLabel : RepositoryItem
    {
        public bool SingleClick { get; set; }
        public event HyperlinkClickEventHandler OpenHyperlink;
        /// <summary>Raises OpenHyperlink; unless a handler set Handled, opens the link in the system's browser (where none can be
        /// started, the failure goes to the trace, as the client logs its own openings' failures).</summary>
        internal void RaiseOpenHyperlink(object s, HyperlinkClickEventArgs e)
        {
            OpenHyperlink?.Invoke(s, e);
            if (!e.Handled && !string.IsNullOrEmpty(e.Link))
                try { System.Diagnostics.Process.Start(e.Link); } catch (Exception x) { System.Diagnostics.Trace.TraceError("OpenHyperlink {0}: {1}", e.Link, x.Message); }
        }
        public override string GetDisplayText(FormatInfo format, object editValue) => RaiseCustomDisplayText(editValue, DxHtml.Strip(Convert.ToString(editValue)));
        public event HyperlinkClickEventHandler HyperlinkClick;
        internal void RaiseHyperlinkClick(object s, HyperlinkClickEventArgs e) => HyperlinkClick?.Invoke(s, e);
        public override BaseEdit CreateEditor() => new HypertextLabel();
    }

    public class RepositoryItemFontEdit : RepositoryItemComboBox
    {
        public RepositoryItemFontEdit() { foreach (var f in FontFamily.Families) Items.Add(f.Name); }
    }

    public class RepositoryItemColorEdit : RepositoryItemPopupBase { }
    /// <summary>
    /// This stub has no members, whereas the DevExpress RepositoryItemRadioGroup has an Items
    /// collection of RadioGroupItem entries, each with a value and a description.
    /// </summary>
    public class RepositoryItemRadioGroup : RepositoryItem { }
    public class RepositoryItemTrackBar : RepositoryItem { public int Minimum { get; set; } public int Maximum { get; set; } }
    public class RepositoryItemBlobBaseEdit : RepositoryItemPopupBase { }
    public class RepositoryItemZoomTrackBar : RepositoryItemTrackBar { }
}
