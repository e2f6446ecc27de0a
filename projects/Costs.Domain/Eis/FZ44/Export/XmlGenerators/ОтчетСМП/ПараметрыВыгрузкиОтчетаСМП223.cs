/*
 * Carries the settings for the 223 variant of the СМП report export. Unlike
 * ПараметрыВыгрузкиОтчетаСМП, every property is settable, so the calculator can be given to the
 * constructor or assigned later.
 */
using Costs.Tools.Core;
using Costs.Domain.Справочники;

namespace Costs.Eis.FZ44.Export.XmlGenerators.ОтчетСМП
{
    // Параметры выгрузки отчёта по СМП
    public class ПараметрыВыгрузкиОтчетаСМП223
    {
        public CustomОтчетСМП223Calculator Calculator { get; set; }
        public ОтветственноеЛицо ОтветственноеЛицо { get; set; }
        public string FileName { get; set; }

        public ПараметрыВыгрузкиОтчетаСМП223()
        { }

        public ПараметрыВыгрузкиОтчетаСМП223(CustomОтчетСМП223Calculator calculator)
        {
            Calculator = calculator;
        }
    }
}
