using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Wordprocessing = DocumentFormat.OpenXml.Wordprocessing;


namespace Costs.Presentation.CustomizableTableImportFromDocument
{
    /// <summary>
    /// Документ из которого можно прочитать таблицы
    /// </summary>
    public abstract class DocumentReader   
    {

        #region Свойства

        /// <summary>
        /// Поддерживаемые расширения файлов
        /// </summary>
        public abstract IEnumerable<string> FileExtensions { get; }

        /// <summary>
        /// Имя типа для отображения в диалоге открытия файлов
        /// </summary>
        /// <remarks>
        /// При реализации должно содержать не более 255 символов
        /// </remarks>
        protected abstract string OpenDialogFileFilterName { get; }

        /// <summary>
        /// Путь к файлу
        /// </summary>
        public string FilePath { get; private set; }

        #endregion

        #region Методы

        /// <summary>
        /// Устанавливает путь к файлу
        /// </summary>
        /// <remarks>Если документ reader'а с расширением подходящим для указанного файла, устанавливает путь к файлу и возврвщает true, положительный результат. Иначе, возвращает false, не установив путь к файлу.</remarks>
        /// <param name="filePath">Путь к файлу</param>
        /// <returns>Установка пути прошла успешно.</returns>
        public bool TrySetFilePath(string filePath)
        {
            // Path.GetExtension returns the extension with its dot, e.g. ".xlsx", while
            // FileExtensions lists names without it. List.Contains compares case-sensitively, so
            // "a.XLSX" is rejected.
            var fileExtension = Path.GetExtension(filePath).Replace(".", "");
            var canSet = FileExtensions.Contains(fileExtension);
            if (canSet)
                FilePath = filePath;
            // On false, FilePath keeps its previous value.
            return canSet;
        }

        /// <summary>
        /// Высчитывается фильтр для диалога открытия файлов
        /// </summary>
        /// <param name="name">Имя типа файла</param>
        /// <param name="fileExtensions">Поддерживаемые расширения файла</param>
        /// <returns>Строка фильтра на основе правил диалога открытия файлов</returns>
        public static string OpenFileDialogFilter(string name, IEnumerable<string> fileExtensions)
        {
            // Display text, then "|", then the pattern. For example, "Excel Files" with xlsx gives
            // "Excel Files(*.xlsx)|*.xlsx". Several extensions are joined with ";", as in
            // "*.a;*.b".
            return $@"{name}({string.Join(";", fileExtensions.Select(c => "*." + c))})|{string.Join(";", fileExtensions.Select(c => "*." + c))}";
        }

        /// <summary>
        /// Считывает таблицы из файла
        /// </summary>
        /// <returns>Считанные таблицы</returns>
        public abstract ReadTablesResult ReadTables(DocumentReaderParams documentReaderParams);

        #endregion


    }


	/// <summary>
	/// One spreadsheet cell, with its text split into lines.
	/// </summary>
	public class ExcelTableCell : ITableCell
	{
		public IReadOnlyList<string> Values { get; private set; }
		public string CellReference { get; private set; }
		public int ColumnIndex { get; private set; }

		public ExcelTableCell(Cell cell, WorkbookPart workbookPart)
		{
			var cellValue = GetCellValue(cell, workbookPart);
			// The order matters. CRLF is first collapsed to LF, then every LF becomes CRLF. Both
			// line-break forms end up as a single CRLF without doubling the CR.
			cellValue = cellValue.Replace("\r\n", "\n").Replace("\n", "\r\n").Replace("_x000d_", string.Empty); // Нормализация переносов строк и исправление для скриптов
			// StringSplitOptions.None keeps empty lines: "a\r\n\r\nb" gives ["a", "", "b"], and an
			// empty value gives [""].
			Values = cellValue.Split(new []{"\r\n"}, StringSplitOptions.None);
			CellReference = cell.CellReference;
			ColumnIndex = GetColumnIndex(cell.CellReference);
		}

		/// <summary>
		/// Placeholder for a missing cell. The indices are zero-based and the reference is
		/// one-based, so (0, 0) gives "A1".
		/// </summary>
		public ExcelTableCell(int columnIndex, int rowIndex)
		{
			Values = Enumerable.Empty<string>().ToList();
			CellReference = GetCellReference(columnIndex + 1, rowIndex + 1);
			ColumnIndex = columnIndex;
		}

		public void SetValues(IEnumerable<string> values)
		{
			Values = values.ToList();
		}

		public string JoinedValues(string separator = "")
		{
			return string.Join(separator, Values);
		}

		public override string ToString()
		{
			return $"{CellReference} {JoinedValues()}";
		}

