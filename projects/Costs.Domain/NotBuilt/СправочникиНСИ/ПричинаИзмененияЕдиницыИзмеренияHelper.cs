/*
 * Converts between reason values and string codes. GetCode writes the numeric value padded to two
 * digits, and GetElement parses a code back, returning null for input it cannot map.
 */
namespace Costs.Domain.СправочникиНСИ
{
    public static class ПричинаИзмененияЕдиницыИзмеренияHelper
    {
        public static string GetCode(ПричинаИзмененияЕдиницыИзмерения причина)
        {
            var cast = (int) причина;

            // For example, value 3 gives '03', while values above 99 keep all their digits.
            return $"{cast:00}";
        }

        public static ПричинаИзмененияЕдиницыИзмерения? GetElement(string code)
        {
            if (string.IsNullOrEmpty(code))
            {
                return null;
            }

            if (int.TryParse(code, out var c) && c >= (int) ПричинаИзмененияЕдиницыИзмерения.Исправление && c <= (int) ПричинаИзмененияЕдиницыИзмерения.Удаление)
            {
                return (ПричинаИзмененияЕдиницыИзмерения) c;
            }

            return null;
        }
    }
}
