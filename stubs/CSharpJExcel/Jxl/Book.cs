// Stands in for CSharpJExcel: the NPOI workbook behind a readable or writable workbook, with its sheets, the
// styles and fonts made for written formats, formula parsing/rendering and display of numbers.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using CSharpJExcel.Jxl.Write;
using NPOI.HSSF.UserModel;
using NPOI.SS.Formula;
using NPOI.SS.Formula.PTG;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace CSharpJExcel.Jxl
{
    internal sealed class Book
    {
        internal readonly IWorkbook Npoi;
        internal readonly List<SheetImpl> Sheets = new List<SheetImpl>();
        private readonly Dictionary<string, ICellStyle> _styles = new Dictionary<string, ICellStyle>();
        private readonly Dictionary<string, IFont> _fonts = new Dictionary<string, IFont>();
        private int _tempNames;

        [ThreadStatic] private static DataFormatter _formatter;
        [ThreadStatic] private static CultureInfo _formatterCulture;

        /// <summary>A formatter for the current culture of this thread.</summary>
        private static DataFormatter Formatter
        {
            get
            {
                var culture = CultureInfo.CurrentCulture;
                if (_formatter == null || !Equals(_formatterCulture, culture))
                {
                    _formatter = new DataFormatter(culture);
                    _formatterCulture = culture;
                }
                return _formatter;
            }
        }

        internal Book(IWorkbook npoi)
        {
            Npoi = npoi;
            for (int i = 0; i < npoi.NumberOfSheets; i++)
                Sheets.Add(new SheetImpl(this, npoi.GetSheetAt(i)));
        }

        /// <summary>
        /// JExcelApi reads and writes only the binary .xls format. This stub also handles .xlsx
        /// workbooks through NPOI, which have the larger row and column limits below.
        /// </summary>
        internal bool IsXls => Npoi is HSSFWorkbook;

        internal int MaxRow => IsXls ? 65535 : 1048575;

        internal int MaxColumn => IsXls ? 255 : 16383;

        /// <summary>A separate copy of a workbook, made through its serialised form.</summary>
        internal static IWorkbook Copy(IWorkbook source)
        {
            var buffer = new MemoryStream();
            source.Write(buffer, true);
            return WorkbookFactory.Create(new MemoryStream(buffer.ToArray()));
        }

        /// <summary>
        /// Gives every formula cell its own formula, so cells can be moved and copied one by one.
        /// </summary>
        internal void UnshareFormulas()
        {
            foreach (var sheet in Sheets)
                foreach (IRow row in sheet.Npoi)
                    foreach (var cell in row.Cells)
                    {
                        if (cell.CellType != CellType.Formula || cell.IsPartOfArrayFormulaGroup)
                            continue;
                        try
                        {
                            cell.SetCellFormula(cell.CellFormula);
                        }
                        catch (Exception)
                        {
                            // A formula that NPOI can't parse back stays as it was read.
                        }
                    }
        }

        internal int IndexOf(SheetImpl sheet) => Npoi.GetSheetIndex(sheet.Npoi);

        internal string TempName() => "~jxl" + (++_tempNames);

        private object EvaluationBook()
        {
            if (Npoi is HSSFWorkbook hssf)
                return HSSFEvaluationWorkbook.Create(hssf);
            return XSSFEvaluationWorkbook.Create((XSSFWorkbook)Npoi);
        }

        internal Ptg[] Parse(string formula, int sheetIndex)
        {
            return FormulaParser.Parse(formula, (IFormulaParsingWorkbook)EvaluationBook(), FormulaType.Cell, sheetIndex);
        }

        internal string Render(Ptg[] ptgs)
        {
            return FormulaRenderer.ToFormulaString((IFormulaRenderingWorkbook)EvaluationBook(), ptgs);
        }

        internal int ExternSheetIndex(SheetImpl sheet)
        {
            var book = EvaluationBook();
            if (book is HSSFEvaluationWorkbook hssf)
                return hssf.GetExternalSheetIndex(sheet.Npoi.SheetName);
            return IndexOf(sheet);
        }

        /// <summary>The style a fresh cell gets.</summary>
        internal ICellStyle DefaultStyle => Npoi.GetCellStyleAt(IsXls ? 0x0F : 0);

        /// <summary>The NPOI style for a written format, made once per distinct format.</summary>
        internal ICellStyle ResolveStyle(WritableCellFormat format)
        {
            bool sameBook = format.BaseStyle != null && format.BaseBook == Npoi;
            if (sameBook && !format.IsModified)
                return format.BaseStyle;

            string key = (format.BaseStyle == null ? "d" : sameBook ? "s" + format.BaseStyle.Index : "x" + format.BaseStyle.GetHashCode())
                         + "|" + format.Key();
            if (_styles.TryGetValue(key, out var style))
                return style;

            style = Npoi.CreateCellStyle();
            if (format.BaseStyle != null)
            {
                style.CloneStyleFrom(format.BaseStyle);
            }
            else
            {
                style.DataFormat = Npoi.CreateDataFormat().GetFormat(format.FormatString ?? "General");
            }
            if (format.FormatString != null && format.BaseStyle != null)
                style.DataFormat = Npoi.CreateDataFormat().GetFormat(format.FormatString);
            if (format.Font != null || format.BaseStyle == null)
                style.SetFont(ResolveFont(format.Font ?? new WritableFont()));
            if (format.BorderTop.HasValue) style.BorderTop = format.BorderTop.Value;
            if (format.BorderBottom.HasValue) style.BorderBottom = format.BorderBottom.Value;
            if (format.BorderLeft.HasValue) style.BorderLeft = format.BorderLeft.Value;
            if (format.BorderRight.HasValue) style.BorderRight = format.BorderRight.Value;
            if (format.Indentation.HasValue) style.Indention = (short)format.Indentation.Value;
            _styles[key] = style;
            return style;
        }

        internal IFont ResolveFont(WritableFont font)
        {
            string key = font.Key();
            if (_fonts.TryGetValue(key, out var found))
                return found;

            found = Npoi.CreateFont();
            found.FontName = font.Name;
            found.FontHeightInPoints = font.PointSize;
            found.IsBold = font.Weight >= 700;
            found.IsItalic = font.Italic;
            found.IsStrikeout = font.Strikeout;
            found.Underline = font.Underline;
            found.Color = font.Color;
            _fonts[key] = found;
            return found;
        }

        /// <summary>Renames the sheets to their given names, made valid and unique, before writing.</summary>
        internal void ApplySheetNames()
        {
            var used = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            var finalNames = new List<string>();
            foreach (var sheet in Sheets)
            {
                var name = SafeName(sheet.Name);
                var candidate = name;
                for (int i = 1; used.Contains(candidate); i++)
                {
                    var suffix = "(" + i + ")";
                    candidate = (name.Length + suffix.Length > 31 ? name.Substring(0, 31 - suffix.Length) : name) + suffix;
                }
                used.Add(candidate);
                finalNames.Add(candidate);
            }

            bool differs = false;
            for (int i = 0; i < Sheets.Count; i++)
                differs |= Sheets[i].Npoi.SheetName != finalNames[i];
            if (!differs)
                return;

            for (int i = 0; i < Sheets.Count; i++)
                Npoi.SetSheetName(IndexOf(Sheets[i]), TempName());
            for (int i = 0; i < Sheets.Count; i++)
                Npoi.SetSheetName(IndexOf(Sheets[i]), finalNames[i]);
        }

        internal static string SafeName(string name)
        {
            if (string.IsNullOrWhiteSpace(name))
                name = "Sheet";
            var chars = name.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
                if ("[]:*?/\\".IndexOf(chars[i]) >= 0)
                    chars[i] = '_';
            name = new string(chars).Trim('\'');
            if (name.Length == 0)
                name = "Sheet";
            return name.Length > 31 ? name.Substring(0, 31) : name;
        }

        /// <summary>Whether a sheet name can be given to NPOI now without clashing.</summary>
        internal bool CanUseName(string name, SheetImpl owner)
        {
            if (SafeName(name) != name)
                return false;
            foreach (var sheet in Sheets)
                if (sheet != owner && string.Equals(sheet.Npoi.SheetName, name, StringComparison.OrdinalIgnoreCase))
                    return false;
            return true;
        }

        /// <summary>Works out the stored result of every formula, so readers that don't recalculate see values.</summary>
        internal void EvaluateFormulas()
        {
            // JExcelApi cannot calculate formulas. This stub works out stored results through NPOI
            // wherever it can, and also marks every sheet for recalculation when it is opened.
            var evaluator = Npoi.GetCreationHelper().CreateFormulaEvaluator();
            foreach (var sheet in Sheets)
            {
                foreach (IRow row in sheet.Npoi)
                    foreach (var cell in row.Cells)
                    {
                        if (cell.CellType != CellType.Formula)
                            continue;
                        try
                        {
                            evaluator.EvaluateFormulaCell(cell);
                        }
                        catch (Exception)
                        {
                            // Left for the spreadsheet program to work out.
                        }
                    }
                sheet.Npoi.ForceFormulaRecalculation = true;
            }
        }

        /// <summary>
        /// A number as its format shows it; the built-in short date formats (14, 22) follow the current culture, as
        /// spreadsheet programs show them.
        /// </summary>
        internal static string Display(double value, short formatIndex, string formatString)
        {
            if ((formatIndex == 14 || formatIndex == 22) && DateUtil.IsValidExcelDate(value))
            {
                var date = DateUtil.GetJavaDate(value);
                return formatIndex == 14
                    ? date.ToString("d", CultureInfo.CurrentCulture)
                    : date.ToString("g", CultureInfo.CurrentCulture);
            }
            if (formatIndex == 0 || string.IsNullOrEmpty(formatString) || formatString.Equals("General", StringComparison.OrdinalIgnoreCase))
                return value.ToString("G15", CultureInfo.CurrentCulture);

            // NPOI's formatter parses some of its own output with the thread's culture, so it runs under the
            // invariant culture and formats for the current one.
            var formatter = Formatter;
            var thread = System.Threading.Thread.CurrentThread;
            var culture = thread.CurrentCulture;
            try
            {
                thread.CurrentCulture = CultureInfo.InvariantCulture;
                return formatter.FormatRawCellContents(value, formatIndex, formatString);
            }
            catch (FormatException)
            {
                return value.ToString("G15", culture);
            }
            finally
            {
                thread.CurrentCulture = culture;
            }
        }
    }
}
