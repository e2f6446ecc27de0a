/*
 * Fills one worksheet of a report from its template rows. MakeAllDirtyWork runs the steps in a
 * fixed order. It drops report lines that have no template and substitutes global values in cells
 * outside templates. It then reserves free rows for each table, copies one template block per
 * report line into that space and writes each line's data into its copy. Last, it adjusts columns
 * and merged cells and removes the templates. Every step shares the ExcelWorker and ReportParser
 * given to the constructor, and each step uses row positions computed by the one before, so the
 * order matters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mirivex.Excel.Domain.Common;

namespace Mirivex.Excel.Domain.ClassicGenerator
{
    internal class ClassicGeneratorEngine
    {
        private readonly ExcelWorker _excelWorker;
        private readonly ReportParser _reportParser;
        public ClassicGeneratorEngine(ExcelWorker excelWorker, ReportParser reportParser)
        {
            _excelWorker = excelWorker;
            _reportParser = reportParser;
        }


        /// <summary>
        /// lineInfos gets one entry per placed report line, ordered by table and then by line,
        /// appended after any entries it already holds.
        /// </summary>
        public void MakeAllDirtyWork(IЛистОбычногоОтчета листОтчета, ref List<LineInfo>  lineInfos)
        {
            var templates = _excelWorker.ReadTemplates();

            // Lines are removed in place, so the caller's report sheet loses them as well.
            RemoveLinesWithoutAppropriateTemplate(templates, листОтчета);

            var usedSheet = _excelWorker.GetUsedSheet();
            // Runs before any rows are inserted, so the used-sheet coordinates still match the
            // template layout.
            SubstituteGlobals(usedSheet, templates, листОтчета.Global, _reportParser);

            var tables = templates.GetTableRanges();

            PrepareReportSpace(_excelWorker, листОтчета, tables);
            var reportLines = GenerateReportLineRanges(_excelWorker, листОтчета, tables, ref lineInfos);

            WriteReportData(reportLines, _reportParser);

            if (листОтчета.TrimEmptyColumns) _excelWorker.TrimEmptyColumns(листОтчета.TrimTopRowsIgnore);
            _excelWorker.RemoveColumns(листОтчета.ColumnsToRemove);
            _excelWorker.InsertColumns(листОтчета.ColumnsToInsert);
            _excelWorker.MergeCells(листОтчета.MergedCells);
            _excelWorker.Cleanup(templates);
        }


        private void RemoveLinesWithoutAppropriateTemplate(TemplateList templates, IЛистОбычногоОтчета отчет)
        {
            отчет.Lines.RemoveAll(x => !templates.IsExistWithName(x.Type));
        }

        /// <summary>
        /// Every cell of the used range, bounds inclusive, that lies outside all templates is
        /// filled from the sheet-level data source. Source and target coordinates are the same
        /// because nothing has moved yet.
        /// </summary>
        void SubstituteGlobals(SheetData sheet, TemplateList templates, IReportDataSource source, ReportParser parser)
        {
            for (int column = sheet.StartColumn; column <= sheet.EndColumn; column++)
            {
                for (int row = sheet.StartRow; row <= sheet.EndRow; row++)
                {
                    if (!templates.HaveCell(column, row))
                    {
                        parser.FillDataInCell(column, row, sheet, source, column, row);
                    }
                }
            }
        }



        void PrepareReportSpace(ExcelWorker excelWorker, IЛистОбычногоОтчета листОтчета, List<TableRange> tables)
        {
            List<TableRange> tableRanges = new List<TableRange>(tables);
            // Going from the topmost table down means rows inserted for one table only push the
            // tables below it. The sorted copy holds the same TableRange objects as tables, so
            // GenerateReportLineRanges later reads the WorkingTop set here.
            tableRanges.Sort((x, y) => x.TemplateTop.CompareTo(y.TemplateTop));


            for (int i = 0; i < tables.Count; i++)
            {
                int needed = ReportTools.CalculateHeight(tableRanges[i].Templates, листОтчета);

                tableRanges[i].WorkingTop = tableRanges[i].TemplateTop;

                // Inserting the needed rows at the table top pushes this table's templates, and
                // those of every later table, down. The loop below shifts their recorded positions
                // by the same amount: if the first table needs 3 rows, its templates and all
                // templates under it move 3 rows down.
                excelWorker.InsertFreeSpace(tableRanges[i].TemplateTop, needed);

                //Смещаем шаблоны вниз, потому что добавили строки
                for (int curr = i; curr < tables.Count; curr++)
                    tableRanges[curr].Templates.Shift(needed);
            }
        }



        void WriteReportData(List<ReportLineRange> reportLines, ReportParser reportParser)
        {
            for (int i = 0; i < reportLines.Count; i++)
            {
                // The shifts map template cell coordinates onto the copy. A template starting at
                // row 5 that is copied to row 20 gives a rowShift of 15.
                int columnShift = reportLines[i].Data.StartColumn - reportLines[i].Source.OriginalStartColumn;
                int rowShift = reportLines[i].Data.StartRow - reportLines[i].Source.OriginalStartRow;
                 reportParser.FillData(reportLines[i].Data, reportLines[i].DataSource, columnShift, rowShift);
            }
        }

        private List<ReportLineRange> ConnectLinesToDataSource(ЛистОбычногоОтчета листОтчета, List<ReportLineRange> reportLines)
        {
            //Соединяем ReportLines со строками из Данных
            for (int i = 0; i < reportLines.Count; i++)
            {
                reportLines[i].DataSource = листОтчета.Lines[i].DataSource;
            }
            return reportLines;
        }

        List<ReportLineRange> GenerateReportLineRanges(ExcelWorker excelWorker, IЛистОбычногоОтчета листОтчета, List<TableRange> tables, ref List<LineInfo> lineInfos)
        {
            List<ReportLineRange> reportLines = new List<ReportLineRange>();
            foreach (TableRange table in tables)
            {
                // Each table places only the lines whose type has a template in this table,
                // starting at the free space reserved for it. All other lines are skipped here.
                int currTop = table.WorkingTop;
                int currentTemplateListConsumed = 0;
                while (currentTemplateListConsumed < листОтчета.Lines.Count)
                {
                    if (table.Templates.IsExistWithName(листОтчета.Lines[currentTemplateListConsumed].Type))
                    {
                        TemplateRange template = table.Templates.GetByName(листОтчета.Lines[currentTemplateListConsumed].Type);
                        ReportLineRange bufLine = excelWorker.Copy(currTop, template);

                        // jj counts the run of consecutive lines of this type. One copy is made
                        // for the whole run, and Populate expands it. Example: line types A, A, B,
                        // A, with A of height 2 and WorkingTop 10, give LineInfos at rows 10 and
                        // 12, skip B, then add one at row 14.
                        int jj = 0;
                        while (currentTemplateListConsumed + jj < листОтчета.Lines.Count && листОтчета.Lines[currentTemplateListConsumed + jj].Type == template.Name)
                        {
                            lineInfos.Add(new LineInfo { ExcelStartRow = currTop, ExcelRowCount = template.Height, Tags = template.Tags });
                            currTop += template.Height;
                            jj++;
                        }

                        reportLines.AddRange(excelWorker.Populate(template, bufLine, jj));

                        // The last jj ranges appended are matched, in order, to the lines of the
                        // run.
                        int nth = (reportLines.Count - jj);
                        for (int j = 0; j < jj; j++)
                            reportLines[nth + j].DataSource = листОтчета.Lines[currentTemplateListConsumed + j].DataSource;
                        currentTemplateListConsumed += jj;
                    }
                    else
                    {
                        currentTemplateListConsumed++;
                    }
                }
            }
            return reportLines;
        }
    }
}
