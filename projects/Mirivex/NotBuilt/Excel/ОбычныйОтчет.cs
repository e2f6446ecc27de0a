/*
 * Regular report whose typed sheet list is exposed lazily through the interface, so later
 * additions are visible.
 */
using System.Collections.Generic;

namespace Mirivex.Excel
{
    public class ОбычныйОтчет : IОбычныйОтчет
    {
        IEnumerable<IЛистОбычногоОтчета> IОбычныйОтчет.Sheets
        {
            get
            {
                foreach (var лист in Sheets)
                    yield return лист;
            }
        }

        public List<ЛистОбычногоОтчета> Sheets { get; } = new List<ЛистОбычногоОтчета>();
    }
}
