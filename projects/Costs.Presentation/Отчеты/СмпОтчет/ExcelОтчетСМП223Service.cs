/*
 * Builds the SMP 223 report as a single sheet whose data source is ОтчетСмп223ReportDataSource
 * over the given data. TemplateFileName gives the relative path of the xlsx template it fills.
 */
using Costs.Presentation.Отчеты.СмпОтчет223;
using Mirivex.Excel;
namespace Costs.Presentation.Отчеты.СмпОтчет
{
    public class ExcelОтчетСМП223Service
    {
        private readonly ExcelОтчетСмп223Data data;

        public ExcelОтчетСМП223Service(ExcelОтчетСмп223Data data)
        {
            this.data = data;
        }

        public string TemplateFileName => "Отчеты\\отчетСМП223.xlsx";

        public ОбычныйОтчет CreateReport()
        {
            var отчет = new ОбычныйОтчет();
            var лист = new ЛистОбычногоОтчета();
            лист.Global = new ОтчетСмп223ReportDataSource(data);
            лист.ServiceColumnIndex = -1;
            отчет.Sheets.Add(лист);
            return отчет;
        }
    }
}
