/*
 * Prepares rows for a monthly report by comparing planned contract amounts with delivered amounts,
 * in total and for the share flagged as Еаэс. The calculator is a two-state object:
 * SetСпецификации stores the date and the specification rows returned by ОтфильтроватьСпецПоОкпд.
 * The read and calculation methods throw InvalidOperationException until that call has been made.
 * CalcДоляРосТоваровByКонтрактDtos joins deliveries to those rows by specification GUID and groups
 * them per OKPD2, specification and contract. It then fills contract details and computes planned
 * and actual shares on the same result objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.ClientApi.Interfaces.ЕжемесячныйОтчетПо223ФЗ;
using Costs.Domain;
using Costs.Server.Repositories.ЕжемесячныйОтчет223ФЗ;
using Mirivex.Clr;

// ReSharper disable UseArrayEmptyMethod

namespace Costs.Server.BackendServices.ЕжемесячныйОтчетПо223ФЗ
{
    public class ЕжемесячныйОтчет223ФЗCalculator
    {
        /// <summary>
        /// Only S1_СпецификацииЗагружены lets the public query methods run.
        /// </summary>
        private enum CalculatorState
        {
            S0_Start,
            S1_СпецификацииЗагружены
        }

        private CalculatorState _state;
        /// <summary>
        /// Set only by SetСпецификации and read by both query methods, so every query uses the rows
        /// from the latest load.
        /// </summary>
        private ICollection<ЕжемесячныйОтчет223ФЗСпецификацияRow> _rowsПоПостановлению;

        public DateTime Today { get; private set; }

        public void SetСпецификации(ICollection<ЕжемесячныйОтчет223ФЗСпецификацияRow> ежемесячныйОтчет223ФзСпецификацияRows, DateTime today, int year)
        {
            // Dropping back to the start state first means an exception during loading leaves the
            // calculator unusable rather than half-loaded.
            Reset();

            // The time of day is discarded, so Today is always midnight.
            Today = today.Date;

            _rowsПоПостановлению = ОтфильтроватьСпецПоОкпд(ежемесячныйОтчет223ФзСпецификацияRows);

            _state = CalculatorState.S1_СпецификацииЗагружены;
        }

        public List<string> GetСпецификацииПоПостановлениюGuids()
        {
            if (_state != CalculatorState.S1_СпецификацииЗагружены)
                throw new InvalidOperationException();

            // GUIDs come out in row order, and a GUID repeats if several rows share it.
            return _rowsПоПостановлению.Select(x => x.СпецификацияGuid).ToList();
        }

        public ICollection<ЕжемесячныйОтчет223ФЗРаздел3Или4ItemDto> CalcДоляРосТоваровByКонтрактDtos(List<ЕжемесячныйОтчет223ФЗПоставкаRow> поставки, int year)
        {
            if (!ReadyToCalculate)
                throw new InvalidOperationException();

            // GroupJoin keeps every specification row, even one with no deliveries, whose sums are
            // then 0.
            var joinRows = JoinСпецификацииИПоставки(поставки, _rowsПоПостановлению);

            // There is one entry per contract id, so each id used by the grouped rows below has a
            // key.
            var контрактsProperties = GetКонтрактsProperties(_rowsПоПостановлению);

            // Each result row sums the planned and delivered amounts of all join rows sharing
            // OKPD2, specification GUID and contract.
            var rows = joinRows.GroupBy(x => (
                    x.СпецификацияRow.Окпд2,
                    x.СпецификацияRow.СпецификацияGuid,
                    x.СпецификацияRow.КонтрактId))
                .Select(x => new ЕжемесячныйОтчет223ФЗРаздел3Или4ItemDto
                {
                    КонтрактId = x.Key.КонтрактId,
                    ОКПД2 = x.Key.Окпд2,
                    НаименованиеИзПП = "",
                    ЗапланированоВКонтрактеAll = GetЗапланированоВКонтрактеAll(x),
                    ЗапланированоВКонтрактеРф = GetЗапланированоВКонтрактеРф(x),
                    НормативДоляПоЗакону = "",
                    ПоставленоAll = GetПоставленоAll(x),
                    ПоставленоРф = GetПоставленоРф(x),
                    НазваниеСпецификации = string.Join(", ", x.Select(s => s.СпецификацияRow.Описание).Distinct()),
                    СпособЗакупки = x.Select(s => s.СпецификацияRow.СпособЗакупки.ToString()).FirstOrDefault(),
                    СтранаПроисхождения = string.Join(", ", x.Select(s => s.СтранаПроисхожденияИзПоставки)),
                })
                .Where(x => !Equals(x.ПоставленоAll, 0m) || !Equals(x.ПоставленоРф, 0m))
                .ToList();

            ЗаполнитьСвойстваКонтракта(rows, контрактsProperties);

            РасчитатьДоли(rows);

            return rows;
        }

        private void ЗаполнитьСвойстваКонтракта(List<ЕжемесячныйОтчет223ФЗРаздел3Или4ItemDto> rows, Dictionary<int, ЕжемесячныйОтчет223ФЗСвойстваКонтракта> контрактProps)
        {
            rows.ForEach(x =>
            {
                // Every КонтрактId here comes from the same specification rows that built the
                // dictionary, so the lookup finds its key.
                x.ЗакупкаId = контрактProps[x.КонтрактId.Value].Закупкаid;
                x.РеестровыйНомерКонтракта = контрактProps[x.КонтрактId.Value].РеестровыйНомерКонтракта;
                x.НомерДоговора = контрактProps[x.КонтрактId.Value].Номер;
                // Formatted as two-digit day, two-digit month and four-digit year, separated by
                // dots.
                x.ДатаЗаключенияКонтракта = контрактProps[x.КонтрактId.Value].ДатаЗаключения.ToString("dd.MM.yyyy");
                x.Поставщик = контрактProps[x.КонтрактId.Value].Поставщик;
                // Replaces the СпособЗакупки taken from the grouping with the contract-level
                // value.
                x.СпособЗакупки = контрактProps[x.КонтрактId.Value].СпособЗакупки;
            });
        }

        private Dictionary<int, ЕжемесячныйОтчет223ФЗСвойстваКонтракта> GetКонтрактsProperties(ICollection<ЕжемесячныйОтчет223ФЗСпецификацияRow> спецRows)
        {
            return спецRows
                .Distinct(x => x.КонтрактId)
                .ToDictionary(x => x.КонтрактId, x => new ЕжемесячныйОтчет223ФЗСвойстваКонтракта
                {
                    Id = x.КонтрактId,
                    РеестровыйНомерКонтракта = x.РеестровыйНомерКонтракта,
                    Номер = x.НомерДоговора,
                    Закупкаid = x.ЗакупкаId,
                    ДатаЗаключения = x.ДатаЗаключенияКонтракта,
                    СтранаПроисхождения = x.СтранаПроисхожденияИзСпецификации,
                    Поставщик = x.Поставщик,
                    СпособЗакупки = x.СпособЗакупки.ToString(),
                });
        }

        private static void РасчитатьДоли(List<ЕжемесячныйОтчет223ФЗРаздел3Или4ItemDto> rows)
        {
            rows.ForEach(x =>
            {
                // With a zero denominator the share is not assigned. For example, with 200 planned
                // in total and 50 for Рф, ПлановаяДоля is 0.25.
                if (x.ЗапланированоВКонтрактеAll != 0)
                {
                    x.ПлановаяДоля = Arithmetic(() => x.ЗапланированоВКонтрактеРф / x.ЗапланированоВКонтрактеAll);
                }

                if (x.ПоставленоAll != 0)
                {
                    x.ФактическаяДоля = Arithmetic(() => x.ПоставленоРф / x.ПоставленоAll);
                }
            });
        }

        private static decimal GetЗапланированоВКонтрактеAll<T>(IGrouping<T, СпецификацияИПоставкаRow> x) => x.Sum(xx => xx.СпецификацияRow.Сумма);

        /// <summary>
        /// A row counts toward Рф only when its specification's Еаэс flag is true; a null flag
        /// counts as false. The whole delivery sum of such a row is added.
        /// </summary>
        private static decimal GetПоставленоРф<T>(IGrouping<T, СпецификацияИПоставкаRow> x) => x.Where(xx => xx.СпецификацияRow.Еаэс.GetValueOrDefault()).Sum(xx => xx.СуммаПоставки);

        private static decimal GetПоставленоAll<T>(IGrouping<T, СпецификацияИПоставкаRow> x) => x.Sum(xx => xx.СуммаПоставки);

        private static decimal GetЗапланированоВКонтрактеРф<T>(IGrouping<T, СпецификацияИПоставкаRow> x) => x.Where(xx => xx.СпецификацияRow.Еаэс.GetValueOrDefault()).Sum(xx => xx.СпецификацияRow.Сумма);

        /// <summary>
        /// Turns any ArithmeticException, such as division by zero or decimal overflow, into a null
        /// share instead of failing the whole report.
        /// </summary>
        private static decimal? Arithmetic(Func<decimal?> f)
        {
            try
            {
                return f();
            }
            catch (ArithmeticException)
            {
                return null;
            }
        }

        private ISet<string> НайтиОкпдПоЗакону(IEnumerable<ЕжемесячныйОтчет223ФЗСпецификацияRow> ежемесячныйОтчет223ФзСпецификацияRows, Func<string, bool> окпдПопадаетPredicate)
        {
            return ежемесячныйОтчет223ФзСпецификацияRows.Select(x => x.Окпд2).Distinct().Where(окпдПопадаетPredicate).ToSet();
        }

        private List<ЕжемесячныйОтчет223ФЗСпецификацияRow> ОтфильтроватьСпецПоОкпд(IEnumerable<ЕжемесячныйОтчет223ФЗСпецификацияRow> ежемесячныйОтчет223ФзСпецификацияRows)
        {
            return ежемесячныйОтчет223ФзСпецификацияRows
                .Where(x => false)
                .ToList();
        }

        /// <summary>
        /// Holds one specification row together with the totals of the deliveries matched to it.
        /// </summary>
        private class СпецификацияИПоставкаRow
        {
            public ЕжемесячныйОтчет223ФЗСпецификацияRow СпецификацияRow { get; set; }
            public decimal СуммаПоставки { get; set; }
            public decimal СуммаПоставкиЕаэс { get; set; }
            public string СтранаПроисхожденияИзПоставки { get; set; }
        }

        private List<СпецификацияИПоставкаRow> JoinСпецификацииИПоставки(List<ЕжемесячныйОтчет223ФЗПоставкаRow> поставки, ICollection<ЕжемесячныйОтчет223ФЗСпецификацияRow> rowsПо2014)
        {
            // Deliveries whose GUID matches no specification row are left out, and a null delivery
            // amount counts as 0.
            return rowsПо2014.GroupJoin(поставки, spec => spec.СпецификацияGuid, поставка => поставка.СпецификацияGuid,
                (spec, поставкиGrp) => new СпецификацияИПоставкаRow
                {
                    СпецификацияRow = spec,
                    СуммаПоставки = поставкиGrp.Sum(x => x.ПоставленоНаСумму.GetValueOrDefault()),
                    СуммаПоставкиЕаэс = поставкиGrp.Where(x => Страна.КодыЕвраз.Contains(x.КодСтраны)).Sum(x => x.ПоставленоНаСумму.GetValueOrDefault()),
                    СтранаПроисхожденияИзПоставки = string.Join(", ", поставкиGrp.Select(x => x.СтранаПроисхожденияИзПоставки).Distinct())
                }).ToList();
        }

        private void Reset()
        {
            _state = CalculatorState.S0_Start;
        }

        /// <summary>
        /// True only after SetСпецификации has finished.
        /// </summary>
        private bool ReadyToCalculate => _state == CalculatorState.S1_СпецификацииЗагружены;
        private bool ReadyToJoinСпецификацииИПоставки => _state == CalculatorState.S1_СпецификацииЗагружены;
    }
}
