/*
 * Writes purchase specifications into a new Excel workbook built from a fixed template file. The
 * template's parts are copied into the new document, the sheet is cut back to its first six rows,
 * and one blank row per specification is appended, cloned from a template row. Each row is then
 * filled by reflection: properties marked with EisCellAttribute map to cells by column letter or
 * by position, and collections of characteristics spread across consecutive cells. ApplyTemplate
 * must run first because it sets the sheetData and templateRow fields that the later steps use.
 */
using System.Collections.Generic;
using Costs.Domain.Закупки;
using System.Linq;
using Costs.ClientApi.Interfaces;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using Spreadsheet = DocumentFormat.OpenXml.Spreadsheet;
using System.IO;
using System;
using System.Reflection;

namespace Costs.Presentation.CustomizableTableImportFromDocument
{
    internal class TemplateExcelEisDocumentWriter
    {
        /// <summary>
        /// Zero-based position of the row whose first cell supplies the style of every appended
        /// row, so the template needs at least seven rows.
        /// </summary>
        private const int ЗакупаемыеТоварыСтрокаIndex = 6;
        private const int ОбъектЗакупкиСтрокаIndex = 5;
        public string FilePath { get; set; }

        private Spreadsheet.SheetData sheetData;
        private Spreadsheet.Row templateRow;
        private long currentRowIndex = 0;


        public void WriteToTemplateTable(IList<СпецификацияЗакупки> спецификацияЗакупкиList, IПоискКТРУService поискКТРУService)
        {


            using (SpreadsheetDocument spreadsheetDocument = SpreadsheetDocument.Create(FilePath, DocumentFormat.OpenXml.SpreadsheetDocumentType.Workbook))
            {
                ApplyTemplate(spreadsheetDocument);
                List<СпецификацияЗакупкиВЕис> составляющиеСпецификацияЗакупкиВЕисList = спецификацияЗакупкиList.Select(c => new СпецификацияЗакупкиВЕис(c, поискКТРУService)).ToList();
                AddNeededRows(составляющиеСпецификацияЗакупкиВЕисList.Count);
                FillRows(составляющиеСпецификацияЗакупкиВЕисList);

                // Save the new worksheet.
                spreadsheetDocument.Save();
            }
        }


        /// <summary>
        /// Appends count blank rows after the kept rows, each a deep copy of the template row with
        /// its cells renumbered and restyled.
        /// </summary>
        private void AddNeededRows(int count)
        {
            // The style is read before trimming, because the loop below removes this row.
            Spreadsheet.Cell templateCell = sheetData.Descendants<Spreadsheet.Row>()
                .ToArray()[ЗакупаемыеТоварыСтрокаIndex]
                .Descendants<Spreadsheet.Cell>()
                .First();

            UInt32Value cellStyleIndex = templateCell.StyleIndex;

            // Removes rows from the end until six remain; the template row is the sixth of them
            // and is kept.
            while (sheetData.Descendants<Spreadsheet.Row>().Count() != 6)
            {
                sheetData.RemoveChild(sheetData.Descendants<Spreadsheet.Row>().Last());
            }
            // Appended rows are numbered on from the template row: a template row numbered 6 gives
            // new rows 7, 8 and so on.
            UInt32 lastRowIndex = templateRow.RowIndex.Value;

            for (int i = 0; i < count; i++)
            {
                lastRowIndex++;
                Spreadsheet.Row row = (Spreadsheet.Row)templateRow.CloneNode(true);
                row.RowIndex = new UInt32Value(lastRowIndex);
                Spreadsheet.Cell[] cells = row.Descendants<Spreadsheet.Cell>().ToArray();
                for (int j = 0; j < cells.Length; j++)
                {
                    Spreadsheet.Cell cell = cells[j];
                    // References are rebuilt from position, so the first cell on row 7 becomes A7;
                    // this requires the template row's cells to have no column gaps.
                    string startCellReference = GetExcelColumnName(j + 1);
                    cell.CellReference = startCellReference + row.RowIndex;
                    cell.CellValue = new Spreadsheet.CellValue(string.Empty);
                    cell.DataType = Spreadsheet.CellValues.String;
                    cell.StyleIndex = cellStyleIndex;
                }
                sheetData.Append(row);
            }
        }
        
