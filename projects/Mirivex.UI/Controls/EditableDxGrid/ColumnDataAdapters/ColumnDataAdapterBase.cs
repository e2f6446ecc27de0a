/*
 * Shared read, write and sort logic for a typed grid column; the adapter stores no values itself.
 * Reading raises GetData so a handler supplies the row's ColumnValueState, and a valid value is
 * converted for the GUI while an invalid one is shown as its raw input. Writing parses the cell
 * and raises SetData, then AfterSetData. Subclasses supply only Parse and ConvertToGuiValue.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Mirivex.UICommon;

namespace Mirivex.Controls.EditableDxGrid.ColumnDataAdapters
{
    /// <summary>
    /// Базовый чекер. Умеет сравнивать и сетить значения.
    /// </summary>
    abstract class ColumnDataAdapterBase<T> :  IColumnDataAdapter, IComparer, IColumnDataBinder<T>
    {
        /// <summary>
        /// GetData and SetData have empty default handlers, so they can be raised with no
        /// subscribers; AfterSetData has none, hence the conditional invoke in SetValue.
        /// </summary>
        public event EventHandler<GridGetDataEventArgs<T>> GetData = (a, b) => { };
        public event EventHandler<GridSetDataEventArgs<T>> SetData = (a, b) => { };
        public event EventHandler<GridSetDataEventArgs<T>> AfterSetData;

        public object GetValue(string caption, object row)
        {
            var args = new GridGetDataEventArgs<T>(row, caption);
            GetData(this, args);
            var valueState = args.Value;
            if (valueState.IsValid)
            {
                return ConvertToGuiValue(valueState.Value);
            }
            return valueState.RawValue;
        }

        protected abstract object ConvertToGuiValue(T value);

        public void SetValue(string caption, object rowObject, object cellValue)
        {
            var parsed = Parse(cellValue);
            var args = new GridSetDataEventArgs<T>(rowObject, caption, new ColumnValueState<T>(parsed, cellValue));
            SetData(this, args);
            AfterSetData?.Invoke(this, args);
        }



        /// <summary>
        /// Cells that fail to parse sort as default(T); for int?, the text "abc" compares as null,
        /// below 5.
        /// </summary>
        public virtual int Compare(object cellValueX, object cellValueY)
        {
            var x = Parse(cellValueX);
            var y = Parse(cellValueY);
            return Comparer<T>.Default.Compare(x.IsValid ? x.Value : default(T),
                y.IsValid ? y.Value : default(T));
        }

        protected abstract ValueState<T> Parse(object cellValue);
    }
}
