/*
 * Sets up a tree-shaped dropdown of units of measure inside a grid cell editor. It binds the
 * supplied view-model list to both the dropdown and its inner tree, links rows into a hierarchy
 * through Id and ParentId, and sets up search over the name and abbreviation. It then attaches
 * handlers. Delete clears the grid cell. When the popup opens, Left and Right collapse and expand
 * branches, and the popup refuses to close while a node that has children is focused, so only leaf
 * units can be picked.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;

namespace Costs.Presentation.Controls.ИдизмLookupRepos
{
    public static class ЕдиницаИзмеренияLookupHelper
    {
        /// <summary>
        /// Настройка репозиторияЛукап единица измерения.
        /// <para>Добавляется событие KeyDown, обрабатывая, которое сбрасывается значение по нажатию DEL.</para>
        /// <para>Добавляется событие KeyDown на TreeList, чтобы корректно работали кнопки Вправо и Влево. (ветка разворачивается и сворачивается)</para>
        /// <para>Добавляется событие QueryCloseUp, чтобы при выборе значения была возможность выбрать только дочерний элемент.</para>
        /// </summary>
        public static void SetupЕдизмLookup(RepositoryItemTreeListLookUpEdit lookup, List<ЕдиницаИзмеренияVm> _едизмVms)
        {
            TreeList treeList = lookup.TreeList;
            // The same list feeds the editor's value lookup and the tree below, so a stored Id
            // must match one of these rows for its abbreviation to be displayed.
            lookup.DataSource = _едизмVms;
            lookup.DisplayMember = "Сокращение";
            lookup.KeyMember = "Id";
            lookup.NullText = "";
            lookup.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.Contains;
            lookup.PopupWidthMode = PopupWidthMode.UseTextWidth;
            lookup.PopupFormSize = new System.Drawing.Size(600, 300);

            lookup.AutoExpandAllNodes = true;

            treeList.ParentFieldName = "ParentId";
            // Rows whose ParentId equals an empty Guid in "N" format (32 zeros, no hyphens) become
            // roots, so Id and ParentId strings must use that same format.
            treeList.RootValue =
                Guid.Empty.ToString("N");
            treeList.DataSource = _едизмVms;
            treeList.KeyFieldName = "Id";
            // With this off, a double click does not expand or collapse a branch, and expansion
            // happens through the arrow keys handled below or the tree's own expand buttons.
            treeList.OptionsBehavior.AllowExpandOnDblClick = false;
            treeList.OptionsView.ShowIndentAsRowStyle = true;
            treeList.OptionsView.ShowIndicator = false;
            treeList.Size = new System.Drawing.Size(500, treeList.Size.Height);

            treeList.OptionsFind.AllowFindPanel = true;
            treeList.OptionsFind.AllowIncrementalSearch = true;
            treeList.OptionsFind.AlwaysVisible = true;
            treeList.OptionsFind.ExpandNodesOnIncrementalSearch = true;
            // The search box matches against both the abbreviation and the full name, separated by
            // a semicolon.
            treeList.OptionsFind.FindFilterColumns =
                $"{nameof(ЕдиницаИзмеренияVm.Сокращение)};{nameof(ЕдиницаИзмеренияVm.Наименование)}";
            treeList.OptionsFind.FindMode = DevExpress.XtraTreeList.FindMode.Always;
            treeList.OptionsFind.ClearFindOnClose = true;
            treeList.OptionsFind.ShowFindButton = false;

            var treeListColumnНаименование = new DevExpress.XtraTreeList.Columns.TreeListColumn()
            {
                Caption = "Единица измерения",
                FieldName = nameof(ЕдиницаИзмеренияVm.Наименование),
                Name = "treeListColumnНаименование",
                Visible = true,
                VisibleIndex = 0,
                Width = 400
            };


            var treeListColumnСокращение = new DevExpress.XtraTreeList.Columns.TreeListColumn()
            {
                Caption = "Сокращение",
                FieldName = nameof(ЕдиницаИзмеренияVm.Сокращение),
                Name = "treeListColumnСокращение",
                Visible = true,
                VisibleIndex = 1,
                Width = 100
            };

            var treeListColumnОКИ = new DevExpress.XtraTreeList.Columns.TreeListColumn()
            {
                Caption = "Код OKEI",
                FieldName = nameof(ЕдиницаИзмеренияVm.Okei),
                Name = "treeListColumnOkei",
                Visible = true,
                VisibleIndex = 2
            };

            // The tree's existing columns are replaced, and only the name and abbreviation columns
            // are shown.
            treeList.Columns.Clear();
            treeList.Columns.AddRange(
                new[] { treeListColumnНаименование, treeListColumnСокращение});

            // Delete without modifiers clears the cell. This assumes the editor sits directly in a
            // GridControl whose default view is a GridView, or the casts throw.
            lookup.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Delete && e.Modifiers == Keys.None)
                {
                    var view = (DevExpress.XtraGrid.Views.Grid.GridView)
                        ((DevExpress.XtraGrid.GridControl)((TreeListLookUpEdit)s).Parent).DefaultView;
                    view.SetFocusedValue(null);
                    // Setting the focused value alone leaves the edit pending, and
                    // UpdateCurrentRow commits the null to the row.
                    view.UpdateCurrentRow();
                }
            };

            // The tree handlers are attached inside Popup, so they act only on the editor instance
            // that actually opened.
            lookup.Popup += (s, e) =>
            {
                var edit = (TreeListLookUpEdit)s;

                var tl = edit.Properties.TreeList;
                tl.KeyDown += (a, c) =>
                {
                    var node = tl.FocusedNode;

                    if (node == null) return;

                    // Right opens a collapsed branch and does nothing on a leaf or an already open
                    // branch.
                    if (c.KeyCode == Keys.Right && !node.Expanded && node.HasChildren)
                    {
                        node.Expanded = true;
                    }

                    if (c.KeyCode == Keys.Left)
                    {
                        // Left on a leaf moves up to its parent first, so pressing Left on a leaf
                        // under an open group closes that group. On a branch it closes the branch
                        // itself.
                        if (!node.HasChildren)
                            node = node.ParentNode;

                        if (node != null && node.Expanded)
                        {
                            node.Expanded = false;
                        }
                    }
                };

                edit.QueryCloseUp += (f, g) =>
                {
                    var node = ((TreeListLookUpEdit)f).Properties.TreeList.FocusedNode;
                    if (node == null) return;

                    // Cancelling close-up keeps the popup open when a group is chosen, so only
                    // nodes without children can become the value. With no focused node the popup
                    // closes normally.
                    if (node.HasChildren)
                        g.Cancel = true;
                };
            };
        }
    }
}
