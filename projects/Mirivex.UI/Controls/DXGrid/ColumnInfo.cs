using DevExpress.XtraGrid.Columns;
using Mirivex.Controls.GroupList;

namespace Mirivex.Controls.DXGrid
{
    /// <summary>
    /// Колонка таблицы для выбора колонок: имя, заголовок, видимость (меняет видимость самой колонки),
    /// категория и признак наложенного фильтра.
    /// </summary>
    public class ColumnInfo : IColumnInfo
    {
        private readonly GridColumn column;

        public ColumnInfo(GridColumn column, ColumnCategoryStruct? category)
        {
            this.column = column;
            Category = category;
        }

        public string Name => column.Name;

        public string Caption => string.IsNullOrEmpty(column.Caption) ? column.FieldName : column.Caption;

        public bool Visible
        {
            get { return column.Visible; }
            set { column.Visible = value; }
        }

        public ColumnCategoryStruct? Category { get; }

        public bool Filtered => column.FilterInfo != null && column.FilterInfo.Type != ColumnFilterType.None;
    }
}
