/*
 * Standalone column adapter that follows the same pattern as ColumnDataAdapterBase without
 * inheriting it, with its converters passed to the constructor: toGui renders a value as text and
 * toClass builds a value from a number. Reads raise GetData so a handler can supply the row's
 * state, writes parse the cell and raise SetData, and comparisons parse both cells. GetTypedValue
 * returns the element itself instead of its text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Mirivex.Clr;
using Mirivex.UICommon;

namespace Mirivex.Controls.EditableDxGrid.ColumnDataAdapters
{
    class CustomConvertColumnDataAdapter<TElement>: IColumnDataAdapter, IComparer, IColumnDataBinder<TElement>
    {
        Func<TElement, string> toGui;
        Func<decimal?, TElement> toClass;

        /// <summary>
        /// Empty default handlers let both events be raised with no subscribers.
        /// </summary>
        public event EventHandler<GridGetDataEventArgs<TElement>> GetData = (a, b) => { };
        public event EventHandler<GridSetDataEventArgs<TElement>> SetData = (a, b) => { };

        public CustomConvertColumnDataAdapter(Func<decimal?, TElement> toClass, Func<TElement, string> toGui)
        {
            this.toGui = toGui;
            this.toClass = toClass;
        }

        /// <summary>
        /// A GetData handler must set args.Value; both GetTypedValue and GetValue read it without a
        /// null check.
        /// </summary>
        public TElement GetTypedValue(string caption, object row)
        {
            var args = new GridGetDataEventArgs<TElement>(row, caption);
            GetData(this, args);
            var valueState = args.Value;
            if (valueState.IsValid)
            {
                return valueState.Value;
            }
            // The raw value may be a string that could not be parsed; then there is no typed value
            // and the default is returned.
            return valueState.RawValue is TElement ? (TElement) valueState.RawValue : default(TElement);
        }

        public object GetValue(string caption, object row)
        {
            var args = new GridGetDataEventArgs<TElement>(row, caption);
            GetData(this, args);
            var valueState = args.Value;
            if (valueState.IsValid)
            {
                return toGui(valueState.Value);
            }
            return valueState.RawValue;
        }

        public void SetValue(string caption, object rowObject, object cellValue)
        {
            var parsed = Parse(cellValue);
            var args = new GridSetDataEventArgs<TElement>(rowObject, caption, new ColumnValueState<TElement>(parsed, cellValue));
            SetData(this, args);
        }

        /// <summary>
        /// Cells that fail to parse compare as default(TElement), so they sort together with empty
        /// cells.
        /// </summary>
        public int Compare(object cellValueX, object cellValueY)
        {
            var x = Parse(cellValueX);
            var y = Parse(cellValueY);
            return Comparer<TElement>.Default.Compare(x.IsValid ? x.Value : default(TElement),
                y.IsValid ? y.Value: default(TElement));
        }

        /// <summary>
        /// Parse order: null or empty text is a valid default, and text that parses as decimal goes
        /// through toClass, so "7" gives toClass(7). Other text and other objects are valid only
        /// when they are already a TElement and are otherwise reported invalid.
        /// </summary>
        protected ValueState<TElement> Parse(object cellValue)
        {
            if (cellValue == null)
            {
                return ValueState<TElement>.Valid(default(TElement));
            }
            if (cellValue is string)
            {
                string text = (string) cellValue;
                if (text.IsEmpty())
                {
                    return ValueState<TElement>.Valid(default(TElement));
                }
                decimal realValue;
                if (decimal.TryParse(text, out realValue))
                {
                    return ValueState<TElement>.Valid(toClass(realValue));
                }
            }
            if (cellValue is TElement)
            {
                return ValueState<TElement>.Valid((TElement)cellValue);
            }
            return ValueState<TElement>.NotValid("Неверный тип", default(TElement));
        }
    }
}
