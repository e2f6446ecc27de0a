using System;

namespace Costs.Tools.CustomizableImportFromExcel
{
    /// <summary>
    /// How the cells of a number or date column are read: the default culture, or the chosen format provider (number
    /// separators, date culture) and date pattern.
    /// </summary>
    public class FormatSettings
    {
        public bool UseDefault { get; set; } = true;

        public IFormatProvider FormatProvider { get; set; }

        public string Format { get; set; }
    }
}
