using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace Mirivex.Controls.DXGrid
{
    using BaseView = DevExpress.XtraGrid.Views.Base.BaseView;
    public class DXGridViewWithDetail : DXGridView
    {
        private IContainer components;
        private RepositoryItemButtonEdit _expandRepositoryItemButtonEdit = new RepositoryItemButtonEdit();
        private RepositoryItemButtonEdit _hiddenRepositoryItemButtonEdit = new RepositoryItemButtonEdit();
        private GridColumn _firstExpandColumnGridColumn;

        private readonly string _expandButtonName = "ExpandButton";

        public DXGridViewWithDetail()
        {
            InitializeComponent();

            gridControl.RepositoryItems.Add(_expandRepositoryItemButtonEdit);
            gridControl.RepositoryItems.Add(_hiddenRepositoryItemButtonEdit);
        }

        public void ConfigureMasterDetailView(string relationName, Action<GridView> configureMasterViewAction, BaseView detailView)
        {
            detailView.GridControl = gridControl;
            var levelNode = new GridLevelNode {LevelTemplate = detailView, RelationName = relationName};
            gridControl.ViewCollection.Add(detailView);
            gridControl.LevelTree.Nodes.Add(levelNode);
            gridView.MasterRowGetRelationName += (s, e) =>
            {
                e.RelationName = relationName;
            };
            gridView.MasterRowGetRelationCount += (s, e) =>
            {
                e.RelationCount = 1;
            };
            configureMasterViewAction(gridView);
            gridView.OptionsSelection.MultiSelectMode = GridMultiSelectMode.RowSelect;
            // Создаем первую колонку по просьбе специалиста по юзабилити
            CreateFirstExpandColumn();
        }

        public void ConfigureFirstExpandColumn(Func<object, bool> isDetailsNotEmptyFunc)
        {
            gridView.CustomRowCellEdit += (s, e) =>
            {
                var row = (s as GridView).GetRow(e.RowHandle);
                var result = isDetailsNotEmptyFunc(row);
                if (e.Column.FieldName == _expandButtonName)
                {
                    if (result)
                        e.RepositoryItem = _expandRepositoryItemButtonEdit;
                    else
                        e.RepositoryItem = _hiddenRepositoryItemButtonEdit;
                }
            };
        }

        public void SetFirstExpandColumnVisible(bool visible)
        {
            _firstExpandColumnGridColumn.Visible = visible;
            if (!visible)
            {
                gridView.CollapseAllDetails();
            }

            gridView.Invalidate();
            gridControl.Invalidate();
        }

        public void AddFirstExpandColumnToView(bool visible)
        {
            gridView.Columns.Add(_firstExpandColumnGridColumn);
            SetFirstExpandColumnVisible(visible);
        }

        public void ExpandAllMasterRows()
        {
            gridView.BeginUpdate();
            try
            {
                int rowCount = gridView.DataRowCount;
                for (int i = 0; i < rowCount; i++)
                {
                    gridView.SetMasterRowExpanded(i, true);
                }
            }
            finally
            {
                gridView.EndUpdate();
            }
        }

        private void CreateFirstExpandColumn()
        {
            _hiddenRepositoryItemButtonEdit.TextEditStyle = TextEditStyles.HideTextEditor;
            _hiddenRepositoryItemButtonEdit.Buttons.RemoveAt(0);

            _expandRepositoryItemButtonEdit.TextEditStyle = TextEditStyles.HideTextEditor;
            _expandRepositoryItemButtonEdit.Buttons[0].Kind = ButtonPredefines.Glyph;
            _expandRepositoryItemButtonEdit.Buttons[0].Caption = "+/-";
            _expandRepositoryItemButtonEdit.Buttons[0].Click += (s, e) =>
            {
                var expanded = gridView.GetMasterRowExpanded(gridView.FocusedRowHandle);
                gridView.SetMasterRowExpanded(gridView.FocusedRowHandle, !expanded);
            };

            var column = new GridColumn
            {
                Width = 30,
                UnboundType = UnboundColumnType.Object,
                FieldName = _expandButtonName,
                Visible = false,
                ColumnEdit = _expandRepositoryItemButtonEdit
            };
            column.OptionsColumn.ShowCaption = false;
            column.OptionsColumn.FixedWidth = true;
            column.OptionsColumn.AllowSize = false;
            column.OptionsColumn.AllowSort = DefaultBoolean.False;
            column.VisibleIndex = 0;
            _firstExpandColumnGridColumn = column;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            this.AutoScaleMode = AutoScaleMode.Font;
        }
    }
}
