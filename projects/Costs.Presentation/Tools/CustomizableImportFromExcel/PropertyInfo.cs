using System;
using System.Collections.Generic;
using System.Linq;

namespace Costs.Tools.CustomizableImportFromExcel
{
    /// <summary>
    /// One target field of a customizable import: its name, the type its cells are read as, how a cell is converted and
    /// set on the record, and the rules that guess its column from a header or from data cells.
    /// </summary>
    public class PropertyInfo
    {
        private readonly Action<object, object> setter;

        public PropertyInfo(string name, DataType dataType, Func<object, ConvertResult> convertFunc, Action<object, object> setter)
        {
            Name = name;
            DataType = dataType;
            ConvertFunc = convertFunc;
            this.setter = setter;
        }

        /// <summary>
        /// Path of the member on the record, e.g. "КонтактнаяИнформация.Телефон"; null for an empty binding.
        /// </summary>
        public string Name { get; }

        public string Description { get; set; }

        public string Caption => Description ?? Name;

        public DataType DataType { get; set; }

        /// <summary>
        /// A placeholder that takes a column so that no real field is bound to it.
        /// </summary>
        public bool Empty => setter == null;

        public Func<object, ConvertResult> ConvertFunc { get; set; }

        public IList<IGuessRule> HeaderRules { get; } = new List<IGuessRule>();

        public IList<IGuessRule> DataRules { get; } = new List<IGuessRule>();

        public decimal GetRelevanceByHeaderRowsRules(string header) => HeaderRules.Sum(x => x.Match(header));

        public decimal GetRelevanceByDataRowsRules(string cellText) => DataRules.Sum(x => x.Match(cellText));

        /// <summary>
        /// A conversion that takes the column's format (pattern, format provider); it wins over ConvertFunc.
        /// </summary>
        public Func<object, string, IFormatProvider, ConvertResult> FormatConvertFunc { get; set; }

        /// <summary>
        /// The cell converted for this field; the format settings (null or UseDefault: current culture) go to a
        /// format-aware conversion.
        /// </summary>
        public ConvertResult Convert(object cellValue, FormatSettings formatSettings = null)
        {
            if (FormatConvertFunc != null)
            {
                var custom = formatSettings != null && !formatSettings.UseDefault;
                return FormatConvertFunc(cellValue, custom ? formatSettings.Format : null,
                    custom && formatSettings.FormatProvider != null ? formatSettings.FormatProvider : System.Globalization.CultureInfo.CurrentCulture);
            }
            return ConvertFunc != null ? ConvertFunc(cellValue) : ConvertResult.Success(cellValue, cellValue);
        }

        public void SetValue(object record, object value)
        {
            setter?.Invoke(record, value);
        }

        public override string ToString() => Caption;
    }
}
