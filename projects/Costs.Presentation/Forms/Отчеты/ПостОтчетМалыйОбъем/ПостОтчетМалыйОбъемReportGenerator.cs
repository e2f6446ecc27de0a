/*
 * Runs the small-volume post report for one customer. Run records a statistics event, then passes
 * CreateReport as a callback, together with the template file name, to the NPOI report service for
 * building and saving to Excel. CreateReport loads purchases through IЗакупкаService using a
 * pre-narrowed filter, and ПостОтчетМалыйОбъемReportService turns them into the report.
 */
using Costs.Domain;
using Costs.Domain.Interfaces;
using Costs.Domain.Закупки;
using Costs.Presentation.FormsCommonControls.ReportsUi;
using Costs.Statistic;
using Mirivex.Excel;
using Mirivex.Presentation;

namespace Costs.Presentation.Forms.Отчеты.ПостОтчетМалыйОбъем
{
    class ПостОтчетМалыйОбъемReportGenerator : IRunable
    {
        private readonly IЗакупкаService закупкаService;
        private readonly IОтчетыNpoiService отчетыNpoiService;
        private readonly int заказчикId;

        public ПостОтчетМалыйОбъемReportGenerator(IЗакупкаService закупкаService, IОтчетыNpoiService отчетыNpoiService, int заказчикId)
        {
            this.закупкаService = закупкаService;
            this.отчетыNpoiService = отчетыNpoiService;
            this.заказчикId = заказчикId;
        }

        public void Run()
        {
            Statistics.Event("Report", "Post report small volume", "Generate report");
            // CreateReport is passed as a delegate, not called here, so data loading happens
            // inside the service's call.
            отчетыNpoiService.СформироватьИСохранитьОтчетВExcel(
                CreateReport,
                ПостОтчетМалыйОбъемReportService.TemplateFileName);
        }

        private Mirivex.Excel.ОбычныйОтчет CreateReport()
        {
            var закупки = закупкаService.GetAll(CreateFilter());
            var reportService = new ПостОтчетМалыйОбъемReportService();
            return reportService.CreateReport(закупки, заказчикId);
        }

        /// <summary>
        /// Narrows the query by customer, by contract conclusion dates within the report service's
        /// СДаты..ПоДату window, and to non-cancelled purchases. The report service still re-checks
        /// all of these and applies more criteria.
        /// </summary>
        private ЗакупкаGetAllFilter CreateFilter()
        {
            var filter = new ЗакупкаGetAllFilter();
            filter.ЗаказчикId = заказчикId;
            filter.КонтрактЗаключенBetween(
                ПостОтчетМалыйОбъемReportService.СДаты,
                ПостОтчетМалыйОбъемReportService.ПоДату);
            filter.Отменена = false;
            return filter;
        }
    }
}
