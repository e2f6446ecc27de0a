/*
 * Wraps one sheet of a writable workbook and makes the structural edits of the classic generator.
 * It reads template blocks from column 0, copies and populates them, inserts and removes rows and
 * columns, and merges cells. ReadTemplates yields the TemplateList that the later steps use. Copy
 * and Populate return ReportLineRange objects whose SheetData views cover the new cells, ready for
 * filling. Cleanup must come after filling: it deletes the template rows bottom-up and then drops
 * column 0, which holds the block definitions. Every method acts on the one sheet fixed in the
 * constructor.
 */
namespace Mirivex.Excel.Domain.ClassicGenerator
{
	using System.Collections.Generic;
	using System.Linq;
	using Common;
	using CSharpJExcel.Jxl.Write;
	using CSharpJExcel.Jxl;
	using CSharpJExcel.Jxl.Format;

	internal class ExcelWorker
	{
		private readonly WritableSheet _sheet;

		public ExcelWorker(WritableWorkbook wbook, int sheetIndex)
		{
			_sheet = wbook.getSheet(sheetIndex);
		}

		public SheetData GetUsedSheet()
		{
			// Spans column 0 to getColumns() and row 0 to getRows(), which is the whole used area
			// including the definition column.
			return new SheetData(_sheet, 0, 0, _sheet.getColumns(), _sheet.getRows());
		}

		public TemplateList ReadTemplates()
		{
			List<TemplateRange> templates = new List<TemplateRange>();

			// Column 0 of each row holds a definition such as "name, noautoheight". A run of
			// consecutive rows with the same trimmed name becomes one template, and rows with an
			// empty name are skipped. For rows 3-5 "head" and row 6 "body,noautoheight", this
			// gives head at rows 3..5 and body starting at row 6.
			for (int i = 0; i < _sheet.getRows(); )
			{
				string rangeDefinition = _sheet.getCell(0, i).getContents();

				string tagName;
				int tags;
				LineDefinitionParse(rangeDefinition, out tagName, out tags);	// проверка на заголовок

				if (tagName != string.Empty)
				{
					int firstLineNumber = i;

					// Starts again at the first row of the run, which is read a second time. It
					// leaves i on the first row with a different name, so the outer loop resumes
					// there without its own increment.
					for (; i < _sheet.getRows(); i++)	// пока не закончатся строки листа
					{
						string possibleTagName;
						int possibleTags;
						LineDefinitionParse(_sheet.getCell(0, i).getContents(), out possibleTagName, out possibleTags);

						if (possibleTagName != tagName)
						{
							break;
						}

						// Tags from every row of the run are OR-ed together, so one noautoheight
						// row flags the whole block.
						tags |= possibleTags;
					}
					int lastLineNumber = i - 1;

					// The Original* bounds start equal to the working bounds; TemplateList.Shift
					// later moves only the working ones.
					TemplateRange template = new TemplateRange
					{
						StartColumn = 0,
						StartRow = firstLineNumber,
						EndColumn = _sheet.getColumns(),
						EndRow = lastLineNumber,
						OriginalStartColumn = 0,
						OriginalStartRow = firstLineNumber,
						OriginalEndColumn = _sheet.getColumns(),
						OriginalEndRow = lastLineNumber,
						Name = tagName,
						NativeName = tagName,
						Tags = tags
					};
					templates.Add(template);

				}
				else // в ячейке нет обозначения начала отрисовываемой области
				{
					++i;
					continue;
				}
			}

			return new TemplateList(templates);
		}

		/// <summary>
		/// Делает копию шаблона в указанное место
		/// </summary>
		/// <returns>Диапазон созданной копии</returns>
		public ReportLineRange Copy(int targetRow, TemplateRange source)
		{
			// Row distance to the target. For a source at rows 4..6 and targetRow 10 it is 6, so
			// the copy lands on rows 10..12.
			int offset = targetRow - source.StartRow;

			for (int row = source.StartRow; row <= source.EndRow; row++)
			{
				for (int col = source.StartColumn; col <= source.EndColumn; col++)
				{
					// Each source cell is copied to the same column at the shifted row and added
					// to the sheet.
					WritableCell newCell = _sheet.getWritableCell(col, row).copyTo(col, row + offset);
					_sheet.addCell(newCell);
				}

				// Row view settings go along with the cells, so the copied rows are formatted like
				// the template rows.
				CopyRowAttributes(row, row + offset);
			}

			// Merged regions lying wholly inside the source are merged again at the same offset;
			// regions that cross the source border are not repeated.
			MergeCellsInCopy(source, offset);
			var range = new ReportLineRange(source)
			{
				StartColumn = source.StartColumn,
				StartRow = source.StartRow + offset,
				EndColumn = source.EndColumn,
				EndRow = source.EndRow + offset
			};
			// The returned range gets a SheetData view over the new cells, so it can be filled
			// right away.
			range.Data = CreateSheetData(range.StartColumn, range.StartRow, range.EndColumn, range.EndRow);

			return range;
		}

		private void CopyRowAttributes(int sourceRow, int targetRow)
		{
			// копируем атрибуты строки
			_sheet.setRowView(targetRow, _sheet.getRowView(sourceRow));
		}

		private void MergeCellsInCopy(TemplateRange source, int offset)
		{
			// объединяем ячейки из области копирования
			foreach (Range range in _sheet.getMergedCells())
			{
				if (range.getTopLeft().getColumn() >= source.StartColumn && range.getTopLeft().getRow() >= source.StartRow &&
					range.getBottomRight().getColumn() <= source.EndColumn && range.getBottomRight().getRow() <= source.EndRow)
				{
					_sheet.mergeCells(
						range.getTopLeft().getColumn(),
						range.getTopLeft().getRow() + offset,
						range.getBottomRight().getColumn(),
						range.getBottomRight().getRow() + offset
					);
				}
			}
		}

