/*
 * Connects a grid's export menu to a GridViewExporter. FillExportMenu builds the menu items, and
 * each click runs the matching export and then raises StatExportClicked with the format name.
 */
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using Mirivex.UICommon;

namespace Costs.Controls
{
	public class GridViewExportManager
	{
		private GridViewExportMenuManager exportMenuMan;
		private readonly GridViewExporter gridViewExporter;
		private readonly BarButtonItem barButtonItemExport;

		public event ObjectHandler<string> StatExportClicked = (s, e) => { };

		public GridViewExportManager(
			GridView gridView,
			BarManager barManager,
			BarButtonItem barButtonItemExport)
		{
			gridViewExporter = new GridViewExporter(gridView);
			exportMenuMan = new GridViewExportMenuManager(barManager);
			this.barButtonItemExport = barButtonItemExport;
		}

		public void FillExportMenu(bool html)
		{
			// The menu gets the Excel and txt items, plus an html item when html is true; the pdf,
			// rtf and Excel print items are not requested.
			exportMenuMan.FillExportMenu(barButtonItemExport, false, false, html, false);

			exportMenuMan.ExportToExcelClick += (_, _) =>
			{
				gridViewExporter.ExportToXlsx();
				// The format string, here xlsx, tells subscribers which export ran.
				this.StatExportClicked(this, "xlsx");
			};

			exportMenuMan.ExportToPdfClick += (_, __) =>
			{
				gridViewExporter.ExportToPdf();
				this.StatExportClicked(this, "pdf");
			};

			exportMenuMan.ExportToRtfClick += (_, __) =>
			{
				gridViewExporter.ExportToRtf();
				this.StatExportClicked(this, "rtf");
			};

			exportMenuMan.ExportToHtmlClick += (_, __) =>
			{
				gridViewExporter.ExportToHtml();
				this.StatExportClicked(this, "html");
			};

			exportMenuMan.ExportToTxtClick += (_, __) =>
			{
				gridViewExporter.ExportToTxt();
				this.StatExportClicked(this, "txt");
			};
		}
	}
}
