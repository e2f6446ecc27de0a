/*
 * Builds the reconciliation act workbook with one sheet per report sheet. It copies the template's
 * first sheet, names each copy after its report sheet, and then makes all sheet names unique.
 */
using System.Collections.Generic;
using System.Linq;
using Mirivex.Excel;
using Mirivex.Excel.Domain.ClassicGenerator;
using Jxl = CSharpJExcel.Jxl;

namespace Costs.Presentation.Presenters.Отчеты
{
	public class ОтчетАктСверкиExcelListCreator : IExcelListCreator
	{
		public void AddLists(Jxl.Write.WritableWorkbook writableWorkbook, Jxl.Workbook template, IОбычныйОтчет обычныйОтчет)
		{
			var firstName = writableWorkbook.getSheet(0).getName();
			var listsToAdd = обычныйОтчет.Sheets.ToArray();
			// Copy i is inserted at position i, so sheet order follows the report; a null name
			// reuses the first sheet's name.
			for (int i = 1; i < listsToAdd.Length; i++)
			{
				var sheetName = listsToAdd[i].Name ?? firstName;
				writableWorkbook.copySheet(0, sheetName, i);
			}
			if (!string.IsNullOrEmpty(listsToAdd[0].Name))
			{
				writableWorkbook.getSheet(0).setName(listsToAdd[0].Name);
			}
			EnsureAllSheetsHasDifferentNames(writableWorkbook.getSheets());
		}

		private void EnsureAllSheetsHasDifferentNames(Jxl.Write.WritableSheet[] writableSheets)
		{
			var names = new HashSet<string>();
			long i = 1;
			for (int j = 0; j < writableSheets.Length; j++)
			{
				var sheet = writableSheets[j];
				var name = sheet.getName();
				if (names.Contains(name))
				{
					// A repeated name gets a running suffix: a second and third "Акт" become
					// "Акт(1)" and "Акт(2)".
					var newName = string.Format("{0}({1})", name, i);
					sheet.setName(newName);
					i++;
				}
				names.Add(name);
			}
		}
	}
}