        private void FillRows(IList<СпецификацияЗакупкиВЕис> спецификацияЗакупкиВЕисList)
        {
            Spreadsheet.Row[] rows = sheetData.Descendants<Spreadsheet.Row>().ToArray();
            UInt32 initialRowIndex = templateRow.RowIndex.Value;

            for (int i = 0; i < спецификацияЗакупкиВЕисList.Count; i++)
            {
                // The template row's 1-based number is used as a 0-based index, which hits the
                // first appended row only when the kept rows are numbered 1 to 6; RowIndex 6 picks
                // rows[6], the row numbered 7.
                Spreadsheet.Row row = rows[initialRowIndex + i];
                currentRowIndex = row.RowIndex.Value;
                Spreadsheet.Cell[] cells = row.Descendants<Spreadsheet.Cell>().ToArray();

                СпецификацияЗакупкиВЕис спецификацияЗакупкиВЕис = спецификацияЗакупкиВЕисList[i];
                FillCells(cells, 0, спецификацияЗакупкиВЕис);
            }
        }

        /// <summary>
        /// Fills cells from an object's EisCellAttribute properties; it is called once per
        /// specification and again for each characteristic, with startCellIndex shifting positional
        /// indexes.
        /// </summary>
        private void FillCells(Spreadsheet.Cell[] cells, int startCellIndex, object спецификацияЗакупки)
        {
            PropertyInfo[] properties = спецификацияЗакупки.GetType().GetProperties();

            IEnumerable<PropertyInfo> propertiesWithСellAttribute =
                properties.Where(p => p.GetCustomAttributes(typeof(EisCellAttribute), true).Length > 0);

            foreach (PropertyInfo propertyInfo in propertiesWithСellAttribute)
            {
                EisCellAttribute attribute = (EisCellAttribute)propertyInfo.GetCustomAttributes(typeof(EisCellAttribute), true).First();
                Spreadsheet.Cell cell = GetCell(cells, startCellIndex, attribute);
               
                if (cell == null)
                {
                    continue;
                }
                // A generic collection of IХарактеристикаВЕис items fills several cells starting
                // at the found one; any other property must be a string.
                if (IsPropertyTypeGenericCollection(propertyInfo.PropertyType, typeof(IХарактеристикаВЕис)))
                {
                    FillRangeOfCells(cells, cell, спецификацияЗакупки, propertyInfo);
                }
                else
                {
                    FillSingleCell(cell, спецификацияЗакупки, propertyInfo);
                }
            }
        }

        private void FillSingleCell(Spreadsheet.Cell cell, object obj, PropertyInfo propertyInfo)
        {
            // The cast throws InvalidCastException for a non-string property; null or empty values
            // are written as an empty string.
            string value = (string)propertyInfo.GetValue(obj);
            value = string.IsNullOrEmpty(value) ? string.Empty : value;
            cell.CellValue = new Spreadsheet.CellValue(value);
        }

        /// <summary>
        /// Writes each characteristic into its own block of consecutive cells, each block as wide
        /// as that characteristic's ЗанимаемоеКоличествоЯчеек.
        /// </summary>
        private void FillRangeOfCells(Spreadsheet.Cell[] cells, Spreadsheet.Cell startCell, object спецификацияЗакупки,
            PropertyInfo propertyInfo)
        {
            // The found cell becomes a position in the row, so nested positional indexes count
            // from it.
            int startIndex = Array.FindIndex(cells, c => c == startCell);
            IEnumerable<IХарактеристикаВЕис> требованияЗакупкиВЕИC = (IEnumerable<IХарактеристикаВЕис>)propertyInfo.GetValue(спецификацияЗакупки);

            if (требованияЗакупкиВЕИC != null)
            {
                foreach (IХарактеристикаВЕис характеристикаВЕис in требованияЗакупкиВЕИC)
                {
                    FillCells(cells, startIndex, характеристикаВЕис);
                    // A characteristic at position 10 that takes 3 cells puts the next one at 13.
                    startIndex += характеристикаВЕис.ЗанимаемоеКоличествоЯчеек;
                }
            }
        }

