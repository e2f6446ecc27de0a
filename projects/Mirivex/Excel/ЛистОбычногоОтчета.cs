/*
 * Describes one sheet of a template-based report. It holds an ordered list of lines, each pairing
 * a data source with a line type, plus column removals and insertions, merged cells, and page and
 * template options. AddLine and AddLines append to Lines in call order. Append adds lines that
 * were built elsewhere.
 */
using System.Collections.Generic;

namespace Mirivex.Excel
{
    public class ЛистОбычногоОтчета : IЛистОбычногоОтчета
    {
        public IReportDataSource Global { get; set; }
        /// <summary>
        /// Defaults to 1 rather than zero.
        /// </summary>
        public int TrimTopRowsIgnore { get; set; } = 1;
        public bool TrimEmptyColumns { get; set; }
        public List<СтрокаОбычногоОтчета> Lines { get; set; }
        public List<int> ColumnsToRemove { get; set; }
        /// <summary>
        /// Maps an int key to the extra cells inserted for it, each giving a row index and text.
        /// </summary>
        public Dictionary<int, List<AdditionalColumnОтчета>> ColumnsToInsert { get; set; }
        public List<MergedCell> MergedCells { get; set; }
        public string Name { get; set; }
        public bool KeepFirstServiceColumn { get; set; }
        public string TemplateSheetName { get; set; }
        public int ServiceColumnIndex { get; set; }
        public bool FitToPage { get; set; }

        public ЛистОбычногоОтчета()
        {
            Lines = new List<СтрокаОбычногоОтчета>();
            ColumnsToRemove = new List<int>();
            ColumnsToInsert = new Dictionary<int, List<AdditionalColumnОтчета>>();
            MergedCells = new List<MergedCell>();
        }

        public СтрокаОбычногоОтчета AddLine(IReportDataSource dataSource, string type)
        {
            var item = new СтрокаОбычногоОтчета
                       {
                           DataSource = dataSource,
                           Type = type
                       };
            // The new line is returned after it is appended, so the caller can still set
            // HeightMultiplier on it.
            Lines.Add(item);
            return item;
        }

        public void AddLines(IEnumerable<IReportDataSource> dataSources, string type)
        {
            foreach (var dataSource in dataSources)
                AddLine(dataSource, type);
        }

        public void Append(List<СтрокаОбычногоОтчета> ещеСтроки)
        {
            // Adds the given line objects themselves, so later changes to them show up in this
            // sheet.
            Lines.AddRange(ещеСтроки);
        }
    }
}
