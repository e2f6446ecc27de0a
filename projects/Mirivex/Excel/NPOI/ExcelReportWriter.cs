/*
 * Turns an .xlsx template plus a report into a finished workbook file. Write loads the template;
 * when CopyTemplateSheets is set, it first clones a sheet per report sheet and deletes the
 * template originals. FillBook then pairs workbook sheets and report sheets by position. For each
 * pair it finds template row ranges marked in a service column, expands them into data rows,
 * inserts and removes columns, fills {tag} placeholders from the sheet's global source, applies
 * merges and clears the print area. After saving, the theme part is stripped from the package on
 * disk, and only then is the workbook closed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.Util;
using NPOI.XSSF.UserModel;
using static System.Linq.Enumerable;

namespace Mirivex.Excel.NPOI
{
	public class ExcelReportWriter
	{
		/// <summary>
		/// May be relative; CreateWorkbookFromTemplate resolves a relative path against the
		/// executing assembly's directory.
		/// </summary>
		private string _templateFilePath;

		public ExcelReportWriter(string templateFilePath)
		{
			_templateFilePath = templateFilePath;
		}
	
		public void Write(string outputFilePath, IОбычныйОтчет отчет)
		{
			IWorkbook book = CreateWorkbookFromTemplate(_templateFilePath, outputFilePath, отчет);
			// Sheets are renamed only when templates were not cloned, because cloned sheets
			// already received cleaned, unique names in CopyTemplateSheets.
			FillBook(book, !отчет.CopyTemplateSheets, отчет);

			// The stream must be disposed before RemoveThemeFromPackageFile reopens the same file
			// as a package with read/write access.
			using (var fileData = File.Create(outputFilePath))
			{
				book.Write(fileData, false);
			}

			// NPOI пишет лишний theme1.xml в пакет OpenXML, что вызывает ошибку открытия файла в Excel
			// После записи удаляем тему из пакета.
			RemoveThemeFromPackageFile(outputFilePath);

			//закрыть файл и освободить ресурсы
			((ICloseable)book).Close();
		}

		void FillBook(IWorkbook book, bool renameSheets, IОбычныйОтчет отчет)
		{
			var engine = new ExcelEngine();

			// Pairing is purely positional; sheets beyond the shorter of the two counts are left
			// as loaded.
			for (var k = 0; k < System.Math.Min(book.NumberOfSheets, отчет.Sheets.Count()); ++k)
			{
				var sheet = book.GetSheetAt(k);
				var отчетSheet = отчет.Sheets.ElementAt(k);

				if (renameSheets && !string.IsNullOrEmpty(отчетSheet.Name))
					book.SetSheetName(k, отчетSheet.Name);

				// A negative ServiceColumnIndex turns off list expansion for this sheet, giving an
				// empty range list.
				var templatesRanges = отчетSheet.ServiceColumnIndex >= 0 ? FindTemplateRangesForInsertLists(sheet, отчетSheet.ServiceColumnIndex).OrderBy(x => x.StartRowIndex).ToList() : new List<TemplateRange>();
				// Tables are expanded bottom-up by descending TemplateTop, so rows inserted below
				// one table never move a table above it that is still waiting. ColumnsToInsert
				// keys are 1-based, hence the Key - 1 passed to InsertColumn.
				var tables = GetTemplateTables(templatesRanges);

				//удаляем колонку с идентификатором типа данных для вставки
				if (!отчетSheet.KeepFirstServiceColumn && отчетSheet.ServiceColumnIndex >= 0)
				{
					engine.RemoveColumn(sheet, отчетSheet.ServiceColumnIndex);
				}

				//на месте справочных значений вставляем списки
				foreach (var table in tables.OrderByDescending(x => x.TemplateTop))
					InsertDataTable(sheet, table, отчетSheet.Lines, engine);

				//вставка столбцов из списка ДополнительныйСтолбец
				foreach (var item in отчетSheet.ColumnsToInsert)
					InsertColumn(sheet, item.Key - 1, item.Value, engine);

				//удаление столбцов
				foreach (var r in отчетSheet.ColumnsToRemove)
					engine.RemoveColumn(sheet, r);

				//вставляем глобальные данные в листе
				InsertGlobalData(sheet, отчетSheet.Global, engine);

				//объединение ячеек
				foreach (var range in отчетSheet.MergedCells)
				{
					// A range whose corners coincide is a single cell and is not merged.
					if (range.Row1 != range.Row2 || range.Col1 != range.Col2)
					{
						sheet.AddMergedRegion(new CellRangeAddress(range.Row1, range.Row2, range.Col1, range.Col2));

						// Range takes a start and a count: Row1 = 3 and Row2 = 5 give rows 3, 4
						// and 5. Each existing row gets 6000 / 3 = 2000 twips. Missing rows are
						// skipped.
						var rowIndexes = Range(range.Row1, range.Row2 - range.Row1 + 1).ToList();
						foreach (var rowIndex in rowIndexes)
						{
							var row = sheet.GetRow(rowIndex);
							if (row != null)
								row.Height = (short)(6000 / rowIndexes.Count);
						}
					}
				}

				//очищаем области печати
				book.RemovePrintArea(k);

				//Подгон к страницам
				sheet.FitToPage = отчетSheet.FitToPage;
			}
		}

		/// <summary>
		/// A cell that is exactly one tag, such as "{Total}", gets the raw value, so SetCellValue
		/// can keep its type. A cell mixing text and tags, such as "Sum: {A} of {B}", gets a string
		/// in which each tag becomes the value's ToString() or "" for null. "{A}{B}" passes the
		/// anchored pattern but has two matches, so it takes the string path.
		/// </summary>
		void InsertGlobalData(ISheet sheet, IReportDataSource dataSource, ExcelEngine engine)
		{
			var regex = new Regex("\\{.*?\\}");
			var justTagRegex = new Regex("^\\{.*?\\}$");

			foreach (IRow row in sheet)
			{
				foreach (ICell cell in row)
				{
					var cellValue = cell?.CellValueAsString();
					if (!string.IsNullOrEmpty(cellValue))
					{
						if(regex.Matches(cellValue).Count == 1 && justTagRegex.IsMatch(cellValue))
						{
							// Trim removes every leading and trailing brace; the remaining text is
							// the key passed to Get.
							object valueForInlay = dataSource.Get(cellValue.Trim('{', '}'));
							engine.SetCellValue(cell, valueForInlay);
						}
						else if (regex.IsMatch(cellValue))
						{
							var result = cellValue;
							foreach(Match match in regex.Matches(cellValue))
							{
								object valueForInlay = null;
								
								try
								{
									valueForInlay = dataSource.Get(match.Value.Trim('{', '}'));
								}
								catch (InvalidDataSourceTagException)
								{
									// A tag the source rejects is left in the text unchanged. In
									// the single-tag branch above, the exception is not caught
									// here.
									continue;
								}

								if (valueForInlay != null)
								{
									result = result.Replace(match.Value, valueForInlay.ToString());
								}
								else
								{
									result = result.Replace(match.Value, "");
								}
							}

							engine.SetCellValue(cell, result);
						}
					}
				}
			}
		}

		/// <summary>
		/// Shifts every column from index onward one place right, then writes each item's Contents
		/// at index in row item.RowIndex. Items whose row does not exist are skipped rather than
		/// created.
		/// </summary>
		void InsertColumn(ISheet sheet, int index, List<AdditionalColumnОтчета> data, ExcelEngine engine)
		{
			var cols = engine.GetColumnsCount(sheet);
			engine.ShiftColumnsWithMergedCells(sheet, index, cols, 1); //вставка столбца

			foreach (var item in data)
			{
				var rowIndex = item.RowIndex;
				var colIndex = index;

				var row = sheet.GetRow(rowIndex);
				if (row != null)
				{
					var cell = row.GetCell(colIndex);
					if (cell == null)
					{
						cell = row.CreateCell(colIndex);
					}

					var value = item.Contents;
					engine.SetCellValue(cell, value);
				}
			}
		}

		/// <summary>
		/// Each data line whose Type matches a template name in this table gets its own copy of
		/// that template's rows. Copies follow one another below the template block in data-line
		/// order, and the template rows are removed at the end.
		/// </summary>
		void InsertDataTable(ISheet sheet, TemplateTable table, List<СтрокаОбычногоОтчета> dataLines, ExcelEngine engine)
		{
			var templateNames = table.GetTemplateNamesLower();

			// Names are compared after lowercasing and trimming braces on both sides; lines of
			// other types are ignored. If two templates clean to the same name, First takes the
			// earlier one.
			var data = (from item in dataLines.ToList().Where(x => templateNames.Contains(TemplateTable.ClearTemplateCellName(x.Type)))
						let ranges = table.Templates
						let range = ranges.First(f => TemplateTable.ClearTemplateCellName(f.Name) == TemplateTable.ClearTemplateCellName(item.Type))
						select new
						{
							Line = item,
							TemplateRange = range
						}).ToList();

			// For example, three lines using a 2-row template plus one line using a 1-row template
			// give 3·2 + 1 = 7 rows to insert.
			var count = data.Select(x => x.TemplateRange).Sum(s => s.EndRowIndex - s.StartRowIndex + 1);//вычисляем количество строк для добавления

			// Opens the gap directly under TemplateBottom. The template rows sit above the shift
			// point, so the captures below still read them at their old indexes.
			engine.ShiftRowsWithMergedCells(sheet, table.TemplateBottom + 1, (sheet.LastRowNum + 1 + count), count); //место для добавления строк сдвигаем

			// Each distinct template region's rows, styles and merges are captured once and reused
			// for every line that uses it.
			var regions = data.Select(x => x.TemplateRange).Select(x => new { x.StartRowIndex, x.EndRowIndex }).Distinct().ToList(); //уникальные регионы шаблона которые будут добавляться многократно

			var
				templateRows = regions.ToDictionary(x => x, y => engine.GetRows(sheet, y.StartRowIndex, y.EndRowIndex)); //строки из регионов

			var templateStyles = regions.ToDictionary(x => x, y => engine.GetRowsStyles(sheet, y.StartRowIndex, y.EndRowIndex)); //стили из регионов

			var templateRangeAddresses = regions.ToDictionary(x => x, y => engine.FindMergedRanges(sheet, y.StartRowIndex, y.EndRowIndex, 0, int.MaxValue));

			//вариант с обработкой каждой строки
			var count2 = 0;

			var regex = new Regex("\\{.*?\\}");
			var justTagRegex = new Regex("^\\{.*?\\}$");

			foreach (var item in data)
			{
				var dataLine = item.Line;
				var range = item.TemplateRange;

				var region = new { range.StartRowIndex, range.EndRowIndex };
				var rangeLength = range.EndRowIndex - range.StartRowIndex + 1;

				// Equals TemplateBottom + 1 + count2, so each copy lands right after the previous
				// one. With a template block at rows 10–12, a 2-row copy goes to 13–14 and the
				// next starts at 15.
				var where = table.TemplateTop + table.TemplateHeight + count2;

				engine.CopyRows(sheet, range.StartRowIndex, range.EndRowIndex, templateRows[region], templateStyles[region], where); //копирование строк
				count2 += rangeLength;

				//объединения также перенести
				foreach (var item2 in templateRangeAddresses[region])
				{
					var adr = item2.Copy();
					// count2 has already grown by this copy's length. For a region at 10–11 with
					// TemplateBottom 12 after the first copy: 2 + (12 − 11) = 3, so a merge on row
					// 10 moves to row 13, the copy's first row.
					var where2 = count2 + (table.TemplateBottom - range.EndRowIndex);

					adr.FirstRow += where2;
					adr.LastRow += where2;

					sheet.AddMergedRegion(adr);
				}

				// Tags in the copied rows are filled from this line's own DataSource. Unlike
				// InsertGlobalData, exceptions from Get are not caught here.
				for (var i = where; i < where + rangeLength; ++i)
				{
					var row = sheet.GetRow(i);

					foreach (var cell in row)
					{
						var cellValue = cell?.CellValueAsString();
						if (!string.IsNullOrEmpty(cellValue))
						{
							if(regex.Matches(cellValue).Count == 1 && justTagRegex.IsMatch(cellValue))
							{
								object valueForInlay = dataLine.DataSource.Get(cellValue.Trim('{', '}'));
								engine.SetCellValue(cell, valueForInlay);
							}
							else if (regex.IsMatch(cellValue))
							{
								var result = cellValue;
								foreach(Match match in regex.Matches(cellValue))
								{
									object valueForInlay = dataLine.DataSource.Get(match.Value.Trim('{', '}'));
									if (valueForInlay != null)
									{
										result = result.Replace(match.Value, valueForInlay.ToString());
									}
									else
									{
										result = result.Replace(match.Value, "");
									}
								}

								engine.SetCellValue(cell, result);
							}
						}
					}
					
					//Если высота задана не заголовком, а строкой в списке, тогда корректируем высоту
					if (dataLine.HeightMultiplier > 0)
					{
						// DefaultRowHeight is in twips; a multiplier of 2 with a 300-twip default
						// gives 600.
						row.Height = (short)(row.Sheet.DefaultRowHeight * dataLine.HeightMultiplier);
					}
				}
			}

			// Runs last because every copy above was made from these rows.
			engine.RemoveRows(sheet, table.TemplateTop, table.TemplateBottom); //удаление исходного шаблона
		}

		/// <summary>
		/// Groups rows by the non-empty text in the service column. A name's range spans from its
		/// first to its last row, even if other rows lie between. Rows with an empty service cell
		/// belong to no range, and the output order is not sorted.
		/// </summary>
		List<TemplateRange> FindTemplateRangesForInsertLists(ISheet sheet, int serviceColumnIndex)
		{
			var ranges = new Dictionary<string, TemplateRange>();

			foreach (IRow row in sheet)
			{
				var cell = row.GetCell(serviceColumnIndex);
				if (cell != null && !string.IsNullOrEmpty(cell.CellValueAsString()))
				{
					if (ranges.ContainsKey(cell.CellValueAsString()))
					{
						ranges[cell.CellValueAsString()].EndRowIndex = row.RowNum;
					}
					else
					{
						ranges.Add(cell.CellValueAsString(), new TemplateRange
						{
							Name = cell.CellValueAsString(),
							StartRowIndex = row.RowNum,
							EndRowIndex = row.RowNum
						});
					}
				}
			}
			return ranges.Select(x => x.Value).ToList();
		}

		/// <summary>
		/// After sorting by start row, a range that begins right after the previous range's end
		/// joins the same table; any gap starts a new one. Ranges 5–6, 7–7 and 10–11 give tables
		/// 5–7 and 10–11.
		/// </summary>
		List<TemplateTable> GetTemplateTables(List<TemplateRange> ranges)
		{
			if (ranges.Count == 0) return new List<TemplateTable>();

			var res = new List<TemplateTable>();
			var sortedRanges = new List<TemplateRange>(ranges);

			sortedRanges.Sort((x, y) => x.StartRowIndex.CompareTo(y.StartRowIndex));

			var table = new TemplateTable();
			table.Templates.Add(sortedRanges[0]);
			res.Add(table);

			for (var i = 1; i < sortedRanges.Count; i++)
			{
				if (sortedRanges[i].StartRowIndex == (sortedRanges[i - 1].EndRowIndex + 1))
				{
					table.Templates.Add(sortedRanges[i]);
				}
				else
				{
					table = new TemplateTable();
					table.Templates.Add(sortedRanges[i]);
					res.Add(table);
				}
			}

			return res;
		}

		#region Найти по шаблону и открыть

		/// <summary>
		/// XSSFWorkbook handles only .xlsx. The template stream is closed once loading finishes, so
		/// the template file itself is never written.
		/// </summary>
		public IWorkbook CreateWorkbookFromTemplate(string templatePath, string outputPath, IОбычныйОтчет отчет)
		{
			string templateFullPath = Path.IsPathRooted(templatePath)
										  ? templatePath
										  : Path.Combine(
											  Path.GetDirectoryName(
												  Assembly.GetExecutingAssembly().Location), templatePath);

			if (!File.Exists(templateFullPath))
			{
				throw new FileNotFoundException(
					"Отсутствует шаблон для генерации отчёта. Переустановите программу.\nОтсутствующий файл:"
					+ templateFullPath, templateFullPath);
			}

			XSSFWorkbook wBook;
			using (var fs = File.OpenRead(templateFullPath))
			{
				wBook = new XSSFWorkbook(fs, false);
			}

			if (отчет.Sheets.Any() && отчет.CopyTemplateSheets)
			{
				// Cloning has to happen before deletion, since clones are made from the template
				// sheets by index.
				wBook = CopyTemplateSheets(wBook, отчет);
				wBook = DeleteTemplateSheets(wBook, отчет);
			}

			return wBook;
		}

		/// <summary>
		/// Removes each distinct, non-empty TemplateSheetName once; names with no sheet are
		/// skipped.
		/// </summary>
		XSSFWorkbook DeleteTemplateSheets(XSSFWorkbook wbook, IОбычныйОтчет отчет)
		{
			foreach (string sheetName in отчет.Sheets.Select(x => x.TemplateSheetName).Where(x => !string.IsNullOrEmpty(x)).Distinct().ToArray())
			{
				ISheet sheet = wbook.GetSheet(sheetName);
				if (sheet != null)
				{
					wbook.Remove(sheet);
				}
			}

			return wbook;
		}

		/// <summary>
		/// Appends one clone per report sheet whose template exists, in report-sheet order. Each
		/// name is cleaned and made unique, ignoring case, against the existing names and the
		/// clones already added.
		/// </summary>
		XSSFWorkbook CopyTemplateSheets(XSSFWorkbook wbook, IОбычныйОтчет отчет)
		{
			var sheetNames = new List<string>();

			for (int j = 0; j < wbook.NumberOfSheets; j++)
			{
				sheetNames.Add(wbook[j].SheetName);
			}

			sheetNames = sheetNames.Distinct().ToList();

			foreach (IЛистОбычногоОтчета sheet in отчет.Sheets)
			{
				if (!string.IsNullOrEmpty(sheet.TemplateSheetName))
				{
					int sheetIndex = wbook.GetSheetIndex(sheet.TemplateSheetName);

					//если в шаблоне есть указанный в отчете листок
					if (sheetIndex >= 0)
					{
						string newSheetName = NpoiExcelHelper.CleanName(sheet.Name);

						newSheetName = NpoiExcelHelper.MakeNameUnique(newSheetName, sheetNames);
						sheetNames.Add(newSheetName);

						wbook.CloneSheet(sheetIndex, newSheetName);
					}
				}
			}

			return wbook;
		}

		#endregion

		// Устраняет проблему, когда NPOI автоматически добавляет theme1.xml в OpenXML пакет,
		// а затем Excel сообщает, что файл неисправен.
		private static void RemoveThemeFromPackageFile(string filePath)
		{
			try
			{
				// Disposing the package writes the changes back to the file.
				using (Package pkg = Package.Open(filePath, FileMode.Open, FileAccess.ReadWrite))
				{
					Uri workbookUri = new Uri("/xl/workbook.xml", UriKind.Relative);
					// A package without this part is left untouched.
					if (!pkg.PartExists(workbookUri))
						return;

					PackagePart workbookPart = pkg.GetPart(workbookUri);

					// Удаляем все ссылки на theme part в workbook part
					foreach (PackageRelationship rel in workbookPart.GetRelationshipsByType(
								 "http://schemas.openxmlformats.org/officeDocument/2006/relationships/theme").ToList())
					{
						// Turns the target, relative to the workbook part, into an absolute part
						// URI, for example "theme/theme1.xml" to "/xl/theme/theme1.xml".
						Uri themeUri = PackUriHelper.ResolvePartUri(workbookUri, rel.TargetUri);

						// Удаляем relation и часть с темой, если она присутствует
						workbookPart.DeleteRelationship(rel.Id);

						if (pkg.PartExists(themeUri))
						{
							pkg.DeletePart(themeUri);
						}
					}
				}
			}
			catch
			{
				// Если модификация пакета не удалась, просто игнорируем ошибку — не хотим прерывать процесс
			}
		}

	}
}
