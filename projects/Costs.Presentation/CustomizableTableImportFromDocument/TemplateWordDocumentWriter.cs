/*
 * Builds a new Word document from a template in the application's Отчеты/Шаблоны folder and fills
 * its first table with one block of rows per procurement specification. WriteToTemplateTable runs
 * a fixed order: choose the characteristic filter, copy the template and capture its sample rows
 * and font, append every needed row, snapshot the rows, then fill them. Each specification gets a
 * main row with its number, description, code, unit, quantity and first characteristic, plus one
 * row per further characteristic. _currentTableRowIndex and _номерЗакупки are shared cursors that
 * advance as rows are filled.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Mirivex.Clr.Standard;
using Costs.Domain.Характеристики;

namespace Costs.Presentation.CustomizableTableImportFromDocument
{
    internal class TemplateWordDocumentWriter
    {
        public string FilePath { get; set; }

        private TableRow _закупкаTemplateTableRow;
        private TableRow _характеристикиTemplateTableRow;
        /// <summary>
        /// Font and size applied to every written run, read from the template table's first row,
        /// second cell.
        /// </summary>
        private RunProperties _runProperties;
        
        private Table _tableToWrite;
        /// <summary>
        /// Snapshot of the output table's rows after all appends; the fill methods index into it.
        /// </summary>
        private TableRow[] _tableRows;

        /// <summary>
        /// Starts at 2 so that, with a four-row template table, the first filled row follows the
        /// two rows ApplyTemplate keeps.
        /// </summary>
        private int _currentTableRowIndex = 2;
        private int _номерЗакупки = 1;
        private bool _включаяПустыеХарактеристики;
        
        /// <summary>
        /// Decides which characteristics are written. It is set before any row is counted or
        /// filled, so both passes see the same selection.
        /// </summary>
        private Func<Domain.Характеристики.ХарактеристикаОбъектаЗакупки, bool> _isFullRow;

        public void WriteToTemplateTable(IList<Domain.Закупки.СпецификацияЗакупки> спецификацияЗакупкиList, bool включаяПустыеХарактеристики)
        {
            // With autosave set to true, the package is written to FilePath when the using scope
            // disposes it.
            using var wordprocessingDocument = WordprocessingDocument.Create(FilePath, WordprocessingDocumentType.Document, true);
            
            _включаяПустыеХарактеристики = включаяПустыеХарактеристики;
            // When empty characteristics are included every characteristic passes; otherwise
            // IsFullRow filters them.
            _isFullRow = включаяПустыеХарактеристики ? new Func<Domain.Характеристики.ХарактеристикаОбъектаЗакупки, bool>(c => true) : IsFullRow;

            ApplyTemplate(wordprocessingDocument);
            // All rows must exist before filling, because filling walks the _tableRows snapshot
            // taken at the end of AddNeededRowsToTable.
            AddNeededRowsToTable(спецификацияЗакупкиList);
            foreach (var спецификацияЗакупки in спецификацияЗакупкиList)
            {
                FillRows(спецификацияЗакупки);
            }
        }

        private void AddNeededRowsToTable(IList<Domain.Закупки.СпецификацияЗакупки> спецификацияЗакупкиList)
        {
            foreach (var спецификацияЗакупки in спецификацияЗакупкиList)
            {
                // Only the count of the remaining characteristics matters here, since the first
                // one shares the main row. Three passing characteristics add one main row and two
                // characteristic rows.
                ВытащитьНужныеХарактеристики(спецификацияЗакупки, out var перваяХарактеристика, out var остальныеХарактеристики);

                AddRow(_закупкаTemplateTableRow, 1);
                if (остальныеХарактеристики.Count > 0)
                {
                    AddRow(_характеристикиTemplateTableRow, остальныеХарактеристики.Count);
                }
            }

            _tableRows = _tableToWrite.Elements<TableRow>().ToArray();
        }

        private void ВытащитьНужныеХарактеристики(Domain.Закупки.СпецификацияЗакупки спецификацияЗакупки, out Domain.Характеристики.ХарактеристикаОбъектаЗакупки перваяХарактеристика, out List<Domain.Характеристики.ХарактеристикаОбъектаЗакупки> остальныеХарактеристики)
        {
            // FillSubRow filters with the same _isFullRow predicate, so the rows counted during
            // allocation match the rows filled later.
            var характеристикиОбъектаЗакупки = спецификацияЗакупки.Характеристики.Where(c => _isFullRow(c));
            перваяХарактеристика = характеристикиОбъектаЗакупки.FirstOrDefault();
            остальныеХарактеристики = характеристикиОбъектаЗакупки.Skip(1).ToList();
        }

        private void AddRow(TableRow template, int times)
        {
            for (var i = 0; i < times; i++)
            {
                var tableRow = (TableRow) template.CloneNode(true);
                _tableToWrite.Append(tableRow);
            }
        }

        private void FillRows(Domain.Закупки.СпецификацияЗакупки спецификацияЗакупки)
        {
            ВытащитьНужныеХарактеристики(спецификацияЗакупки, out var перваяХарактеристика, out var остальныеХарактеристики);

            FillMainRow(спецификацияЗакупки, перваяХарактеристика);
            if (остальныеХарактеристики.Count > 0)
            {
                FillSubRows(остальныеХарактеристики);
            }
        }

        private void FillMainRow(Domain.Закупки.СпецификацияЗакупки спецификацияЗакупки, Domain.Характеристики.ХарактеристикаОбъектаЗакупки характеристика)
        {
            // Columns 0–2, 7 and 8 carry the specification, and columns 3–6 carry a
            // characteristic. The first characteristic, when there is one, is written into this
            // same row.
            var tableRow = _tableRows[_currentTableRowIndex];
            FillCell(tableRow, 0, _номерЗакупки.ToString());
            FillCell(tableRow, 1, спецификацияЗакупки.Описание);
            FillCell(tableRow, 2, спецификацияЗакупки.GetОкпд2OrКтру());

            FillCell(tableRow, 7, ЕдизмToText(спецификацияЗакупки.ЕдиницаИзмерения));
            FillCell(tableRow, 8, DecimalToText(спецификацияЗакупки.Количество));

            if (характеристика != null)
            {
                FillSubRow(tableRow, характеристика);
            }

            // Both counters advance after each specification, so numbering runs 1, 2, 3 across the
            // whole list.
            _номерЗакупки++;
            _currentTableRowIndex++;
        }

        private void FillSubRows(List<Domain.Характеристики.ХарактеристикаОбъектаЗакупки> характеристики)
        {
            for (var i = 0; i < характеристики.Count; i++)
            {
                var характеристикаОбъектаЗакупки = характеристики[i];
                var tableRow = _tableRows[_currentTableRowIndex];
                // The cursor moves only when a row was written. Because the list was already
                // filtered by _isFullRow, each characteristic takes one of the rows added for it.
                if (FillSubRow(tableRow, характеристикаОбъектаЗакупки))
                {
                    _currentTableRowIndex++;
                }
            }
        }

        private void FillCell(TableRow tableRow, int cellIndex, string text)
        {
            var run = new Run(new Text(text));
            // Each run needs its own copy of the run properties, because an OpenXml element can
            // belong to only one parent.
            run.PrependChild(Clone(_runProperties));

            var tableCell = tableRow.Descendants<TableCell>().ElementAt(cellIndex);
            // Removing every paragraph first leaves the cell with a single paragraph holding the
            // new text, whatever the cloned template row contained.
            tableCell.RemoveAllChildren<Paragraph>();
            tableCell.Append(new Paragraph(run));
        }

        private bool FillSubRow(TableRow tableRow, Domain.Характеристики.ХарактеристикаОбъектаЗакупки характеристикаОбъектаЗакупки)
        {
            var fullRowValid = _isFullRow(характеристикаОбъектаЗакупки);
            if (fullRowValid)
            {
                FillCell(tableRow, 3, характеристикаОбъектаЗакупки.Наименование);
                FillCell(tableRow, 4, характеристикаОбъектаЗакупки.GetЗначенияTextБезЕдизм());
                FillCell(tableRow, 5, ЕдизмToText(характеристикаОбъектаЗакупки.КоличественныеЗначения.FirstOrDefault()?.ЕдиницаИзмерения));
                FillCell(tableRow, 6, характеристикаОбъектаЗакупки.Инструкция?.GetAttribute<Domain.Характеристики.FullDescriptionAttribute>().Value);
            }

            return fullRowValid;
        }

        private bool IsFullRow(Domain.Характеристики.ХарактеристикаОбъектаЗакупки характеристикаОбъектаЗакупки)
        {
            var наименованиеХарактеристики = характеристикаОбъектаЗакупки.Наименование;
            var значенияТекст = характеристикаОбъектаЗакупки.GetЗначенияTextБезЕдизм();
            var ЕдизмТекст = ЕдизмToText(характеристикаОбъектаЗакупки.КоличественныеЗначения.FirstOrDefault()?.ЕдиницаИзмерения);
            var инструкцияТекст = характеристикаОбъектаЗакупки.Инструкция?.GetAttribute<Domain.Характеристики.FullDescriptionAttribute>().Value;

            // A row counts as full when it has a name and at least one of values, unit or
            // instruction text. A named characteristic with none of these is skipped.
            return !string.IsNullOrEmpty(наименованиеХарактеристики) && (!string.IsNullOrEmpty(значенияТекст) || !string.IsNullOrEmpty(ЕдизмТекст) || !string.IsNullOrEmpty(инструкцияТекст));
        }

        private void ApplyTemplate(WordprocessingDocument wordprocessingDocument)
        {
            var path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Отчеты", "Шаблоны", "Описание объекта закупки (шаблон для выгрузки).docx");
            // The template is opened read-only, and its parts are copied into the new document
            // before it is disposed.
            using var родная = WordprocessingDocument.Open(path, false);
            var table = родная.MainDocumentPart?.Document?.Body?.Descendants<Table>()?.FirstOrDefault();
            if (table == null)
            {
                throw new Exception("В шаблоне нет таблицы!");
            }

            foreach (var part in родная.Parts)
            {
                // Each top-level template part is added under its own relationship id, so the new
                // document starts as a copy of the template.
                wordprocessingDocument.AddPart(part.OpenXmlPart, part.RelationshipId);
            }

            var tableRows = table.Elements<TableRow>().ToArray();
            // The item row is the template's third row and the characteristics row its fourth;
            // both are cloned later.
            _закупкаTemplateTableRow = tableRows[2];
            _характеристикиTemplateTableRow = tableRows[3];
            _runProperties = GetRunPropertiesFromTableCell(table, 0, 1);

            _tableToWrite = wordprocessingDocument.MainDocumentPart.Document.Body.Descendants<Table>().First();

            var tableRowsForTableToWrite = _tableToWrite.Descendants<TableRow>().ToArray();
            _tableToWrite.RemoveAllChildren<TableRow>();
            // Dropping the copied table's last two rows leaves only its leading rows, so the
            // appended rows follow them.
            _tableToWrite.Append(tableRowsForTableToWrite.Take(tableRowsForTableToWrite.Length - 2));
        }

        private RunProperties Clone(RunProperties runProperties)
        {
            return (RunProperties) runProperties.CloneNode(true);
        }

        private string ЕдизмToText(Domain.ReadonlyСправочники.ЕдиницаИзмерения единицаИзмерения)
        {
            // Takes the first ";"-separated entry, preferring the abbreviation over the name. An
            // abbreviation "кг;kg" gives "кг", and a null unit gives an empty string.
            var сокращение = единицаИзмерения?.Сокращение?.Split(new[] { ";" }, StringSplitOptions.RemoveEmptyEntries).FirstOrDefault();
            var наименование = единицаИзмерения?.Наименование?.Split(new[] { ";" }, StringSplitOptions.RemoveEmptyEntries).FirstOrDefault();
            return сокращение ?? наименование ?? string.Empty;
        }

        private string DecimalToText(decimal? value)
        {
            if (value == null)
            {
                return string.Empty;
            }

            // Whole numbers print without decimals, so 5.000 becomes "5". Other values get up to
            // eleven fractional digits with the ru-RU comma, so 2.50 becomes "2,5".
            if (Math.Abs(value.Value % 1) == 0)
            {
                return ((int) value.Value).ToString();
            }

            return value.Value.ToString("0.###########", CultureInfo.GetCultureInfo("ru-RU"));
        }
        
        private RunProperties GetRunPropertiesFromTableCell(Table table, int rowIndex, int cellIndex)
        {
            var runProperties = new RunProperties();

            var ascii = "Calibri";
            var size = "18";

            // A missing element anywhere along the path throws and is swallowed, leaving the
            // defaults Calibri and 18 half-points (9 pt). Font and size are read independently of
            // each other.
            try
            {
                ascii = (string) table.Descendants<TableRow>().ElementAt(rowIndex).Descendants<TableCell>().ElementAt(cellIndex).GetFirstChild<Paragraph>().GetFirstChild<ParagraphProperties>().GetFirstChild<ParagraphMarkRunProperties>().GetFirstChild<RunFonts>().Ascii;
            }
            catch
            {
            }

            try
            {
                size = table.Descendants<TableRow>().ElementAt(rowIndex).Descendants<TableCell>().ElementAt(cellIndex).GetFirstChild<Paragraph>().GetFirstChild<ParagraphProperties>().GetFirstChild<ParagraphMarkRunProperties>().GetFirstChild<FontSize>().Val;
            }
            catch
            {
            }
            

            runProperties.AppendChild(new RunFonts
            {
                Ascii = ascii
            });

            runProperties.AppendChild(new FontSize
            {
                Val = size
            });

            return runProperties;
        }
    }
}
