/*
 * Builds the two justification reports. The market-analysis report sets up a column inserter with
 * the header row, insert column and border rows. It then pulls every input from its provider and
 * runs the report builder. The medical-device report does the same with its own inserter, builder
 * and provider. The providers are read at call time, so each report reflects their values at that
 * moment. The template file path for each kind is exposed separately.
 */
using Costs.Domain.РасчетНМЦК.АнализРынка;
using Costs.Presentation.Forms.НМЦК.АнализРынка.Reporting;
using Costs.Presentation.Forms.НМЦК.МедИзделия.Reporting;
using Mirivex.Excel;
using СтрокаРасчетаНМЦКАнализРынка = Costs.Domain.РасчетНМЦК.АнализРынка.СтрокаРасчетаНМЦКАнализРынка;
using Costs.Presentation.Forms.НМЦК.МедИзделия.ЗакупкаИзНМЦКМед;

namespace Costs.Presentation.Forms.НМЦК.АнализРынка.ЗакупкаИзНМЦК
{
    public class ОтчетОбоснованияCreator : IОтчетОбоснованияCreator
    {
        private readonly IЗакупкаИзНМЦКProvider _закупкаИзНмцкProvider;
        private readonly IЗакупкаИзНМЦКМедProvider _закупкаИзНмцкМедProvider;
        /// <summary>
        /// Relative paths, one template per report kind.
        /// </summary>
        private const string _nmckTemplateFileName = @"Отчеты\обоснованиеНмцк.xlsx";
        private const string _nmckMedTemplateFileName = @"Отчеты\обоснованиеНмцкМедИзделия.xlsx";

        public ОтчетОбоснованияCreator(
            IЗакупкаИзНМЦКProvider закупкаИзНмцкProvider,
            IЗакупкаИзНМЦКМедProvider закупкаИзНмцкМедProvider)
        {
            _закупкаИзНмцкProvider = закупкаИзНмцкProvider;
            _закупкаИзНмцкМедProvider = закупкаИзНмцкМедProvider;
        }

        public ОбычныйОтчет CreateОтчетНМЦКАР()
        {
            // Same values as the constants in ОбоснованиеНМЦКАнализРынкаReportSettings; data rows
            // start at 9 + 2 = 11.
            const int topHeaderRowIndex = 9;
            const int thirdCostColumnIndex = 10;
            // Rows 13 and 14 lie past the header and get shifted by the inserter; rows 5 and 7
            // stay put.
            var rowsWithBorders = new[]
            {
                    5, // Характеристики объектов закупки
                    7, // Название характеристики
                    13, // НМЦК ЗП
                    14 // НМЦК ЗП (дополнительная строчка с расчётом)
                };

            НМЦКАнализРынкаReportColumnsInserter column_inserter = new НМЦКАнализРынкаReportColumnsInserter(topHeaderRowIndex, thirdCostColumnIndex, rowsWithBorders);
            var rows = _закупкаИзНмцкProvider.GetСтрокиРасчета();
            // The report title from GetНазваниеОтчетаОбоснования serves as both the purchase name
            // and the file-name source, so an invalid name becomes "Расчет НМЦК".
            var report_builder = new ОбоснованиеНМЦКАнализРынкаReportBuilder(_закупкаИзНмцкProvider.GetДатаРасчета(), _закупкаИзНмцкProvider.GetНазваниеОтчетаОбоснования(),
                _закупкаИзНмцкProvider.GetХарактеристикиОбъектовЗакупки(), rows, _закупкаИзНмцкProvider.GetСпособРасчетаЦены(), column_inserter);

            var nmck_report = report_builder.BuildReport();
            return nmck_report;
        }

        public ОбычныйОтчет CreateОтчетНМЦКМед()
        {
            const int topHeaderRowIndex = 9;
            const int thirdCostColumnIndex = 10;
            var rowsWithBorders = new[]
            {
                    5, // Характеристики объектов закупки
                    7, // Название характеристики
                    13, // НМЦК ЗП
                    14 // НМЦК ЗП (дополнительная строчка с расчётом)
                };
            // Medical-device inserter from another namespace, given the same layout numbers as the
            // market-analysis report.
            Costs.Presentation.Forms.НМЦК.МедИзделия.Reporting.НМЦКМедИзделияReportColumnsInserter column_inserter = new Costs.Presentation.Forms.НМЦК.МедИзделия.Reporting.НМЦКМедИзделияReportColumnsInserter(topHeaderRowIndex, thirdCostColumnIndex, rowsWithBorders);
            Costs.Presentation.Forms.НМЦК.МедИзделия.Reporting.ОбоснованиеНМЦКМедИзделияReportBuilder report_builder = new Costs.Presentation.Forms.НМЦК.МедИзделия.Reporting.ОбоснованиеНМЦКМедИзделияReportBuilder(
                _закупкаИзНмцкМедProvider.GetДатаРасчета(),
                _закупкаИзНмцкМедProvider.GetНазваниеОтчетаОбоснования(),
                _закупкаИзНмцкМедProvider.GetХарактеристикиОбъектовЗакупки(),
                _закупкаИзНмцкМедProvider.GetСтрокиРасчета(),
                _закупкаИзНмцкМедProvider.GetСпособРасчетаЦены(),
                 column_inserter);

            var nmck_report = report_builder.BuildReport();

            return nmck_report;
        }
        public string GetNmckTemplateFileName()
        {
            return _nmckTemplateFileName;
        }
        public string GetNmckMedTemplateFileName()
        {
            return _nmckMedTemplateFileName;
        }
    }
}
