using Costs.Tools.Core;
using System.Collections.Generic;

namespace Costs.Presentation.Forms.Отчеты.СМП
{
    public class ПрофильОтчетаСмпДо2025: ПрофильОтчетаСмп
    {
        public override string ОбъемЗакупокНеучитываемыйПриРасчетеПроцентаСМПФормулаText
        {
            get { return "Стр. 2 = стр. 2.1 + стр. 2.2 + стр. 2.3 + стр. 2.4 + стр. 2.5 + стр. 2.6"; }
        }

        public override string TemplateFileName => "Отчеты\\отчетСМПДо2025.xlsx";

        public override string CalculatorName => "СМПDataCalculatorДо2025";

        protected override IEnumerable<ПоказательОтчетаСМП> ОтносящиесяКПрофилю()
        {
            yield return ПоказательОтчетаСМП.ЗакрытыйСпособ_2_5;
            yield return ПоказательОтчетаСМП.Оборона_2_1;
            yield return ПоказательОтчетаСМП.ЛпИМедизделия_2_6;
            yield return ПоказательОтчетаСМП.Кредиты_2_2;
            yield return ПоказательОтчетаСМП.ЕП_выгружаемый_2_3;
            yield return ПоказательОтчетаСМП.АтомнаяЭнергия_2_4;
            yield return ПоказательОтчетаСМП.СМП_5;
            yield return ПоказательОтчетаСМП.УЧастникамЗакупокТолькоСОНКО;
            yield return ПоказательОтчетаСМП.ПривлечениеСМП_6;
        }
        /// <summary>
        /// Lazy iterator: the contract list is requested from the calculator only when the sequence
        /// is enumerated, and again on each enumeration.
        /// </summary>
        public override IEnumerable<ContractInfo> GetContractInfos(IОтчетСмпCalculatorКонтракты отчетСмпCalculatorКонтракты)
        {
            yield return new ContractInfo
            {
                ContractType = "DRG",
                Contracts = отчетСмпCalculatorКонтракты.КонтрактыОбъемЗакупокЛпИМедизделия()
            };
        }
        /// <summary>
        /// Single volume entry keyed "drugsVolume", carrying the same value that is written to
        /// L2_5.
        /// </summary>
        public override IEnumerable<QuantityPurchaseInfo> GetQuantityPurchaseInfos(IОтчетСмпCalculator отчетСмпCalculator)
        {
            yield return new QuantityPurchaseInfo
            {
                FieldName = "drugsVolume",
                Volume = отчетСмпCalculator.ОбъемЗакупокЛпИМедизделия()
            };
        }
        public override void ЗаполнитьВеличинуПоказателяВОтчетеExcel(IExcelОтчетСмпData excelОтчетСмпData, IОтчетСмпCalculator отчетСмпCalculator)
        {
            excelОтчетСмпData.L2_5 = excelОтчетСмпData.DecToStr(отчетСмпCalculator.ОбъемЗакупокЛпИМедизделия());
        }

        public override void ЗаполнитьРеестровыеНомераКонтрактовВОтчетеExcel(IExcelОтчетСмпData excelОтчетСмпData, IОтчетСмпCalculatorКонтракты отчетСмпCalculatorКонтракты)
        {
            excelОтчетСмпData.Q3_6 = excelОтчетСмпData.ListToStr(отчетСмпCalculatorКонтракты.КонтрактыОбъемЗакупокЛпИМедизделия());
        }
        public override IEnumerable<CustomОтчетСМПЗакупкаDto> КонтрактыПоУникальнымПоказателям(IОтчетСмпCalculatorКонтракты отчетСмпCalculatorКонтракты)
        {
            return отчетСмпCalculatorКонтракты.КонтрактыОбъемЗакупокЛпИМедизделия();
        }
        /// <summary>
        /// Each of the six terms matches one line in the formula text above; for example, volumes
        /// 10 + 0 + 5 + 0 + 3 + 2 give 20.
        /// </summary>
        public override decimal ОбъемЗакупокНеучитываемыйПриРасчетеПроцентаСМП(IОтчетСмпCalculator отчетСмпCalculator)
        {
            return
                отчетСмпCalculator.ОбъемЗакупокДляОбороныСтраны() +
                отчетСмпCalculator.ОбъемУслугПоПредоставлениюКредитов() +
                отчетСмпCalculator.ОбъемЗакупокУЕдинственногоПоставщика() +
                отчетСмпCalculator.ОбъемРаботВОбластиИспользованияАтомнойЭнергии() +
                отчетСмпCalculator.ОбъемЗакупокЗакрытымСпособом() +
                отчетСмпCalculator.ОбъемЗакупокЛпИМедизделия();
        }
        /// <summary>
        /// Three indicators are manual here; every other value, including ЛпИМедизделия_2_6,
        /// returns false.
        /// </summary>
        public override bool ЯвляетсяРучнымПоказателем(ПоказательОтчетаСМП показательОтчетаСМП)
        {
            return ПоказательОтчетаСМП.Оборона_2_1 == показательОтчетаСМП || ПоказательОтчетаСМП.Кредиты_2_2 == показательОтчетаСМП || ПоказательОтчетаСМП.АтомнаяЭнергия_2_4 == показательОтчетаСМП;
        }
    }
}
