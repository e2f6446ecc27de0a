/*
 * Exports one GridView to a file and opens it. Every public export goes through Export, which
 * builds a temporary report path and lets ReportOutputFileCreator confirm or change it. Export
 * then runs the format-specific delegate and opens the file with its associated application,
 * falling back to its folder. The xlsx exports adjust cells as they are written: dates keep date
 * formatting, and footer rows get a bold label in the first visible column.
 */
using System;
using DevExpress.Export;
using DevExpress.XtraGrid.Export;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using Mirivex.Clr;
using Mirivex.Domain.Отчеты.Common;
using Mirivex.WindowsNative;

namespace Costs.Controls
{
	public class GridViewExporter
	{
		GridView gridView;
		
		public GridViewExporter(GridView gridView)
		{
			this.gridView = gridView;
		}

		/// <summary>
		/// Экспорт в Excel
		/// </summary>
		public void ExportToXlsx()
		{
			XlsxExportOptionsEx options = new XlsxExportOptionsEx();

			options.CustomizeCell += (e) =>
			{
				// The type check is exact, so only DateTime values get the date format.
				if (e.Value?.GetType() == typeof(DateTime))
				{
					e.Formatting.FormatType = DevExpress.Utils.FormatType.DateTime;
					e.Handled = true;
				}
				// Footer labels are applied after the date check, so a date in a labelled footer
				// cell is turned into text.
				AddLabelToFirstCell(e, SheetAreaType.GroupFooter, "Всего по группе: ");
				AddLabelToFirstCell(e, SheetAreaType.TotalFooter, "ВСЕГО: ");
			};

			Export("xlsx", (grid, fileName) => grid.ExportToXlsx(fileName, options));
		}

		public void ExportToXlsxText(XlsxTextOptions xlsxTextOptions)
		{
			XlsxExportOptionsEx options = new XlsxExportOptionsEx();

			options.CustomizeCell += (e) =>
			{
				if (e.AreaType == SheetAreaType.DataArea)
				{
					try
					{
						// A null result leaves the cell unchanged, and an exception from the
						// callback is swallowed, leaving that cell with its default export.
						var str = xlsxTextOptions?.FormatCellForText?.Invoke((e.ColumnFieldName, e.Value));
						if (str != null)
						{
							e.Value = str;
							e.Handled = true;
						}
					}
					catch { }
				}

				AddLabelToFirstCell(e, SheetAreaType.GroupFooter, xlsxTextOptions.GroupFooter);
				AddLabelToFirstCell(e, SheetAreaType.TotalFooter, xlsxTextOptions.TotalFooter);
			};

			Export("xlsx", (grid, fileName) => grid.ExportToXlsx(fileName, options));
		}

		public void ExportToPdf()
		{
			Export("pdf", (grid, fileName) =>
			{
				PdfExportOptions options = new PdfExportOptions();
				// These print options stay set on the grid after the export.
				SetupPrintOptions(grid);
				grid.ExportToPdf(fileName, options);
			});
		}

		private static void SetupPrintOptions(GridView grid)
		{
			grid.OptionsPrint.AllowMultilineHeaders = true;
			grid.OptionsPrint.AutoWidth = false;
			grid.OptionsPrint.ExpandAllGroups = true;
			grid.OptionsPrint.PrintFooter = true;
			grid.OptionsPrint.PrintGroupFooter = true;
			grid.OptionsPrint.PrintHeader = true;
			grid.OptionsPrint.UsePrintStyles = false;
		}

		public void ExportToRtf()
		{
			Export("rtf", (grid, fileName) => grid.ExportToRtf(fileName));
		}

		public void ExportToHtml()
		{
			Export("html", (grid, fileName) =>
			{
				HtmlExportOptions options = new HtmlExportOptions()
				{
					ExportMode = DevExpress.XtraPrinting.HtmlExportMode.SingleFile,
					TableLayout = false
				};
				SetupPrintOptions(grid);
				grid.ExportToHtml(fileName, options);
			});
		}

		public void ExportToTxt()
		{
			Export("txt", (grid, fileName) => grid.ExportToText(fileName));
		}

		private void Export(string format, Action<GridView, string> export)
		{
			string path = DirectoryAndFileUtilities.GetTemporaryFile("Отчет", format, DirectoryAndFileUtilities.ReportsPath);

			// A null path from the creator stops the export before anything is written.
			path = ReportOutputFileCreator.CreateOutputFile(path, GlobalFormObjects.ReportCreatorUi, GlobalFormObjects.Log);
			if (path == null)
			{
				return;
			}

			export(gridView, path);
			if (!DirectoryAndFileUtilities.OpenFileViaAssociatedApp(path))
			{
				DirectoryAndFileUtilities.OpenContainingDirectory(path);
			}
		}

		private void AddLabelToFirstCell(CustomizeCellEventArgs e, SheetAreaType areaType, string text)
		{
			// The label goes to the column with visible index 0, or 1 when the view allows
			// multi-select; a group footer value of 150 becomes the bold text 'Всего по группе:
			// 150'.
			if (e.AreaType == areaType && gridView.Columns[e.ColumnFieldName].VisibleIndex == (gridView.IsMultiSelect ? 1 : 0))
			{
				e.Value = text + e.Value?.ToString();
				e.Formatting.Font.Bold = true;
				e.Handled = true;
			}
		}

		/// <summary>
		/// Settings for ExportToXlsxText; the default footer labels match the ones ExportToXlsx
		/// uses.
		/// </summary>
		public class XlsxTextOptions
		{
			/// <summary>
			/// Колбэк, который позволяет отредактировать строковое представление значения содержимого ячейки таблицы.
			/// Вызывается только для ячеек области данных.
			/// HINT - использовать для обработки перевода строк в ячейке (символ \n)
			/// </summary>
			public Func<(string ColumnFieldName, object Value), string> FormatCellForText { get; set; }

			/// <summary>
			/// Текст для добавления к началу значения ячейки итоговой строки группы
			/// </summary>
			public string GroupFooter { get; set; } = "Всего по группе: ";

			/// <summary>
			/// Текст для добавления к началу значения ячейки итоговой строки таблицы
			/// </summary>
			public string TotalFooter { get; set; } = "ВСЕГО: ";
		}
	}
}
