/*
 * Fills the drop-down menu of a bar button with export items and turns each click into one of the
 * class's events, leaving the export itself to subscribers. The Excel and txt items are always
 * added; the print Excel, pdf, rtf and html items are added only when their flags are true. The
 * button itself becomes a split button whose main part also raises ExportToExcelClick.
 */
using System;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Export;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using Mirivex.Clr;

namespace Costs.Controls
{
	public class GridViewExportMenuManager
	{
		BarManager barManager;

		public GridViewExportMenuManager(BarManager barManager)
		{
			this.barManager = barManager;
		}

		public event EventHandler ExportToExcelClick;
		public event EventHandler ExportToExcelPrintClick;
		public event EventHandler ExportToPdfClick;
		public event EventHandler ExportToRtfClick;
		public event EventHandler ExportToHtmlClick;
		public event EventHandler ExportToTxtClick;

		public void FillExportMenu(BarButtonItem button, bool xlsxPrint = false, bool pdf = false, bool html = false, bool rtf = false)
		{
			// The button's DropDownControl must be a PopupMenu; the explicit cast throws for any
			// other type.
			var exportPopupMenu = (PopupMenu)button.DropDownControl;

			// для экспорта в Excel
			BarButtonItem barButtonExportToExcel = new BarButtonItem(barManager, xlsxPrint ? "Экспортировать в Excel для расчетов" : "Экспортировать в Excel");

			barButtonExportToExcel.ImageOptions.Image = Properties.Resources.exporttoxlsx_16x16;
			barButtonExportToExcel.ItemClick += (_, _) => ExportToExcelClick?.Invoke(this, EventArgs.Empty);
			exportPopupMenu.AddItem(barButtonExportToExcel);

			// для сокращенного выпадающего меню
			button.ImageOptions.Image = Properties.Resources.exporttoxlsx_16x16;
			// Clicking the button's main part raises the same event as the Excel menu item.
			button.ItemClick += (_, _) => ExportToExcelClick?.Invoke(this, EventArgs.Empty);
			// DropDown style with ActAsDropDown false splits the button: its caption part raises
			// ItemClick, while its arrow opens the popup menu.
			button.ButtonStyle = BarButtonStyle.DropDown;
			button.PaintStyle = BarItemPaintStyle.CaptionGlyph;
			button.ActAsDropDown = false;
			button.Caption = "Выгрузить в Excel";

			#region опциональные кнопки
			// The print item appears only with xlsxPrint, and then the first Excel item's caption
			// marks it as the one for calculations so the two can be told apart.
			if (xlsxPrint)
			{
				BarButtonItem barButtonExportToExcelPrint = new BarButtonItem(barManager, "Экспортировать в Excel для печати");

				barButtonExportToExcelPrint.ImageOptions.Image = Properties.Resources.exporttoxlsx_16x16;
				barButtonExportToExcelPrint.ItemClick += (_, _) => ExportToExcelPrintClick?.Invoke(this, EventArgs.Empty);
				exportPopupMenu.AddItem(barButtonExportToExcelPrint);
			}

			if (pdf)
			{
				BarButtonItem barButtonExportToPdf = new BarButtonItem(barManager, "Экспортировать в pdf");

				barButtonExportToPdf.ImageOptions.Image = Properties.Resources.exporttopdf_16x16;
				barButtonExportToPdf.ItemClick += (_, _) => ExportToPdfClick?.Invoke(this, EventArgs.Empty);
				exportPopupMenu.AddItem(barButtonExportToPdf);
			}

			if (rtf)
			{
				BarButtonItem barButtonExportToRtf = new BarButtonItem(barManager, "Экспортировать в rtf");

				barButtonExportToRtf.ImageOptions.Image = Properties.Resources.exporttortf_16x16;
				barButtonExportToRtf.ItemClick += (_, _) => ExportToRtfClick?.Invoke(this, EventArgs.Empty);
				exportPopupMenu.AddItem(barButtonExportToRtf);
			}

			if (html)
			{
				BarButtonItem barButtonExportToHtml = new BarButtonItem(barManager, "Экспортировать в html");

				barButtonExportToHtml.ImageOptions.Image = Properties.Resources.exporttohtml_16x16;
				barButtonExportToHtml.ItemClick += (_, _) => ExportToHtmlClick?.Invoke(this, EventArgs.Empty);
				exportPopupMenu.AddItem(barButtonExportToHtml);
			}
			#endregion

			// The txt item is added last, so the menu order is Excel, Excel print, pdf, rtf, html,
			// txt.
			BarButtonItem barButtonItemExport = new BarButtonItem(barManager, "Экспортировать в txt");

			barButtonItemExport.ImageOptions.Image = Properties.Resources.exporttotxt_16x16;
			barButtonItemExport.ItemClick += (_, _) => ExportToTxtClick?.Invoke(this, EventArgs.Empty);
			exportPopupMenu.AddItem(barButtonItemExport);
		}
	}
}
