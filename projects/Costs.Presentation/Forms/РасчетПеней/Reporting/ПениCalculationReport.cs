/*
 * Turns a penalty calculation result into a one-sheet Excel report. A data-source object is built
 * from the result and bound to the sheet by reflection. The builder is then handed, together with
 * a template path, to the injected report service. The period shown runs from the earliest range
 * start to the latest range end, each range becomes one text line, and day counts take the
 * matching Russian noun form.
 */
using System;
using System.Linq;
using Costs.Presentation.FormsCommonControls.ReportsUi;
using Costs.Presentation.Forms.РасчетПеней.Calculator;
using NLog;
using Mirivex.Excel;

namespace Costs.Presentation.Forms.РасчетПеней.Reporting
{
    public class ПениCalculationReport
    {
        private const string templateFileName = @"Отчеты\расчетПеней.xlsx";

        private readonly IОтчетыNpoiService _отчетыXlsService;

        public ПениCalculationReport(IОтчетыNpoiService отчетыXlsService)
        {
            _отчетыXlsService = отчетыXlsService;
        }

        public void CreateReport(ПениCalculationResult calcResult)
        {
            // The report is built through the lambda, so CreateОтчет runs when the service invokes
            // it.
            _отчетыXlsService.СформироватьИСохранитьОтчетВExcel(() => CreateОтчет(calcResult), templateFileName);
        }
      
        private static ОбычныйОтчет CreateОтчет(ПениCalculationResult calcResult)
        {
            var отчет = new ОбычныйОтчет();
            var слоставкисам = new ЛистОбычногоОтчета();
            отчет.Sheets.Add(слоставкисам);

            // Min and Max throw InvalidOperationException on an empty КлючевыеСтавки, so a result
            // without ranges cannot be reported.
            DateTime minFromDate = calcResult.КлючевыеСтавки.Min(x => x.FromDate);
            DateTime maxToDate = calcResult.КлючевыеСтавки.Max(x => x.ToDate);
            // One line per range, joined by newlines; a missing rate prints an empty percentage.
            string keyRates = string.Join("\n", 
                calcResult.КлючевыеСтавки.Select(x => $"с {x.FromDate:dd.MM.yyyy} по {x.ToDate:dd.MM.yyyy} ({x.DaysInRange} {GetDaysDeclension(x.DaysInRange)}), " +
                                                      $"ставка {x.UsedKeyRate?.RatePercents}%, начислено {x.Penalties} р."));
            // Today's date serves as the calculation date; an unknown law type throws
            // ArgumentOutOfRangeException while this object is built.
            var данные44 = new ПениCalculationDataSource
            {
                ДатаРасчета = DateTime.Today.ToString("dd.MM.yyyy"),
                ЦенаКонтракта = calcResult.ЦенаКонтракта,
                ФактическиИсполнено = calcResult.ФактическиИсполнено,
                ПериодПросрочки = $"c {minFromDate:dd.MM.yyyy} по {maxToDate:dd.MM.yyyy} " +
                                  $"({calcResult.КоличествоДнейПросрочки} {GetDaysDeclension(calcResult.КоличествоДнейПросрочки)})",
                КоличествоДнейПросрочки = calcResult.КоличествоДнейПросрочки.ToString(),
                НеисполненныеОбязательства = calcResult.НеисполненныеОбязательства,
                СуммаПеней = calcResult.СуммаПеней,
                СтавкиЦБ = keyRates,
                ТипЗакона = calcResult.ЗаконType switch
                {
                        ПениCalculationЗаконType.Fz44 => "44-ФЗ",
                        ПениCalculationЗаконType.Fz223 => "223-ФЗ 9А",
                        _ => throw new ArgumentOutOfRangeException()
                }
            };
            слоставкисам.Global = new ReflectionReportDataSource(данные44);
            return отчет;
        }
        

    		 /// <summary>
    		 /// Picks the noun form from the last two digits: 11–19 take the plural, otherwise last
    		 /// digit 1 takes the nominative, 2–4 the genitive, anything else the plural. Example:
    		 /// 1 день, 3 дня, 12 дней, 21 день, 105 дней.
    		 /// </summary>
    		 private static string GetDeclension(int number, string nominativ, string genetiv, string plural)
    		{
    			number %= 100; 
    			if (number >= 11 && number <= 19)
    				return plural;
    			var rem = number % 10;
    			switch(rem)
    			{
    			case 1: return nominativ;
    			case 2:
    			case 3:
    			case 4: return genetiv;
    			default: return plural;
    			}
    		} 
    		private static string GetDaysDeclension(int number)
    		{
    			return GetDeclension(number, "день", "дня", "дней");
    		}
        /// <summary>
        /// Flat holder of report values: dates, period, rate lines, day count and law type as
        /// preformatted strings, money as decimal.
        /// </summary>
        public class ПениCalculationDataSource
        {
            public string ДатаРасчета { get; set; }
            public decimal ЦенаКонтракта { get; set; }
            public decimal ФактическиИсполнено { get; set; }
            public string СтавкиЦБ { get; set; }
            public string ПериодПросрочки { get; set; }
            public decimal НеисполненныеОбязательства { get; set; }
            public string КоличествоДнейПросрочки { get; set; }
            public decimal СуммаПеней { get; set; }

            public string ТипЗакона { get; set; }
        }
    }
}