		/// <summary>
		/// Создает в шаблоне указанное количество копий диапазона источника данных, начиная с указанной строки
		/// </summary>
		/// <param name="template">Копируемый шаблон</param>
		/// <param name="source">Первый образец</param>
		/// <param name="count">Количество образцов, включая первый</param>
		/// <returns>Диапазоны области копирования отдельно по строкам</returns>
		public List<ReportLineRange> Populate(TemplateRange template, ReportLineRange source, int count)
		{
			// Returns an empty list when count is below 1. Otherwise source comes first and the
			// copies follow directly below it. For a source at row 10 with height 3 and count 3,
			// the copies start at rows 13 and 16.
			List<ReportLineRange> result = new List<ReportLineRange>();

			if(count >= 1)
			{
				result.Add(source);
				for (int i = 1; i < count; i++)
				{
					// Copies are taken from the template rows, not from source, so they carry
					// unfilled template content.
					var range = Copy(source.StartRow + i * source.Height, template);
					result.Add(range);
				}
			}

			return result;
		}

		public SheetData InsertFreeSpace(int row, int count)
		{
			// Each insertRow at the same index pushes the rows inserted before it down, so count
			// blank rows open up starting at row.
			for (int i = 0; i < count; i++)
			{
				_sheet.insertRow(row);
			}

			// The returned view spans all columns, from row down to row + count.
			return CreateSheetData(0, row, _sheet.getColumns(), row + count);
		}

		public void Cleanup(TemplateList templateList)
		{
			// Templates are removed lowest first, so deleting rows never moves the templates still
			// waiting above. Removing StartRow Height times deletes the whole block, because each
			// removal pulls the next row up.
			foreach (TemplateRange template in templateList.GetDownToUpSortedList())
			{
				for (int i = 0; i < template.Height; i++)
				{
					_sheet.removeRow(template.StartRow);
				}
			}

			// Column 0 is dropped last, once the template rows it described are gone.
			RemoveColumnWithMetainfo();
		}

		private SheetData CreateSheetData(int startColumn, int startRow, int endColumn, int endRow)
		{
			return new SheetData(_sheet, startColumn, startRow, endColumn, endRow);
		}

		private void RemoveColumnWithMetainfo()
		{
			if (_sheet.getColumns() > 0)
				_sheet.removeColumn(0);
		}

		private void LineDefinitionParse(string rangeDefinition, out string rangeName, out int tags)
		{
			tags = 0;
			// The text is split on commas. The first part is the name; the other parts are tags
			// matched case-insensitively, and only noautoheight sets a bit while other tags are
			// ignored. An empty cell yields an empty name.
			string[] parameters = rangeDefinition.Split(',');
			rangeName = parameters[0].Trim();

			for (int i = 1; i < parameters.Length; i++)
			{
				if (parameters[i].Trim().ToLower() == "noautoheight")
				{
					tags |= (int) LineTag.NoAutoHeight;
				}
			}
		}

		public void RemoveColumns(List<int> columnsToRemove)
		{
			if (columnsToRemove == null)
			{
				return;
			}

			// Indices are applied in list order to the sheet as it stands after each earlier
			// removal, so [2, 3] removes the original columns 2 and 4.
			foreach (var col in columnsToRemove)
			{
				_sheet.removeColumn(col);
			}
		}

		public void TrimEmptyColumns(int TrimTopRowsIgnore = 1)
		{
			int columns = _sheet.getColumns();
			bool deleted = false;

			// After each removal a full scan starts again, because removing a column shifts the
			// ones after it. The loop ends when a pass removes nothing.
			do
			{
				deleted = false;
				foreach (int column in Enumerable.Range(1, columns))
				{
					Cell[] cells = _sheet.getColumn(column);
					// Skips the first TrimTopRowsIgnore cells and also the last cell: for 10 cells
					// and the default of 1, cells 1 through 8 are checked. A column counts as
					// empty only if at least one cell is examined and all examined cells are
					// Blank.
					var cellsToExamine = cells.Skip(TrimTopRowsIgnore).Take(cells.Length - 1 - TrimTopRowsIgnore).ToList();
					if (cellsToExamine.Any() && cellsToExamine.All(x => x is Blank))
					{
						_sheet.removeColumn(column);
						deleted = true;
						break;
					}
				}
			}
			while (deleted);
		}

		public void InsertColumns(Dictionary<int, List<AdditionalColumnОтчета>> columnsToInsert)
		{
			if (columnsToInsert == null)
			{
				return;
			}

			// Keys are handled in ascending order, so each key is a position in the sheet after
			// the lower-keyed columns have been inserted.
			foreach (var elementWithKey in columnsToInsert.OrderBy(x => x.Key))
			{
				int columnNumber = elementWithKey.Key;

				_sheet.insertColumn(columnNumber);
				// нужно перед добавлением ячеек установить минимальную ширину столбца, так как сама вставка столбца не задает этот параметр
				_sheet.setColumnView(columnNumber, 8);
				foreach (var column in elementWithKey.Value)
				{
					// Each entry becomes a text Label at its RowIndex in the new column.
					_sheet.addCell(new Label(columnNumber, column.RowIndex, column.Contents));
				}
			}
		}

		/// <summary>
		/// Merges each listed rectangle, from (Col1, Row1) to (Col2, Row2), in list order.
		/// </summary>
		public void MergeCells(List<MergedCell> mergedCells)
		{
			foreach (var item in mergedCells)
			{
				_sheet.mergeCells(item.Col1, item.Row1, item.Col2, item.Row2);
			}
		}
	}
}
