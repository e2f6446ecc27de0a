/*
 * Hosts one DevExpress GridControl that fills the user control, and assembles master-detail views
 * from GridViewBuilder instances. SetMainView must come first, since AddLevelView throws without a
 * main view, and both run the builder's queued grid-control actions. The remaining helpers apply
 * an operation to each GridView in the view collection. The exceptions are the loading panel,
 * which acts on the main view only, and sorting, which acts on one named view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace Costs.Presentation.CustomizableTableImportFromDocument
{
    public partial class UnboundGridControl : XtraUserControl
    {
        private GridControl _gridControl;

        public GridView MainView => _gridControl.MainView as GridView;

        public UnboundGridControl()
        {
            InitializeComponent();

            _gridControl = new GridControl();
            _gridControl.Name = "gridControl";
            _gridControl.Dock = DockStyle.Fill;
            Controls.Add(_gridControl);
        }

        public void SetMainView(GridViewBuilder gridViewBuilder)
        {
            // Queued actions run after the view is assigned, so they see it as MainView.
            _gridControl.MainView = gridViewBuilder.GridView;
            foreach (var action in gridViewBuilder.GridControlConfigureActionList)
            {
                action(_gridControl);
            }
        }

        public void AddLevelView(GridViewBuilder gridViewBuilder, BaseView parent = null)
        {
            if (_gridControl.MainView == null)
            {
                throw new Exception("Failed to set level cause there is no main view in grid control!");
            }

            var detailGridView = gridViewBuilder.GridView;
            detailGridView.GridControl = _gridControl;
            _gridControl.ViewCollection.Add(detailGridView);
            // RelationName comes from the view's Name, so the name given to GridViewBuilder must
            // match the relation through which the master rows expose the detail.
            GridLevelNode gridLevelNode = new GridLevelNode
            {
                LevelTemplate = detailGridView,
                RelationName = detailGridView.Name
            };

            parent = parent ?? _gridControl.MainView;
            // Only the direct children of LevelTree are searched. A detail of the main view, or of
            // a view not found there, is added at the top level, while a detail of a top-level
            // detail view is nested under that view's node.
            GridLevelNode levelNode = _gridControl.LevelTree.Nodes.FirstOrDefault(c => c.LevelTemplate == parent);
            if (levelNode == null)
            {
                _gridControl.LevelTree.Nodes.Add(gridLevelNode);
            }
            else
            {
                levelNode.Nodes.Add(gridLevelNode);
            }

            // The builder's queued actions run here as well, each against the whole grid control.
            foreach (var action in gridViewBuilder.GridControlConfigureActionList)
            {
                action(_gridControl);
            }
        }

        /// <summary>
        /// Rows must implement IUnboundGridRowObject, the interface on which GridViewBuilder calls
        /// BoundCellChanged after bound cell edits.
        /// </summary>
        public void SetDataSource<T>(IEnumerable<T> values) where T : IUnboundGridRowObject
        {
            _gridControl.DataSource = values;
        }

        public void SortDetailViewColumn(string detailView, string columnName, ColumnSortOrder columnSortOrder)
        {
            if (string.IsNullOrEmpty(detailView))
            {
                throw new ArgumentNullException(nameof(detailView));
            }

            if (string.IsNullOrEmpty(columnName))
            {
                throw new ArgumentNullException(nameof(columnName));
            }

            // The view is looked up by Name. BeginSort and EndSort, the latter in finally, group
            // the changes into a single re-sort, even if a step throws.
            var gridView = _gridControl.ViewCollection.FirstOrDefault(c => c.Name == detailView) as GridView;
            gridView.BeginSort();
            try
            {
                // Existing sorting is cleared first, so at most one column stays sorted. An
                // unknown column name leaves the view unsorted.
                gridView.ClearSorting();
                var gridColumn = gridView.Columns[columnName];
                if (gridColumn != null)
                {
                    gridColumn.SortOrder = columnSortOrder;
                }
            }
            finally
            {
                gridView.EndSort();
            }
        }

        public void SelectAllRows()
        {
            CallForEveryGridView(v => v.SelectAll());
        }

        public void BestFitColumns()
        {
            CallForEveryGridView(v => v.BestFitColumns());
        }

        public void UpdateView()
        {
            CallForEveryGridView(v => v.RefreshData());
        }

        public void CommitActiveEditors()
        {
            CallForEveryGridView(v =>
                                 {
                                     // The editor's value is posted to the cell before the row is
                                     // committed.
                                     v.PostEditor();
                                     v.UpdateCurrentRow();
                                 });
        }

        public void ShowLoadingPanel(bool show)
        {
            var gridView = _gridControl.MainView as GridView;
            if (show)
            {
                gridView.ShowLoadingPanel();
            }
            else
            {
                gridView.HideLoadingPanel();
            }
        }

        private void CallForEveryGridView(Action<GridView> action)
        {
            foreach (var view in _gridControl.ViewCollection)
            {
                if (view is GridView)
                {
                    action(view as GridView);
                }
            }
        }

        private void SimpleUnboundGridView_Load(object sender, EventArgs e)
        {
            // Forcing initialization lets BestFitColumns measure the columns and data when the
            // control loads.
            _gridControl.ForceInitialize();
            BestFitColumns();
        }
    }
}
