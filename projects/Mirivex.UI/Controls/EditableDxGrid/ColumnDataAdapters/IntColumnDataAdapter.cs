/*
 * Adapters for int? and long? columns. Values are shown as plain decimal text, and only strings
 * are parsed back, so a boxed number passed as the cell value is reported invalid.
 */
using Mirivex.UICommon;

namespace Mirivex.Controls.EditableDxGrid.ColumnDataAdapters
{
    /// <summary>
    /// Это нужно для типов int? и int
    /// </summary>
    class IntColumnDataAdapter : ColumnDataAdapterBase<int?>
    {
        protected override object ConvertToGuiValue(int? value)
        {
            return value.HasValue ? string.Format("{0}", value.Value): null;
        }

        /// <summary>
        /// Null or exactly empty text is a valid null, and "2016" gives 2016. Whitespace-only text,
        /// letters, or a number beyond int range such as "3000000000" get the whole-number message.
        /// </summary>
        protected override ValueState<int?> Parse(object cellValue)
        {
            if (cellValue == null)
            {
                return ValueState<int?>.Valid(null);
            }
            if (cellValue is string)
            {
                string text = (string)cellValue;
                if (text == string.Empty)
                {
                    return ValueState<int?>.Valid(null);
                }
                int value;
                if (int.TryParse(text, out value))
                {
                    return ValueState<int?>.Valid(value);
                }
            }
            // Also reached by any cell value that is neither null nor a string.
            return ValueState<int?>.NotValid("Необходимо ввести целое число.\r\nНапример: 2016", null);
        }
        
    }

    /// <summary>
    /// Это нужно для типов long? и long
    /// </summary>
    class LongColumnDataAdapter : ColumnDataAdapterBase<long?>
    {
        protected override object ConvertToGuiValue(long? value)
        {
            return value.HasValue ? string.Format("{0}", value.Value) : null;
        }

        /// <summary>
        /// Same rules as the int adapter but with long range, so "3000000000" is valid here.
        /// </summary>
        protected override ValueState<long?> Parse(object cellValue)
        {
            if (cellValue == null)
            {
                return ValueState<long?>.Valid(null);
            }
            if (cellValue is string)
            {
                string text = (string)cellValue;
                if (text == string.Empty)
                {
                    return ValueState<long?>.Valid(null);
                }
                long value;
                if (long.TryParse(text, out value))
                {
                    return ValueState<long?>.Valid(value);
                }
            }
            return ValueState<long?>.NotValid("Необходимо ввести целое число.\r\nНапример: 2016", null);
        }

    }
}
