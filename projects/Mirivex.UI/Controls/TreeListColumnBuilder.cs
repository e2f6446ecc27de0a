/*
 * Builds the columns and bands of a TreeList through chained calls, where each call returns the
 * builder. Add, AddLink and AddHypertextLabel create a column and remember it as the current one.
 * Later modifier calls such as Width, NoSorting or Multiline change only that remembered column,
 * so a modifier called before any column exists fails on a null column. Bands work the same way:
 * while a band is current, each new column is also placed in it. One read-only memo editor and one
 * rich-text editor are created on first use and shared by every column that asks for them.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using Mirivex.Clr;
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;

namespace Mirivex.Controls {
    public class TreeListColumnBuilder<T> where T : class {
        readonly TreeList treeList;
        /// <summary>
        /// Target of every modifier call; null until the first column is created.
        /// </summary>
        TreeListColumn lastColumn;
        /// <summary>
        /// When set, CreateColumn also adds each new column to this band; null until FirstBand,
        /// NewBand or ActivateBand runs.
        /// </summary>
        TreeListBand lastBand;
        LinkHeadersTreeList linkHeadersTreeList;
        /// <summary>
        /// Created lazily and shared, so the tree list's RepositoryItems holds at most one memo
        /// editor and one rich-text editor however many columns use them.
        /// </summary>
        RepositoryItemMemoEdit memoEdit;
		RepositoryItemRichTextEdit richTextEdit;
        RepositoryItemMemoEdit GetMemoEdit() {
            if(memoEdit == null) {
                memoEdit = new RepositoryItemMemoEdit() { ReadOnly = true, ScrollBars = ScrollBars.None };
                treeList.RepositoryItems.Add(memoEdit);
            }
            return memoEdit;
        }
        RepositoryItemRichTextEdit GetRichTextEdit() {
            if(richTextEdit == null) {
                richTextEdit = new RepositoryItemRichTextEdit() { ReadOnly = true, DocumentFormat = DevExpress.XtraRichEdit.DocumentFormat.Html };
                treeList.RepositoryItems.Add(richTextEdit);
            }
            return richTextEdit;
        }
        /// <summary>
        /// Editable is switched on for the whole tree list; per-column AllowEdit then decides which
        /// cells react, false for Add and true for AddLink.
        /// </summary>
        public TreeListColumnBuilder(TreeList treeList) {
            this.treeList = treeList;
            this.treeList.OptionsBehavior.Editable = true;
        }
        void InitLinkHeaderTreeList() {
            if(linkHeadersTreeList == null) {
                linkHeadersTreeList = new LinkHeadersTreeList(treeList);
            }
        }
        /// <summary>
        /// The column is first added to the tree list and, only if a band is current, also to that
        /// band.
        /// </summary>
        TreeListColumn CreateColumn() {
            TreeListColumn col = treeList.Columns.Add();
            if(lastBand != null) {
                lastBand.Columns.Add(col);
            }
            return col;
        }
        TreeListBand CreateBand() {
            TreeListBand band = treeList.Bands.Add();
            band.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            return band;
        }
        /// <summary>
        /// Columns created before any band exists have no ParentBand; this moves them into the new
        /// band so none stays outside the banded layout.
        /// </summary>
        public TreeListColumnBuilder<T> FirstBand(string caption) {
            lastBand = CreateBand();
            lastBand.Caption = caption;
            foreach(TreeListColumn col in treeList.Columns) {
                if(col.ParentBand == null) {
                    lastBand.Columns.Add(col);
                }
            }
            return this;
        }
        public TreeListColumnBuilder<T> NewBand(string caption) {
            // The first band goes through FirstBand to adopt earlier columns; later bands start
            // empty.
            if(lastBand == null) {
                return FirstBand(caption);
            }
            lastBand = CreateBand();
            lastBand.Caption = caption;
            return this;
        }
        public TreeListColumnBuilder<T> ActivateBand(string caption) {
            // Matches the caption exactly and takes the first match. On a miss lastBand becomes
            // null, so NewBand routes to FirstBand, which adopts only columns that still have no
            // band.
            lastBand = treeList.Bands.FirstOrDefault(x => x.Caption == caption);
            if(lastBand == null) {
                return NewBand(caption);
            }
            return this;
        }
        public TreeListColumnBuilder<T> Add<TField>(string caption, Expression<Func<T, TField>> valueAccessor) {
            lastColumn = CreateColumn();
            lastColumn.Caption = caption;
            // Name is copied from the caption, so two columns with the same caption get the same
            // Name.
            lastColumn.Name = lastColumn.Caption;
            lastColumn.OptionsColumn.AllowSize = true;
            lastColumn.OptionsColumn.FixedWidth = false;
            lastColumn.Visible = true;
            // Count already includes the new column, so the third column added gets index 3 and
            // lands after the earlier ones.
            lastColumn.VisibleIndex = treeList.Columns.Count;
            lastColumn.OptionsColumn.AllowEdit = false;
            lastColumn.FieldName = Field.GetName(valueAccessor);
            return this;
        }
        /// <summary>
        /// Adds a column captioned with the name of the field it shows.
        /// </summary>
        public TreeListColumnBuilder<T> Add<TField>(Expression<Func<T, TField>> valueAccessor) {
            // The caption and the FieldName both come from Field.GetName, so they hold the same
            // text.
            return Add(Field.GetName(valueAccessor), valueAccessor);
        }
        public TreeListColumnBuilder<T> NoFiltering() {
            lastColumn.OptionsFilter.AllowFilter = false;
            return this;
        }
        public TreeListColumnBuilder<T> NoSorting() {
            lastColumn.OptionsColumn.AllowSort = false;
            return this;
        }
        public TreeListColumnBuilder<T> HeaderLink(Action<TreeListColumn> action) {
            InitLinkHeaderTreeList();
            linkHeadersTreeList.ConvertColumnHeaderToLink(lastColumn, action);
            return this;
        }
        public TreeListColumnBuilder<T> AddHypertextLabel<TField>(string caption, Expression<Func<T, TField>> valueAccessor, Action<string> openHyperlinkAction = null) {
            lastColumn = CreateColumn();
            lastColumn.Caption = caption;
            lastColumn.Name = lastColumn.Caption;
            lastColumn.OptionsColumn.AllowSize = true;
            lastColumn.OptionsColumn.FixedWidth = false;
            lastColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            lastColumn.Visible = true;
            lastColumn.VisibleIndex = treeList.Columns.Count;
            lastColumn.FieldName = Field.GetName(valueAccessor);
            var editor = new DevExpress.XtraEditors.Repository.RepositoryItemHypertextLabel();
            editor.AllowHtmlDraw = DefaultBoolean.True;
            editor.SingleClick = true;
            // Without an action no handler is attached. With one, the link text goes to the action
            // and Handled stops the editor's own link handling.
            if(openHyperlinkAction != null) {
                editor.OpenHyperlink += (s, e) => {
                    openHyperlinkAction(e.Link);
                    e.Handled = true;
                };
            }
            lastColumn.ColumnEdit = editor;
            return this;
        }
        public TreeListColumnBuilder<T> VAligment(VertAlignment aligment) {
            lastColumn.AppearanceCell.TextOptions.VAlignment = aligment;
            return this;
        }
        public TreeListColumnBuilder<T> Aligment(HorzAlignment aligment) {
            lastColumn.AppearanceCell.TextOptions.HAlignment = aligment;
            return this;
        }
        /// <summary>
        /// The link shows the fixed linkName text for every row. The value from valueAccessor only
        /// binds the column.
        /// </summary>
        public TreeListColumnBuilder<T> AddLink<TField>(string caption, Expression<Func<T, TField>> valueAccessor, string linkName, Action<T> openLinkAction = null) {
            lastColumn = CreateColumn();
            lastColumn.Caption = caption;
            lastColumn.Name = lastColumn.Caption;
            lastColumn.OptionsColumn.AllowSize = true;
            lastColumn.OptionsColumn.FixedWidth = false;
            lastColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            lastColumn.Visible = true;
            lastColumn.VisibleIndex = treeList.Columns.Count;
            lastColumn.FieldName = Field.GetName(valueAccessor);
            lastColumn.OptionsColumn.AllowEdit = true;
            var editor = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            editor.Caption = linkName;
            editor.SingleClick = true;
            if(openLinkAction != null) {
                editor.OpenLink += (s, e) => {
                    // The clicked row is found by hit-testing the current mouse position in the
                    // editor's parent tree list, not from the event arguments.
                    var tl = (s as DevExpress.XtraEditors.HyperLinkEdit).Parent as TreeList;
                    var hi = tl.CalcHitInfo(tl.PointToClient(Control.MousePosition));
                    // Clicks that do not resolve to a cell skip the action but are still marked
                    // handled.
                    if(hi.HitInfoType == HitInfoType.Cell) {
                        object value = hi.Node.GetValue(hi.Column);
                        // The node's data record is cast to T; a record of another type reaches
                        // the action as null.
                        var item = tl.GetDataRecordByNode(hi.Node) as T;
                        openLinkAction(item);
                    }
                    e.Handled = true;
                };
            }
            lastColumn.ColumnEdit = editor;
            return this;
        }
        /// <summary>
        /// This locks the width and turns off user resizing. Width below sets the same width but
        /// keeps the column resizable.
        /// </summary>
        public TreeListColumnBuilder<T> FixedWidth(int width) {
            lastColumn.OptionsColumn.FixedWidth = true;
            lastColumn.OptionsColumn.AllowSize = false;
            lastColumn.Width = width;
            return this;
        }
        public TreeListColumnBuilder<T> Width(int width) {
            lastColumn.OptionsColumn.FixedWidth = false;
            lastColumn.OptionsColumn.AllowSize = true;
            lastColumn.Width = width;
            return this;
        }
        public TreeListColumnBuilder<T> Visible(bool visible) {
            lastColumn.Visible = visible;
            return this;
        }
        public TreeListColumnBuilder<T> ToolTip(string toolTip) {
            lastColumn.ToolTip = toolTip;
            return this;
        }
        /// <summary>
        /// This replaces any editor set earlier, including a link or hypertext editor. If Multiline
        /// is also called, the last call wins.
        /// </summary>
        public TreeListColumnBuilder<T> AllowHtml() {
            lastColumn.ColumnEdit = GetRichTextEdit();
            return this;
        }
        public TreeListColumnBuilder<T> Multiline() {
            lastColumn.ColumnEdit = GetMemoEdit();
            return this;
        }
    }
}
