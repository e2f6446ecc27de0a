/*
 * Formats a value range as one bound string: a lower bound, then an upper bound, with no
 * separator, each number in invariant culture with at most four decimals.
 */
using Costs.Domain.Характеристики;
using Costs.Domain;
using System.Collections.Generic;
using System.Globalization;

namespace Costs.Presentation.CustomizableTableImportFromDocument
{
    internal static class ДиапазонЗначенийExtensions
    {
        public static string ToEisString(this ДиапазонЗначений диапазонЗначений)
        {
            List<string> strings = new List<string>();
            if (диапазонЗначений.Min.HasValue)
            {
                // A bound is written only when both its value and its limit kind are set;
                // otherwise it is left out.
                if (диапазонЗначений.MinLimit.HasValue)
                {
                    string минимальноеЗначение = диапазонЗначений.MinLimit.Value == МинимальнаяГраница.Больше ? ">" : "≥";
                    минимальноеЗначение += диапазонЗначений.Min.Value.ToString("0.####", CultureInfo.InvariantCulture);
                    strings.Add(минимальноеЗначение);
                }
            }
            if (диапазонЗначений.Max.HasValue)
            {
                if (диапазонЗначений.MaxLimit.HasValue)
                {
                    string минимальноеЗначение = диапазонЗначений.MaxLimit.Value == МаксимальнаяГраница.Меньше ? "<" : "≤";
                    минимальноеЗначение += диапазонЗначений.Max.Value.ToString("0.####", CultureInfo.InvariantCulture);
                    strings.Add(минимальноеЗначение);
                }
            }
            // Min 1.5 with a limit other than Больше and Max 10 with Меньше give "≥1.5<10"; a
            // range with no bounds gives an empty string.
            return string.Join(string.Empty, strings);
        }
    }
}
