/*
 * Column adapter for reference-type cells whose values are built from a number and shown as text.
 * ToGiu renders the value for the grid, and Parse turns typed text back into a value through
 * ToClass.
 */
using System;
using Mirivex.Clr;
using Mirivex.UICommon;

namespace Mirivex.Controls.EditableDxGrid.ColumnDataAdapters
{
    /// <summary>
    /// Это нужно для класса наследника DomainModel
    /// </summary>
    class ClassColumnDataAdapter<T> : ColumnDataAdapterBase<T> where T : class
    {
        private Func<decimal?, T> ToClass;
        private Func<T, string> ToGiu;

        public ClassColumnDataAdapter(Func<decimal?, T> toClass, Func<T, string> toGiu)
        {
            ToClass = toClass;
            ToGiu = toGiu;
        }

        protected override object ConvertToGuiValue(T value)
        {
            return ToGiu(value);
        }

        /// <summary>
        /// Null or empty text gives a valid default (null), and text that parses as decimal goes
        /// through ToClass, so "12" becomes ToClass(12). Anything else is accepted only if it is
        /// already a T and is otherwise reported invalid.
        /// </summary>
        protected override ValueState<T> Parse(object cellValue)
        {
            if (cellValue == null)
            {
                return ValueState<T>.Valid(default(T));
            }
            if (cellValue is string)
            {
                string text = (string)cellValue;
                if (text.IsEmpty())
                {
                    return ValueState<T>.Valid(default(T));
                }
                decimal realValue;
                if (decimal.TryParse(text, out realValue))
                {
                    return ValueState<T>.Valid(ToClass(realValue));
                }
            }
            if (cellValue is T)
            {
                return ValueState<T>.Valid((T)cellValue);
            }
            return ValueState<T>.NotValid("Неверный тип", default(T));
        }
        
    }
}
