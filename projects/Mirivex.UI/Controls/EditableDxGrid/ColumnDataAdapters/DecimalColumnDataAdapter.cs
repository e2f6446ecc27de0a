/*
 * Converts a nullable decimal column to and from grid cells, showing values as formatted text and
 * parsing that text back.
 */
using System;
using Mirivex.Clr;

namespace Mirivex.Controls.EditableDxGrid.ColumnDataAdapters
{
    class DecimalColumnDataAdapter : ColumnDataAdapterBase<decimal?>
    {
        private int? decimals;

        /// <summary>
        /// When decimals is set, the format has optional digits after the point and no group
        /// separator. Otherwise it has group separators, two fixed decimals and up to three
        /// optional ones.
        /// </summary>
        string Format
        {
            get
            {
                if (decimals.HasValue)
                    return "0." + '#'.Repeat(decimals.Value);

                return "#,0.00###";
            }
        }

        protected override object ConvertToGuiValue(decimal? value)
        {
            // The cell receives a string rather than a number, and Parse reads that string back.
            if (value.HasValue)
                return value.Value.ToString(Format);

            return null;
        }

        public DecimalColumnDataAdapter(int? decimals)
        {
            this.decimals = decimals;
        }

        /// <summary>
        /// Null and empty text give a valid null. Text is parsed with the current culture and, when
        /// decimals is set, rounded away from zero. For example, with decimals 2, "1.005" becomes
        /// 1.01 where '.' is the decimal separator.
        /// </summary>
        protected override UICommon.ValueState<decimal?> Parse(object cellValue)
        {
            if (cellValue == null)
                return UICommon.ValueState<decimal?>.Valid(null);

            if (cellValue is string)
            {
                if (((string)cellValue).IsEmpty())
                    return UICommon.ValueState<decimal?>.Valid(null);

                decimal result;
                if (decimal.TryParse((string)cellValue, out result))
                {
                    if (decimals.HasValue)
                        result = Math.Round(result, this.decimals.Value, MidpointRounding.AwayFromZero);

                    return UICommon.ValueState<decimal?>.Valid(result);
                }
            }

            // Anything else is rejected, including a non-string cell value such as a boxed
            // decimal. The message shows 321.99 in the current Format as an example.
            return UICommon.ValueState<decimal?>.NotValid(string.Format("Необходимо ввести число.\r\nНапример: {0:" + Format + "}", 321.99), null);
        }
    }
}
