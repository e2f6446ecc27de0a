/*
 * Prints a decimal rounded to two fractional digits, using the current culture's separator.
 */
namespace Mirivex.Excel.Printer
{
    internal class ОбычнаяСуммаDecimalPrinter : IPrinter<decimal>
    {
        public string Print(decimal value)
        {
            var result = value.ToString("F2");

            return result;
        }        
    }
}
