/*
 * Contract whose AddLists fills a writable workbook from a template workbook and an IОбычныйОтчет.
 */
using Mirivex.Excel;

namespace Mirivex.Excel.Domain.ClassicGenerator
{
	using CSharpJExcel.Jxl;
	using CSharpJExcel.Jxl.Write;

	public interface IExcelListCreator
	{
		void AddLists(WritableWorkbook writableWorkbook, Workbook template, IОбычныйОтчет обычныйОтчет);
	}
}
