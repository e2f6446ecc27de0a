/*
 * Describes one sheet for the classic generator: lines whose Type names a template, plus column
 * removals, insertions, merges and trimming settings.
 */
namespace Mirivex.Excel
{
	using System.Collections.Generic;

	public interface IЛистОбычногоОтчета
	{
		IReportDataSource Global { get; }
		List<СтрокаОбычногоОтчета> Lines { get; }
		List<int> ColumnsToRemove { get; }
		Dictionary<int, List<WritableCellWrapper>> ColumnsToInsert { get; }
		List<MergedCell> MergedCells { get; }
		string Name { get; }
		bool TrimEmptyColumns { get; }
		int TrimTopRowsIgnore { get; }
	}
}
