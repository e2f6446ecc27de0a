/*
 * Passes a deferred PurchasePlan223ReportBuilder call and a relative xlsx template path to
 * IОтчетыNpoiService; the report is built only when the service invokes that lambda.
 */
using Costs.Domain.ПЗ223;
using Costs.Presentation.FormsCommonControls.ReportsUi;
using Costs.Presentation.Отчеты.PurchasePlan223;
using Mirivex.Excel.NPOI;

namespace Costs.Presentation.Forms.ПланЗакупок223Forms
{
	internal static class PurchasePlan223ExcelHelper
	{
		private const string _reportTemplatePath = @"Отчеты\PurchasePlan223\ПЗ223Отчет.xlsx";
		public static void GenerateExcelReport(ПланЗакупок223 plan, IОтчетыNpoiService отчетыNpoiService)
		{
			отчетыNpoiService.СформироватьИСохранитьОтчетВExcel(
				() => new PurchasePlan223ReportBuilder(plan).BuildReport(),
				_reportTemplatePath);
		}
	}
}
