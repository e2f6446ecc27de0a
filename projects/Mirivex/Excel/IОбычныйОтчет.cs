/*
 * Contracts for a simple report made of sheets, each with its lines, a global data source looked
 * up by name, columns to remove or insert by index, merged cells, a template sheet name and layout
 * flags, plus enums classifying row kinds and column formats.
 */
using System.Collections.Generic;

namespace Mirivex.Excel
{
	public enum ТипСтрокиУпрощенногоОтчета
	{
		Обычный,
		Группа,
		Итоги
	}


	public enum ТипСтолбцаУпрощенногоОтчета
	{
		Integer,
		SpaceSeparatedDecimal2,
		Custom,
		ShortDate
	}


	public interface IReportDataSource
	{
		object Get(string name);
	}


	public interface IОбычныйОтчет
	{
		IEnumerable<IЛистОбычногоОтчета> Sheets { get; }
		string SugestedFileName { get; }
		bool CopyTemplateSheets { get; set; }
	}


	public interface IЛистОбычногоОтчета
	{
		IReportDataSource Global { get; }
		List<СтрокаОбычногоОтчета> Lines { get; }
		List<int> ColumnsToRemove { get; }
		Dictionary<int, List<AdditionalColumnОтчета>> ColumnsToInsert { get; }
		List<MergedCell> MergedCells { get; }
		string Name { get; }
		int TrimTopRowsIgnore { get; }
		bool TrimEmptyColumns { get; }
		bool KeepFirstServiceColumn { get; set; }
		string TemplateSheetName { get; set; }
		int ServiceColumnIndex { get; set; }
		bool FitToPage { get; set; }
	}
}
