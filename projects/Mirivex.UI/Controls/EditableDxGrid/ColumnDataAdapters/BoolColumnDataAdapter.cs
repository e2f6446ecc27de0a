/*
 * Converts a nullable bool column to and from grid cell values; a null value shows as unchecked.
 */
namespace Mirivex.Controls.EditableDxGrid.ColumnDataAdapters
{
    class BoolColumnDataAdapter : ColumnDataAdapterBase<bool?>
    {
        protected override object ConvertToGuiValue(bool? value)
        {
            return value.GetValueOrDefault();
        }

        /// <summary>
        /// Parsing never fails. Null gives false, and a bool is kept as is. Any non-empty string
        /// gives true, even "false", and any other type gives null.
        /// </summary>
        protected override UICommon.ValueState<bool?> Parse(object cellValue)
        {
            if (cellValue == null)
                return UICommon.ValueState<bool?>.Valid(false);

            if (cellValue is bool)
                return UICommon.ValueState<bool?>.Valid((bool)cellValue);

            if (cellValue is string)
                return UICommon.ValueState<bool?>.Valid(!string.IsNullOrEmpty((string)cellValue));

            return UICommon.ValueState<bool?>.Valid(null);
        }
    }
}
