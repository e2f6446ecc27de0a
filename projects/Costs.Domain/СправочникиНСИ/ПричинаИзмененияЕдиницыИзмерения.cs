/*
 * Unit-of-measure change reasons with two-digit text codes. GetCode pads the numeric value, so
 * Другое (3) becomes "03".
 */
namespace Costs.Domain.СправочникиНСИ
{
    public enum ПричинаИзмененияЕдиницыИзмерения
    {
        ПереходнаяЕдиницаИзмерения = 0,
        КоллизияПереводаЕдиницИзмерения = 1,
        ТребованияРегламентаГоссудрственнойСтатистики = 2,
        Другое = 3,
    }

    public static class ПричинаИзмененияЕдиницыИзмеренияHelper
    {
        public static string GetCode(this ПричинаИзмененияЕдиницыИзмерения причина)
        {
            int code = (int)причина;
            return $"{code:00}";
        }

        /// <summary>
        /// Returns null for null, empty, non-numeric or out-of-range text; "03" and "3" both map to
        /// Другое, and "4" gives null. The range check relies on the values running from 0 to 3
        /// without gaps.
        /// </summary>
        public static ПричинаИзмененияЕдиницыИзмерения? GetElement(string code)
        {
            if (string.IsNullOrEmpty(code))
            {
                return null;
            }
            if (int.TryParse(code, out int codeInt))
            {
                if (codeInt >= (int)ПричинаИзмененияЕдиницыИзмерения.ПереходнаяЕдиницаИзмерения && codeInt <= (int)ПричинаИзмененияЕдиницыИзмерения.Другое)
                {
                    return (ПричинаИзмененияЕдиницыИзмерения)codeInt;
                }
            }
            return null;
        }
    }
}
