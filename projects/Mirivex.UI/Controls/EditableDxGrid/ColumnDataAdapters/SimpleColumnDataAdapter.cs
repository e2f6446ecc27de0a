/*
 * Pass-through adapter: the GUI gets the value unchanged, and Parse accepts a cell equal to
 * default(T) or already of type T, marking any other type invalid.
 */
using Mirivex.UICommon;

namespace Mirivex.Controls.EditableDxGrid.ColumnDataAdapters
{
    /// <summary>
    /// Это нужно для примитивных типов
    /// </summary>
    class SimpleColumnDataAdapter<T> : ColumnDataAdapterBase<T>
    {
        protected override object ConvertToGuiValue(T value)
        {
            return value;
        }

        protected override ValueState<T> Parse(object cellValue)
        {
            if (Equals(cellValue, default(T)))
            {
                return ValueState<T>.Valid(default(T));
            }
            if (cellValue is T)
            {
                return ValueState<T>.Valid((T)cellValue);
            }
            return ValueState<T>.NotValid("Неверный тип", default(T));
        }
    }
}
