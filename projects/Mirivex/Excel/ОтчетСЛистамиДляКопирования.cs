/*
 * Report holding named sheets, an output name and a CopyTemplateSheets flag. SugestedFileName
 * echoes the output name, and the interface's Sheets enumerates the typed list lazily, so sheets
 * added later are seen.
 */
using System.Collections.Generic;

namespace Mirivex.Excel
{
    public class ОтчетСЛистамиДляКопирования : IОбычныйОтчет
    {
        public string OutputFileNameWithoutExtension { get; set; }
        public bool CopyTemplateSheets { get; set; }
        public string SugestedFileName => OutputFileNameWithoutExtension;

        IEnumerable<IЛистОбычногоОтчета> IОбычныйОтчет.Sheets
        {
            get
            {
                foreach (var лист in Sheets)
                    yield return лист;
            }
        }

        public List<ИменованныйЛистОбычногоОтчета> Sheets { get; } = new List<ИменованныйЛистОбычногоОтчета>();
    }
}
