/*
 * Computes late-payment penalties on the unfulfilled part of a contract price under one of two law
 * types, using a date-sorted, checked list of central bank key rates. Calculate validates the
 * parameters and dispatches. The Fz223 path cuts the overdue period by key-rate spans and then by
 * calendar-year length, charging each piece by its rate and year length. The Fz44 path charges the
 * whole period as one range at a single rate chosen by a given date. Each charge is rounded to two
 * decimals and written back into its range, and the ranges are returned for reporting.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using NLog;
using Mirivex.Domain;

namespace Costs.Presentation.Forms.РасчетПеней.Calculator
{
    public class ПениCalculator : IПениCalculator
    {
        /// <summary>
        /// Keyed by FromDate, so Values come in ascending start order; the splitting and checking
        /// loops rely on that order.
        /// </summary>
        private readonly SortedList<DateTime, CentralBankKeyRate> _keyRates;
        private readonly Calendar _calendar;
        private readonly РабочийCalendarInstance _workingCalendar;
        
        public ПениCalculator(ПениCalculatorOptions options)
        {
            _calendar = new GregorianCalendar();
            _workingCalendar = new РабочийCalendarInstance();
            // ToDictionary throws if two rates share a FromDate, so a duplicate start fails
            // construction before the contiguity check runs.
            _keyRates = new SortedList<DateTime, CentralBankKeyRate>(options.KeyRates.ToDictionary(x => x.FromDate));
            ThrowOnInvalidKeyRates();
        }

        /// <summary>
        /// Returns the day after the working-calendar-adjusted day before fromDate, plus the
        /// intermediate dates. Example: for fromDate 10.03 the unadjusted last payment date is
        /// 09.03; if the calendar returns D for it, FixedDate is D plus one day.
        /// </summary>
        public ПениCalculatorFromDateFix GetFixedDate(DateTime fromDate)
        {
            var beforeDate = fromDate.AddDays(-1);
            var fixedLastPaymentDate = _workingCalendar.БлижайшийРабочийДень(beforeDate, false, РабочаяНеделяТип.Универсальный);
            return new ПениCalculatorFromDateFix
            {
                OriginalDate = fromDate,
                LastPaymentDate = beforeDate,
                FixedLastPaymentDate = fixedLastPaymentDate,
                FixedDate = fixedLastPaymentDate.AddDays(1)
            };
        }

        /// <summary>
        /// Throws FormatException when the start is after the end, or when Fz44 has no rate date;
        /// equal start and end form a one-day period. Other law types throw NotSupportedException.
        /// </summary>
        public ПениCalculationResult Calculate(ПениCalculationParameters args)
        {
            if (args.ДатаНачалаПросрочки > args.ДатаКонцаПросрочки)
                throw new FormatException("Итоговая дата начала просрочки должна быть < или = даты конца");

            if (args.ЗаконType == ПениCalculationЗаконType.Fz44)
            {
                if (args.ДатаСтавкиЦбДля44Фз == default(DateTime))
                    throw new FormatException("Дата на которую будет взята ставка ЦБ должна быть указана");
            }
            return args.ЗаконType switch
            {
                ПениCalculationЗаконType.Fz44 => CalculateBy44Fz(args),
                ПениCalculationЗаконType.Fz223 => CalculateBy223Fz(args),
                _ => throw new NotSupportedException("Type not supported")
            };
        }

        /// <summary>
        /// The unfulfilled amount is price minus fulfilled, used as is; the overdue day count is
        /// the sum of the pieces' inclusive day counts.
        /// </summary>
        private ПениCalculationResult CalculateBy223Fz(ПениCalculationParameters args)
        {
            var notFulfilledAmount = args.ЦенаКонтракта - args.ФактическиИсполнено;

            var ranges = SplitRangeByKeyRates(args.ДатаНачалаПросрочки, args.ДатаКонцаПросрочки);
            // Year splitting runs after rate splitting, so each piece has one rate and one year
            // length; these pieces become КлючевыеСтавки and receive their Penalties below.
            var rangesByYear = ranges.SelectMany(SplitRangeByLeapYear).ToArray();
            var sumPenalties = CalculateRangesBy223Fz(rangesByYear, notFulfilledAmount);
            return new ПениCalculationResult
            {
                СуммаПеней = sumPenalties,
                КлючевыеСтавки = rangesByYear,
                КоличествоДнейПросрочки = rangesByYear.Sum(x => x.DaysInRange),
                НеисполненныеОбязательства = notFulfilledAmount,
                ФактическиИсполнено = args.ФактическиИсполнено,
                ЦенаКонтракта = args.ЦенаКонтракта,
                ЗаконType = ПениCalculationЗаконType.Fz223
            };
        }

        /// <summary>
        /// Each piece is charged amount × days × rate% / days in year and rounded on its own, so
        /// the total is a sum of rounded pieces. Example: 100000 over 10 days at 7.5% in a 365-day
        /// year gives 75000/365 = 205.479…, stored as 205.48.
        /// </summary>
        private decimal CalculateRangesBy223Fz(IReadOnlyList<ПениCalculationDateRange> ranges, decimal amount)
        {
            var total = decimal.Zero;

            foreach (var rangeDate in ranges)
            {
                // A piece without a rate throws InvalidOperationException instead of a null
                // dereference.
                var calcResult = amount * rangeDate.DaysInRange * (rangeDate.UsedKeyRate ?? throw new InvalidOperationException("Key rate must be not null")).RatePercents / 100m / rangeDate.DaysInYear;
                calcResult = Math.Round(calcResult, 2, MidpointRounding.AwayFromZero);

                rangeDate.Penalties = calcResult;
                total += calcResult;
            }

            return total;
        }

        /// <summary>
        /// Charges the whole period as one range at one rate; DaysInYear is -1 because the divisor
        /// here is a fixed 300.
        /// </summary>
        private ПениCalculationResult CalculateBy44Fz(ПениCalculationParameters args)
        {
            var notFulfilledAmount = args.ЦенаКонтракта - args.ФактическиИсполнено;
            var range = new ПениCalculationDateRange
            {
                FromDate = args.ДатаНачалаПросрочки,
                ToDate = args.ДатаКонцаПросрочки
            };
            // Takes the rate whose span contains the rate date, falling back to the rate with the
            // latest ToDate; with no rates at all it is null and the charge step throws.
            var keyRate = _keyRates.Values.FirstOrDefault(x => x.FromDate <= args.ДатаСтавкиЦбДля44Фз && args.ДатаСтавкиЦбДля44Фз <= x.ToDate)
                          ?? _keyRates.Values.OrderByDescending(x => x.ToDate).FirstOrDefault();
            range.UsedKeyRate = keyRate;

            // Inclusive day count: 01.03 to 10.03 is 9 days of difference plus one, giving 10;
            // .Days drops any time-of-day remainder.
            var calcResult = ((args.ДатаКонцаПросрочки - args.ДатаНачалаПросрочки) + TimeSpan.FromDays(1)).Days;
            range.DaysInRange = calcResult;
            range.DaysInYear = -1;
            var sumPenalty = CalculateRangesBy44Fz(range, notFulfilledAmount);
            return new ПениCalculationResult
            {
                СуммаПеней = sumPenalty,
                КлючевыеСтавки = new[] {range},
                КоличествоДнейПросрочки = range.DaysInRange,
                НеисполненныеОбязательства = notFulfilledAmount,
                ФактическиИсполнено = args.ФактическиИсполнено,
                ЦенаКонтракта = args.ЦенаКонтракта,
                ЗаконType = ПениCalculationЗаконType.Fz44
            };
        }

        /// <summary>
        /// Formula: amount × days × rate% / 300, rounded half away from zero. Example: 100000 over
        /// 10 days at 7.5% gives 75000/300 = 250.00.
        /// </summary>
        private decimal CalculateRangesBy44Fz(ПениCalculationDateRange range, decimal amount)
        {
            var calcResult = (amount * range.DaysInRange * (range.UsedKeyRate ?? throw new InvalidOperationException("Key rate must be not null")).RatePercents) / 100.0m / 300m;
            calcResult = Math.Round(calcResult, 2, MidpointRounding.AwayFromZero);
            range.Penalties = calcResult;
            return calcResult;
        }

        // выбрать ставку ЦБ для периодов, т.к. разные ставки на одни периоды
        private IReadOnlyList<ПениCalculationDateRange> SplitRangeByKeyRates(DateTime from, DateTime to)
        {
             
            // Walks rates in start order, clipping the period to each rate's span and moving from
            // past each emitted piece. Example with rates 01.01–31.05 and 01.06–31.12: period
            // 20.05–10.06 yields 20.05–31.05 and 01.06–10.06, then from becomes 11.06 and the loop
            // stops.
            var ratesList = _keyRates.Values;
            var result = new List<ПениCalculationDateRange>();
            CentralBankKeyRate prevKeyRate = null;
            foreach (var keyRate in ratesList)
            {
                //дата начала просрочки меньше даты первой ставки ЦБ, нужно сформировать диапазон с первой ставкой
                if (prevKeyRate == null && from < keyRate.FromDate)
                {
                    // Days before the first rate are charged at that first rate; the piece ends
                    // the day before that rate starts when it starts before the period end,
                    // otherwise at the period end.
                    var beforeDate = new ПениCalculationDateRange(from, keyRate.FromDate < to ? keyRate.FromDate.AddDays(-1) : to, keyRate);
                    result.Add(beforeDate);
                    from = beforeDate.ToDate.AddDays(1);

                    if (from > to)
                        break;
                }
                //дата начала просрочки позже окончания ставки ЦБ, нужно пропустить
                else if (prevKeyRate == null && from > keyRate.ToDate)
                {
                    // Before any piece is emitted, rates ending before the period starts are
                    // skipped.
                    continue;
                }
                // Overlap of the remaining period with this rate, from the later start to the
                // earlier end; also reached after the pre-first-rate piece when that piece did not
                // cover the whole period.
                var range = new ПениCalculationDateRange(from > keyRate.FromDate ? from : keyRate.FromDate, to > keyRate.ToDate ? keyRate.ToDate : to, keyRate);
                from = range.ToDate.AddDays(1);
                result.Add(range);
                prevKeyRate = keyRate;
                if (from > to)
                    break;
            }

            // Days after the last rate's end are charged at the last rate; with an empty rate
            // list, Last throws InvalidOperationException here.
            if (from <= to)
                result.Add(new ПениCalculationDateRange(from, to, ratesList.Last()));
            return result;
        }

        /// <summary>
        /// Splits one rate piece at year boundaries, then merges neighbours of equal year length,
        /// so only leap-year changes remain as cuts. Example: 15.12.2023–10.01.2024 stays as 17
        /// days over 365 and 10 over 366, while 15.12.2022–10.01.2023 merges into one 27-day piece
        /// over 365.
        /// </summary>
        private IReadOnlyList<ПениCalculationDateRange> SplitRangeByLeapYear(ПениCalculationDateRange range)
        {
            var from = range.FromDate;
            var to = range.ToDate;

            var splitedList = new List<ПениCalculationDateRange>();
            for (var y = from.Year; y <= to.Year; y++)
            {
                var isFromYear = from.Year == y;
                var isToYear = to.Year == y;
                var daysInYear = _calendar.GetDaysInYear(y);
                var rangeByYear = new ПениCalculationDateRange
                                  {
                                      FromDate = isFromYear ? from : new DateTime(y, 1, 1),
                                      ToDate = isToYear ? to : new DateTime(y, 12, 31),
                                      DaysInYear = daysInYear,
                                      UsedKeyRate = range.UsedKeyRate
                                  };
                // Recomputed here, so day counts left unset by the rate split do not matter.
                rangeByYear.DaysInRange = (rangeByYear.ToDate - rangeByYear.FromDate).Days + 1;
                splitedList.Add(rangeByYear);
            }

            var joined = new List<ПениCalculationDateRange>();
            for (var i = 0; i < splitedList.Count; i++)
            {
                var last = joined.LastOrDefault();
                // A merge keeps the earlier part's FromDate and DaysInYear and extends its ToDate
                // and day count.
                if (last?.DaysInYear == splitedList[i].DaysInYear)
                {
                    last.DaysInRange += splitedList[i].DaysInRange;
                    last.ToDate = splitedList[i].ToDate;
                }
                else
                {
                    joined.Add(splitedList[i]);
                }
            }
            return joined;
        }

        /// <summary>
        /// Requires contiguous spans: throws a plain Exception when the remembered previous rate's
        /// ToDate plus one day is not the current rate's FromDate.
        /// </summary>
        private void ThrowOnInvalidKeyRates()
        {
            var ratesList = _keyRates.Values;
            CentralBankKeyRate prev = null;
            for (int i = 0; i < ratesList.Count; i++)
            {
                if (prev != null)
                {
                    if (prev.ToDate.AddDays(1) != ratesList[i].FromDate)
                        throw new Exception("Invalid key rates list");
                }

                prev = i == 0 ? null : ratesList[i];
            }
        }
    }

    /// <summary>
    /// Result of GetFixedDate: the input date, the day before it, that day as adjusted by the
    /// working calendar, and the day after the adjusted one.
    /// </summary>
    public class ПениCalculatorFromDateFix
    {
        public DateTime OriginalDate { get; set; }
        public DateTime LastPaymentDate { get; set; }
        public DateTime FixedDate { get; set; }
        public DateTime FixedLastPaymentDate { get; set; }
    }
}