		private string GetCellValue(Cell cell, WorkbookPart workbookPart)
		{
			if (cell == null || cell.InnerText.Length < 0) return String.Empty;
			// InnerText holds the stored value: a shared-string index, a 0/1 flag or number text.
			var value = cell.InnerText;
			if (cell.DataType != null)
			{
				if (cell.DataType.Value == CellValues.SharedString)
				{
					// A shared-string cell stores a zero-based index into the workbook-level
					// string table. Without that part, the index text is kept. A non-numeric index
					// makes int.Parse throw, and ReadTables returns that as an error result.
					var stringTablePart = workbookPart.GetPartsOfType<SharedStringTablePart>().FirstOrDefault();
					if (stringTablePart != null)
						value = stringTablePart.SharedStringTable.ElementAt(int.Parse(value)).InnerText;
				}
				else if (cell.DataType.Value == CellValues.Boolean)
				{
					// "0" gives the Russian label for false, and any other value gives the label
					// for true.
					value = value == "0" ? "ЛОЖЬ" : "ИСТИНА";
				}
			}
			else
			{
				// Only untyped cells are reformatted. Typed cells other than shared strings and
				// booleans keep their raw text. Text that is not a number is also kept as is.
				double number;
				if (double.TryParse(value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out number))
				{
					// The result has no exponent or trailing zeros: "1.5E-3" becomes "0.0015" and
					// "2.50" becomes "2.5".
					value = number.ToString("0.############################", System.Globalization.CultureInfo.InvariantCulture);
				}
			}
			return value;
		}

		private int GetColumnIndex(string cellReference)
		{
			// The row digits are dropped. "AB12" gives "AB", then 1*26+2 = 28, and 27 is returned
			// zero-based.
			var ind = new String(cellReference.Where(Char.IsLetter).ToArray());
			int index = 0;
			foreach (var letter in ind)
			{
				index = index*26 + (letter - 'A' + 1);
			}
			return index - 1;
		}

		/// <summary>
		/// This is the inverse of GetColumnIndex. The letters form a base-26 number with no zero
		/// digit, hence the decrement before the modulo. Column 28 gives "AB".
		/// </summary>
		private string GetCellReference(int column, int row)
		{
			string columnString = "";
			while (column > 0)
			{
				column--;
				columnString = (char)('A' + column % 26) + columnString;
				column /= 26;
			}
			return $"{columnString}{row}";
        }
	}

	/// <summary>
	/// A sparse row: cells are keyed by zero-based column, and gaps have no entry until requested.
	/// </summary>
	public class ExcelTableRow : ITableRow
	{
		public bool Skip { get; set; } 
		public int ColumnCount { get; private set; }

		private readonly Dictionary<int, ExcelTableCell> _cellDictionary;
		private readonly int _rowIndex;

		public ExcelTableRow(Row row, WorkbookPart workbookPart, int fallbackRowIndex)
		{
			// Two cells with the same column make ToDictionary throw, and the whole read becomes
			// an error result.
			_cellDictionary = row
				.Elements<Cell>()
				.Select(c => new ExcelTableCell(c, workbookPart))
				.ToDictionary(c => c.ColumnIndex);
			// This is the highest column plus one, not the number of cells. Cells in A and D give
			// 4.
			ColumnCount = _cellDictionary.Count == 0 ? 0 : _cellDictionary.Keys.Max() + 1;
			// The row attribute is one-based and is stored zero-based.
			_rowIndex = row.RowIndex != null ? (int)row.RowIndex.Value - 1 : fallbackRowIndex;
		}

		public ITableCell GetCell(int columnIndex)
		{
			return GetOrCreateCell(columnIndex);
		}

		/// <summary>
		/// A created placeholder is cached, so later calls return the same instance. ColumnCount
		/// grows to cover the new index.
		/// </summary>
		public ExcelTableCell GetOrCreateCell(int columnIndex)
		{
			if (_cellDictionary.TryGetValue(columnIndex, out var cell))
				return cell;

			var newCell = new ExcelTableCell(columnIndex, _rowIndex);
			_cellDictionary[columnIndex] = newCell;
			if (columnIndex + 1 > ColumnCount)
				ColumnCount = columnIndex + 1;
			return newCell;
		}
	}


	/// <summary>
    /// Таблица excel
    /// </summary>
    public class ExcelTable : ITable
	{

        /// <summary>
        /// Строки таблицы
        /// </summary>
        public IReadOnlyList<ITableRow> Rows => RowList;

		/// <summary>
		/// The same list instance that Rows exposes.
		/// </summary>
		public List<ExcelTableRow> RowList { get; }

		/// <summary>
        /// Индекс таблицы
        /// </summary>
        public int IndexInDocument { get; private set; }
				    
