/*
 * Implements the dictionary view on a WinForms TreeView. Each entity becomes a node keyed by its
 * Id string and tagged with the entity. It is added under its parent's node when that node already
 * exists, and at the root otherwise. Only a single selection is supported, and the selected node
 * is both the focused and the selected entity. The view remembers the last selection when its
 * handle is destroyed. Deletion goes through a multiselect chooser that returns items deepest
 * level first.
 */
using DevExpress.XtraBars;
using Mirivex.Clr;
using Mirivex.Controls.GenericListView;
using Mirivex.Controls.GroupList;
using Mirivex.Domain;
using Mirivex.UICommon;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Mirivex.Controls
{
    public class DictionaryTreeView : DictionaryView, IDictionaryView
    {
        private IContainer components = null;

        protected TreeView treeView;

        public DictionaryTreeView()
        {
            InitializeComponent();

            treeView.ShowNodeToolTips = true;
            treeView.MouseClick += TreeViewOnMouseClick;
            treeView.DoubleClick += RowDoubleClickedHandler;
            treeView.AfterSelect += (sender, args) =>
            {
                FireFocusedElementChanged();
                FireSelectionChanged();
            };
            // Key presses go to KeyDownHandler with this view as the sender.
            treeView.KeyDown += (s, a) => KeyDownHandler(this, a);
            // Mono's TreeView forgets its selection with its handle, which a modal chooser loses when it closes
            treeView.HandleDestroyed += (s, a) => selectionAtClose = treeView.SelectedNode;
        }

        /// <summary>
        /// Set only when the tree's handle is destroyed, and read only while no handle exists.
        /// </summary>
        private TreeNode selectionAtClose;

        public override void AddEntities(IEnumerable<IEntity> entities)
        {
            foreach (var entity in SortEntities(entities.WithEnumerable()))
            {
                // Each entity must be an IHierarchyItem, or the cast throws. If the parent is null
                // or has no node yet, the entity goes to the root.
                var parent = GetNodeByEntity(((IHierarchyItem)entity).Parent as IEntity)?.Nodes ?? treeView.Nodes;
                // The key is the Id string, and GetNodeByEntity finds nodes by this same key.
                var node = parent.Add(GetEntityKey(entity), GetNodeTitle(entity));
                node.ToolTipText = entity.ToString();
                node.Tag = entity;
            }
            // Expands the whole tree after every batch.
            treeView.ExpandAll();
        }

        /// <summary>
        /// Order in which entities are added; parents must come before their children.
        /// </summary>
        protected virtual IEnumerable<IEntity> SortEntities(IEnumerable<IEntity> entities) => entities;

        protected virtual string GetNodeTitle(IEntity entity) => entity.ToString();

        /// <summary>
        /// Counts only top-level nodes. Example: one root with two children gives 1.
        /// </summary>
        public override int GetEntitiesCount() => treeView.Nodes.Count;

        private void TreeViewOnMouseClick(object sender, MouseEventArgs e)
        {
            // Only the right button opens the context menu, at the cursor position.
            if (e.Button == MouseButtons.Right)
            {
                contextMenuStrip.ShowPopup(Cursor.Position);
            }
        }

        public override void BeginDataUpdate()
        {
            treeView.BeginUpdate();
        }

        public override void Clear()
        {
            treeView.Nodes.Clear();
        }

        public override void EndDataUpdate()
        {
            treeView.EndUpdate();
        }

        private IEntity GetEntityByNode(TreeNode node) => node?.Tag as IEntity;

        /// <summary>
        /// Searches every level and takes the first node with the key. Null gives null.
        /// </summary>
        private TreeNode GetNodeByEntity(IEntity entity) => entity == null ? null : treeView.Nodes
            .Find(GetEntityKey(entity), true).FirstOrDefault();

        private string GetEntityKey(IEntity entity) => $"{entity?.Id}";

        public override IList<IEntity> RequestItemsForDeleting()
        {
            var builder = new ColumnBuilder<IEntity>();
            var columns = builder.String("Название", x => x.ToString());
            using (var genericList = new GenericListView<IEntity>())
            {
                genericList.ShowCaption = true;
                genericList.Caption = "Выберите объекты для удаления:";
                genericList.ViewTitle = "Удалить несколько";
                genericList.OkButtonCaption = "Удалить";

                // Rows are identified by Id, and several can be checked at once.
                genericList.Setup(columns, x => x.Id, multiselect: true);
                // Lists every node, top-level nodes first, then their descendants.
                genericList.Fill(treeView.Nodes.GetAllChildren()
                    .Select(GetEntityByNode));
                // Cancel gives null. Otherwise non-hierarchy items are dropped and the rest are
                // ordered by descending level, so deeper items come before their parents.
                return genericList.ShowDialog() != DialogResult.OK ? null :
                    genericList.Result.WithEnumerable()
                        .OfType<IHierarchyItem>()
                        .OrderByDescending(x => x, new HierarchyLevelComparer<IHierarchyItem>())
                        .Cast<IEntity>().ToList();
            }
        }

        /// <summary>
        /// A null selection falls back to the remembered node only when no handle exists. With a
        /// live handle, null stays null.
        /// </summary>
        public override IEntity GetFocusedEntity() => GetEntityByNode(treeView.SelectedNode ?? (treeView.IsHandleCreated ? null : selectionAtClose));

        /// <summary>
        /// Holds at most one entity, the focused one.
        /// </summary>
        public override IList<IEntity> GetSelectedEntities() =>
            GetFocusedEntity().AsEnumerable().Where(x => x != null).ToList();

        public override void SetFocusedEntity(IEntity entity)
        {
            // An entity with no node, or null, clears the selection.
            treeView.SelectedNode = GetNodeByEntity(entity);
        }

        /// <summary>
        /// Only the first entity is used, and the rest are ignored.
        /// </summary>
        public override void SetSelectedEntities(IList<IEntity> entities) =>
            SetFocusedEntity(entities.WithEnumerable().FirstOrDefault());

        public override void SetMultiselectMode(bool multiselect)
        {
            // Turning multiselect on throws, and turning it off does nothing.
            if (multiselect)
                throw new NotSupportedException("Множественная отметка для данного компонента не поддерживается");
        }

        /// <summary>
        /// Keeps no state, and Restore ignores what it is given.
        /// </summary>
        public override Clr.IState SaveState() => null;

        public override void Restore(Clr.IState state)
        {
        }

        /// <summary>
        /// Returns false and leaves the tree unchanged.
        /// </summary>
        public override bool RemoveEntity(IEntity entity) => false;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            treeView = new TreeView();
            ((ISupportInitialize)panelControl1).BeginInit();
            panelControl1.SuspendLayout();
            ((ISupportInitialize)contextMenuStrip).BeginInit();
            SuspendLayout();

            panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl1.Controls.Add(treeView);
            panelControl1.Size = new Size(795, 430);

            treeView.Dock = DockStyle.Fill;
            treeView.HideSelection = false;
            treeView.Location = new Point(2, 2);
            treeView.Margin = new Padding(4);
            treeView.Name = "treeView";
            treeView.Size = new Size(791, 426);
            treeView.TabIndex = 0;

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(799, 509);
            Margin = new Padding(5);
            MinimumSize = new Size(627, 256);
            Name = "DictionaryTreeView";
            Text = "EntityLookupTreeView";
            ((ISupportInitialize)panelControl1).EndInit();
            panelControl1.ResumeLayout(false);
            ((ISupportInitialize)contextMenuStrip).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// The explicit IView and IDictionaryView members map straight onto the form's own result,
        /// Close and events.
        /// </summary>
        DialogResult IDictionaryView.DialogResult => base.DialogResult;

        void IView.Close() => base.Close();

        event EventHandler IView.Closed
        {
            add => Closed += value;
            remove => Closed -= value;
        }

        event EventHandler IView.Shown
        {
            add => Shown += value;
            remove => Shown -= value;
        }

        event FormClosingEventHandler IView.FormClosing
        {
            add => FormClosing += value;
            remove => FormClosing -= value;
        }
    }
}
