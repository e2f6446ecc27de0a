/*
 * Request for one cell's value: the row object and column caption identify the cell, and the
 * handler answers by setting Value.
 */
using System;

namespace Mirivex.Controls.EditableDxGrid.ColumnDataAdapters
{
    public class GridGetDataEventArgs<T> : EventArgs
    {
        public ColumnValueState<T> Value { get; set; }
        public object RowObject { get; private set; }
        public string ColumnCaption { get; private set; }

        public GridGetDataEventArgs(object rowObject, string columnCaption)
        {
            this.RowObject = rowObject;
            this.ColumnCaption = columnCaption;
        }

    }
}
