/*
 * A template-based report made of sheets. The concrete list is also exposed through the interface
 * as a sequence of sheet interfaces.
 */
using System.Collections.Generic;

namespace Mirivex.Excel
{
    public class ОбычныйОтчет : IОбычныйОтчет
    {
        public List<ЛистОбычногоОтчета> Sheets { get; } = new List<ЛистОбычногоОтчета>();
        public bool CopyTemplateSheets { get; set; }
        public string SugestedFileName { get; set; }

        IEnumerable<IЛистОбычногоОтчета> IОбычныйОтчет.Sheets
        {
            get
            {
                // Reads the list only when the sequence is enumerated, so sheets added before
                // enumeration are included.
                foreach (var sheet in Sheets)
                {
                    yield return sheet;
                }
            }
        }
    }
}
