using System;
using System.Globalization;
using JetBrains.Annotations;

namespace Costs.Domain.EisMappings
{
    /// <summary>
    /// Атрибут для указания кода в ЕИС
    /// </summary>
    public class EisCodeAttribute : Attribute
    {
        public string Code { get; set; }

        public EisCodeAttribute(string code)
        {
            Code = code;
        }
    }

    /// <summary>
    /// Атрибут для указания значения в ЕИС
    /// </summary>
    public class EisNumericValueAttribute : Attribute
    {
        public decimal? Value { get; set; }

        /// <summary>
        /// Decimal cannot be an attribute argument, so it is passed as text. The constructor runs
        /// when the attribute is read, and bad text throws FormatException at that point.
        /// </summary>
        public EisNumericValueAttribute(string value)
        {
            if (value == null)
            {
                Value = null;
            }
            else
            {
                // Invariant culture makes "1.5" parse the same way regardless of locale.
                Value = Convert.ToDecimal(value, CultureInfo.InvariantCulture);
            }
        }
    }
}
