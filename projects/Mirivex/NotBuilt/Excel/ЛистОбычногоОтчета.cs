/*
 * Regular report sheet holding a global data source and lines, each pairing a data source with a
 * type string. It also holds column removals, column insertions, merged cells and trimming
 * settings. The constructor starts all four collections empty, and AddLine, AddLines and Append
 * only add lines at the end.
 */
using System.Collections.Generic;

namespace Mirivex.Excel
{
    public class ЛистОбычногоОтчета : IЛистОбычногоОтчета
    {
        public IReportDataSource Global { get; set; }

        public List<СтрокаОбычногоОтчета> Lines { get; set; }

        public List<int> ColumnsToRemove { get; set; }

        public Dictionary<int, List<WritableCellWrapper>> ColumnsToInsert { get; set; }

        public List<MergedCell> MergedCells { get; set; }

        public string Name { get; set; }

        public int TrimTopRowsIgnore { get; set; } = 1;

        public bool TrimEmptyColumns { get; set; }

        public ЛистОбычногоОтчета()
        {
            Lines = new List<СтрокаОбычногоОтчета>();
            ColumnsToRemove = new List<int>();
            ColumnsToInsert = new Dictionary<int, List<WritableCellWrapper>>();
            MergedCells = new List<MergedCell>();
        }

        public void AddLine(IReportDataSource dataSource, string type)
        {
            Lines.Add(new СтрокаОбычногоОтчета {DataSource = dataSource, Type = type});
        }

        public void AddLines(IEnumerable<IReportDataSource> dataSources, string type)
        {
            foreach (var dataSource in dataSources)
                AddLine(dataSource, type);
        }

        /// <summary>
        /// Append adds the given line objects themselves, not copies, so later changes to them show
        /// in this sheet.
        /// </summary>
        public void Append(List<СтрокаОбычногоОтчета> ещеСтроки)
        {
            Lines.AddRange(ещеСтроки);
        }
    }
}
