/*
 * Collects the values for the SMP Excel report into string properties that ExcelОтчетСМПService
 * hands to a ReflectionReportDataSource. The main constructor fills the year and customer details
 * and gets a ПрофильОтчетаСмп from the manager. It then fills the L amounts and the Q lists of
 * contract registry numbers. The profile receives the partly filled object twice, once after the L
 * values and once after the Q values. Whatever the profile writes therefore replaces what was set
 * here. The parameterless constructor leaves every property null.
 */
using System.Collections.Generic;
using Costs.Tools.Core;
using Costs.Domain;
using Mirivex.Clr;
using System.Linq;
using System;
using Mirivex.Excel;

namespace Costs.Presentation.Отчеты.СмпОтчет
{
    public class ExcelОтчетСмпData : IExcelОтчетСмпData
    {
        public string Год { get; set; }

        public string Наименование { get; set; }
        public string ОргПравоваяФорма { get; set; }
        public string Реквизиты { get; set; }
        public string ИНН { get; set; }
        public string КПП { get; set; }
        public string ОКОПФ { get; set; }
        public string ОКПО { get; set; }
        public string ОКТМО { get; set; }

        /// <summary>
        /// Amounts are DecToStr strings in thousands; L4Percent and L8 are plain numbers. L2_5 to
        /// L2_9 get no value in this class.
        /// </summary>
        public string L1 { get; set; }
        public string L2 { get; set; }
        public string L2_0 { get; set; }
        public string L2_1 { get; set; }
        public string L2_2 { get; set; }
        public string L2_3 { get; set; }
        public string L2_4 { get; set; }
        public string L2_5 { get; set; }
        public string L2_6 { get; set; }
        public string L2_7 { get; set; }
        public string L2_8 { get; set; }
        public string L2_9 { get; set; }
        public string L3 { get; set; }
        public string L4 { get; set; }
        public string L4Percent { get; set; }
        public string L5 { get; set; }
        public string L6 { get; set; }
        public string L7 { get; set; }
        public string L8 { get; set; }
        public string L9 { get; set; }

        /// <summary>
        /// Each Q value is a ListToStr list. Q3_6 to Q3_10 get no value in this class.
        /// </summary>
        public string Q1 { get; set; }
        public string Q2 { get; set; }
        public string Q3_1 { get; set; }
        public string Q3_2 { get; set; }
        public string Q3_3 { get; set; }
        public string Q3_4 { get; set; }
        public string Q3_5 { get; set; }
        public string Q3_6 { get; set; }
        public string Q3_7 { get; set; }
        public string Q3_8 { get; set; }
        public string Q3_9 { get; set; }
        public string Q3_10 { get; set; }

        public ExcelОтчетСмпData()
        {
        }

        public ExcelОтчетСмпData(CustomОтчетСМПCalculator customCalculator, IПрофильОтчетаСмпManager профильОтчетаСмпManager)
        {
            Год = customCalculator.Год.ToString();
            InitЗаказчикRelatedFields(customCalculator.Заказчик, customCalculator.ЗаказчикОргПравоваяФормаОписание);
            var профильОтчетаСмп = профильОтчетаСмпManager.GetПрофильОтчетаСмп();
            InitCalculatedFields(customCalculator, профильОтчетаСмп);
            Q1 = ListToStr(customCalculator.КонтрактыУСМПВыгружаемыеВРеестрКонтрактов());
            Q2 = ListToStr(customCalculator.КонтрактыСПривлечениемСМПВыгружаемыеВРеестрКонтрактов());
            Q3_1 = ListToStr(customCalculator.КонтрактыНаОказаниеУслугПоПредоставлениюКредитовВыгружаемыеВРеестрКонтрактов());
            Q3_2 = ListToStr(customCalculator.КонтрактыУЕдинственногоПоставщикаВыгружаемыеВРеестрКонтрактов());
            Q3_3 = ListToStr(customCalculator.КонтрактыНаВыполнениеРаботПоАтомнойЭнергииВыгружаемыеВРеестрКонтрактов());
            Q3_4 = ListToStr(customCalculator.КонтрактыСЗакрытымиСпособамиЗакупкиВыгружаемыеВРеестрКонтрактов());
            Q3_5 = ListToStr(customCalculator.КонтрактыУСМПВыгружаемыеВРеестрКонтрактов25());
            // Runs last, after Q1 to Q3_5 are set, so the profile sees those values and may
            // overwrite them.
            профильОтчетаСмп.ЗаполнитьРеестровыеНомераКонтрактовВОтчетеExcel(this, customCalculator);
        }

        /// <summary>
        /// Uses the same conversion as ExcelОтчетСмп223Data: thousands, five places, trailing zeros
        /// dropped. For example, 2500 gives "2.5".
        /// </summary>
        public string DecToStr(decimal value)
        {
            return Math.Round(value / 1000, 5, MidpointRounding.AwayFromZero).ToString("0.#####");
        }

