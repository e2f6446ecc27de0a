/*
 * Builds the detailed justification report for a drug purchase as four sheets added in a fixed
 * order: final calculation, market analysis, tariff method and weighted-average calculation. Each
 * sheet walks the inherited Rows sorted by Order and turns every position, price or contract into
 * an anonymous row object, handed to a reflection data source under a named template line. Prices
 * are shown through two functions fixed at construction from the precision setting: one rounds and
 * one calls the Truncate extension. Drug names fall back to a description built with the unit
 * helper. The market and weighted-average sheets also track each position's first sheet row so
 * they can merge its cells.
 */
using Costs.Domain.Extensions;
using Costs.Domain.РасчетНМЦК;
using Costs.Domain.РасчетНМЦК.Лекарства;
using Costs.Domain.ReadonlyСправочники;
using Mirivex.Excel;
using System;
using System.Collections.Generic;
using System.Linq;
using Mirivex.Clr;

namespace Costs.Presentation.Forms.НМЦК.Лекарства.ReportBuilding
{
    public class ОбоснованиеНМЦКДляЛекарствDetailedReportBuilder
        : ОбоснованиеНМЦКДляЛекарствReportBuilder
    {
        /// <summary>
        /// Rounds to ЗнаковПослеЗапятойВЦене digits with ties away from zero: with 2 digits, 1.005
        /// becomes 1.01 where banker's rounding would give 1.00. Null stays null.
        /// </summary>
        private readonly Func<decimal?, decimal?> RoundFunc;
        /// <summary>
        /// Cuts to the same digit count through the Truncate extension, and null stays null. It is
        /// used for limit prices, while market and final prices go through RoundFunc.
        /// </summary>
        private readonly Func<decimal?, decimal?> TruncFunc;

        private ВидРасчетаНмцкДляЛП видРасчета;

        private OkeiService okeiService;

        private ЕдиницаИзмеренияЛекарстваНмцкHelper _единицаИзмеренияЛекарстваHelper;
        
        public ОбоснованиеНМЦКДляЛекарствDetailedReportBuilder(
            IТочностьРасчетаНМЦК точность,
            DateTime дата,
            string названиеЗакупки,
            string характеристикиОбъектовЗакупки,
            IEnumerable<СтрокаРасчетаНМЦКДляЛекарств> rows,
            ВидРасчетаНмцкДляЛП видРасчета,
            OkeiService okeiService)
                : base(точность, дата, названиеЗакупки, характеристикиОбъектовЗакупки, rows)
        {
            this.видРасчета = видРасчета;

            this.okeiService = okeiService;
            // The helper supplies the dosage text used in every fallback drug description.
            _единицаИзмеренияЛекарстваHelper= new ЕдиницаИзмеренияЛекарстваНмцкHelper(okeiService);

            RoundFunc = x => x.HasValue
                    ? Math.Round(x.Value, точность.ЗнаковПослеЗапятойВЦене, MidpointRounding.AwayFromZero)
                    : default(decimal?);

            TruncFunc = x => x.HasValue
                    ? x.GetValueOrDefault().Truncate(точность.ЗнаковПослеЗапятойВЦене)
                    : default(decimal?);
        }

        public override ОбычныйОтчет BuildReport()
        {
            var отчет = new ОбычныйОтчет();

            // Any calculation kind other than Первичный is labelled повторный.
            var nameSuffix = this.видРасчета == ВидРасчетаНмцкДляЛП.Первичный
                                ? "первичный"
                                : "повторный";
            отчет.SugestedFileName = названиеЗакупкиДляОтчета + " - " + nameSuffix + " (подробный)";

            // Sheets are added in this order, which fixes their order in the report's Sheets list.
            AddИтоговыйРасчет(отчет);

            AddАнализРынка(отчет);

            AddТарифныйМетод(отчет);

            AddРасчетСредневзвешенной(отчет);

            return отчет;
        }

        private void AddИтоговыйРасчет(ОбычныйОтчет отчет)
        {
            var лист = new ЛистОбычногоОтчета();
            foreach (var позиция in Rows.WithEnumerable().OrderBy(x => x.Order))
                лист.AddLine(new ReflectionReportDataSource(CreateRowИтоговыйРасчет(позиция)), "ПозицияНМЦК");

            лист.Global = new ReflectionReportDataSource(GlobalDataSource);

            отчет.Sheets.Add(лист);
        }
        
        /// <summary>
        /// Maps the three-state flag to report text: null gives an empty cell, false gives Нет,
        /// true gives Да.
        /// </summary>
        private string ConvertЯвляетсяЖНВЛПToReportValue(bool? являетсяЖНВЛП)
        {
            if (!являетсяЖНВЛП.HasValue)
                return string.Empty;

            if (!являетсяЖНВЛП.Value)
                return "Нет";

            return "Да";
        }

        /// <summary>
        /// Builds one line per position for the summary sheet. A missing weighted-average price
        /// shows as 0, missing VAT or wholesale markup as 0, and НМЦК is passed unrounded. The
        /// maximum price is the text Не применяется only when the flag is explicitly false; a null
        /// flag still shows the truncated computed per-unit limit, so the object cast joins text
        /// and number in one property.
        /// </summary>
        private object CreateRowИтоговыйРасчет(СтрокаРасчетаНМЦКДляЛекарств row)
        {
            return new
            {
                Number = row.Order,
                КодМНН = row.ЛекарственныйПрепарат.КодМНН,
                Наименование = row.НаименованиеТРУ + " " + row.ЛекарственныйПрепарат.ЛекарственнаяФорма + " " + 
                _единицаИзмеренияЛекарстваHelper.GetДозировкаInfo(row.ЛекарственныйПрепарат),
                ЕдиницаИзмерения = row.ЕдиницаИзмерения?.Наименование,
                Количество = row.Количество,
                МинимальнаяЦена = RoundFunc(row.GetМинимальнаяЦенаАнализаРынка()),
                СредняяЦена = RoundFunc(row.СредневзвешеннаяЦена?.Цена ?? 0),
                МаксимальнаяЦена = row.ЯвляетсяЖНВЛП == false ? (object)"Не применяется" : TruncFunc(row.ПредельнаяЦена?.РассчитаннаяЦенаЗаЕдиницу),
                НДС = row.НДС ?? 0,
                ОптоваяНадбавка = row.ОптоваяНадбавка ?? 0,
                ИтоговаяЦена = RoundFunc(row.ИтоговаяЦена),
                ЦенаЗаЕдиницуДляРасчета = RoundFunc(row.ЦенаЗаЕдиницуДляРасчета),
                НМЦК = row.НМЦК,
                ЯвляетсяЖНВЛП = ConvertЯвляетсяЖНВЛПToReportValue(row.ЯвляетсяЖНВЛП)
            };
        }

        /// <summary>
        /// Writes one line per valuable price of each position and merges the position's cells when
        /// it has several prices.
        /// </summary>
        private void AddАнализРынка(ОбычныйОтчет отчет)
        {
            var лист = new ЛистОбычногоОтчета();
            лист.Global = new ReflectionReportDataSource(GlobalDataSource);

            // Data lines begin at sheet row 5, and the counter moves by each position's price
            // count so merges line up with the lines just added. Example: 3 prices merge rows 5 to
            // 7, and the next position starts at 8.
            var startRow = 5;
            foreach (var позицияИзРасчета in Rows.WithEnumerable().OrderBy(x => x.Order))
            {
                var ценыПозиции = позицияИзРасчета.GetValuableЦены().ToArray();
                // Positions without prices add no lines and leave startRow unchanged.
                if (!ценыПозиции.Any())
                    continue;

                foreach (var цена in ценыПозиции)
                    лист.AddLine(new ReflectionReportDataSource(CreateRowАнализРынка(позицияИзРасчета, цена)), "ПозицияНМЦКАнализРынка");

                var количествоПозиций = ценыПозиции.Length;

                if (количествоПозиций > 1)
                {   // объединяем ячейки колонки B(1) по строкам позиции
                    лист.MergedCells.Add(new MergedCell(1, startRow, 1, startRow + количествоПозиций - 1));
                    // объединяем ячейки колонки L(11) по строкам позиции
                    лист.MergedCells.Add(new MergedCell(11, startRow, 11, startRow + количествоПозиций - 1));
                }

                startRow += количествоПозиций;
            }

            отчет.Sheets.Add(лист);
        }

        /// <summary>
        /// Contract-sourced prices use the contract's trade name with form and dosage, or else the
        /// contract description. Any other source, or a contract price lacking both, falls back to
        /// the position's name, form and dosage text.
        /// </summary>
        private string GetНаименованиеЛекарства(СтрокаРасчетаНМЦКДляЛекарств row, ЦенаЛекарства цена)
        {
            if (цена.Источник == ИсточникЦены.ИзКонтрактов)
            {
                if(!string.IsNullOrEmpty(цена.ТорговоеНаименование))
                    return цена.ТорговоеНаименование + ", " + цена.DrugForm + ", "
                    + цена.DosageFullForm;
                else if(!string.IsNullOrEmpty(цена.ОписаниеЛекарстваИзКонтракта))
                    return цена.ОписаниеЛекарстваИзКонтракта;
            };

            return row.НаименованиеТРУ + " " + row.ЛекарственныйПрепарат.ЛекарственнаяФорма + " " + 
            _единицаИзмеренияЛекарстваHelper.GetДозировкаInfo(row.ЛекарственныйПрепарат);
               
        }


        /// <summary>
        /// КоличествоДозировки is fixed at 1 for every market line.
        /// </summary>
        private object CreateRowАнализРынка(СтрокаРасчетаНМЦКДляЛекарств row, ЦенаЛекарства цена)
        {
            return new
            {
                Number = row.Order,
                МНН = row.ЛекарственныйПрепарат?.НаименованиеМНН,
                Наименование = GetНаименованиеЛекарства(row, цена),
                РеестровыйНомер = РеестровыйНомерКонтрактаИлиКП(цена),
                Цена = RoundFunc(цена?.Цена),
                МинимальнаяЦена = RoundFunc(row.GetМинимальнаяЦенаАнализаРынка()),
                ЦенаИзКонтракта = RoundFunc(цена.ЦенаИзКонтракта),
                КоличествоВУпаковке = цена.КоличествоВУпаковке,
                КоличествоДозировки = 1m,
                ОптоваяНадбавка = цена.ОптоваяНадбавка,
                НДС = цена.Ндс
            };
        }

        private void AddТарифныйМетод(ОбычныйОтчет отчет)
        {
            var лист = new ЛистОбычногоОтчета();
            // This sheet and the weighted-average sheet get a null global source, whereas the
            // first two use GlobalDataSource.
            лист.Global = new ReflectionReportDataSource(null);
            foreach (var позиция in Rows.WithEnumerable().OrderBy(x => x.Order))
                лист.AddLine(new ReflectionReportDataSource(CreateRowТарифныйМетод(позиция)), "ПозицияНМЦКТарифныйМетод");

            отчет.Sheets.Add(лист);
        }
        
        /// <summary>
        /// Form text comes from the limited price when it has one, and otherwise from the drug form
        /// plus dosage. The registration text joins the number, the date as dd.MM.yyyy and the
        /// decision number in parentheses. Null parts print as empty, so without a limited price it
        /// reduces to two spaces and ().
        /// </summary>
        private object CreateRowТарифныйМетод(СтрокаРасчетаНМЦКДляЛекарств row)
        {
            return new
            {
                Number = row.Order,
                Наименование = row.НаименованиеТРУ,
                ФормаДозировкаУпаковка = string.IsNullOrEmpty(row.ПредельнаяЦена?.ФормаДозировкаУпаковка) ?
                                           row.ЛекарственныйПрепарат?.ЛекарственнаяФорма + " " + 
                                            _единицаИзмеренияЛекарстваHelper.GetДозировкаInfo(row.ЛекарственныйПрепарат) : 
                                         row.ПредельнаяЦена?.ФормаДозировкаУпаковка,
                Владелец = row.ПредельнаяЦена?.ВладелецРУ,
                РегистрационныйНомер = $"{row.ПредельнаяЦена?.НомерРУ} {row.ПредельнаяЦена?.ДатаРУ:dd.MM.yyyy} ({row.ПредельнаяЦена?.НомерРешенияРУ})",
                ПредельнаяЦенаИзКонтракта = TruncFunc(row.ПредельнаяЦена?.ПредельнаяЦенаИзКонтракта),
                КоличествоВУпаковке = row.ПредельнаяЦена?.КоличествоВУпаковке,
                КоличествоДозировки = row.ПредельнаяЦена?.КоличествоОбъемаДозировки,
                ЦенаЗаУпаковку = TruncFunc(row.ПредельнаяЦена?.ЦенаЗаЕдиницу),
                РассчитанаяЦенаЗаЕдиницу = TruncFunc(row.ПредельнаяЦена?.РассчитаннаяЦенаЗаЕдиницу)
            };
        }

        /// <summary>
        /// Добавление листа расчета средневзвешенной цены
        /// </summary>
        /// <param name="отчет">отчет</param>
        private void AddРасчетСредневзвешенной(ОбычныйОтчет отчет)
        {
            var лист = new ЛистОбычногоОтчета();
            лист.Global = new ReflectionReportDataSource(null);

            // Uses the same row tracking as the market sheet, but driven by contracts.
            var startRow = 5;
            foreach (var позиция in Rows.WithEnumerable().OrderBy(x => x.Order))
            {
                // Positions with no contract list are skipped entirely; an empty list adds nothing
                // and does not move startRow.
                if(null != позиция.СредневзвешеннаяЦена?.Контракты)
                {
                    foreach (var contract in позиция.СредневзвешеннаяЦена.Контракты)
                    {
                        лист.AddLine(new ReflectionReportDataSource(CreateRowРасчетСредневзвешенной(позиция, contract)), "ПозицияНМЦКРасчетСредневзвешенной");
                    }

                    var count = позиция.СредневзвешеннаяЦена.Контракты.Count;
                    if(count != 0)
                    {
                        if (count > 1)
                        {   // объединяем ячейки колонки B(1) по контрактам позиции
                            лист.MergedCells.Add(new MergedCell(1, startRow, 1, startRow + count - 1));
                            // объединяем ячейки колонки L(11) по контрактам позиции
                            лист.MergedCells.Add(new MergedCell(11, startRow, 11, startRow + count - 1));
                        }
                        startRow += count;
                    }
                }
            }

            отчет.Sheets.Add(лист);
        }

        /// <summary>
        /// Every contract line repeats the position's rounded weighted-average price, and the
        /// contract's cleaned price is rounded too.
        /// </summary>
        private object CreateRowРасчетСредневзвешенной(СтрокаРасчетаНМЦКДляЛекарств row, КонтрактДляСредневзвешенной contract)
        {
            return new
            {
                Number = row.Order,
                Наименование = row.ЛекарственныйПрепарат?.НаименованиеМНН,
                ТорговоеНаименование = contract.НаименованиеЛпИзКонтракта,
                РеестровыйНомерКонтракта = contract.НомерКонтракта,
                ЦенаВКонтракте = RoundFunc(contract.ЦенаВКонтракте),
                КоличествоВУпаковке = contract.КоличествоВУпаковке,
                КоличествоЕдиницДозировки = contract.КоличествоЕдиницДозировки,
                ОптоваяНадбавка = contract.ОптоваяНадбавка,
                НДС = contract.Ндс,
                ЦенаВедомостиПересчитаннойВБазовуюЕдиницуДозировки = RoundFunc(contract.ЦенаОчищенная),
                ЦенаЗаЕдиницуДляРасчета = RoundFunc(row.СредневзвешеннаяЦена.Цена)
            };
        }

        /// <summary>
        /// Prefers the contract registry number, prefixed with Контракт № and a line break.
        /// Otherwise it returns the commercial-offer text, and otherwise an empty string, which is
        /// also the result when the price itself is null.
        /// </summary>
        private string РеестровыйНомерКонтрактаИлиКП(ЦенаЛекарства цена)
        {
            var номерКонракта = цена?.ContractRegNum;
            var коммерческоеПредложение = цена?.КоммерческоеПредложение;

            if (!номерКонракта.IsNullOrEmpty())
                return "Контракт № \r\n" + номерКонракта;

            if (!коммерческоеПредложение.IsNullOrEmpty())
                return коммерческоеПредложение;

            return "";
        }
    }
}
