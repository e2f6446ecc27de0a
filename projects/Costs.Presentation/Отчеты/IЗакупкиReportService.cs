/*
 * Report service: Init takes an ИтогиCalculator and a Заказчик, and CreateReport returns an
 * ОбычныйОтчет.
 */
namespace Costs.Presentation.Отчеты
{
    public interface IЗакупкиReportService
    {
        string TemplateFileName { get; }  

        void Init(Domain.Caculators.ИтогиCalculator calculator, Domain.Заказчик заказчик);

        Mirivex.Excel.ОбычныйОтчет CreateReport();
    }
}
