using Costs.Tools.Core;
using System.Collections.Generic;
using System.Linq;

namespace Costs.Presentation.Forms.Отчеты.СМП
{
    public class ПрофильОтчетаСмпС2025: ПрофильОтчетаСмп
    {
        public override string ОбъемЗакупокНеучитываемыйПриРасчетеПроцентаСМПФормулаText
        {
            // Lists the same nine lines that ОбъемЗакупокНеучитываемыйПриРасчетеПроцентаСМП adds
            // up.
            get { return "Стр. 2 = стр. 2.1 + стр. 2.2 + стр. 2.3 + стр. 2.4 + стр. 2.5 + стр. 2.6 + стр. 2.7 + стр. 2.8 + стр. 2.9"; }
        }

        public override string TemplateFileName => "Отчеты\\отчетСМПС2025.xlsx";

        public override string CalculatorName => "СМПDataCalculatorС2025";

        /// <summary>
        /// Twelve indicators: the eight shared with the До2025 profile (all except its combined
        /// ЛпИМедизделия_2_6), plus four lines marked _2025.
        /// </summary>
        protected override IEnumerable<ПоказательОтчетаСМП> ОтносящиесяКПрофилю()
        {
            yield return ПоказательОтчетаСМП.ЗакрытыйСпособ_2_5;
            yield return ПоказательОтчетаСМП.Оборона_2_1;
            yield return ПоказательОтчетаСМП.Кредиты_2_2;
            yield return ПоказательОтчетаСМП.ЕП_выгружаемый_2_3;
            yield return ПоказательОтчетаСМП.АтомнаяЭнергия_2_4;
            yield return ПоказательОтчетаСМП.СМП_5;
            yield return ПоказательОтчетаСМП.УЧастникамЗакупокТолькоСОНКО;
            yield return ПоказательОтчетаСМП.ПривлечениеСМП_6;
            yield return ПоказательОтчетаСМП.КосмическаяДеятельность_2_6_2025;
            yield return ПоказательОтчетаСМП.НаркотическиеСредства_2_7_2025;
            yield return ПоказательОтчетаСМП.Лп_2_8_2025;
            yield return ПоказательОтчетаСМП.Медизделия_2_9_2025;
        }
        /// <summary>
        /// Four groups, each tagged with a type code and filled by one calculator call. Because
        /// this is an iterator, the calls happen only as the sequence is enumerated, and each
        /// enumeration repeats them.
        /// </summary>
        public override IEnumerable<ContractInfo> GetContractInfos(IОтчетСмпCalculatorКонтракты отчетСмпCalculatorКонтракты)
        {
            yield return new ContractInfo
            {
                ContractType = "SPAA",
                Contracts = отчетСмпCalculatorКонтракты.КонтрактыПоОсуществлениюКосмическойДеятельностиВыгружаемыеВРеестрКонтрактов()
            };

            yield return new ContractInfo
            {
                ContractType = "R681",
                Contracts = отчетСмпCalculatorКонтракты.КонтрактыНаПоставкуНаркотическихСредствВыгружаемыеВРеестрКонтрактов()
            };

            yield return new ContractInfo
            {
                ContractType = "MEDP",
                Contracts = отчетСмпCalculatorКонтракты.КонтрактыНаПоставкуЛекарственныхПрепаратовВыгружаемыеВРеестрКонтрактов()
            };

            yield return new ContractInfo
            {
                ContractType = "MEDD",
                Contracts = отчетСмпCalculatorКонтракты.КонтрактыНаПоставкуМедицинскихИзделийВыгружаемыеВРеестрКонтрактов()
            };
        }

        /// <summary>
        /// Volume entries follow the same order as the contract groups, and each field name is its
        /// type code in lower case plus "Volume"; for example, "SPAA" pairs with "spaaVolume".
        /// </summary>
        public override IEnumerable<QuantityPurchaseInfo> GetQuantityPurchaseInfos(IОтчетСмпCalculator отчетСмпCalculator)
        {
            yield return new QuantityPurchaseInfo
            {
                FieldName = "spaaVolume",
                Volume = отчетСмпCalculator.ОбъемРаботПоОсуществлениюКосмическойДеятельности()
        }; 
            
            yield return new QuantityPurchaseInfo
            {
                FieldName = "r681Volume",
                Volume = отчетСмпCalculator.ОбъемЗакупокНаркотическиеВещества()
            };
        
            yield return new QuantityPurchaseInfo
            {
                FieldName = "medpVolume",
                Volume = отчетСмпCalculator.ОбъемЗакупокЛп()
            };
        
            yield return new QuantityPurchaseInfo
            {
                FieldName = "meddVolume",
                Volume = отчетСмпCalculator.ОбъемЗакупокМедизделия()
            };
        }

