using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using Mirivex.Controls.GroupList.ItemsTree;
using Mirivex.Controls.DXGrid;
using Mirivex.UICommon;

namespace Mirivex.Controls.GroupList
{
    /// <summary>
    /// The grouping list of the analytics windows: rows described by a ColumnBuilder, kept in the
    /// order of the given comparer, with grouping (OLAP mode), a column panel, row colouring, and
    /// selection and double-click events. Shown through the DXGridView grid.
    /// </summary>
    public class MirivexGroupList : XtraUserControl
    {
        private readonly DXGridView grid;
        private readonly List<object> items = new List<object>();
        private readonly Dictionary<object, ItemsTreeOlapGroup> olapRows = new Dictionary<object, ItemsTreeOlapGroup>();
        private IList<Column> columns = new List<Column>();
        private IComparer<object> comparer;
        private Func<object, object> idAccessor = x => x;
        private bool refreshPending;
        private bool showColumnsSection;

        public event ObjectHandler<List<object>> SelectedObjectChanged;
        public event EntityIdActionHandler DoubleClicked;

        /// <summary>
        /// Row background by item; Color.Empty leaves the row uncoloured.
        /// </summary>
        public event Func<object, Color> AlternatingRowColor;

        public MirivexGroupList()
        {
            grid = new DXGridView { Dock = DockStyle.Fill, Name = "grid" };
            Controls.Add(grid);
            grid.SelectionChanged += (s, e) => SelectedObjectChanged?.Invoke(this, new ObjectEventArgs<List<object>>(SelectedObjects));
            grid.DoubleClicked += (s, e) =>
            {
                var ids = GetIds(SelectedObjects);
                if (ids.Count > 0)
                    DoubleClicked?.Invoke(this, new EntityIdSelectedEventArgs(ids));
            };
            grid.GetBackColorFunc = GetRowColor;
            grid.ColumnVisibleChanged += (s, e) => ScheduleRefresh();
        }

        public DXGridView GridView => grid;

        /// <summary>
        /// Grouping by columns with sums in the group rows; the records whose shown key columns agree
        /// make one row that shows their sums.
        /// </summary>
        public bool OlapMode
        {
            get { return grid.ShowGroupPanel; }
            set { grid.ShowGroupPanel = value; }
        }

        /// <summary>
        /// The side panel where the user picks the visible columns.
        /// </summary>
        public bool ShowColumnsSection
        {
            get { return showColumnsSection; }
            set
            {
                showColumnsSection = value;
                grid.ShowColumnsPanel(value);
            }
        }

        /// <summary>
        /// Data rows selected now (group rows are not included).
        /// </summary>
        public List<object> SelectedObjects => grid.GetSelectedItems<object>();

        /// <summary>
        /// The ids (by the accessor given to Init) of the given rows.
        /// </summary>
        public List<object> GetIds(IEnumerable<object> rows) => rows.Select(idAccessor).ToList();

        /// <summary>
        /// Sets the columns, the row order and the row id; the rows added before are dropped.
        /// </summary>
        public void Init<T>(ColumnBuilder<T> columnBuilder, Func<T, T, int> compareFunc, Func<T, object> idAccessor, bool showCustomizeSectionByDefault = false)
        {
            comparer = Comparer<object>.Create((x, y) => compareFunc((T)x, (T)y));
            this.idAccessor = o => idAccessor((T)o);
            items.Clear();
            columns = columnBuilder.Columns;
            // a merged row is its first record, whose summed columns read the merge's sums
            foreach (var c in columns.Where(c => c.IsOlapAggregatable()))
            {
                var value = c.ColumnItemAccessor;
                c.ColumnItemAccessor = x => olapRows.TryGetValue(x, out var row) ? (IComparable)row.GetValueForCompare(items, c) : value(x);
                c.ColumnFilter = c.ColumnFilter;
            }
            grid.Init(columnBuilder, idAccessor, false, true);
            if (showCustomizeSectionByDefault)
                ShowColumnsSection = true;
        }

        public void AddItem(object item)
        {
            var index = comparer == null ? items.Count : items.BinarySearch(item, comparer);
            if (index < 0)
                index = ~index;
            else
                while (index < items.Count && comparer.Compare(items[index], item) == 0)
                    index++;
            items.Insert(index, item);
            ScheduleRefresh();
        }

        public void ClearItems()
        {
            items.Clear();
            grid.ClearItems();
        }

        /// <summary>
        /// Rows added in a burst reach the grid once, after the burst.
        /// </summary>
        private void ScheduleRefresh()
        {
            if (refreshPending)
                return;
            refreshPending = true;
            if (IsHandleCreated)
                BeginInvoke(new Action(FlushItems));
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (refreshPending)
                BeginInvoke(new Action(FlushItems));
        }

        private void FlushItems()
        {
            if (!refreshPending)
                return;
            refreshPending = false;
            grid.SetItems(OlapMode ? MergeOlapRows() : items);
        }

        /// <summary>
        /// The items tree in OLAP mode: one row per set of records that agree in the key columns
        /// shown or grouped (the columns not summed), its sums taken over the set.
        /// </summary>
        private List<object> MergeOlapRows()
        {
            olapRows.Clear();
            var view = grid.GetGridView();
            var keys = columns.Where(c => !c.IsOlapAggregatable() && view.Columns.ColumnByName(c.Name) is GridColumn g && (g.Visible || g.GroupIndex >= 0)).ToList();
            var root = new ItemsTreeRoot();
            for (var i = 0; i < items.Count; i++)
                new ItemsTreeConstructor().Add(root, true, keys, new Column[0], i, items[i]);
            root.Visit(new AggregateTraverser(new ColumnList(columns), items));
            foreach (ItemsTreeOlapGroup row in root.Childs)
                olapRows[items[row.ItemsStart]] = row;
            return olapRows.Keys.ToList();
        }

        private Color? GetRowColor(object item)
        {
            var handler = AlternatingRowColor;
            if (handler == null)
                return null;
            var color = handler(item);
            return color.IsEmpty ? (Color?)null : color;
        }
    }
}