        public ExcelTable(Worksheet worksheet, int index, WorkbookPart workbookPart)
        {
            var data = worksheet.GetFirstChild<SheetData>();
            var sequentialIndex = 0;
            // Only rows written in the file are listed, so a list position is not the sheet row
            // number when blank rows are omitted.
            RowList = data.Elements<Row>().Select((Row row) =>
                {
                    int rowIndex;
                    if (row.RowIndex != null)
                    {
                        rowIndex = (int)row.RowIndex.Value - 1;
                        // Rows without a number continue from the last numbered one. After r=5
                        // (index 4), the next unnumbered row gets 5.
                        sequentialIndex = rowIndex + 1;
                    }
                    else
                        rowIndex = sequentialIndex++;
                    return new ExcelTableRow(row, workbookPart, rowIndex);
                }).ToList();
            IndexInDocument = index;
        }
        
    }


    /// <summary>
    /// Документ excel
    /// </summary>
    public class ExcelDocumentReader : DocumentReader
	{

		#region Свойства

		/// <summary>
		/// Поддерживаемые расширения файлов
		/// </summary>
		public override IEnumerable<string> FileExtensions => new List<string>
		{
			"xlsx",
		};

        /// <summary>
        /// Имя типа для отображения в диалоге открытия файлов
        /// </summary>
        protected override string OpenDialogFileFilterName => "Excel Files";

		#endregion

		#region Методы
        

		/// <summary>
		/// Считывает таблицы в документе
		/// </summary>
		/// <returns>Считанные таблицы</returns>
		public override ReadTablesResult ReadTables(DocumentReaderParams documentReaderParams)
		{
			try
			{
				// Markup-compatibility content is resolved in every part for the Microsoft365
				// format version before reading.
				var openSettings = new OpenSettings { MarkupCompatibilityProcessSettings = new MarkupCompatibilityProcessSettings(MarkupCompatibilityProcessMode.ProcessAllParts, FileFormatVersions.Microsoft365) };
				// Opened read-only. A missing file or a file that is not a package throws, and the
				// catch below returns it.
				using (var document = SpreadsheetDocument.Open(FilePath, false, openSettings))
				{
					var sheets = document.WorkbookPart.Workbook.Sheets;
					if (sheets != null)
					{
						// ToList must run inside the using block. The query is lazy and would
						// otherwise read a disposed document. The table index counts
						// worksheets only.
						return new ReadTablesResult(sheets
							.Where(c => c is Sheet)
							.Select(c => document.WorkbookPart.GetPartById(((Sheet)c).Id.Value) as WorksheetPart)
							.Where(c => c != null)
							.Select(c => c.Worksheet)
							.Select((c, i) => new ExcelTable(c, i, document.WorkbookPart)).ToList());
					}
					else
					{
						// A workbook without Sheets yields no tables, not an error.
						return new ReadTablesResult(new List<ITable>());
					}

				}
			}
			catch (Exception error)
			{
				// Exceptions are returned, not thrown. Tables built before the failure are
				// discarded.
				return new ReadTablesResult(error);
			}
		}

		#endregion
    }


	/// <summary>
	/// One value per paragraph that is a direct child of the cell. Text in nested tables or content
	/// controls inside the cell is not read.
	/// </summary>
	public class WordTableCell : ITableCell
	{
		public IReadOnlyList<string> Values { get; private set; }


		public WordTableCell(Wordprocessing.TableCell tableCell)
		{
			Values = tableCell.ChildElements.Where(c => c is Wordprocessing.Paragraph).Select(c => ((Wordprocessing.Paragraph)c).InnerText).ToList();
		}

		public WordTableCell(Wordprocessing.SdtCell sdtCell)
		{
			// One value per content element, holding all its text joined without separators.
			Values = sdtCell.ChildElements.Where(c => c is Wordprocessing.SdtContentCell).Select(c => ((Wordprocessing.SdtContentCell)c).InnerText).ToList();
		}

		public WordTableCell()
		{
			Values = new List<string>();
		}

		public void SetValues(IEnumerable<string> values)
		{
			Values = values.ToList();
		}

		public string JoinedValues(string separator = "")
		{
			return string.Join(separator, Values);
		}

		public override string ToString()
		{
			return $"[{string.Join(",", Values)}]";
		}
	}

	public class WordTableRow : ITableRow
	{
		public bool Skip { get; set; }

		/// <summary>
		/// The number of cells read, not grid columns. A merged (spanned) cell counts once.
		/// </summary>
		public int ColumnCount => _cellList.Count;

		private readonly List<WordTableCell> _cellList;

		private readonly WordTableCell _emptyWordTableCell;

