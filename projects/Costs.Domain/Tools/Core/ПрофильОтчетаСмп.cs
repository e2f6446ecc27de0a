/*
 * Defines a report profile: which indicators it covers, which of them are entered manually, and
 * how SMP percentages and Excel output are derived from a calculator. The base constructor asks
 * the subclass for its indicators and splits them into manual and automatic lists once. The
 * percentage methods chain: total volume minus the excluded volume gives the base, which then
 * yields both the required SMP volume and the actual SMP percentage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static Costs.Tools.Core.ПоказательОтчетаСМП;

namespace Costs.Tools.Core
{
    /// <summary>
    /// Name and volume pair returned by GetQuantityPurchaseInfos.
    /// </summary>
    public class QuantityPurchaseInfo
    {
        public string FieldName { get; set; }
        public decimal Volume { get; set; }
    }

    public abstract class ПрофильОтчетаСмп
    {
        private readonly List<ПоказательОтчетаСМП> _всеПоказатели;
        private readonly List<ПоказательОтчетаСМП> _ручныеПоказатели;
        private readonly List<ПоказательОтчетаСМП> _автоПоказатели;

        public IReadOnlyCollection<ПоказательОтчетаСМП> ВсеПоказатели
        {
            get { return _всеПоказатели; }
        }

        public IReadOnlyCollection<ПоказательОтчетаСМП> РучныеПоказатели
        {
            get { return _ручныеПоказатели; }
        }

        public IReadOnlyCollection<ПоказательОтчетаСМП> АвтоПоказатели
        {
            get { return _автоПоказатели; }
        }

        public bool Contains(ПоказательОтчетаСМП показательОтчетаСМП)
        {
            return _всеПоказатели.Contains(показательОтчетаСМП);
        }

        /// <summary>
        /// Calls abstract members from the base constructor, so overrides of ОтносящиесяКПрофилю
        /// and ЯвляетсяРучнымПоказателем run before the subclass constructor body and must not
        /// depend on its fields. The indicator sequence is enumerated three times, and the manual
        /// and automatic lists partition it.
        /// </summary>
        protected ПрофильОтчетаСмп()
        {
            var all = ОтносящиесяКПрофилю();
            _всеПоказатели = all.ToList();
            _ручныеПоказатели = all.Where(c => ЯвляетсяРучнымПоказателем(c)).ToList();
            _автоПоказатели = all.Where(c => !ЯвляетсяРучнымПоказателем(c)).ToList();
        }

        public abstract string ОбъемЗакупокНеучитываемыйПриРасчетеПроцентаСМПФормулаText { get; }
        public abstract string TemplateFileName { get; }
        public abstract string CalculatorName { get; }

        /// <summary>
        /// Example: СГОЗ 1000 with an excluded volume of 200 gives 800.
        /// </summary>
        public decimal СГОЗУчитываемыйПриРасчетеПроцентаСМП(IОтчетСмпCalculator отчетСмпCalculator) => 
            отчетСмпCalculator.СГОЗ() - ОбъемЗакупокНеучитываемыйПриРасчетеПроцентаСМП(отчетСмпCalculator);

        /// <summary>
        /// Example: a base of 800 gives 200 for 2022 or later and 120 for earlier years.
        /// </summary>
        public decimal ОбъемЗакупокОбязательныйДляЗакупкиУСМП(IОтчетСмпCalculator отчетСмпCalculator) =>
            СГОЗУчитываемыйПриРасчетеПроцентаСМП(отчетСмпCalculator) *
            (отчетСмпCalculator.Год >= 2022 ? 0.25m : 0.15m);
        
        /// <summary>
        /// Returns 0 when the base is zero instead of dividing. Example: SMP volume 150 plus volume
        /// with SMP subcontracting 50 over a base of 800 gives 25.
        /// </summary>
        public decimal ПроцентЗакупокУСМП(IОтчетСмпCalculator отчетСмпCalculator)
        {
            var стозучитываемыйПриРасчетеПроцентаСМП = СГОЗУчитываемыйПриРасчетеПроцентаСМП(отчетСмпCalculator);
            if (стозучитываемыйПриРасчетеПроцентаСМП == 0m)
                return 0;
            return (отчетСмпCalculator.ОбъемЗакупокУСМП() + отчетСмпCalculator.ОбъемЗакупокСПривлечениемСМП()) /
                   стозучитываемыйПриРасчетеПроцентаСМП * 100;
        }

        public abstract decimal ОбъемЗакупокНеучитываемыйПриРасчетеПроцентаСМП(IОтчетСмпCalculator отчетСмпCalculator);
        public abstract bool ЯвляетсяРучнымПоказателем(ПоказательОтчетаСМП показательОтчетаСМП);
        
        public abstract IEnumerable<ContractInfo> GetContractInfos(IОтчетСмпCalculatorКонтракты отчетСмпCalculatorКонтракты);
        public abstract IEnumerable<QuantityPurchaseInfo> GetQuantityPurchaseInfos(IОтчетСмпCalculator отчетСмпCalculator);

        public abstract IEnumerable<CustomОтчетСМПЗакупкаDto> КонтрактыПоУникальнымПоказателям(IОтчетСмпCalculatorКонтракты отчетСмпCalculatorКонтракты);
        
        
        public abstract void ЗаполнитьВеличинуПоказателяВОтчетеExcel(IExcelОтчетСмпData excelОтчетСмпData, IОтчетСмпCalculator отчетСмпCalculator);
        public abstract void ЗаполнитьРеестровыеНомераКонтрактовВОтчетеExcel(IExcelОтчетСмпData excelОтчетСмпData, IОтчетСмпCalculatorКонтракты отчетСмпCalculatorКонтракты);

        protected abstract IEnumerable<ПоказательОтчетаСМП> ОтносящиесяКПрофилю();
    }
}
