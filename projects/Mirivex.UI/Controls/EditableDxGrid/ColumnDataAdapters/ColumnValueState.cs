/*
 * Pairs the parsed ValueState of a cell with the raw input it came from, so an invalid entry can
 * still be shown as typed. The single-value constructor builds a valid state with no raw value.
 */
using Mirivex.UICommon;

namespace Mirivex.Controls.EditableDxGrid.ColumnDataAdapters
{
    public class ColumnValueState<T>: IColumnValueState
    {
        private ValueState<T> ValueState => valueState;

        public object RawValue { get; private set; }
        object IColumnValueState.Value => Value;
        public T Value => ValueState.Value;
        public bool IsValid => ValueState.IsValid;
        public string ErrorMessage => ValueState.ErrorMessage;

        readonly ValueState<T> valueState;

        public ColumnValueState(ValueState<T> valueState, object rawValue)
        {
            this.valueState = valueState;
            this.RawValue = rawValue;
        }

        public ColumnValueState(T value): this (ValueState<T>.Valid(value), null)
        {
            
        }
        
    }
}
