/*
 * Prints an int as plain digits with ToString(), without grouping separators.
 */
namespace Mirivex.Excel.Printer
{
    internal class ОбычноеЧислоIntPrinter : IPrinter<int>
    {
        public string Print(int value)
        {
            var result = value.ToString();

            return result;
        }        
    }
}
