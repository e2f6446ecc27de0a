/*
 * Shows a list of T values in a DXGridView with a toolbar and a row context menu, wrapping each
 * value in a ListElement<T> that carries an index and unwrapping it again in every method that
 * returns values. The constructor wires grid events and then builds the buttons through the
 * virtual Init* methods. Button clicks and the Delete and Insert keys go through OnAdd, OnAddCopy,
 * OnDelete and OnDeleteSeveral, which do nothing in read-only mode and otherwise raise events for
 * the owner to handle. Callers fill the list by calling BeforeFill, then AddValueObject for each
 * item, then AfterFill. When row reordering is on, AfterFill renumbers each item's Order and
 * rebuilds the rows in that order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraBars;
using Mirivex.Clr;
using Mirivex.Controls.Config;
using Mirivex.Controls.GenericListView;
using Mirivex.Controls.Utility;
using Mirivex.Domain;
using Mirivex.UICommon;
using System.ComponentModel;

namespace Mirivex.Controls.DXGrid
{
    public partial class DXValueObjectListControlBase<T> : DevExpress.XtraEditors.XtraUserControl,
        IValueObjectListView<T>, IConfigurable
    {
        /// <summary>
        /// Created on the first read of Serializer, using the Name the control has at that moment;
        /// a later change of Name does not affect an existing serializer.
        /// </summary>
        private DXGridStateSerializer serializer;


        /// <summary>
        /// Backing field for EnableMultiselectButton; DeleteActionSupported also reads it to decide
        /// whether it may show the drop-down delete button.
        /// </summary>
        private bool enableMultiselectButton;


        public DXValueObjectListControlBase()
        {
            // Must run first, because the handlers below attach to dxGridView and the Init*
            // methods use barManager, ToolBar and the menus that it creates.
            InitializeComponent();

            dxGridView.KeyDown += KeyDownHandler;
            dxGridView.SelectionChanged += DXGridViewSelectionChanged;
            dxGridView.RowPopupMenu = popupMenu;
            dxGridView.СтолбцыClicked += (s, e) =>
            {
                Costs.Statistic.Statistics.Event(Name, "MenuClick", "Столбцы");
            };
            dxGridView.ExportClicked += (s, e) =>
            {
                // Logs the value taken from the event args, or the literal "Export" when that
                // value is null.
                Costs.Statistic.Statistics.Event(Name, "MenuClick", e.With(x => x.Value) ?? "Export");
            };
            dxGridView.RenumerateOrdersNeeded += (s, e) =>
            {
                // The cast fails unless T implements IOrderedEntity, which the AllowRowsReorder
                // setter enforces. Orders are renumbered 1..n in the grid's current row order.
                var items = GetItems().Cast<IOrderedEntity>().ToList();
                RenumerateOrders(items);

                RowsOrderChanged(this, EventArgs.Empty);
            };
            // InitButtons is virtual and is called from the constructor, so a subclass override
            // runs before the subclass constructor body has run.
            InitButtons();
        }

        public event EventHandler AddClicked;
        public event EventHandler AddOnBaseClicked;
        public event EventHandler EditClicked;
        public event EventHandler DeleteClicked;
        public event EventHandler DeleteSeveralClicked;
        public event EventHandler MultiselectButtonDown;
        public event EntityIntIdActionHandler ObjectChoosed;
        /// <summary>
        /// Starts with an empty handler, so it can be raised without a null check.
        /// </summary>
        public event EventHandler RowsOrderChanged = (a, b) => { };

        protected DevExpress.XtraBars.BarManager BarManager
        {
            get { return barManager; }
        }

        protected DevExpress.XtraBars.BarButtonItem addButton { get; set; }
        protected DevExpress.XtraBars.BarButtonItem delButton { get; set; }
        protected DevExpress.XtraBars.BarButtonItem dropdownDelButton { get; set; }

        protected DevExpress.XtraBars.BarButtonItem multiselectButton { get; set; }
        protected DevExpress.XtraBars.BarButtonItem delSeveralButton { get; set; }

        /// <summary>
        /// Switches between two delete layouts. With true, the plain delete button and the
        /// multiselect toggle are shown and the drop-down delete is hidden; with false, it is the
        /// other way round. A button is null only when an overriding Init* method did not create
        /// it.
        /// </summary>
        protected bool EnableMultiselectButton
        {
            get { return enableMultiselectButton; }
            set
            {
                enableMultiselectButton = value;

                if (delButton != null)
                {
                    delButton.Visibility = enableMultiselectButton ? BarItemVisibility.Always : BarItemVisibility.Never;
                }
                if (dropdownDelButton != null)
                {
                    dropdownDelButton.Visibility = !enableMultiselectButton ? BarItemVisibility.Always : BarItemVisibility.Never;
                }

                if (multiselectButton != null)
                {
                    multiselectButton.Visibility = enableMultiselectButton ? BarItemVisibility.Always : BarItemVisibility.Never;
                }
            }
        }
        protected DXGridStateSerializer Serializer
        {
            get
            {
                if (serializer == null)
                {
                    // The grid supplies a serializer keyed by this control's Name, so controls
                    // that share a Name share saved layout keys.
                    serializer = dxGridView.GetStateSerializer(Name);
                }

                return serializer;
            }
        }

        protected bool PanelVisible
        {
            get { return ToolBar.Visible; }
            set { ToolBar.Visible = value; }
        }

        protected override void OnLoad(EventArgs e)
        {
            // The bar manager is initialized before merging, so the grid's own toolbar items go
            // into ToolBar. The grid's bar is then hidden, leaving one toolbar on screen.
            barManager.ForceInitialize();
            ToolBar.Merge(dxGridView.ToolBar);
            dxGridView.ToolBar.Visible = false;
            base.OnLoad(e);
        }

        protected void ReadOnlyList()
        {
            ReadOnlyMode = true;
        }
        /// <summary>
        /// Only ReadOnlyList sets this, and no code here sets it back. It blocks the add and delete
        /// paths but not OnOpen, and it leaves the buttons enabled, so clicks just do nothing.
        /// </summary>
        bool ReadOnlyMode { get; set; }

        protected void RefreshGrid()
        {
            dxGridView.RefreshData();
        }

        protected void InitGrid(Mirivex.Controls.GroupList.ColumnBuilder<ListElement<T>> columnBuilder,
            bool showIndicator = true)
        {
            // Kept so RequestDeleteSeveral(items) can show the same columns; until this runs, that
            // method returns null.
            usedColumnBuilder = columnBuilder;
            dxGridView.Init(columnBuilder, x => x.Index, false, false, showIndicator);
        }
        protected object usedColumnBuilder;

        /// <summary>
        /// The Delete and Insert keys go through the same read-only checks as the toolbar buttons.
        /// </summary>
        protected virtual void KeyDownHandler(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Delete)
            {
                OnDelete();
            }
            if (e.KeyCode == System.Windows.Forms.Keys.Insert)
            {
                OnAdd();
            }
        }

        protected System.Windows.Forms.DialogResult MessageBox(string message, string caption,
            System.Windows.Forms.MessageBoxButtons buttons, System.Windows.Forms.MessageBoxIcon icon, System.Windows.Forms.MessageBoxDefaultButton defaultButton)
        {
            return DevExpress.XtraEditors.XtraMessageBox.Show(message, caption, buttons, icon, defaultButton);
        }

        /// <summary>
        /// CreateToolButton appends each button to the end of ToolBar, so this call order gives the
        /// left-to-right order: Add, anything AfterAddButton inserts, Delete, drop-down Delete,
        /// then the multiselect toggle. InitAddCopyButton and InitDelSeveralButton put their items
        /// only in menus.
        /// </summary>
        protected virtual void InitButtons()
        {
            InitAddButton();
            AfterAddButton();
            InitAddCopyButton();
            InitDelButton();
            InitDropDownDelButton();
            InitDelSeveralButton();
            InitEnableMultiselectButton();
        }

        /// <summary>
        /// Hook for subclasses to place their own buttons straight after Add.
        /// </summary>
        protected virtual void AfterAddButton() { }

        protected virtual void InitAddButton()
        {
            // This is a second add button alongside the designer's addBarButtonItem. Both call
            // addButton_ItemClick, and both use AddButtonMenu, which holds the add-copy item, as
            // their drop-down.
            addButton = CreateToolButton("Добавить", true);
            addButton.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            addButton.Glyph = Costs.Controls.Properties.Resources.add_16_2;
            addButton.ItemClick += addButton_ItemClick;
            addButton.ButtonStyle = BarButtonStyle.DropDown;
            addButton.DropDownControl = AddButtonMenu;
        }

        protected virtual void InitAddCopyButton()
        {
            // The click that leads to OnAddCopy is wired in InitializeComponent; this only adds
            // statistics logging and a row context menu entry.
            addCopyBarButtonItem.ItemClick += (s, a) => BarItemClick(addCopyBarButtonItem.Caption);
            popupMenu.LinksPersistInfo.Add(new LinkPersistInfo(addCopyBarButtonItem));
        }

        protected virtual void InitDelButton()
        {
            delButton = CreateToolButton("Удалить", true);
            delButton.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            delButton.Glyph = Costs.Controls.Properties.Resources.delete_16_1;
            delButton.ItemClick += DeleteButtonItemClick;
            // Hidden until EnableMultiselectButton is set to true.
            delButton.Visibility = BarItemVisibility.Never;
        }
        protected virtual void InitDropDownDelButton()
        {
            dropdownDelButton = CreateToolButton("Удалить", true);
            dropdownDelButton.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            dropdownDelButton.Glyph = Costs.Controls.Properties.Resources.delete_16_1;
            dropdownDelButton.ItemClick += DeleteButtonItemClick;
            dropdownDelButton.ButtonStyle = BarButtonStyle.DropDown;
            // Its drop-down is deletePopupMenu, where InitDelSeveralButton puts "delete several".
            dropdownDelButton.DropDownControl = deletePopupMenu;
        }

        protected virtual void InitEnableMultiselectButton()
        {
            multiselectButton = CreateToolButton("Отметить несколько");
            multiselectButton.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            multiselectButton.Glyph = Costs.Controls.Properties.Resources.checklist;
            // UpdateMultiSelectButtonState reads the toggle's Down state to switch the grid
            // between single and multiple selection.
            multiselectButton.ItemClick += (s, e) =>
            {
                UpdateMultiSelectButtonState();
            };
            multiselectButton.ButtonStyle = BarButtonStyle.Check;
            multiselectButton.Visibility = BarItemVisibility.Never;
        }

        protected virtual void InitDelSeveralButton()
        {
            // Created directly instead of through CreateToolButton, so its only link is in
            // deletePopupMenu, and it gets its statistics handler here.
            delSeveralButton = new DevExpress.XtraBars.BarButtonItem(barManager, "Удалить несколько");
            delSeveralButton.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            delSeveralButton.Glyph = Costs.Controls.Properties.Resources.DeleteList2_16x16;
            delSeveralButton.ItemClick += DeleteSeveralButtonItemClick;
            delSeveralButton.ItemClick += (s, a) =>
                BarItemClick(delSeveralButton.Caption);
            deletePopupMenu.AddItem(delSeveralButton);
        }

        /// <summary>
        /// Unlike the add and delete paths, this ignores ReadOnlyMode.
        /// </summary>
        protected virtual void OnOpen()
        {
            if (EditClicked != null)
            {
                this.EditClicked.Invoke(this, new EventArgs());
            }
        }

        protected void OnAdd()
        {
            if (ReadOnlyMode)
            {
                return;
            }

            if (AddClicked != null)
            {
                this.AddClicked.Invoke(this, new EventArgs());
            }
        }

        protected void OnAddCopy()
        {
            if (ReadOnlyMode)
            {
                return;
            }

            if (AddOnBaseClicked != null)
            {
                AddOnBaseClicked(this, EventArgs.Empty);
            }
        }

        protected void OnDelete()
        {
            if (ReadOnlyMode)
            {
                return;
            }
            
            DeleteClicked?.Invoke(this, new EventArgs());
        }

        protected void OnDeleteSeveral()
        {
            if (ReadOnlyMode)
            {
                return;
            }

            DeleteSeveralClicked?.Invoke(this, new EventArgs());
        }

        protected BarButtonItem CreateToolButton(string caption, bool showInContextMenu = false, bool beginGroup = false)
        {
            // Appends to the end; for example, with three links on ToolBar, the new link goes at
            // index 3.
            return CreateToolButton(ToolBar.ItemLinks.Count, caption, showInContextMenu, beginGroup);
        }

        protected BarButtonItem CreateAddSubItem(int index, string caption)
        {
            // The item is only appended to AddButtonMenu and, unlike CreateToolButton, gets no
            // statistics logging.
            var item = new BarButtonItem(barManager, caption);
            AddButtonMenu.AddItem(item);
            return item;
        }

        protected BarButtonItem CreateToolButton(int index, string caption,
            bool showInContextMenu = false, bool beginGroup = false)
        {
            var item = new BarButtonItem(barManager, caption);
            // Inserts at the given toolbar position, while the context menu entry below is always
            // appended at the end of popupMenu.
            var link = ToolBar.ItemLinks.Insert(index, item);

            item.ItemClick += (s, a) => BarItemClick(caption);

            link.BeginGroup = beginGroup;
            if (showInContextMenu)
            {
                popupMenu.LinksPersistInfo.Add(new LinkPersistInfo(item, beginGroup));
            }
            return item;
        }

        protected BarButtonItem CreateContextMenuButton(int index, string caption,
            bool beginGroup = false)
        {
            var item = new BarButtonItem(barManager, caption);
            item.ItemClick += (s, a) => BarItemClick(caption);

            // Places the item only in the row context menu, at the given position, and not on the
            // toolbar.
            popupMenu.LinksPersistInfo.Insert(index, new LinkPersistInfo(item, beginGroup));
            return item;
        }

        protected void RemoveToolButton(int index)
        {
            // Removes only the toolbar link; the item stays in barManager and in any context menu
            // entry.
            ToolBar.ItemLinks.RemoveAt(index);
        }

        protected void RemoveToolButton(string caption)
        {
            // First throws when no link has this caption. Only the button's first link is removed,
            // and its context menu entry stays.
            var button = ToolBar.ItemLinks.Select(c => c.Item as DevExpress.XtraBars.BarButtonItem)
                .First(c => c.Caption == caption);
            if (button != null)
            {
                ToolBar.ItemLinks.Remove(button.Links[0]);
            }
        }

        protected IList<T> GetItems()
        {
            // Returns the unwrapped values in the order the grid returns its rows.
            return ExtractElements(dxGridView.GetItems<ListElement<T>>());
        }

        public bool AllowRowsReorder
        {
            get { return dxGridView.AllowRowsReorder; }
            set
            {
                // Makes sure the IOrderedEntity casts in ReorderRows and the renumbering handler
                // succeed. For example, T = string throws here when set to true; setting false is
                // always accepted.
                if (value && !typeof(IOrderedEntity).IsAssignableFrom(typeof(T)))
                {
                    throw new Exception("Тип '" + typeof(T).Name + "' должен реализовывать интерфейс 'IOrderedEntity'");
                }

                dxGridView.AllowRowsReorder = value;
            }
        }

        [Browsable(false)]
        public bool AddActionSupported
        {
            // Reads only the designer's add item, while the setter changes both add items.
            get { return addBarButtonItem?.Visibility == BarItemVisibility.Always; }
            set
            {
                addButton?.SetVisible(value);
                addBarButtonItem?.SetVisible(value);
            }
        }

        [Browsable(false)]
        public bool AddCopyActionSupported
        {
            get { return addCopyBarButtonItem.Visibility == BarItemVisibility.Always; }
            set { addCopyBarButtonItem.SetVisible(value); }
        }

        [Browsable(false)]
        public bool DeleteActionSupported
        {
            get { return dropdownDelButton?.Visibility == BarItemVisibility.Always; }
            set
            {
                // Ignored while the multiselect layout is on, so the drop-down delete stays hidden
                // in that mode.
                if (!enableMultiselectButton && dropdownDelButton != null)
                {
                    dropdownDelButton?.SetVisible(value);
                }
            }
        }

        [Browsable(true)]
        [System.ComponentModel.DefaultValue(true)]
        public bool DeleteSeveralActionSupported
        {
            // Reads false when no "delete several" button was created, whatever DefaultValue says.
            get { return delSeveralButton?.Visibility == BarItemVisibility.Always; }
            set
            {
                if (delSeveralButton != null)
                {
                    delSeveralButton.SetVisible(value);
                }
            }
        }

        public bool УсловноеФорматированиеVisible
        {
            get { return dxGridView.УсловноеФорматированиеVisible; }
            set { dxGridView.УсловноеФорматированиеVisible = value; }
        }
        public void WriteToConfig(FormConfig config)
        {
            // Goes through the lazily created Serializer, keyed by Name.
            Serializer.WriteToConfig(config);
        }

        public void ApplyFromConfig(FormConfig config)
        {
            Serializer.ApplyFromConfig(config);
        }

        public void AddValueObject(int index, T item)
        {
            // The index is stored with the value in its ListElement; the grid row wraps that pair,
            // not the bare value.
            dxGridView.AddItem(PackElement(index, item));
        }

        public virtual void BeforeFill()
        {
            // Must be paired with AfterFill, which ends the data update.
            dxGridView.BeginDataUpdate();
        }

        public virtual void AfterFill()
        {
            // Runs before EndDataUpdate, so the clear and re-add that ReorderRows may do happen
            // inside the same data update.
            ReorderRows();
            dxGridView.EndDataUpdate();
        }

        /// <summary>
        /// Changes the enabled state of the add and delete buttons; the add-copy item is not
        /// touched.
        /// </summary>
        public void SetAllowAddOrRemoveObjects(bool value)
        {
            if (addButton != null)
            {
                addButton.Enabled = value;
            }

            if (dropdownDelButton != null)
            {
                dropdownDelButton.Enabled = value;
            }

            if (delSeveralButton != null)
            {
                delSeveralButton.Enabled = value;
            }

            if (delButton != null)
            {
                delButton.Enabled = value;
            }
        }

        /// <summary>
        /// Changes add, drop-down delete and "delete several", but not the plain delete button that
        /// the multiselect layout shows.
        /// </summary>
        public void SetAddOrRemoveButtonsVisible(bool visible)
        {
            if (addButton != null)
            {
                addButton.Visibility = visible ? BarItemVisibility.Always : BarItemVisibility.Never;
            }

            if (dropdownDelButton != null)
            {
                dropdownDelButton.Visibility = visible ? BarItemVisibility.Always : BarItemVisibility.Never;
            }

            if (delSeveralButton != null)
            {
                delSeveralButton.Visibility = visible ? BarItemVisibility.Always : BarItemVisibility.Never;
            }
        }

        public virtual IList<T> RequestDeleteSeveral(IEnumerable<T> items)
        {
            // Null when InitGrid was never called; the method then returns null without showing
            // anything.
            var columnBuilder = usedColumnBuilder as Mirivex.Controls.GroupList.ColumnBuilder<ListElement<T>>;
            if (columnBuilder == null)
            {
                return null;
            }
            using (var view = new GenericListView<ListElement<T>>())
            {
                view.ShowCaption = true;
                view.Caption = "Выберите объекты для удаления:";

                view.ViewTitle = "Удалить несколько";
                view.OkButtonCaption = "Удалить";

                view.Setup(columnBuilder, x => x.Element, true);
                // The given items are rewrapped with indexes 0..n-1 in enumeration order,
                // regardless of their indexes in the main grid.
                view.Fill(PackElements(items));

                // The dialog is disposed by the using block. Cancel gives null, and OK gives the
                // values the user picked.
                if (view.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    return ExtractElements(view.Result);
                }

                return null;
            }
        }

        public bool RequestDeleteSeveral()
        {
            // Cancel is the default button (Button2), so pressing Enter declines the deletion.
            return System.Windows.Forms.DialogResult.OK == MessageBox(
                "Вы действительно хотите удалить объекты?",
                "Удаление объектов",
                System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question,
                System.Windows.Forms.MessageBoxDefaultButton.Button2);
        }

        /// <summary>
        /// The flag tells "no focused row" apart from a focused row whose value is default(T).
        /// </summary>
        public (T, bool) GetFocusedItem()
        {
            var focusedItem = dxGridView.GetFocusedЭлемент();
            if (focusedItem == null)
            {
                return (default(T), false);
            }
            return (((ListElement<T>)focusedItem).Element, true);
        }

        public void SetFocusedItem(T item)
        {
            // Uses the subclass's comparer when one is set, otherwise T's own Equals.
            var eq = FindItemEqualityComparer == null ? new Func<T, T, bool>((x, y) => x.Equals(y)) : FindItemEqualityComparer.Equals;

            // The first matching row wins; with no match the focus stays where it was.
            var selectedItem = dxGridView.GetItems<ListElement<T>>().FirstOrDefault(x => eq(x.Element, item));
            if (selectedItem == null)
            {
                return;
            }

            dxGridView.SetFocusedЭлемент(selectedItem);
        }
        /// <summary>
        /// Lets subclasses match values by their own rule, for example by key, instead of T.Equals.
        /// </summary>
        protected System.Collections.Generic.IEqualityComparer<T> FindItemEqualityComparer;

        public IList<T> GetSelection()
        {
            var items = dxGridView.GetSelection<ListElement<T>>();
            return ExtractElements(items);
        }

        public IList<T> GetFilteredItems()
        {
            var items = dxGridView.GetFilteredItems<ListElement<T>>();
            return ExtractElements(items);
        }

        public void ClearList()
        {
            dxGridView.ClearItems();
        }

        public List<int> GetCheckedItemsSourceIndexes()
        {
            return dxGridView.GetSelectedItemsSourceIndexes();
        }

        public int? GetSelectedSourceIndex()
        {
            return dxGridView.FocusedRowSourceIndex;
        }

        public void SetSelectedSourceIndex(int? index)
        {
            dxGridView.FocusedRowSourceIndex = index;
        }

        public void SetCaptionVisibleToColumnsButton(bool captionVisible)
        {
            dxGridView.SetCaptionVisibleToColumnsCustimizationShowItemButton(captionVisible);
        }

        /// <summary>
        /// Covers add-copy and the three delete buttons but not the main add button.
        /// </summary>
        public virtual void SetContextButtonsAccessability(bool доступность)
        {
            if (addCopyBarButtonItem != null)
            {
                addCopyBarButtonItem.Enabled = доступность;
            }
            if (delButton != null)
            {
                delButton.Enabled = доступность;
            }
            if (dropdownDelButton != null)
            {
                dropdownDelButton.Enabled = доступность;
            }
            if (delSeveralButton != null)
            {
                delSeveralButton.Enabled = доступность;
            }
        }


        public bool RequestDelete()
        {
            return System.Windows.Forms.DialogResult.OK == MessageBox(
                "Вы действительно хотите удалить объект?",
                "Удаление объекта",
                System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question,
                System.Windows.Forms.MessageBoxDefaultButton.Button2);
        }

        /// <summary>
        /// A pressed toggle turns on multiselect, hides the focus rectangle and row indicator,
        /// disables both add items and Excel export, and removes the row context menu. A released
        /// toggle restores each of these.
        /// </summary>
        private void UpdateMultiSelectButtonState()
        {
            dxGridView.Multiselect = multiselectButton?.Down ?? false;
            dxGridView.DrawFocusRectStyle = multiselectButton?.Down ?? false
                ? DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None
                : DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            dxGridView.ShowIndicator = !(multiselectButton?.Down ?? false);

            if (addButton != null)
            {
                addButton.Enabled = !(multiselectButton?.Down ?? false);
            }

            if (addCopyBarButtonItem != null)
            {
                addCopyBarButtonItem.Enabled = !(multiselectButton?.Down ?? false);
            }

            dxGridView.ExportToExcelEnabled = !(multiselectButton?.Down ?? false);
            dxGridView.RowPopupMenu = (multiselectButton?.Down ?? false) ? null : popupMenu;

            // MultiselectButtonDown has no default handler, so it is raised only when it has a
            // subscriber. The event args are null.
            MultiselectButtonDown?.Invoke(this, null);
        }

        private void DXGridViewSelectionChanged(object sender, EntityIdSelectedEventArgs e)
        {
            if (ObjectChoosed != null)
            {
                // Uses only the first id. For example, Ids [5, 7] reports 5, while [-1] or an
                // empty list reports null, meaning nothing was chosen.
                if (e.Ids.Count > 0 && (int?)e.Ids[0] != -1)
                {
                    ObjectChoosed.Invoke(this, new EntityIntIdSelectedEventArgs((int?)e.Ids[0]));
                }
                else
                {
                    ObjectChoosed.Invoke(this, new EntityIntIdSelectedEventArgs(null));
                }
            }
        }

        private void DeleteButtonItemClick(object sender, ItemClickEventArgs e)
        {
            OnDelete();
        }

        private void DeleteSeveralButtonItemClick(object sender, ItemClickEventArgs e)
        {
            OnDeleteSeveral();
        }

        private void BarItemClick(string caption)
        {
            // Logged under the control's Name with the button caption as the value.
            Costs.Statistic.Statistics.Event(Name, "ButtonClick", caption);
        }

        private void addButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            OnAdd();
        }

        private void addCopyBarButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            OnAddCopy();
        }

        ListElement<T> PackElement(int index, T element)
        {
            return new ListElement<T>(index, element);
        }

        IList<ListElement<T>> PackElements(IEnumerable<T> elements)
        {
            // Indexes follow enumeration order, so three items get 0, 1 and 2.
            return elements.Select((element, index) => PackElement(index, element)).ToList();
        }

        IList<T> ExtractElements(IEnumerable<ListElement<T>> list)
        {
            // Drops the indexes and keeps the row order.
            return list.Select(x => x.Element).ToList();
        }

        void RenumerateOrders(List<IOrderedEntity> items)
        {
            // Numbering is 1-based in list order; for example, items with Orders 10, 3, 7 become
            // 1, 2, 3.
            var i = 1;
            foreach (var item in items)
            {
                item.Order = i;
                i++;
            }
        }

        void ReorderRows()
        {
            if (AllowRowsReorder)
            {
                // OrderBy is stable, so items with equal Order keep their grid order. For example,
                // Orders 5, 2, 9 sort to 2, 5, 9, are renumbered 1, 2, 3 and are re-added at
                // indexes 0, 1, 2.
                List<IOrderedEntity> items = GetItems().Cast<IOrderedEntity>().OrderBy(x => x.Order).ToList();

                RenumerateOrders(items);

                List<T> source = items.Cast<T>().ToList();
                // With no items the grid is left as it is, but RowsOrderChanged is still raised.
                if (source.Count > 0)
                {
                    ClearList();
                    for (int i = 0; i < source.Count; i++)
                    {
                        T item = source[i];
                        AddValueObject(i, item);
                    }
                }

                RowsOrderChanged(this, EventArgs.Empty);
            }
        }
    }
}