        private Spreadsheet.Cell GetCell(Spreadsheet.Cell[] cells, int startIndex, EisCellAttribute eisCellAttribute)
        {
            if (eisCellAttribute == null)
            {
                return null;
            }
            if (eisCellAttribute.Reference == null)
            {
                // Positions past the end of the row give null, so that property is skipped instead
                // of throwing.
                int index = startIndex + eisCellAttribute.Index;
                return index >= cells.Length ? null : cells[index];
            }
            // A reference ignores startIndex: Reference "C" on row 8 looks for cell "C8".
            string cellReference = eisCellAttribute.Reference + currentRowIndex.ToString();
            return cells.FirstOrDefault(c => (string)c.CellReference == cellReference);
        }

        private string GetExcelColumnName(int columnNumber)
        {
            string columnName = "";

            while (columnNumber > 0)
            {
                // Subtracting 1 maps 1..26 to 0..25, which makes this bijective base 26: 26 gives
                // "Z", while 28 gives 'B', then (28-1)/26 = 1 gives 'A', so "AB".
                int modulo = (columnNumber - 1) % 26;
                columnName = Convert.ToChar('A' + modulo) + columnName;
                columnNumber = (columnNumber - modulo) / 26;
            }

            return columnName;
        }

        /// <summary>
        /// Применяет шаблон Excel документа.
        /// </summary>
        /// <param name="spreadsheetDocument">Excel документ, в который будет применен шаблон.</param>
        private void ApplyTemplate(SpreadsheetDocument spreadsheetDocument)
        {
            string pathToDoc = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Отчеты", "Шаблоны", "Шаблон для загрузки объектов закупки в извещение.xlsx");
            using (SpreadsheetDocument templateSpreadsheetDocument = SpreadsheetDocument.Open(pathToDoc, false))
            {
                foreach (IdPartPair part in templateSpreadsheetDocument.Parts)
                {
                    // Copies each top-level part of the template into the empty new document,
                    // keeping its relationship id.
                    spreadsheetDocument.AddPart(part.OpenXmlPart, part.RelationshipId);
                }

                WorkbookPart currentWorkbookPart = spreadsheetDocument.WorkbookPart;
                Spreadsheet.Sheet sheet = currentWorkbookPart?.Workbook.Descendants<Spreadsheet.Sheet>().FirstOrDefault();
                Spreadsheet.Worksheet worksheet = ((WorksheetPart)spreadsheetDocument.WorkbookPart.GetPartById(sheet.Id)).Worksheet;

                sheetData = worksheet.GetFirstChild<Spreadsheet.SheetData>();
                // A deep copy of the sixth row is kept apart from the sheet, so every appended row
                // is cloned from the unedited template row.
                templateRow = (Spreadsheet.Row)sheetData.Descendants<Spreadsheet.Row>().ToList()[ОбъектЗакупкиСтрокаIndex].CloneNode(true);
            }
        }

        /// <summary>
        /// Returns true only for generic types that implement non-generic IEnumerable and whose
        /// first type argument can be assigned to collectionArgType; arrays are not generic types,
        /// so they give false.
        /// </summary>
        private bool IsPropertyTypeGenericCollection(Type propertyType, Type collectionArgType)
        {
            bool isIEnumerable = propertyType.GetInterface("IEnumerable") != null;
            if (!isIEnumerable || !propertyType.IsGenericType)
            {
                return false;
            }
            Type argumentInterfaceType = propertyType.GetGenericArguments()[0];
            return collectionArgType.IsAssignableFrom(argumentInterfaceType);
        }
    }
}
