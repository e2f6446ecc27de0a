/*
 * Delivers a written cell to handlers: the row object and column caption name the cell, and
 * ValueState holds both the parsed result and the raw input.
 */
using System;
using Mirivex.UICommon;

namespace Mirivex.Controls.EditableDxGrid.ColumnDataAdapters
{
    public class GridSetDataEventArgs<T> : EventArgs
    {
        public ColumnValueState<T> ValueState { get; private set; }

        public object RowObject { get; private set; }
        public string ColumnCaption { get; private set; }

        public GridSetDataEventArgs(object rowObject, string columnCaption, ColumnValueState<T> ValueState)
        {
            this.RowObject = rowObject;
            this.ColumnCaption = columnCaption;
            this.ValueState = ValueState;
        }
    }
}