		/// <summary>
		/// Строка таблицы word
		/// </summary>
		/// <param name="tableRow">Строка таблицы</param>
		/// <param name="wordDocumentReaderParams">Параметры чтения, в том числе раскрытие sdt ячеек</param>
		public WordTableRow(Wordprocessing.TableRow tableRow, WordDocumentReaderParams wordDocumentReaderParams)
		{
			// One shared empty cell per row is returned for every out-of-range index. SetValues on
			// it affects all such lookups in this row.
			_emptyWordTableCell = new WordTableCell();
			// Row properties and other children are dropped, so cell indices count only the cells
			// kept.
			_cellList = tableRow
				.ChildElements
				.Select(c => ProcessCell(c, wordDocumentReaderParams.ReadSdtCells))
				.Where(c => c != null)
				.ToList();
		}

		public ITableCell GetCell(int columnIndex)
		{
			if (columnIndex >= 0 && columnIndex < _cellList.Count)
				return _cellList[columnIndex];

			return _emptyWordTableCell;
		}

		public override string ToString()
		{
			return string.Join(" - ", _cellList) ?? "";
		}

		private WordTableCell ProcessCell(OpenXmlElement openXmlElement, bool readSdtCells)
		{
			if (openXmlElement is Wordprocessing.TableCell)
			{
				return new WordTableCell((Wordprocessing.TableCell)openXmlElement);
			}
			else if (readSdtCells && openXmlElement is Wordprocessing.SdtCell)
			{
				return new WordTableCell((Wordprocessing.SdtCell)openXmlElement);
			}
			return null;
		}
	}


	/// <summary>
    /// Таблица из документа word
    /// </summary>
    /// <remarks>При чтении многострочного текста не возможно определить был он на одной строке, или на разных, в таком случае обрабатывается как будто текст на одной строке</remarks>
    public class WordTable : ITable
	{

		/// <summary>
		/// Индекс таблицы
		/// </summary>
		public int IndexInDocument { get; private set; }
		public IReadOnlyList<ITableRow> Rows { get; private set; }

		public WordTable(Wordprocessing.Table table, int indexInDocument, WordDocumentReaderParams wordDocumentReaderParams)
		{
			IndexInDocument = indexInDocument;
			// Only direct TableRow children are read. Rows wrapped in content controls are
			// skipped.
			Rows = table
				.ChildElements
				.Where(c => c is Wordprocessing.TableRow)
				.Select(c => new WordTableRow((Wordprocessing.TableRow)c, wordDocumentReaderParams))
				.ToList();
		}
	}


    public class WordDocumentReaderParams
    {
        /// <summary>
        /// Разворачивать sdt ячейки
        /// </summary>
        /// <remarks>Значение false используется по умолчанию</remarks>
        public bool ReadSdtCells { get; }

        public WordDocumentReaderParams(DocumentReaderParams documentReaderParams)
        {
            // The web-document option turns on expanding content-control cells.
            ReadSdtCells = documentReaderParams.ReadWebDoc;
        }
    }


    /// <summary>
    /// Документ Word
    /// </summary>
    public class WordDocumentReader : DocumentReader 
	{
		#region Свойства

		/// <summary>
		/// Поддерживаемые расширения файлов
		/// </summary>
		public override IEnumerable<string> FileExtensions => new List<string>
		{
			"docx",
		};

		/// <summary>
		/// Имя типа для отображения в диалоге открытия файлов
		/// </summary>
		protected override string OpenDialogFileFilterName => "Word Files";

		#endregion

		#region Методы


		/// <summary>
		/// Считывает таблицы в документе
		/// </summary>
		/// <returns>Считанные таблицы</returns>
		public override ReadTablesResult ReadTables(DocumentReaderParams documentReaderParams)
		{
			try
			{
				var openSettings = new OpenSettings { MarkupCompatibilityProcessSettings = new MarkupCompatibilityProcessSettings(MarkupCompatibilityProcessMode.ProcessAllParts, FileFormatVersions.Microsoft365) };
				using (var document = WordprocessingDocument.Open(FilePath, false, openSettings))
				{
					// Descendants includes nested tables in document order. An outer table comes
					// before the tables nested in it, and all of them share one index sequence.
					var body = document?.MainDocumentPart?.Document.Body;
					if (body != null)
					{
						return new ReadTablesResult(body.Descendants<Wordprocessing.Table>()
							.Select((c, i) => new WordTable(c, i, new WordDocumentReaderParams(documentReaderParams)))
							.ToList());
					}
					else
					{
						return new ReadTablesResult(new List<ITable>());
					}

				}
			}
			catch (Exception error)
			{
				return new ReadTablesResult(error);
			}
		}


		#endregion

	}
}
