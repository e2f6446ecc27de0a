using System;
using System.Globalization;
using System.Linq;
using Costs.Domain.EisMappings;

namespace Costs.Domain.Контракты
{
    /// <summary>
    /// The VAT rate code for EIS export, called on a percent or a rate.
    /// </summary>
    public static class СтавкаНдсВыгрузкаExtensions
    {
        /// <summary>
        /// No percent means no VAT; a whole percent names its rate (20 is _20); any other percent
        /// has no code.
        /// </summary>
        public static string ПреобразоватьСтавкуНдсДляВыгрузки(this decimal? процент)
        {
            if (процент == null)
            {
                return СтавкиНДС.БезНДС.ПреобразоватьСтавкуНдсДляВыгрузки();
            }
            return процент == decimal.Truncate(процент.Value) &&
                   Enum.TryParse("_" + процент.Value.ToString("0", CultureInfo.InvariantCulture), out СтавкиНДС ставка)
                ? ставка.ПреобразоватьСтавкуНдсДляВыгрузки()
                : null;
        }

        public static string ПреобразоватьСтавкуНдсДляВыгрузки(this СтавкиНДС ставка)
        {
            return typeof(СтавкиНДС).GetField(ставка.ToString())?
                .GetCustomAttributes(typeof(EisCodeAttribute), false).OfType<EisCodeAttribute>().FirstOrDefault()?.Code;
        }
    }
}
