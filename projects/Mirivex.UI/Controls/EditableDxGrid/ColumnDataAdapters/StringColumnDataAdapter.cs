/*
 * Text column adapter: values are shown as they are, and any cell value is converted to text with
 * ToString through With, so parsing never reports an error.
 */
using Mirivex.Clr;
using Mirivex.UICommon;

namespace Mirivex.Controls.EditableDxGrid.ColumnDataAdapters
{
    /// <summary>
    /// Это нужно для работы со строками
    /// </summary>
    class StringColumnDataAdapter : ColumnDataAdapterBase<string>
    {
        protected override object ConvertToGuiValue(string value)
        {
            return value;
        }

        protected override ValueState<string> Parse(object cellValue)
        {
            return ValueState<string>.Valid(cellValue.With(x => x.ToString()));
        }
    }
}
