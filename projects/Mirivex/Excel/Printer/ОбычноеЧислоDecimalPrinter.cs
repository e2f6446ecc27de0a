/*
 * Formats a decimal with exactly two fractional digits, so 5 gets two trailing zeros.
 */
namespace Mirivex.Excel.Printer
{
    internal class ОбычноеЧислоDecimalPrinter : IPrinter<decimal>
    {
        public string Print(decimal value)
        {
            var result = value.ToString("F2");

            return result;
        }
    }
}