        /// <summary>
        /// Cells L2_6 to L2_9 take the four volumes in order, each passed through DecToStr.
        /// </summary>
        public override void ЗаполнитьВеличинуПоказателяВОтчетеExcel(IExcelОтчетСмпData excelОтчетСмпData, IОтчетСмпCalculator отчетСмпCalculator)
        {
            excelОтчетСмпData.L2_6 = excelОтчетСмпData.DecToStr(отчетСмпCalculator.ОбъемРаботПоОсуществлениюКосмическойДеятельности());
            excelОтчетСмпData.L2_7 = excelОтчетСмпData.DecToStr(отчетСмпCalculator.ОбъемЗакупокНаркотическиеВещества());
            excelОтчетСмпData.L2_8 = excelОтчетСмпData.DecToStr(отчетСмпCalculator.ОбъемЗакупокЛп());
            excelОтчетСмпData.L2_9 = excelОтчетСмпData.DecToStr(отчетСмпCalculator.ОбъемЗакупокМедизделия());
        }

        /// <summary>
        /// Contract numbers go to Q3_7 to Q3_10, one cell further along than the L cell for the
        /// same indicator; for example, space activity is L2_6 but Q3_7.
        /// </summary>
        public override void ЗаполнитьРеестровыеНомераКонтрактовВОтчетеExcel(IExcelОтчетСмпData excelОтчетСмпData, IОтчетСмпCalculatorКонтракты отчетСмпCalculatorКонтракты)
        {
            excelОтчетСмпData.Q3_7 = excelОтчетСмпData.ListToStr(отчетСмпCalculatorКонтракты.КонтрактыПоОсуществлениюКосмическойДеятельностиВыгружаемыеВРеестрКонтрактов());
            excelОтчетСмпData.Q3_8 = excelОтчетСмпData.ListToStr(отчетСмпCalculatorКонтракты.КонтрактыНаПоставкуНаркотическихСредствВыгружаемыеВРеестрКонтрактов());
            excelОтчетСмпData.Q3_9 = excelОтчетСмпData.ListToStr(отчетСмпCalculatorКонтракты.КонтрактыНаПоставкуЛекарственныхПрепаратовВыгружаемыеВРеестрКонтрактов());
            excelОтчетСмпData.Q3_10 = excelОтчетСмпData.ListToStr(отчетСмпCalculatorКонтракты.КонтрактыНаПоставкуМедицинскихИзделийВыгружаемыеВРеестрКонтрактов());
        }
        /// <summary>
        /// Concat keeps every element, so a contract returned by more than one of the four lists
        /// appears once per list. The four calculator methods run when this method is called, while
        /// the combining is deferred until enumeration.
        /// </summary>
        public override IEnumerable<CustomОтчетСМПЗакупкаDto> КонтрактыПоУникальнымПоказателям(IОтчетСмпCalculatorКонтракты отчетСмпCalculatorКонтракты)
        {
            return
                отчетСмпCalculatorКонтракты.КонтрактыПоОсуществлениюКосмическойДеятельностиВыгружаемыеВРеестрКонтрактов().Concat(
                отчетСмпCalculatorКонтракты.КонтрактыНаПоставкуНаркотическихСредствВыгружаемыеВРеестрКонтрактов()).Concat(
                отчетСмпCalculatorКонтракты.КонтрактыНаПоставкуЛекарственныхПрепаратовВыгружаемыеВРеестрКонтрактов()).Concat(
                отчетСмпCalculatorКонтракты.КонтрактыНаПоставкуМедицинскихИзделийВыгружаемыеВРеестрКонтрактов());
        }
        /// <summary>
        /// The first five terms match the До2025 profile; the last four replace its single combined
        /// medicines and devices volume.
        /// </summary>
        public override decimal ОбъемЗакупокНеучитываемыйПриРасчетеПроцентаСМП(IОтчетСмпCalculator отчетСмпCalculator)
        {
            return
                отчетСмпCalculator.ОбъемЗакупокДляОбороныСтраны() +
                отчетСмпCalculator.ОбъемУслугПоПредоставлениюКредитов() +
                отчетСмпCalculator.ОбъемЗакупокУЕдинственногоПоставщика() +
                отчетСмпCalculator.ОбъемРаботВОбластиИспользованияАтомнойЭнергии() +
                отчетСмпCalculator.ОбъемЗакупокЗакрытымСпособом() +
                отчетСмпCalculator.ОбъемРаботПоОсуществлениюКосмическойДеятельности() +
                отчетСмпCalculator.ОбъемЗакупокНаркотическиеВещества() +
                отчетСмпCalculator.ОбъемЗакупокЛп() +
                отчетСмпCalculator.ОбъемЗакупокМедизделия();
        }
        public override bool ЯвляетсяРучнымПоказателем(ПоказательОтчетаСМП показательОтчетаСМП)
        {
            // Space activity joins the three manual indicators of the До2025 profile, so four
            // values return true.
            return ПоказательОтчетаСМП.Оборона_2_1 == показательОтчетаСМП || ПоказательОтчетаСМП.Кредиты_2_2 == показательОтчетаСМП || ПоказательОтчетаСМП.АтомнаяЭнергия_2_4 == показательОтчетаСМП || ПоказательОтчетаСМП.КосмическаяДеятельность_2_6_2025 == показательОтчетаСМП;
        }
    }
}
