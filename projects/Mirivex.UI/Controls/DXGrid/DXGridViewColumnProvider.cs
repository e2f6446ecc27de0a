/*
 * Lists a grid view's columns as column infos, each tagged with the category that the supplied
 * lookup returns for its FieldName, or with the "Прочие" default when the lookup returns null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Mirivex.Clr;
using Mirivex.Controls.GroupList;

namespace Mirivex.Controls.DXGrid
{
    public class DXGridViewColumnProvider : IColumnProvider
    {
        private readonly Func<string, ColumnCategoryStruct?> categories;
        private readonly IList<GridColumn> columns;

        public ColumnCategoryStruct? DefaultCategory { get; } = new ColumnCategoryStruct("Прочие", int.MaxValue);

        public DXGridViewColumnProvider(GridView view, Func<string, ColumnCategoryStruct?> categories)
        {
            this.categories = categories;
            // The columns are captured and sorted by Name once, so columns added to the view later
            // are not listed.
            columns = view.Columns.OrderBy(x => x.Name).ToList();
        }

        /// <summary>
        /// Every read builds a new list and calls the category lookup again.
        /// </summary>
        public IList<IColumnInfo> Columns => Maybe.WithEnumerable(columns)
            .Select(x => new ColumnInfo(x, categories(x.FieldName) ?? DefaultCategory))
            .Cast<IColumnInfo>()
            .ToList();
    }
}