        /// <summary>
        /// Gives one entry per contract: its registry number, or "&gt;&gt;&gt;" plus the
        /// description when the number is null, because + binds before ??. Entries are sorted as
        /// strings with the default comparer and joined by a comma and a line break, so three
        /// contracts give three lines. An empty list gives an empty string.
        /// </summary>
        public string ListToStr(IEnumerable<CustomОтчетСМПЗакупкаDto> list)
        {
            return string.Join(",\n", list
                .Select(x => x.РеестровыйНомерКонтракта ?? ">>>" + x.Описание)
                .OrderBy(x=>x));
        }
         
        private void InitCalculatedFields(IОтчетСмпCalculator calculator, ПрофильОтчетаСмп профильОтчетаСмп)
        {
            // The profile computes L2, L3, L4 and L8 from the calculator; the other amounts come
            // straight from the calculator.
            L1 = DecToStr(calculator.СГОЗ());
            L2 = DecToStr(профильОтчетаСмп.ОбъемЗакупокНеучитываемыйПриРасчетеПроцентаСМП(calculator));
            L2_0 = DecToStr(calculator.ОбъемЗакупокДляОбороныСтраны());
            L2_1 = DecToStr(calculator.ОбъемУслугПоПредоставлениюКредитов());
            L2_2 = DecToStr(calculator.ОбъемЗакупокУЕдинственногоПоставщика());
            L2_3 = DecToStr(calculator.ОбъемРаботВОбластиИспользованияАтомнойЭнергии());
            L2_4 = DecToStr(calculator.ОбъемЗакупокЗакрытымСпособом());
            L3 = DecToStr(профильОтчетаСмп.СГОЗУчитываемыйПриРасчетеПроцентаСМП(calculator));
            L4 = DecToStr(профильОтчетаСмп.ОбъемЗакупокОбязательныйДляЗакупкиУСМП(calculator));
            // Fixed text chosen by year, not derived from L4: 2022 and later gives "25", earlier
            // years give "15".
            L4Percent = calculator.Год >= 2022 ? "25" : "15";
            L5 = DecToStr(calculator.ОбъемЗакупокУСМП());
            L6 = DecToStr(calculator.ОбъемЗакупокСПривлечениемСМП());
            // The static form reaches the extension method. The member-call form used for L5 binds
            // first to an interface member of that name if one exists.
            L7 = DecToStr(ОтчетСмпCalculatorExtension.ОбъемЗакупокУСМП(calculator));
            // A percentage, rounded to two places without the division by 1000.
            L8 = DecToStrAsIs(профильОтчетаСмп.ПроцентЗакупокУСМП(calculator));
            // a line of another profile is not asked for: its calculator keeps no breakdown for it
            L9 = профильОтчетаСмп.Contains(ПоказательОтчетаСМП.Несостоявшиеся_Совсем_9) ? DecToStr(calculator.НМЦКНесостоявшихсяЗакупокСМП()) : null;
            // Runs after every L assignment above, so the profile can replace any of them.
            профильОтчетаСмп.ЗаполнитьВеличинуПоказателяВОтчетеExcel(this, calculator);
        }

        private void InitЗаказчикRelatedFields(Заказчик заказчик, string заказчикОргПравоваяФормаОписание)
        {
            Наименование = заказчик.Наименование;
            ОргПравоваяФорма = заказчикОргПравоваяФормаОписание;
            // Unlike Контакты in the 223 data, the phone comes first here, then the address, then
            // the e-mail.
            Реквизиты = $"{заказчик.КонтактнаяИнформация.With(x => x.Телефон)} {заказчик.Адрес} {заказчик.КонтактнаяИнформация.With(x => x.ЭлектроннаяПочта)}";
            ИНН = заказчик.ИНН;
            КПП = заказчик.КПП;
            ОКОПФ = заказчик.ОргПравоваяФормаКод;
            ОКПО = заказчик.ОКПО;
            ОКТМО = заказчик.ОКТМО;
        }

        private string DecToStrAsIs(decimal value)
        {
            return Math.Round(value, 2, MidpointRounding.AwayFromZero).ToString("G");
        }
    }

    /// <summary>
    /// Builds a single-sheet report whose only data source is the data object wrapped in
    /// ReflectionReportDataSource.
    /// </summary>
    public class ExcelОтчетСМПService
    {
        private readonly ExcelОтчетСмпData data;

        public ExcelОтчетСМПService(ExcelОтчетСмпData data)
        {
            this.data = data;
        }

        public ОбычныйОтчет CreateReport(string sugestedFileName)
        {
            // The suggested file name is passed through unchanged and is not checked here.
            var отчет = new ОбычныйОтчет { SugestedFileName = sugestedFileName };
            AddSheet(отчет, data);
            return отчет;
        }

        private void AddSheet(ОбычныйОтчет отчет, object dataSource)
        {
            var contracts = new ЛистОбычногоОтчета();
            IReportDataSource globalDataSource = new ReflectionReportDataSource(dataSource);
            contracts.Global = globalDataSource;
            contracts.ServiceColumnIndex = -1;
            отчет.Sheets.Add(contracts);
        }
    }
}
