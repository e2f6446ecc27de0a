/*
 * Carries what the СМП report export needs: the calculator and profile manager fixed by the
 * constructor, plus a settable responsible person and file name.
 */
using Costs.Tools.Core;
using Costs.Domain.Справочники;

namespace Costs.Eis.FZ44.Export.XmlGenerators.ОтчетСМП
{
    // Параметры выгрузки отчёта по СМП
    public class ПараметрыВыгрузкиОтчетаСМП
    {
        public CustomОтчетСМПCalculator Calculator { get; }

        public IПрофильОтчетаСмпManager ПрофильОтчетаСмпManager { get; }

        public ОтветственноеЛицо ОтветственноеЛицо { get; set; }

        public string FileName { get; set; }

        /// <summary>
        /// Leaves Calculator null, which the export validator reports as missing parameters.
        /// </summary>
        public ПараметрыВыгрузкиОтчетаСМП()
        { }

        public ПараметрыВыгрузкиОтчетаСМП(CustomОтчетСМПCalculator calculator, IПрофильОтчетаСмпManager профильОтчетаСмпManager)
        {
            Calculator = calculator;
            ПрофильОтчетаСмпManager = профильОтчетаСмпManager;
        }
    }
}
