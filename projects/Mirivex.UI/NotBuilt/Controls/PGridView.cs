/*
 * PGridView hosts a grid control in the left pane of a split container and, in a collapsible right
 * pane, a panel for choosing visible columns with save and load buttons. Many public members
 * simply forward to the inner grid. Init supplies the item type, comparer, columns and a function
 * that maps an item to its id. Selection and double-click events are then raised with ids instead
 * of row objects, and ChooseItem, ChooseItems and RemoveItem find items by those ids. The grid's
 * layout travels as a string, written to FormConfig under a config key or to a user-chosen file
 * through FileConfigPersister.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using Mirivex.Clr;
using Mirivex.Controls;
using Mirivex.Controls.Config;
using Mirivex.Controls.GroupList;
using Mirivex.Controls.GroupList.ExportGrid;
using Mirivex.Controls.GroupList.Filters;
using Mirivex.Controls.GroupList.ItemList;
using Mirivex.Controls.GroupList.OtherForms;
using Mirivex.Controls.GroupList.Sections;
using Mirivex.Controls.Utility.Win32API;
using Mirivex.UICommon;
using Column = Mirivex.Controls.GroupList.Column;

namespace Mirivex.Controls
{
    /// <summary>
    /// Wraps the serialized grid state so it can be handed to FileConfigPersister as one object
    /// when saving and loading.
    /// </summary>
    [Serializable]
    public class НастройкиОтображенияStateHolder
    {
        public string TableState { get; set; }
    }

    public class PGridView : DevExpress.XtraEditors.XtraUserControl, IConfigurable
    {
        private const string НастройкиОтображенияFileExt = "xml";

        
        public string ConfigAttributeName { get; set; }
        /// <summary>
        /// Reads the item count from the inner grid's ListSection.
        /// </summary>
        public int ShowedItemsCount => _listControlControl1.ListSection.CurrentItemsCount;


        /// <summary>
        /// Assigned only by Init, so Init must run before any code that maps items to ids:
        /// selection and double-click handlers, ChooseItem, ChooseItems and RemoveItem.
        /// </summary>
        private ListControlItemIdAccessor _idAccessor;

        public event EntityIdActionHandler SelectionChanged;
        public event ObjectHandler<List<object>> SelectedObjectChanged;
        public event EntityIdActionHandler DoubleClicked;
        public event EventHandler ColumnsSectionVisibilityChanged;
        public event ShowedItemsUpdatedHandler ShowedItemsUpdated;

        public delegate void ShowedItemsUpdatedHandler();

        public GridViewControl GridViewControl => _listControlControl1;

        public bool OlapMode
        {
            get { return _listControlControl1.OlapMode; }
            set { _listControlControl1.OlapMode = value; }
        }

        public void ShowSearchBox()
        {
            _listControlControl1.ShowSearchBox();
        }

        public Column GetColumnIfMouseOverColumnHeader()
        {
            // The grid's own headers are checked first, and the column-visibility panel only when
            // the grid returns null.
            return _listControlControl1.GetColumnIfMouseOverColumnHeader() 
                ?? availableSectionsScrollableControl1.GetColumnIfMouseOverColumnHeader();
        }

        public bool ShowColumnsSection
        {
            get { return !splitContainer1.Panel2Collapsed; } 
            set
            {
                splitContainer1.Panel2Collapsed = !value;
                // Moving the splitter one pixel and back leaves its distance as it was, but makes
                // two distance assignments right after the collapse state changes.
                splitContainer1.SplitterDistance = splitContainer1.SplitterDistance + 1;
                splitContainer1.SplitterDistance = splitContainer1.SplitterDistance - 1;
                ColumnsSectionVisibilityChanged?.Invoke(this, new EventArgs());
            }
        }

        public bool MultiSelect
        {
            get { return _listControlControl1.MultiSelect; }
            set { _listControlControl1.MultiSelect = value; }
        }

        public bool ShowCustomizeSection
        {
            get { return _listControlControl1.ShowCustomizeSection; }
            set { _listControlControl1.ShowCustomizeSection = value; }
        }

        public Func<Rectangle, Brush> GroupSectionBrush
        {
            get { return _listControlControl1.GroupSectionBrush; }
            set { _listControlControl1.GroupSectionBrush = value; }
        }

        public Func<Rectangle, Brush> GroupSectionTextBrush
        {
            get { return _listControlControl1.GroupSectionTextBrush; }
            set { _listControlControl1.GroupSectionTextBrush = value; }
        }

        /// <summary>
        /// Computed once in the constructor from the toolbar item widths and then used as
        /// Panel2MinSize and by the resize handler.
        /// </summary>
        readonly int _minimumSidePanelSize;
        readonly int _showHideSidePanelButtonSize = 77;

        /// <summary>
        /// InitializeComponent must run first because it creates every child control used below.
        /// The side panel starts collapsed, and several designer values (MultiSelect true,
        /// IndentColor, SectionFactory) are replaced here.
        /// </summary>
        public PGridView()
        {
            InitializeComponent();
            _minimumSidePanelSize = CalculateMinimumSidePanelSize();

            splitContainer1.SuspendLayout();
            splitContainer1.Panel2MinSize = _minimumSidePanelSize;
            splitContainer1.Panel2Collapsed = true;
            splitContainer1.ResumeLayout();


            // Replaces the plain SectionFactory that the designer assigned.
            _listControlControl1.SectionFactory = new CustomSectionFactory(this);
            _listControlControl1.SelectedItems.DataChanged += SelectedItems_DataChanged;
            _listControlControl1.MultiSelect = false;
            _listControlControl1.IndentColor = Color.CornflowerBlue;
            _listControlControl1.RowDoubleClicked += OnRowDoubleClicked;
            _listControlControl1.OnCurrentItemsUpdate += ListSection_OnCurrentItemsUpdate;
            checkAll.CheckedChanged += CheckAll_CheckedChanged;
            availableSectionsScrollableControl1.SectionsControl.AllVisibleStateChanged +=
                SectionsControl_AllVisibleStateChanged;
        }

        /// <summary>
        /// Unsubscribing while Checked is set stops the handler from echoing the change back into
        /// SetAllVisible. Any state other than CheckState.Checked, including an indeterminate mix,
        /// shows as unchecked.
        /// </summary>
        void SetAllCheckedCheckState()
        {
            checkAll.CheckedChanged -= CheckAll_CheckedChanged;
            var all = availableSectionsScrollableControl1.SectionsControl.GetAllVisible();
            checkAll.Checked = all == CheckState.Checked;
            checkAll.CheckedChanged += CheckAll_CheckedChanged;
        }

        private void SectionsControl_AllVisibleStateChanged(object sender, EventArgs e)
        {
            SetAllCheckedCheckState();
        }

        private void CheckAll_CheckedChanged(object sender, EventArgs e)
        {
            availableSectionsScrollableControl1.SectionsControl.SetAllVisible(checkAll.Checked);
        }

        private void ListSection_OnCurrentItemsUpdate()
        {
            ShowedItemsUpdated?.Invoke();
        }

        /// <summary>
        /// Columns are cleared and rebuilt on each call, and the comparer and id accessor are
        /// wrapped to cast items back to T. A column that has a filter gets the current item list,
        /// and a handler re-points the filter whenever that list is updated. The checkbox state is
        /// resynchronised at the end because the column list has changed.
        /// </summary>
        public void Init<T>(ColumnBuilder<T> columnBuilder, Func<T, T, int> compareFunc, Func<T, Object> idAccessor, bool showCustomizeSectionByDefault)
        {
            ShowCustomizeSection = showCustomizeSectionByDefault;
            _listControlControl1.ItemType = typeof(T);
            _listControlControl1.Items.ObjectComparer = new SimpleObjectComparer<T>(compareFunc);
            this._idAccessor = new ListControlItemIdAccessor(o => idAccessor((T)o));
            _listControlControl1.Columns.Clear();
            foreach (var c in columnBuilder.Columns)
            {
                var filter = c.ColumnFilter;
                if (filter != null)
                {
                    filter.Items = this._listControlControl1.Items;
                    _listControlControl1.Items.OnListUpdated += () => filter.Items = this._listControlControl1.Items;
                }
                _listControlControl1.Columns.Add(c);
            }

            availableSectionsScrollableControl1.SectionsControl.ItemType = typeof(T);
            availableSectionsScrollableControl1.SectionsControl.ColumnList = _listControlControl1.Columns;
            SetAllCheckedCheckState();
        }

        /// <summary>
        /// Subscribers attach directly to the inner grid's KeyDown, so keys pressed in the grid
        /// reach them.
        /// </summary>
        public event KeyEventHandler KeyDown
        {
            add
            {
                _listControlControl1.KeyDown += value;
            }
            remove
            {
                _listControlControl1.KeyDown -= value;
            }
        }

        public void ClearItems()
        {
            _listControlControl1.SelectedItems.Clear();
            _listControlControl1.Items.Clear();
        }

        /// <summary>
        /// SynchroniseWithUINow runs first so Items reflects the current contents before the scan.
        /// The loop does not stop at the first match, and every match clears the selection. So if
        /// several items share the id, the last one ends up selected and focused.
        /// </summary>
        public void ChooseItem(Object id)
        {
            _listControlControl1.Items.SynchroniseWithUINow();
            for (int i = 0; i < _listControlControl1.Items.Count; ++i)
            {
                if (Equals(_idAccessor(_listControlControl1.Items[i]), id))
                {
                    _listControlControl1.SelectedItems.Clear();
                    _listControlControl1.SelectedItems.Add(_listControlControl1.Items[i]);
                    _listControlControl1.FocusedItem = _listControlControl1.Items[i];
                    _listControlControl1.Focus();
                }
            }
        }

        /// <summary>
        /// Duplicate ids collapse in the hash set, and the focused item is the first match in list
        /// order. If nothing matches, the selection is empty and FocusedItem becomes null.
        /// </summary>
        public void ChooseItems(IEnumerable<object > ids)
        {
            _listControlControl1.Items.SynchroniseWithUINow();
            _listControlControl1.SelectedItems.Clear();
            HashSet<object> idHash = new HashSet<object>();
            foreach (var id in ids)
            {
                idHash.Add(id);
            }
            object firstItem = null;
            for (int i = 0; i < _listControlControl1.Items.Count; ++i)
            {
                if (idHash.Contains(_idAccessor(_listControlControl1.Items[i])))
                {
                    _listControlControl1.SelectedItems.Add(_listControlControl1.Items[i]);
                    if (firstItem == null)
                        firstItem = _listControlControl1.Items[i];
                }
            }

            _listControlControl1.FocusedItem = firstItem;
            _listControlControl1.Focus();
        }

        public void RemoveItem(Object id)
        {
            for (int i = 0; i < _listControlControl1.Items.Count; ++i)
            {
                if (Equals(_idAccessor(_listControlControl1.Items[i]), id))
                {
                    _listControlControl1.Items.Remove(_listControlControl1.Items[i]);
                }
            }
        }

        public void AddItem(Object obj)
        {
            _listControlControl1.Items.Add(obj);
        }

        public Grid GetExportGrid()
        {
            return _listControlControl1.ExportGridRows();
        }

        /// <summary>
        /// A plain data row reports the id of its first item. An OLAP row raises the event only
        /// when all its items share one id, so a row that aggregates different entities is ignored.
        /// </summary>
        private void OnRowDoubleClicked(object sender, EventArgs e)
        {
            if (DoubleClicked != null)
            {
                if (sender is RowSection && ((RowSection) sender).RowIdentifier is DataRowIdentifier)
                {
                    DataRowIdentifier identifier = ((RowSection) sender).RowIdentifier as DataRowIdentifier;
                    DoubleClicked(this, new EntityIdSelectedEventArgs(new List<object>() { _idAccessor(identifier.Items[0]) }));
                }
                if (sender is OlapRowSection && ((OlapRowSection)sender).RowIdentifier is OlapRowIdentifier)
                {
                    OlapRowIdentifier identifier = ((OlapRowSection)sender).RowIdentifier as OlapRowIdentifier;
                    if (identifier.AllItemsHasSameId(_idAccessor))
                    {
                        DoubleClicked(this, new EntityIdSelectedEventArgs(new List<object> { _idAccessor(identifier.Items[0]) }));
                    }
                }
            }
        }

        /// <summary>
        /// The id list combines data rows and the OLAP rows whose items all share one id. The
        /// object list takes only data rows. For example, one data row plus one mixed-id OLAP row
        /// gives one id and one object.
        /// </summary>
        void SelectedItems_DataChanged(object sender, SelectedItemsChangedEventArgs e)
        {
            if (SelectionChanged != null)
            {
                List<object> ids =
                    _listControlControl1.SelectedItems.Where(x => x is DataRowIdentifier)
                        .Select(x => _idAccessor(x.Items[0]))
                        .ToList();
                ids.AddRange(_listControlControl1.SelectedItems.Where(x => x is OlapRowIdentifier && ((OlapRowIdentifier)x).AllItemsHasSameId(_idAccessor)).Select(x => _idAccessor(x.Items[0])).ToList());
                SelectionChanged(this, new EntityIdSelectedEventArgs(ids));
            }

            if (SelectedObjectChanged != null)
            {
                List<object> objs =
                    _listControlControl1.SelectedItems.Where(x => x is DataRowIdentifier)
                        .Select(x => x.Items[0])
                        .ToList();
                SelectedObjectChanged(this, new ObjectEventArgs<List<object>>(objs));
            }
        }

        /// <summary>
        /// The grid writes its state into a StringWriter over the builder, and the builder's text
        /// is returned.
        /// </summary>
        public string SerializeTableState()
        {
            StringBuilder sb = new StringBuilder();
            _listControlControl1.SerializeState(new StringWriter(sb));
            return sb.ToString();
        }

        /// <summary>
        /// A null or empty state is ignored, so the current layout stays as it is.
        /// </summary>
        public void DeserializeTableState(string state)
        {
            if (!String.IsNullOrEmpty(state))
            {
                _listControlControl1.DeSerializeState(new StringReader(state));
            }
        }

        /// <summary>
        /// Returns false with path null when the user cancels, and callers then do nothing.
        /// </summary>
        private bool ЗапроситьУПользователяИмяФайлКонфигурацииДляСохранения(string defaultExt, out string path)
        {
            SaveFileDialog dialog = new SaveFileDialog {Filter = $"Файл конфигурации (*.{defaultExt})|*.{defaultExt}", DefaultExt = defaultExt};
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                path = dialog.FileName;
                return true;
            }
            path = null;
            return false;
        }

        private bool ЗапроситьУПользователяИмяФайлКонфигурацииДляЗагрузки(string defaultExt, out string path)
        {
            OpenFileDialog dialog = new OpenFileDialog { Filter = $"Файл конфигурации (*.{defaultExt})|*.{defaultExt}", DefaultExt = defaultExt };
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                path = dialog.FileName;
                return true;
            }
            path = null;
            return false;
        }

        /// <summary>
        /// Only the table state is stored, wrapped in the holder and written to the chosen file by
        /// FileConfigPersister.
        /// </summary>
        private void saveButton_Click_1(object sender, EventArgs e)
        {
            if (ЗапроситьУПользователяИмяФайлКонфигурацииДляСохранения(НастройкиОтображенияFileExt, out string path))
            {
                var статус = new НастройкиОтображенияStateHolder();
                статус.TableState = SerializeTableState();
                new FileConfigPersister<НастройкиОтображенияStateHolder>(path).Save(статус);
            }
        }

        private void loadButton_Click(object sender, EventArgs e)
        {
            if (ЗапроситьУПользователяИмяФайлКонфигурацииДляЗагрузки(НастройкиОтображенияFileExt, out string path))
            {
                // A null result from Load is shown to the user as an unreadable or missing file,
                // and the grid is left as it was.
                НастройкиОтображенияStateHolder state = new FileConfigPersister<НастройкиОтображенияStateHolder>(path).Load();
                if (state != null)
                {
                    DeserializeTableState(state.TableState);
                }
                else
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(
                        "Ошибка загрузки файла конфигурации. Файл имеет некорректный формат или отсутствует.");
                }
            }
        }

        /// <summary>
        /// The key is ConfigAttributeName when set and otherwise the control's Name. Two instances
        /// with the same Name and no attribute therefore write to the same key.
        /// </summary>
        public void WriteToConfig(FormConfig config)
        {
            config.SetValue(ConfigAttributeName ?? Name, SerializeTableState());
        }

        public void ApplyFromConfig(FormConfig config)
        {
            // A missing key returns null and is skipped, and an empty string is ignored by
            // DeserializeTableState.
            var prevState = config.GetValue(ConfigAttributeName ?? Name);
            if (prevState != null)
            {
                DeserializeTableState(prevState);
            }
        }

        /// <summary>
        /// Adds 10, the 77-pixel show/hide button size and every toolbar item's width. For example,
        /// items 139 and 127 wide give 10 + 77 + 139 + 127 = 353.
        /// </summary>
        int CalculateMinimumSidePanelSize()
        {
            splitContainer1.SuspendLayout();
            int minSize = 10;
            minSize += _showHideSidePanelButtonSize;
            foreach (ToolStripItem toolStripItem in toolStrip1.Items)
            {
                minSize += toolStripItem.Width;
            }
            splitContainer1.ResumeLayout();

            return minSize;
        }

        /// <summary>
        /// Keeps the side panel at its minimum width as the container resizes, but only while the
        /// left pane can still keep Panel1MinSize. For example, width 614, minimum 353 and splitter
        /// 6 give 614 - 353 - 6 = 255, which is not below the default minimum of 25, so the
        /// distance becomes 261.
        /// </summary>
        private void splitContainer1_Resize(object sender, EventArgs e)
        {
            if (splitContainer1.Width - _minimumSidePanelSize - splitContainer1.SplitterWidth >= splitContainer1.Panel1MinSize)
                splitContainer1.SplitterDistance = splitContainer1.Width - _minimumSidePanelSize;
        }

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Protected so derived controls can reach the grid directly.
        /// </summary>
        protected GridViewControl _listControlControl1;
        private GroupBox groupBox2;
        public SplitContainer splitContainer1;
        private Panel panel1;
        protected AvailableSectionsScrollableControl availableSectionsScrollableControl1;
        private Panel checkAllPanel;
        private CheckBox checkAll;
        private ToolStrip toolStrip1;
        private ToolStripButton saveButton;
        private ToolStripButton loadButton;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the grid fills Panel1, and Panel2 holds the toolbar above the
        /// column-visibility group with its check-all row. The handlers for splitter resize and the
        /// two buttons are wired here, and the constructor wires the rest afterwards.
        /// </summary>
        private void InitializeComponent()
        {
            SectionFactory sectionFactory1 = new SectionFactory();
            this.panel1 = new Panel();
            this.splitContainer1 = new SplitContainer();
            this.groupBox2 = new GroupBox();
            this.checkAllPanel = new Panel();
            this.checkAll = new CheckBox();
            this.toolStrip1 = new ToolStrip();
            this.saveButton = new ToolStripButton();
            this.loadButton = new ToolStripButton();
            this._listControlControl1 = new GridViewControl();
            this.availableSectionsScrollableControl1 = new AvailableSectionsScrollableControl();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.checkAllPanel.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.splitContainer1);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(616, 323);
            this.panel1.TabIndex = 60;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = SystemColors.Control;
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Location = new Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this._listControlControl1);
            this.splitContainer1.Panel2.Controls.Add(this.groupBox2);
            this.splitContainer1.Panel2.Controls.Add(this.toolStrip1);
            this.splitContainer1.Size = new Size(614, 321);
            this.splitContainer1.SplitterDistance = 481;
            this.splitContainer1.SplitterWidth = 6;
            this.splitContainer1.TabIndex = 59;
            this.splitContainer1.Resize += new EventHandler(this.splitContainer1_Resize);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.availableSectionsScrollableControl1);
            this.groupBox2.Controls.Add(this.checkAllPanel);
            this.groupBox2.Dock = DockStyle.Fill;
            this.groupBox2.Location = new Point(0, 25);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(127, 296);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Видимые столбцы:";
            // 
            // checkAllPanel
            // 
            this.checkAllPanel.Controls.Add(this.checkAll);
            this.checkAllPanel.Dock = DockStyle.Top;
            this.checkAllPanel.Location = new Point(3, 17);
            this.checkAllPanel.Name = "checkAllPanel";
            this.checkAllPanel.Size = new Size(121, 22);
            this.checkAllPanel.TabIndex = 4;
            // 
            // checkAll
            // 
            this.checkAll.AutoSize = true;
            this.checkAll.Location = new Point(3, 3);
            this.checkAll.Name = "checkAll";
            this.checkAll.Size = new Size(97, 17);
            this.checkAll.TabIndex = 2;
            this.checkAll.Text = "Выделить все";
            this.checkAll.UseVisualStyleBackColor = true;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
                this.saveButton,
                this.loadButton});
            this.toolStrip1.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(127, 25);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // saveButton
            // 
            this.saveButton.AutoToolTip = false;
            this.saveButton.Image = Resource1.save1;
            this.saveButton.ImageTransparentColor = Color.Magenta;
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new Size(139, 20);
            this.saveButton.Text = "Сохранить фильтры";
            this.saveButton.Click += new EventHandler(this.saveButton_Click_1);
            // 
            // loadButton
            // 
            this.loadButton.AutoToolTip = false;
            this.loadButton.Image = Resource1.download1;
            this.loadButton.ImageTransparentColor = Color.Magenta;
            this.loadButton.Name = "loadButton";
            this.loadButton.Size = new Size(127, 20);
            this.loadButton.Text = "Открыть фильтры";
            this.loadButton.Click += new EventHandler(this.loadButton_Click);
            // 
            // _listControlControl1
            // 
            this._listControlControl1.AllowDrop = true;
            this._listControlControl1.AllowRowDragDrop = false;
            this._listControlControl1.AllowSorting = true;
            this._listControlControl1.AlternatingRowColor = null;
            this._listControlControl1.Dock = DockStyle.Fill;
            this._listControlControl1.FocusedItem = null;
            this._listControlControl1.GroupSectionBrush = null;
            this._listControlControl1.GroupSectionFont = null;
            this._listControlControl1.GroupSectionForeColor = SystemColors.WindowText;
            this._listControlControl1.GroupSectionText = "кол-во";
            this._listControlControl1.GroupSectionTextBrush = null;
            this._listControlControl1.GroupSectionVerticalAlignment = GdiPlusEx.VAlignment.Top;
            this._listControlControl1.IndentColor = Color.LightGoldenrodYellow;
            this._listControlControl1.ItemType = null;
            this._listControlControl1.Location = new Point(0, 0);
            this._listControlControl1.MultiSelect = true;
            this._listControlControl1.Name = "_listControlControl1";
            this._listControlControl1.OlapMode = false;
            this._listControlControl1.RowTextColorItemAccessor = null;
            this._listControlControl1.SectionFactory = sectionFactory1;
            this._listControlControl1.SeparatorColor = Color.FromArgb(123, 164, 224);
            this._listControlControl1.ShowCustomizeSection = true;
            this._listControlControl1.ShowHeaderSection = true;
            this._listControlControl1.Size = new Size(481, 321);
            this._listControlControl1.TabIndex = 4;
            // 
            // availableSectionsScrollableControl1
            // 
            this.availableSectionsScrollableControl1.Dock = DockStyle.Fill;
            this.availableSectionsScrollableControl1.Location = new Point(3, 39);
            this.availableSectionsScrollableControl1.Name = "availableSectionsScrollableControl1";
            this.availableSectionsScrollableControl1.Size = new Size(121, 254);
            this.availableSectionsScrollableControl1.TabIndex = 5;
            // 
            // PGridView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "PGridView";
            this.Size = new Size(616, 323);
            this.panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.checkAllPanel.ResumeLayout(false);
            this.checkAllPanel.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
