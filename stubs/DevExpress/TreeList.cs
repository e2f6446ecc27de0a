// Stands in for DevExpress WinForms (DevExpress.XtraTreeList: TreeList over a self-referencing DataSource by
// KeyFieldName/ParentFieldName, shown in a TreeView; nodes, columns, hit info), written from the callers in this tree.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    /// <summary>
    /// Imitates the DevExpress tree list with a WinForms TreeView filling the control. Each node is
    /// one text line made of its visible columns' display texts joined by three spaces, so there
    /// are no column headers, no cell grid and no in-place editors. Nodes come from DataSource rows
    /// linked by key and parent fields (Reload) or from AppendNode. Render rebuilds the whole
    /// TreeView from them, and the muted flag keeps the view's own events from echoing back while
    /// it does. Many options and events are kept without effect.
    /// </summary>
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }
    public enum HitInfoType { None, Cell, Button, Row, RowIndicator, Column, ColumnEdge, Empty, StateImage, SelectImage, NodeCheckBox, ColumnPanel, ColumnButton, BehindColumn, RowIndent, Band, FilterPanel, HScrollBar, VScrollBar, SummaryFooter, RowFooter, AutoFilterRow }
    public enum FindMode { Default, Always, FindClick }
    public enum TreeListState { Regular, Editing, ColumnDragging, ColumnSizing, NodePressed, Design }
    public enum TreeListMultiSelectMode { RowSelect, CellSelect }
    public enum TreeLineStyle { None, Solid, Dark, Percent50, Light, Wide, Large }

    /// <summary>
    /// Render applies only ShowCheckBoxes, ShowRoot and ShowButtons, to the TreeView's check boxes,
    /// root lines and plus/minus buttons; the other view options are kept but change nothing here.
    /// </summary>
    public class TreeListOptionsView
    {
        public bool ShowColumns { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        public bool ShowHorzLines { get; set; } = true;
        public bool ShowVertLines { get; set; } = true;
        public bool ShowRoot { get; set; } = true;
        public bool ShowButtons { get; set; } = true;
        public bool ShowCheckBoxes { get; set; }
        public bool ShowAutoFilterRow { get; set; }
        public bool ShowFilterPanelMode { get; set; }
        public bool ShowSummaryFooter { get; set; }
        public bool ShowPreview { get; set; }
        public bool ShowIndentAsRowStyle { get; set; }
        public bool ShowFocusedFrame { get; set; } = true;
        public bool ShowBandsMode { get; set; }
        public bool AutoWidth { get; set; } = true;
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public TreeLineStyle TreeLineStyle { get; set; }
        public bool ShowTreeLines { get; set; } = true;
        public bool CheckBoxStyle { get; set; }
        public bool ShowHierarchyIndentationLines { get; set; }
        public bool ShowColumnHeaders => ShowColumns;
    }
    /// <summary>
    /// Only AutoPopulateColumns is read, by Reload when there are no columns yet; Editable,
    /// ReadOnly and the other behaviour options change nothing, as this tree never opens an editor.
    /// </summary>
    public class TreeListOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
        public DefaultBoolean AllowPixelScrolling { get; set; }
        public bool AllowExpandOnDblClick { get; set; } = true;
        public bool PopulateServiceColumns { get; set; }
        public bool AutoPopulateColumns { get; set; } = true;
        public bool EnableFiltering { get; set; }
        public bool ExpandNodesOnIncrementalSearch { get; set; }
        public bool AllowIncrementalSearch { get; set; }
        public bool AllowRecursiveNodeChecking { get; set; }
        public bool AutoNodeHeight { get; set; } = true;
        public bool ImmediateEditor { get; set; } = true;
        public bool CloseEditorOnLostFocus { get; set; } = true;
        public bool AllowIndeterminateCheckState { get; set; }
        public bool AutoChangeParent { get; set; } = true;
        public bool KeepSelectedOnClick { get; set; } = true;
        public bool ShowToolTips { get; set; } = true;
        public bool ExpandNodeOnDrag { get; set; }
        public bool AllowExpandAnimation { get; set; }
        public bool EnterMovesNextColumn { get; set; }
        public bool AllowCopyToClipboard { get; set; } = true;
        public DevExpress.Utils.EditorShowMode EditorShowMode { get; set; }
        public bool SmartMouseHover { get; set; }
        public bool ResizeNodes { get; set; } = true;
        public bool MoveOnEdit { get; set; }
        public bool ShowEditorOnMouseUp { get; set; }
    }
    /// <summary>
    /// This option class and the ones after it are kept but never read by the tree.
    /// </summary>
    public class TreeListOptionsSelection { public bool EnableAppearanceFocusedCell { get; set; } = true; public bool EnableAppearanceFocusedRow { get; set; } = true; public bool MultiSelect { get; set; } public TreeListMultiSelectMode MultiSelectMode { get; set; } public bool InvertSelection { get; set; } public bool UseIndicatorForSelection { get; set; } public bool SelectNodesOnRightClick { get; set; } }
    public class TreeListOptionsFind { public bool AllowFindPanel { get; set; } public bool AlwaysVisible { get; set; } public bool ShowCloseButton { get; set; } = true; public bool ShowClearButton { get; set; } = true; public bool ShowFindButton { get; set; } = true; public FindMode FindMode { get; set; } public int FindDelay { get; set; } public string FindNullPrompt { get; set; } public string FindFilterColumns { get; set; } = "*"; public bool HighlightFindResults { get; set; } = true; public bool ClearFindOnClose { get; set; } = true; public bool ExpandNodesOnIncrementalSearch { get; set; } public bool AllowIncrementalSearch { get; set; } }
    public class TreeListOptionsFilter { public bool AllowFilterEditor { get; set; } = true; public FilterMode FilterMode { get; set; } public bool AllowColumnMRUFilterList { get; set; } = true; public bool AllowMRUFilterList { get; set; } = true; public bool ShowAllValuesInFilterPopup { get; set; } public DefaultBoolean AllowAutoFilterConditionChange { get; set; } public bool AllowFilterIncrementalSearch { get; set; } }
    public enum FilterMode { Default, Standard, Smart, Extended, ParentBranch, EntireBranch, Matches }
    public class TreeListOptionsMenu { public bool EnableColumnMenu { get; set; } = true; public bool EnableFooterMenu { get; set; } = true; public bool ShowAutoFilterRowItem { get; set; } = true; }
    public class TreeListOptionsCustomization { public bool AllowColumnMoving { get; set; } = true; public bool AllowColumnResizing { get; set; } = true; public bool AllowSort { get; set; } = true; public bool AllowFilter { get; set; } = true; public bool AllowQuickHideColumns { get; set; } = true; public bool AllowBandMoving { get; set; } = true; public bool AllowBandResizing { get; set; } = true; }
    public class TreeListOptionsPrint { public bool PrintTree { get; set; } = true; public bool PrintHorzLines { get; set; } }
    public class TreeListOptionsLayout { public bool StoreAppearance { get; set; } public bool AddNewColumns { get; set; } = true; }
    public class TreeListOptionsClipboard { public DefaultBoolean AllowCopy { get; set; } public DefaultBoolean CopyColumnHeaders { get; set; } }
    public class TreeListOptionsNavigation { public bool AutoMoveRowFocus { get; set; } public bool EnterMovesNextColumn { get; set; } public bool UseTabKey { get; set; } }
    public class TreeListAppearanceCollection : XtraGrid.Views.Base.ViewAppearances { }

    /// <summary>Shows DataSource rows (or nodes added by code) as a tree.</summary>
    public class TreeList : UserControl, ISupportInitialize
    {
        private readonly TreeView view;
        private object dataSource;
        private string keyFieldName = "ID", parentFieldName = "ParentID";
        private int lockCount, reloadLockCount;
        private bool muted;
        private TreeListNode focusedNode;

        public TreeList()
        {
            Nodes = new TreeListNodes(this, null);
            Columns = new TreeListColumnCollection(this);
            view = new TreeView { Dock = DockStyle.Fill, HideSelection = false, FullRowSelect = true, BorderStyle = System.Windows.Forms.BorderStyle.None };
            view.AfterSelect += (s, e) => { if (!muted) SetFocusedNode(e.Node?.Tag as TreeListNode, true); };
            view.AfterCheck += (s, e) => { if (!muted && e.Node?.Tag is TreeListNode n) { n.CheckStateCore = e.Node.Checked ? CheckState.Checked : CheckState.Unchecked; AfterCheckNode?.Invoke(this, new NodeEventArgs(n)); } };
            view.AfterExpand += (s, e) => { if (e.Node?.Tag is TreeListNode n) { n.ExpandedCore = true; AfterExpand?.Invoke(this, new NodeEventArgs(n)); } };
            view.AfterCollapse += (s, e) => { if (e.Node?.Tag is TreeListNode n) { n.ExpandedCore = false; AfterCollapse?.Invoke(this, new NodeEventArgs(n)); } };
            view.BeforeExpand += (s, e) => { if (e.Node?.Tag is TreeListNode n && BeforeExpand != null) { var a = new BeforeExpandEventArgs(n); BeforeExpand(this, a); e.Cancel = !a.CanExpand; } };
            view.KeyDown += (s, e) => OnKeyDown(e);
            view.KeyUp += (s, e) => OnKeyUp(e);
            view.KeyPress += (s, e) => OnKeyPress(e);
            view.MouseDown += (s, e) => OnMouseDown(e);
            view.MouseUp += (s, e) => OnMouseUp(e);
            view.MouseClick += (s, e) => { OpenHyperlinkAt(e); OnMouseClick(e); };
            view.MouseDoubleClick += (s, e) => OnMouseDoubleClick(e);
            view.DoubleClick += (s, e) => OnDoubleClick(e);
            view.Click += (s, e) => OnClick(e);
            view.MouseMove += (s, e) => OnMouseMove(e);
            view.DrawNode += DrawHtmlNode;
            Controls.Add(view);
        }

        public TreeListNodes Nodes { get; }
        public TreeListColumnCollection Columns { get; }
        public Columns.TreeListBandCollection Bands { get; } = new Columns.TreeListBandCollection();
        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
        public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();
        public TreeListOptionsFind OptionsFind { get; } = new TreeListOptionsFind();
        public TreeListOptionsFilter OptionsFilter { get; } = new TreeListOptionsFilter();
        public TreeListOptionsMenu OptionsMenu { get; } = new TreeListOptionsMenu();
        public TreeListOptionsCustomization OptionsCustomization { get; } = new TreeListOptionsCustomization();
        public TreeListOptionsPrint OptionsPrint { get; } = new TreeListOptionsPrint();
        public TreeListOptionsLayout OptionsLayout { get; } = new TreeListOptionsLayout();
        public TreeListOptionsClipboard OptionsClipboard { get; } = new TreeListOptionsClipboard();
        public TreeListOptionsNavigation OptionsNavigation { get; } = new TreeListOptionsNavigation();
        public TreeListAppearanceCollection Appearance { get; } = new TreeListAppearanceCollection();
        public XtraEditors.Repository.RepositoryItemCollection RepositoryItems { get; } = new XtraEditors.Repository.RepositoryItemCollection();
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel(null);
        public ToolTipController ToolTipController { get; set; }
        public object MenuManager { get; set; }
        public object SelectImageList { get; set; }
        public object StateImageList { get; set; }
        public new XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
        public int ColumnPanelRowHeight { get; set; }
        public int RowHeight { get; set; }
        public int TreeLevelWidth { get; set; }
        public string PreviewFieldName { get; set; }
        public string ImageIndexFieldName { get; set; }
        public string CheckBoxFieldName { get; set; }
        public object RootValue { get; set; } = 0;
        public bool ActiveFilterEnabled { get; set; } = true;
        public string ActiveFilterString { get; set; }
        public string FindFilterText { get; set; }
        public string DataMember { get; set; }
        /// <summary>
        /// State is always Regular and ActiveEditor always null, because no in-place editor is ever
        /// opened and ShowEditor, PostEditor and the like do nothing; DevExpress reports Editing
        /// and the open editor while a cell is edited.
        /// </summary>
        public TreeListState State => TreeListState.Regular;
        public bool IsLookUpMode { get; set; }
        public string KeyFieldName { get => keyFieldName; set { keyFieldName = value; Reload(); } }
        public string ParentFieldName { get => parentFieldName; set { parentFieldName = value; Reload(); } }
        public object DataSource { get => dataSource; set { dataSource = value; Reload(); DataSourceChanged?.Invoke(this, EventArgs.Empty); } }
        public int AllNodesCount => AllNodes().Count();
        public TreeListColumn FocusedColumn { get; set; }
        public TreeListNode Selection0 => focusedNode;
        /// <summary>
        /// Each read builds a new list holding at most the focused node, so adding to or clearing
        /// it changes nothing in the tree; DevExpress with MultiSelect keeps a live selection of
        /// several nodes.
        /// </summary>
        public TreeListMultiSelection Selection => new TreeListMultiSelection(focusedNode == null ? new List<TreeListNode>() : new List<TreeListNode> { focusedNode });
        public BaseEdit ActiveEditor => null;
        public object EditingValue { get; set; }
        public bool IsEmpty => Nodes.Count == 0;
        /// <summary>
        /// Always the first root node, whatever the scroll position, where DevExpress gives the
        /// node at the top of the scrolled view.
        /// </summary>
        public TreeListNode TopVisibleNode => Nodes.Count > 0 ? Nodes[0] : null;

        public event FocusedNodeChangedEventHandler FocusedNodeChanged;
        public event BeforeFocusNodeEventHandler BeforeFocusNode;
        public event NodeEventHandler AfterCheckNode;
        /// <summary>
        /// Never raised: a check from the view sets the state and then raises AfterCheckNode with
        /// no chance to cancel, where DevExpress raises BeforeCheckNode first and lets CanCheck
        /// refuse the change.
        /// </summary>
        public event CheckNodeEventHandler BeforeCheckNode;
        public event NodeEventHandler AfterExpand;
        public event NodeEventHandler AfterCollapse;
        public event BeforeExpandEventHandler BeforeExpand;
        /// <summary>
        /// Never raised, so a collapse cannot be refused, unlike DevExpress, where setting
        /// CanCollapse to false stops it.
        /// </summary>
        public event BeforeCollapseEventHandler BeforeCollapse;
        public event CellValueChangedEventHandler CellValueChanged;
        /// <summary>
        /// Of the events from here down, only CustomColumnDisplayText, SelectionChanged,
        /// PopupMenuShowing, DataSourceChanged and NodesReloaded are ever raised by this stub. The
        /// drawing, style, image, editor, filter, custom-node, virtual-tree, compare, column-width
        /// and indicator events never fire, where DevExpress raises each during the matching step.
        /// </summary>
        public event CellValueChangedEventHandler CellValueChanging;
        public event CustomDrawColumnHeaderEventHandler CustomDrawColumnHeader;
        public event CustomDrawNodeCellEventHandler CustomDrawNodeCell;
        public event GetCustomNodeCellEditEventHandler CustomNodeCellEdit;
        public event GetNodeDisplayValueEventHandler CustomColumnDisplayText;
        public event GetStateImageEventHandler GetStateImage;
        public event GetSelectImageEventHandler GetSelectImage;
        public event NodeCellStyleEventHandler NodeCellStyle;
        public event EventHandler SelectionChanged;
        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public event CancelEventHandler ShowingEditor;
        public event EventHandler ShownEditor;
        public event EventHandler HiddenEditor;
        public event EventHandler DataSourceChanged;
        public event FilterNodeEventHandler FilterNode;
        public event CreateCustomNodeEventHandler CreateCustomNode;
        public event VirtualTreeGetChildNodesEventHandler VirtualTreeGetChildNodes;
        public event VirtualTreeGetCellValueEventHandler VirtualTreeGetCellValue;
        public event CompareNodeValuesEventHandler CompareNodeValues;
        public event EventHandler ColumnWidthChanged;
        public event CustomDrawEventHandlerShim CustomDrawNodeIndicator;
        public event EventHandler NodesReloaded;

        public void BeginInit() { }
        public void EndInit() { Reload(); }
        public void BeginUpdate() { lockCount++; view.BeginUpdate(); }
        public void EndUpdate() { if (lockCount > 0) lockCount--; view.EndUpdate(); if (lockCount == 0) Render(); }
        public void BeginUnboundLoad() { lockCount++; }
        public void EndUnboundLoad() { if (lockCount > 0) lockCount--; if (lockCount == 0) Render(); }
        public void LockReloadNodes() => reloadLockCount++;
        public void UnlockReloadNodes() { if (reloadLockCount > 0) reloadLockCount--; if (reloadLockCount == 0) Reload(); }
        public void RefreshDataSource() => Reload();
        public void ForceInitialize() => Reload();
        public void PopulateColumns() { Columns.Clear(); var rows = ListHelper.GetList(dataSource); if (rows.Count > 0) foreach (PropertyDescriptor p in TypeDescriptor.GetProperties(rows[0])) if (p.Name != keyFieldName && p.Name != parentFieldName) Columns.AddVisible(p.Name); }
        public void ClearNodes() { Nodes.Clear(); Render(); }

        /// <summary>Builds nodes from the data rows: children under the row whose key equals their parent value. BeginUpdate holds
        /// back only the drawing (EndUpdate draws the nodes built meanwhile); LockReloadNodes holds back the building.</summary>
        private void Reload()
        {
            if (reloadLockCount > 0) return;
            if (dataSource == null) { Render(); return; }
            var prevKey = focusedNode?.KeyValue;
            Nodes.ClearCore();
            var rows = ListHelper.GetList(dataSource).Cast<object>().ToList();
            if (Columns.Count == 0 && OptionsBehavior.AutoPopulateColumns && rows.Count > 0) PopulateColumns();
            var byKey = new Dictionary<object, TreeListNode>();
            var all = new List<Tuple<TreeListNode, object>>();
            int id = 0;
            foreach (var r in rows)
            {
                var key = ListHelper.GetMemberValue(r, keyFieldName);
                var node = new TreeListNode(id++, null) { TreeList = this, DataRow = r, KeyValue = key };
                if (key != null && !byKey.ContainsKey(key)) byKey[key] = node;
                all.Add(Tuple.Create(node, ListHelper.GetMemberValue(r, parentFieldName)));
            }
            foreach (var t in all)
            {
                var parentKey = t.Item2;
                TreeListNode parent = null;
                if (parentKey != null && !ListHelper.ValuesEqual(parentKey, RootValue) && byKey.TryGetValue(parentKey, out var p) && p != t.Item1) parent = p;
                else if (parentKey != null && !ListHelper.ValuesEqual(parentKey, RootValue)) parent = byKey.Where(kv => ListHelper.ValuesEqual(kv.Key, parentKey)).Select(kv => kv.Value).FirstOrDefault(n => n != t.Item1);
                (parent?.Nodes ?? Nodes).AddCore(t.Item1);
            }
            Render();
            NodesReloaded?.Invoke(this, EventArgs.Empty);
            var again = prevKey == null ? null : FindNodeByKeyID(prevKey);
            SetFocusedNode(again ?? (Nodes.Count > 0 ? Nodes[0] : null), true);
        }

        internal void Render()
        {
            if (lockCount > 0) return;
            muted = true;
            try
            {
                view.BeginUpdate();
                view.Nodes.Clear();
                view.CheckBoxes = OptionsView.ShowCheckBoxes;
                view.ShowRootLines = OptionsView.ShowRoot;
                view.ShowPlusMinus = OptionsView.ShowButtons;
                view.DrawMode = Columns.Cast<TreeListColumn>().Any(c => IsHtml(c) || IsHypertext(c)) ? TreeViewDrawMode.OwnerDrawText : TreeViewDrawMode.Normal;
                void Add(TreeNodeCollection target, TreeListNodes source)
                {
                    foreach (TreeListNode n in source)
                    {
                        if (!n.Visible) continue;
                        var tn = new TreeNode(NodeText(n)) { Tag = n, Checked = n.Checked };
                        n.ViewNode = tn;
                        target.Add(tn);
                        Add(tn.Nodes, n.Nodes);
                        if (n.Expanded) tn.Expand();
                    }
                }
                Add(view.Nodes, Nodes);
                if (focusedNode?.ViewNode != null && focusedNode.ViewNode.TreeView == view) view.SelectedNode = focusedNode.ViewNode;
            }
            finally { view.EndUpdate(); muted = false; }
        }
        internal string NodeText(TreeListNode n)
        {
            var cols = Columns.Cast<TreeListColumn>().Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
            if (cols.Count == 0) return Convert.ToString(n.GetValue(0));
            return OneLine(string.Join("   ", cols.Select(c => GetNodeDisplayText(n, c)).Where(s => !string.IsNullOrEmpty(s))));
        }
        /// <summary>A row is one line high: a cell's line breaks become spaces (else the row shows a slice of its lines).</summary>
        private static string OneLine(string s) => System.Text.RegularExpressions.Regex.Replace(s, "[\r\n]+", " ");
        private static bool IsHtml(TreeListColumn c) => c.Visible && c.ColumnEdit is XtraEditors.Repository.RepositoryItemRichTextEdit r && r.DocumentFormat == XtraRichEdit.DocumentFormat.Html;
        private static bool IsHypertext(TreeListColumn c) => c.Visible && c.ColumnEdit is XtraEditors.Repository.RepositoryItemHypertextLabel;
        /// <summary>A row's text where a column shows HTML or hypertext links: drawn piece by piece, the pieces between &lt;b&gt; and
        /// &lt;/b&gt; in bold, a link (&lt;href=value&gt;text&lt;/href&gt;) underlined in blue.</summary>
        private void DrawHtmlNode(object sender, DrawTreeNodeEventArgs e)
        {
            if (!(e.Node.Tag is TreeListNode n)) { e.DrawDefault = true; return; }
            var selected = (e.State & TreeNodeStates.Selected) != 0;
            if (selected) e.Graphics.FillRectangle(SystemBrushes.Highlight, e.Bounds.X, e.Bounds.Y, view.ClientSize.Width - e.Bounds.X, e.Bounds.Height);
            using (var brush = new SolidBrush(selected ? SystemColors.HighlightText : view.ForeColor))
            using (var linkBrush = new SolidBrush(selected ? SystemColors.HighlightText : Color.Blue))
                LayOutHtmlNode(n, e.Graphics, e.Bounds.X, (column, link, text, font, x, width) =>
                {
                    e.Graphics.DrawString(text, font, link == null ? brush : linkBrush, x, e.Bounds.Y + 1, HtmlFormat);
                    return false;
                });
        }
        private static readonly StringFormat HtmlFormat = new StringFormat(StringFormat.GenericTypographic) { FormatFlags = StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.NoWrap };
        /// <summary>Lays the row's pieces out from <paramref name="x"/> as <see cref="DrawHtmlNode"/> draws them, handing each to
        /// <paramref name="piece"/> (its column, its link or null, text, font, left and width) until that returns true.</summary>
        private void LayOutHtmlNode(TreeListNode n, Graphics g, float x, Func<TreeListColumn, string, string, Font, float, float, bool> piece)
        {
            var cols = Columns.Cast<TreeListColumn>().Where(c => c.Visible).OrderBy(c => c.VisibleIndex)
                .Select(c => Tuple.Create(c, IsHtml(c) || IsHypertext(c) ? Convert.ToString(n.GetValue(c)) : GetNodeDisplayText(n, c))).Where(t => !string.IsNullOrEmpty(t.Item2)).ToList();
            var bold = false;
            string link = null;
            using (var boldFont = new Font(view.Font, FontStyle.Bold))
            using (var linkFont = new Font(view.Font, FontStyle.Underline))
                for (var i = 0; i < cols.Count; i++)
                    foreach (var part in System.Text.RegularExpressions.Regex.Split((i > 0 ? "   " : "") + cols[i].Item2, "(</?b>|<href[^>]*>|</href>)"))
                    {
                        if (part == "<b>" || part == "</b>") { bold = part == "<b>"; continue; }
                        if (part.StartsWith("<href") || part == "</href>") { link = DxHtml.FirstLink(part); continue; }
                        var text = OneLine(DxHtml.Strip(part));
                        var font = link != null && IsHypertext(cols[i].Item1) ? linkFont : bold ? boldFont : view.Font;
                        var width = g.MeasureString(text, font, PointF.Empty, HtmlFormat).Width;
                        if (piece(cols[i].Item1, IsHypertext(cols[i].Item1) ? link : null, text, font, x, width)) return;
                        x += width;
                    }
        }
        /// <summary>A click on a link in a hypertext label's cell raises the label's OpenHyperlink with the link's value.</summary>
        private void OpenHyperlinkAt(MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || !(view.HitTest(e.Location).Node is TreeNode tn) || !(tn.Tag is TreeListNode n) || view.DrawMode == TreeViewDrawMode.Normal) return;
            using (var g = view.CreateGraphics())
                LayOutHtmlNode(n, g, tn.Bounds.X, (column, link, text, font, x, width) =>
                {
                    if (link == null || e.X < x || e.X >= x + width) return e.X < x;
                    ((XtraEditors.Repository.RepositoryItemHypertextLabel)column.ColumnEdit).RaiseOpenHyperlink(this, new HyperlinkClickEventArgs { Link = link, Text = text, MouseArgs = e });
                    return true;
                });
        }
        internal void NodeChanged(TreeListNode n) { if (n.ViewNode != null && !muted) { muted = true; try { n.ViewNode.Text = NodeText(n); n.ViewNode.Checked = n.Checked; } finally { muted = false; } } }
        internal void NodeExpandChanged(TreeListNode n) { if (n.ViewNode != null) { if (n.Expanded) n.ViewNode.Expand(); else n.ViewNode.Collapse(); } }

        public TreeListNode FocusedNode { get => focusedNode; set => SetFocusedNode(value, false); }
        private void SetFocusedNode(TreeListNode node, bool fromView)
        {
            if (node == focusedNode) return;
            if (BeforeFocusNode != null) { var b = new BeforeFocusNodeEventArgs(focusedNode, node); BeforeFocusNode(this, b); if (!b.CanFocus) { Render(); return; } }
            var old = focusedNode;
            focusedNode = node;
            if (!fromView && node?.ViewNode != null) { muted = true; try { view.SelectedNode = node.ViewNode; } finally { muted = false; } }
            FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(old, node));
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }
        public object GetDataRecordByNode(TreeListNode node) => node?.DataRow;
        public object GetRow(int nodeId) => FindNodeByID(nodeId)?.DataRow;
        public object GetFocusedRow() => focusedNode?.DataRow;
        public object GetFocusedRowCellValue(TreeListColumn column) => focusedNode?.GetValue(column);
        public object GetFocusedRowCellValue(string fieldName) => focusedNode?.GetValue(fieldName);
        public string GetFocusedDisplayText() => FocusedColumn == null || focusedNode == null ? "" : GetNodeDisplayText(focusedNode, FocusedColumn);
        public IEnumerable<TreeListNode> AllNodes() { foreach (TreeListNode n in Nodes) { yield return n; foreach (var d in n.Descendants()) yield return d; } }
        public TreeListNode FindNodeByKeyID(object key) => AllNodes().FirstOrDefault(n => ListHelper.ValuesEqual(n.KeyValue, key));
        public TreeListNode FindNodeByID(int id) => AllNodes().FirstOrDefault(n => n.Id == id);
        public TreeListNode FindNodeByFieldValue(string field, object value) => AllNodes().FirstOrDefault(n => ListHelper.ValuesEqual(n.GetValue(field), value));
        public TreeListNode FindNode(Predicate<TreeListNode> match) => AllNodes().FirstOrDefault(n => match(n));
        public TreeListNode GetNodeByVisibleIndex(int index) => AllNodes().Where(n => n.IsVisibleInTree).ElementAtOrDefault(index);
        public int GetVisibleIndexByNode(TreeListNode node) => AllNodes().Where(n => n.IsVisibleInTree).ToList().IndexOf(node);
        public List<TreeListNode> GetAllCheckedNodes() => AllNodes().Where(n => n.Checked).ToList();
        public List<TreeListNode> GetNodeList() => AllNodes().ToList();
        public void SetNodeCheckState(TreeListNode node, CheckState state) { node.CheckState = state; }
        public void SetNodeCheckState(TreeListNode node, CheckState state, bool recursive) { node.CheckState = state; if (recursive) foreach (var d in node.Descendants()) d.CheckState = state; }
        public void CheckAll() { foreach (var n in AllNodes()) n.Checked = true; }
        public void UncheckAll() { foreach (var n in AllNodes()) n.Checked = false; }
        public void ExpandAll() { foreach (var n in AllNodes()) n.ExpandedCore = true; Render(); }
        public void CollapseAll() { foreach (var n in AllNodes()) n.ExpandedCore = false; Render(); }
        public void ExpandToLevel(int level) { foreach (var n in AllNodes()) n.ExpandedCore = n.Level < level; Render(); }
        public void MoveNext() { var l = AllNodes().Where(n => n.IsVisibleInTree).ToList(); var i = l.IndexOf(focusedNode); if (i + 1 < l.Count) FocusedNode = l[i + 1]; }
        public void MovePrev() { var l = AllNodes().Where(n => n.IsVisibleInTree).ToList(); var i = l.IndexOf(focusedNode); if (i > 0) FocusedNode = l[i - 1]; }
        public void MoveNextVisible() => MoveNext();
        public void MovePrevVisible() => MovePrev();
        public void MoveFirst() { if (Nodes.Count > 0) FocusedNode = Nodes[0]; }
        public void MoveLast() { var l = AllNodes().Where(n => n.IsVisibleInTree).ToList(); if (l.Count > 0) FocusedNode = l[l.Count - 1]; }
        public void MakeNodeVisible(TreeListNode node) { node?.ViewNode?.EnsureVisible(); }
        public void SelectNode(TreeListNode node) => FocusedNode = node;
        /// <summary>
        /// The multi-selection calls do nothing here, since only the focused node counts as
        /// selected, unlike DevExpress with MultiSelect on.
        /// </summary>
        public void SelectNodes(IEnumerable<TreeListNode> nodes) { }
        public void UnselectNode(TreeListNode node) { }
        public void SelectAll() { }
        public void ClearSelection() { }
        public void SetFocusedNode(TreeListNode node) => FocusedNode = node;
        public void SetFocusedValue(object value) { if (focusedNode != null && FocusedColumn != null) focusedNode.SetValue(FocusedColumn, value); }
        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode) => AppendNode(nodeData, parentNode, null);
        public TreeListNode AppendNode(object nodeData, int parentNodeId) => AppendNode(nodeData, FindNodeByID(parentNodeId), null);
        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode, object tag)
        {
            var node = new TreeListNode(AllNodes().Select(n => n.Id).DefaultIfEmpty(-1).Max() + 1, null) { TreeList = this, Tag = tag };
            if (nodeData is object[] values) node.Values = values;
            else node.DataRow = nodeData;
            (parentNode?.Nodes ?? Nodes).AddCore(node);
            if (lockCount == 0) Render();
            return node;
        }
        public void DeleteNode(TreeListNode node) { if (node == null) return; (node.ParentNode?.Nodes ?? Nodes).RemoveCore(node); if (focusedNode == node) SetFocusedNode(null, true); Render(); }
        public void DeleteSelectedNodes() => DeleteNode(focusedNode);
        public void RefreshNode(TreeListNode node) { if (node != null) NodeChanged(node); }
        public void RefreshCell(TreeListNode node, TreeListColumn column) => RefreshNode(node);
        public void InvalidateNode(TreeListNode node) => RefreshNode(node);
        public void InvalidateNodes() => Render();
        public void LayoutChanged() => Render();
        public void BestFitColumns() { }
        public void BestFitColumns(bool a) { }
        public void PostEditor() { }
        public void CloseEditor() { }
        public void ShowEditor() { }
        public void HideEditor() { }
        public void ShowFindPanel() { }
        public void HideFindPanel() { }
        /// <summary>
        /// Only stores the text. Neither the find text, ActiveFilterString nor the columns' sort
        /// orders are ever applied, so every visible node shows in data order, where DevExpress
        /// filters and sorts the nodes.
        /// </summary>
        public void ApplyFindFilter(string text) { FindFilterText = text; }
        public void ClearFindFilter() { }
        public void ClearColumnsFilter() { }
        public void ClearSorting() { }
        /// <summary>
        /// The exports and printing do nothing: no file is written at the path and nothing is
        /// printed or previewed, unlike DevExpress, which exports or prints the tree's contents.
        /// </summary>
        public void ExportToXlsx(string path) { }
        public void ExportToXls(string path) { }
        public void ShowPrintPreview() { }
        public void Print() { }
        public TreeListHitInfo CalcHitInfo(Point p)
        {
            var hi = new TreeListHitInfo();
            var t = view.HitTest(p);
            // Column is always the first column (or null), whatever the point's x, and header,
            // indicator and panel areas are never reported; DevExpress gives the column and area
            // under the point.
            if (t.Node?.Tag is TreeListNode n) { hi.Node = n; hi.HitInfoType = t.Location == TreeViewHitTestLocations.PlusMinus ? HitInfoType.Button : t.Location == TreeViewHitTestLocations.StateImage ? HitInfoType.NodeCheckBox : HitInfoType.Cell; hi.Column = Columns.Count > 0 ? Columns[0] : null; }
            else hi.HitInfoType = HitInfoType.Empty;
            hi.MousePoint = p;
            return hi;
        }
        public string GetNodeDisplayText(TreeListNode node, TreeListColumn column)
        {
            var v = node.GetValue(column);
            var text = column.ColumnEdit != null ? column.ColumnEdit.GetDisplayText(v) : (v == null ? "" : column.Format.GetDisplayText(v));
            if (CustomColumnDisplayText != null) { var e = new GetNodeDisplayValueEventArgs(node, column, v) { DisplayTextShim = text }; CustomColumnDisplayText(this, e); text = e.DisplayTextShim ?? (e.Value == v ? text : Convert.ToString(e.Value)); }
            return text;
        }
        public string GetNodeDisplayText(TreeListNode node, string fieldName) { var c = Columns[fieldName]; return c == null ? Convert.ToString(node.GetValue(fieldName)) : GetNodeDisplayText(node, c); }
        public string GetNodeDisplayText(TreeListNode node, int columnIndex) => columnIndex >= 0 && columnIndex < Columns.Count ? GetNodeDisplayText(node, Columns[columnIndex]) : "";
        internal void RaiseCellValueChanged(TreeListNode n, TreeListColumn c, object value) => CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(c, n, value));
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Right && PopupMenuShowing != null)
            {
                var menu = new Menu.TreeListMenu(this);
                // MenuType keeps its default, Column, even for a right-click on a node; DevExpress
                // sets it to where the click fell, such as Node for a row.
                var args = new PopupMenuShowingEventArgs(menu, e.Location) { HitInfo = CalcHitInfo(e.Location) };
                PopupMenuShowing(this, args);
                if (args.Allow && menu.Items.Count > 0) menu.ShowPopup(this, e.Location);
            }
        }
    }
    public class TreeListMultiSelection : List<TreeListNode> { public TreeListMultiSelection(IEnumerable<TreeListNode> n) : base(n) { } public void Set(TreeListNode n) { Clear(); Add(n); } public void Set(IEnumerable<TreeListNode> n) { Clear(); AddRange(n); } public void UnselectAll() => Clear(); public void SelectAll() { } }

    public class TreeListHitInfo
    {
        public TreeListNode Node { get; set; }
        public TreeListColumn Column { get; set; }
        public HitInfoType HitInfoType { get; set; }
        public Point MousePoint { get; set; }
        public bool InRow => Node != null;
        public bool InRowCell => Node != null && HitInfoType == HitInfoType.Cell;
        public bool InColumn => HitInfoType == HitInfoType.Column;
        public bool InColumnPanel => HitInfoType == HitInfoType.Column || HitInfoType == HitInfoType.ColumnPanel;
        public Rectangle Bounds { get; set; }
        public Columns.TreeListBand Band { get; set; }
    }
    public class TreeListCellToolTipInfo { public TreeListCellToolTipInfo(TreeListNode node, TreeListColumn column, object obj) { Node = node; Column = column; Object = obj; } public TreeListNode Node { get; } public TreeListColumn Column { get; } public object Object { get; } }

    public class NodeEventArgs : EventArgs { public NodeEventArgs(TreeListNode node) { Node = node; } public TreeListNode Node { get; } }
    public delegate void NodeEventHandler(object sender, NodeEventArgs e);
    public class FocusedNodeChangedEventArgs : NodeEventArgs { public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node) : base(node) { OldNode = oldNode; } public TreeListNode OldNode { get; } }
    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);
    public class BeforeFocusNodeEventArgs : EventArgs { public BeforeFocusNodeEventArgs(TreeListNode oldNode, TreeListNode node) { OldNode = oldNode; Node = node; } public TreeListNode OldNode { get; } public TreeListNode Node { get; } public bool CanFocus { get; set; } = true; }
    public delegate void BeforeFocusNodeEventHandler(object sender, BeforeFocusNodeEventArgs e);
    public class CheckNodeEventArgs : NodeEventArgs { public CheckNodeEventArgs(TreeListNode n, CheckState prev, CheckState state) : base(n) { PrevState = prev; State = state; } public CheckState PrevState { get; } public CheckState State { get; set; } public bool CanCheck { get; set; } = true; }
    public delegate void CheckNodeEventHandler(object sender, CheckNodeEventArgs e);
    public class BeforeExpandEventArgs : NodeEventArgs { public BeforeExpandEventArgs(TreeListNode n) : base(n) { } public bool CanExpand { get; set; } = true; }
    public delegate void BeforeExpandEventHandler(object sender, BeforeExpandEventArgs e);
    public class BeforeCollapseEventArgs : NodeEventArgs { public BeforeCollapseEventArgs(TreeListNode n) : base(n) { } public bool CanCollapse { get; set; } = true; }
    public delegate void BeforeCollapseEventHandler(object sender, BeforeCollapseEventArgs e);
    public class CellValueChangedEventArgs : NodeEventArgs { public CellValueChangedEventArgs(TreeListColumn c, TreeListNode n, object value) : base(n) { Column = c; Value = value; } public TreeListColumn Column { get; } public object Value { get; } }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
    public class CustomDrawColumnHeaderEventArgs : EventArgs { public Utils.Drawing.GraphicsCache Cache { get; set; } public Graphics Graphics => Cache?.Graphics; public Rectangle Bounds { get; set; } public TreeListColumn Column { get; set; } public AppearanceObject Appearance { get; } = new AppearanceObject(); public bool Handled { get; set; } public string Caption { get; set; } public Utils.Drawing.ObjectPainter Painter { get; set; } public Utils.Drawing.HeaderObjectInfoArgs ObjectArgs { get; set; } }
    public delegate void CustomDrawColumnHeaderEventHandler(object sender, CustomDrawColumnHeaderEventArgs e);
    public class CustomDrawNodeCellEventArgs : EventArgs { public Utils.Drawing.GraphicsCache Cache { get; set; } public Graphics Graphics => Cache?.Graphics; public Rectangle Bounds { get; set; } public TreeListColumn Column { get; set; } public TreeListNode Node { get; set; } public AppearanceObject Appearance { get; } = new AppearanceObject(); public bool Handled { get; set; } public string CellText { get; set; } public object CellValue { get; set; } }
    public delegate void CustomDrawNodeCellEventHandler(object sender, CustomDrawNodeCellEventArgs e);
    public delegate void CustomDrawEventHandlerShim(object sender, EventArgs e);
    public class GetCustomNodeCellEditEventArgs : EventArgs { public TreeListColumn Column { get; set; } public TreeListNode Node { get; set; } public XtraEditors.Repository.RepositoryItem RepositoryItem { get; set; } }
    public delegate void GetCustomNodeCellEditEventHandler(object sender, GetCustomNodeCellEditEventArgs e);
    public class GetNodeDisplayValueEventArgs : EventArgs { public GetNodeDisplayValueEventArgs(TreeListNode n, TreeListColumn c, object v) { Node = n; Column = c; Value = v; } public TreeListNode Node { get; } public TreeListColumn Column { get; } public object Value { get; set; } internal string DisplayTextShim { get; set; } public string DisplayText { get => DisplayTextShim; set => DisplayTextShim = value; } }
    public delegate void GetNodeDisplayValueEventHandler(object sender, GetNodeDisplayValueEventArgs e);
    public class GetStateImageEventArgs : NodeEventArgs { public GetStateImageEventArgs(TreeListNode n) : base(n) { } public int NodeImageIndex { get; set; } = -1; }
    public delegate void GetStateImageEventHandler(object sender, GetStateImageEventArgs e);
    public class GetSelectImageEventArgs : GetStateImageEventArgs { public GetSelectImageEventArgs(TreeListNode n) : base(n) { } public bool FocusedNode { get; set; } }
    public delegate void GetSelectImageEventHandler(object sender, GetSelectImageEventArgs e);
    public class NodeCellStyleEventArgs : NodeEventArgs { public NodeCellStyleEventArgs(TreeListNode n, TreeListColumn c) : base(n) { Column = c; } public TreeListColumn Column { get; } public AppearanceObject Appearance { get; } = new AppearanceObject(); }
    public delegate void NodeCellStyleEventHandler(object sender, NodeCellStyleEventArgs e);
    public class PopupMenuShowingEventArgs : EventArgs { public PopupMenuShowingEventArgs(Menu.TreeListMenu menu, Point p) { Menu = menu; Point = p; } public Menu.TreeListMenu Menu { get; } public Point Point { get; } public bool Allow { get; set; } = true; public TreeListHitInfo HitInfo { get; set; } public TreeListMenuType MenuType { get; set; } }
    public enum TreeListMenuType { Column, Footer, RowFooter, User, Node }
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);
    public class FilterNodeEventArgs : NodeEventArgs { public FilterNodeEventArgs(TreeListNode n) : base(n) { } public bool Handled { get; set; } }
    public delegate void FilterNodeEventHandler(object sender, FilterNodeEventArgs e);
    public class CreateCustomNodeEventArgs : EventArgs { public int NodeID { get; set; } public TreeListNodes Owner { get; set; } public object Tag { get; set; } public TreeListNode Node { get; set; } }
    public delegate void CreateCustomNodeEventHandler(object sender, CreateCustomNodeEventArgs e);
    public class VirtualTreeGetChildNodesEventArgs : EventArgs { public object Node { get; set; } public IList Children { get; set; } }
    public delegate void VirtualTreeGetChildNodesEventHandler(object sender, VirtualTreeGetChildNodesEventArgs e);
    public class VirtualTreeGetCellValueEventArgs : EventArgs { public object Node { get; set; } public TreeListColumn Column { get; set; } public object CellData { get; set; } }
    public delegate void VirtualTreeGetCellValueEventHandler(object sender, VirtualTreeGetCellValueEventArgs e);
    public class CompareNodeValuesEventArgs : EventArgs { public TreeListNode Node1 { get; set; } public TreeListNode Node2 { get; set; } public object NodeValue1 { get; set; } public object NodeValue2 { get; set; } public TreeListColumn Column { get; set; } public int Result { get; set; } public SortOrder SortOrder { get; set; } }
    public delegate void CompareNodeValuesEventHandler(object sender, CompareNodeValuesEventArgs e);
}

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNode
    {
        private bool expanded;
        private CheckState checkState;
        /// <summary>
        /// The owner argument is ignored: the node gets its parent and tree only when a
        /// TreeListNodes adds it or TreeList is set, unlike DevExpress, which takes it as the
        /// collection the node belongs to.
        /// </summary>
        public TreeListNode(int id, TreeListNodes owner) { Id = id; }
        public int Id { get; }
        public TreeList TreeList { get; internal set; }
        public TreeListNodes Nodes => nodes ?? (nodes = new TreeListNodes(TreeList, this));
        private TreeListNodes nodes;
        public TreeListNode ParentNode { get; internal set; }
        public TreeListNode RootNode { get { var n = this; while (n.ParentNode != null) n = n.ParentNode; return n; } }
        public int Level => ParentNode == null ? 0 : ParentNode.Level + 1;
        public bool HasChildren => nodes != null && nodes.Count > 0;
        public object Tag { get; set; }
        /// <summary>
        /// Changing Visible does not redraw, so the node appears or goes only at the next Render
        /// (from EndUpdate, ExpandAll, LayoutChanged and the like), where DevExpress updates the
        /// view at once.
        /// </summary>
        public bool Visible { get; set; } = true;
        public bool Selected { get => TreeList?.FocusedNode == this; set { if (value && TreeList != null) TreeList.FocusedNode = this; } }
        public bool Focused => TreeList?.FocusedNode == this;
        public int ImageIndex { get; set; } = -1;
        public int SelectImageIndex { get; set; } = -1;
        public int StateImageIndex { get; set; } = -1;
        internal object DataRow { get; set; }
        internal object KeyValue { get; set; }
        internal object[] Values { get; set; }
        internal TreeNode ViewNode;
        public bool IsVisibleInTree { get { var p = ParentNode; while (p != null) { if (!p.Expanded) return false; p = p.ParentNode; } return Visible; } }
        public int Index => (ParentNode?.Nodes ?? TreeList?.Nodes)?.IndexOf(this) ?? -1;
        public bool Expanded { get => expanded; set { expanded = value; TreeList?.NodeExpandChanged(this); } }
        internal bool ExpandedCore { get => expanded; set => expanded = value; }
        public CheckState CheckState { get => checkState; set { checkState = value; TreeList?.NodeChanged(this); } }
        internal CheckState CheckStateCore { set => checkState = value; }
        public bool Checked { get => checkState == CheckState.Checked; set => CheckState = value ? CheckState.Checked : CheckState.Unchecked; }
        public object this[object columnKey] { get => columnKey is TreeListColumn c ? GetValue(c) : columnKey is int i ? GetValue(i) : GetValue(Convert.ToString(columnKey)); set { if (columnKey is TreeListColumn c) SetValue(c, value); else SetValue(Convert.ToString(columnKey), value); } }
        public object GetValue(TreeListColumn column) => column == null ? null : (Values != null && column.AbsoluteIndex >= 0 && column.AbsoluteIndex < Values.Length ? Values[column.AbsoluteIndex] : ListHelper.GetMemberValue(DataRow, column.FieldName));
        public object GetValue(string fieldName) { var c = TreeList?.Columns[fieldName]; return c != null ? GetValue(c) : ListHelper.GetMemberValue(DataRow, fieldName); }
        public object GetValue(int columnIndex) => Values != null ? (columnIndex >= 0 && columnIndex < Values.Length ? Values[columnIndex] : null) : (TreeList != null && columnIndex >= 0 && columnIndex < TreeList.Columns.Count ? GetValue(TreeList.Columns[columnIndex]) : null);
        public string GetDisplayText(TreeListColumn column) => TreeList?.GetNodeDisplayText(this, column) ?? Convert.ToString(GetValue(column));
        public string GetDisplayText(string fieldName) => TreeList?.GetNodeDisplayText(this, fieldName) ?? Convert.ToString(GetValue(fieldName));
        public string GetDisplayText(int index) => TreeList?.GetNodeDisplayText(this, index) ?? "";
        public void SetValue(TreeListColumn column, object value)
        {
            if (Values != null && column.AbsoluteIndex >= 0 && column.AbsoluteIndex < Values.Length) Values[column.AbsoluteIndex] = value; else ListHelper.SetMemberValue(DataRow, column.FieldName, value);
            TreeList?.NodeChanged(this);
            TreeList?.RaiseCellValueChanged(this, column, value);
        }
        public void SetValue(string fieldName, object value) { var c = TreeList?.Columns[fieldName]; if (c != null) SetValue(c, value); else { ListHelper.SetMemberValue(DataRow, fieldName, value); TreeList?.NodeChanged(this); } }
        public void SetValue(int columnIndex, object value) { if (TreeList != null && columnIndex >= 0 && columnIndex < TreeList.Columns.Count) SetValue(TreeList.Columns[columnIndex], value); }
        public IEnumerable<TreeListNode> Descendants() { if (nodes == null) yield break; foreach (TreeListNode n in nodes) { yield return n; foreach (var d in n.Descendants()) yield return d; } }
        public void Expand() => Expanded = true;
        public void Collapse() => Expanded = false;
        public void ExpandAll() { expanded = true; foreach (var d in Descendants()) d.ExpandedCore = true; TreeList?.Render(); }
        public void CollapseAll() { expanded = false; foreach (var d in Descendants()) d.ExpandedCore = false; TreeList?.Render(); }
        public TreeListNode NextNode => Index >= 0 && (ParentNode?.Nodes ?? TreeList.Nodes).Count > Index + 1 ? (ParentNode?.Nodes ?? TreeList.Nodes)[Index + 1] : null;
        public TreeListNode PrevNode => Index > 0 ? (ParentNode?.Nodes ?? TreeList.Nodes)[Index - 1] : null;
        public TreeListNode FirstNode => HasChildren ? nodes[0] : null;
        public TreeListNode LastNode => HasChildren ? nodes[nodes.Count - 1] : null;
    }

    public class TreeListNodes : IEnumerable<TreeListNode>, IEnumerable
    {
        private readonly List<TreeListNode> list = new List<TreeListNode>();
        private readonly TreeList tree;
        public TreeListNodes(TreeList tree, TreeListNode parent) { this.tree = tree; ParentNode = parent; }
        public TreeListNode ParentNode { get; }
        public TreeList TreeList => tree;
        public int Count => list.Count;
        public TreeListNode this[int i] => list[i];
        public TreeListNode FirstNode => list.FirstOrDefault();
        public TreeListNode LastNode => list.LastOrDefault();
        public TreeListNode Add(object nodeData) => (tree ?? ParentNode?.TreeList).AppendNode(nodeData, ParentNode);
        public TreeListNode Add(object[] values) => (tree ?? ParentNode?.TreeList).AppendNode(values, ParentNode);
        internal void AddCore(TreeListNode n) { n.ParentNode = ParentNode; if (n.TreeList == null) n.TreeList = tree ?? ParentNode?.TreeList; list.Add(n); }
        internal void RemoveCore(TreeListNode n) => list.Remove(n);
        internal void ClearCore() => list.Clear();
        public void Remove(TreeListNode n) { list.Remove(n); (tree ?? ParentNode?.TreeList)?.Render(); }
        /// <summary>
        /// Clears the list without a Render, so the view keeps showing the old rows until the next
        /// redraw, whereas TreeList.ClearNodes clears and redraws; DevExpress removes the rows from
        /// view at once.
        /// </summary>
        public void Clear() { list.Clear(); }
        public int IndexOf(TreeListNode n) => list.IndexOf(n);
        public bool Contains(TreeListNode n) => list.Contains(n);
        public IEnumerator<TreeListNode> GetEnumerator() => list.ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
namespace DevExpress.XtraTreeList.Nodes.Operations
{
    public abstract class TreeListOperation { public abstract void Execute(Nodes.TreeListNode node); public virtual bool NeedsVisitChildren(Nodes.TreeListNode node) => true; }
}

namespace DevExpress.XtraTreeList.Columns
{
    public enum FixedStyle { None, Left, Right }
    public class TreeListOptionsColumn { public bool AllowEdit { get; set; } = true; public bool ReadOnly { get; set; } public bool AllowSort { get; set; } = true; public bool AllowFocus { get; set; } = true; public bool AllowMove { get; set; } = true; public bool AllowSize { get; set; } = true; public bool FixedWidth { get; set; } public bool ShowInCustomizationForm { get; set; } = true; public bool AllowMoveToCustomizationForm { get; set; } = true; public bool ShowCaption { get; set; } = true; public bool Printable { get; set; } = true; public DefaultBoolean AllowFilter { get; set; } }
    public class TreeListOptionsColumnFilter { public bool AllowFilter { get; set; } = true; public bool AllowAutoFilter { get; set; } = true; }
    /// <summary>
    /// Caption, Width, Fixed, sorting and the appearance settings are kept but not shown, as the
    /// view has no header row or cell widths; only FieldName, Visible, VisibleIndex, ColumnEdit and
    /// Format shape the node's text.
    /// </summary>
    public class TreeListColumn
    {
        private string fieldName = "", caption = "";
        private bool visible;
        private int visibleIndex = -1;
        internal TreeList Tree;
        public TreeListColumn() { }
        public string Name { get; set; } = "";
        public string FieldName { get => fieldName; set { fieldName = value ?? ""; Tree?.Render(); } }
        public string Caption { get => caption; set { caption = value ?? ""; } }
        public bool Visible { get => visible; set { visible = value; if (value && visibleIndex < 0) visibleIndex = 0; Tree?.Render(); } }
        public int VisibleIndex { get => visible ? visibleIndex : -1; set { visibleIndex = value; visible = value >= 0; Tree?.Render(); } }
        public int Width { get; set; } = 75;
        public int MinWidth { get; set; }
        public int AbsoluteIndex => Tree?.Columns.IndexOf(this) ?? -1;
        public FixedStyle Fixed { get; set; }
        public SortOrder SortOrder { get; set; }
        public int SortIndex { get; set; } = -1;
        public object Tag { get; set; }
        public string ToolTip { get; set; }
        public XtraEditors.Repository.RepositoryItem ColumnEdit { get; set; }
        public FormatInfo Format { get; } = new FormatInfo();
        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();
        public TreeListOptionsColumnFilter OptionsFilter { get; } = new TreeListOptionsColumnFilter();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public DevExpress.Data.UnboundColumnType UnboundType { get; set; }
        public string UnboundExpression { get; set; }
        public TreeList TreeList => Tree;
        public string GetCaption() => string.IsNullOrEmpty(caption) ? fieldName : caption;
        public void BestFit() { }
        /// <summary>
        /// Always object here, whatever the field holds; DevExpress gives the type of the bound
        /// field's values.
        /// </summary>
        public Type ColumnType => typeof(object);
        public TreeListBand ParentBand { get; set; }
        public int RowIndex { get; set; }
    }
    public class TreeListColumnCollection : CollectionBase, IEnumerable<TreeListColumn>
    {
        private readonly TreeList tree;
        public TreeListColumnCollection(TreeList tree) { this.tree = tree; }
        public TreeListColumn this[int i] => (TreeListColumn)List[i];
        public TreeListColumn this[string fieldName] => this.FirstOrDefault(c => c.FieldName == fieldName) ?? this.FirstOrDefault(c => c.Name == fieldName);
        public TreeListColumn ColumnByFieldName(string fieldName) => this.FirstOrDefault(c => c.FieldName == fieldName);
        public TreeListColumn ColumnByName(string name) => this.FirstOrDefault(c => c.Name == name);
        public int Add(TreeListColumn c) { c.Tree = tree; return List.Add(c); }
        public TreeListColumn Add() { var c = new TreeListColumn(); Add(c); return c; }
        public TreeListColumn AddField(string fieldName) { var c = new TreeListColumn { FieldName = fieldName }; Add(c); return c; }
        public TreeListColumn AddVisible(string fieldName) { var c = AddField(fieldName); c.VisibleIndex = this.Count(x => x.Visible); return c; }
        public TreeListColumn AddVisible(string fieldName, string caption) { var c = AddVisible(fieldName); c.Caption = caption; return c; }
        public void AddRange(TreeListColumn[] cols) { foreach (var c in cols) Add(c); }
        public void Remove(TreeListColumn c) => List.Remove(c);
        public int IndexOf(TreeListColumn c) => List.IndexOf(c);
        IEnumerator<TreeListColumn> IEnumerable<TreeListColumn>.GetEnumerator() { foreach (TreeListColumn c in List) yield return c; }
        public new IEnumerator<TreeListColumn> GetEnumerator() { foreach (TreeListColumn x in InnerList) yield return x; }
    }
    public class TreeListBand
    {
        public string Caption { get; set; }
        public string Name { get; set; }
        public bool Visible { get; set; } = true;
        public int Width { get; set; }
        public int VisibleIndex { get; set; }
        public FixedStyle Fixed { get; set; }
        public List<TreeListColumn> Columns { get; } = new List<TreeListColumn>();
        public TreeListBandCollection Bands { get; } = new TreeListBandCollection();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
    }
    public class TreeListBandCollection : List<TreeListBand> { public void AddRange(TreeListBand[] b) => base.AddRange(b); public TreeListBand Add() { var b = new TreeListBand(); Add(b); return b; } }
}

namespace DevExpress.XtraTreeList.Menu
{
    public class TreeListMenu : Utils.Menu.DXPopupMenu { public TreeListMenu(TreeList tree) { TreeList = tree; } public TreeList TreeList { get; } public void Show(System.Drawing.Point p) { if (TreeList != null) ShowPopup(TreeList, p); } }
}
namespace DevExpress.XtraTreeList.ViewInfo
{
    public class ColumnInfo : Utils.Drawing.HeaderObjectInfoArgs { public ColumnInfo(Columns.TreeListColumn column) { Column = column; } public Columns.TreeListColumn Column { get; } public ColumnInfoType Type { get; set; } }
    public enum ColumnInfoType { Column, BehindColumn, EmptyColumn, ColumnButton }
    public class TreeListViewInfo { }
}
namespace DevExpress.XtraTreeList.Data { public static class DxNamespacePlaceholder { } }
namespace DevExpress.XtraTreeList.ScrollHelpers { public static class DxNamespacePlaceholder { } }
