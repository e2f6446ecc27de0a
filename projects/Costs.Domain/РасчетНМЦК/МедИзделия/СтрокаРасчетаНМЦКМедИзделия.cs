/*
 * Describes one medical-device row of a price calculation: name, quantity, code, VAT rate, unit
 * and a list of registry prices, which can also be read and written as a JSON string for storage.
 * The statistics (minimum, mean, weighted mean, standard deviation, coefficient of variation) use
 * only the non-null, nonzero prices. GetНМЦК picks one VAT-free aggregate by method, adds VAT,
 * multiplies by Количество and rounds to cents. Most of the calculations return null instead of
 * throwing on ArithmeticException.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.Контракты;
using Costs.Domain.ReadonlyСправочники;
using Newtonsoft.Json;
using static Mirivex.Clr.Maybe;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;

#endregion

namespace Costs.Domain.РасчетНМЦК.МедИзделия
{
    public class СтрокаРасчетаНМЦКМедИзделия : VersionedEntityImpl, IValidable, ICopyFactory<СтрокаРасчетаНМЦКМедИзделия>
    {
        /// <summary>
        /// On writing, nulls and default values are skipped; on reading, missing members are filled
        /// with their defaults.
        /// </summary>
        private static JsonSerializerSettings jsonSettings = new JsonSerializerSettings
        {
            NullValueHandling = NullValueHandling.Ignore,
            DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate,
        };

        public virtual int? ПорядковыйНомер { get; set; }
        public virtual string НаименованиеТРУ { get; set; }

        public virtual decimal? Количество { get; set; }
        public virtual string ОКПД2 { get; set; }
        public virtual string КТРУ { get; set; }
        public virtual СтавкиНДС Ндс { get; set; }
        public virtual ЕдиницаИзмерения ЕдиницаИзмерения { get; set; }

        /// <summary>
        /// РеестровыеЦены.
        /// </summary>
        private ICollection<РеестроваяЦенаМедИзделия> реестровыеЦены  = new List<РеестроваяЦенаМедИзделия>();
        public virtual ICollection<РеестроваяЦенаМедИзделия> РеестровыеЦены
        {
            // While the backing field is null, each read returns a new empty list that is not
            // stored in the field.
            get { return реестровыеЦены ?? new List<РеестроваяЦенаМедИзделия>(); }
            set { реестровыеЦены = value; }
        }

        /// <summary>
        /// РеестровыеЦены в формате JSON для сохранения источников цен..
        /// </summary>
        public virtual string РеестровыеЦеныJson
        {
            get
            {
                return JsonConvert.SerializeObject(
                    РеестроваяЦенаМедИзделияForJson.ToJsonObjects(РеестровыеЦены), 
                    jsonSettings
                    );
            }
            set
            {
                if (реестровыеЦены == null)
                {
                    реестровыеЦены = new List<РеестроваяЦенаМедИзделия>();
                }
                // An empty or whitespace string clears all prices.
                if (String.IsNullOrWhiteSpace(value))
                {
                    реестровыеЦены.Clear();
                    return;
                }
                // The whole string is parsed before Clear, so malformed JSON leaves the existing
                // prices untouched; every exception is swallowed.
                try
                {
                    var result =
                        РеестроваяЦенаМедИзделияForJson.FromJsonObjects(
                            JsonConvert.DeserializeObject<List<РеестроваяЦенаМедИзделияForJson>>(value, jsonSettings)
                        ).ToList();
                    реестровыеЦены.Clear();
                    foreach (var цена in result)
                    {
                        реестровыеЦены.Add(цена);
                    }
                }
                catch
                {
                }
            }
        }

        public virtual КлассификаторКода КлассификаторКода
        {
            get
            {
                // КТРУ is chosen only when it is non-empty and ОКПД2 has no hyphen; an empty КТРУ
                // or a hyphen in ОКПД2 gives ОКПД2.
                return !String.IsNullOrEmpty(КТРУ) && !(ОКПД2 != null && ОКПД2.Contains('-'))
                    ? КлассификаторКода.КТРУ 
                    : КлассификаторКода.ОКПД2;
            }
            set { } // для экспорта в NHibernate
        }

        public virtual string Код
        {
            get { return КлассификаторКода == КлассификаторКода.КТРУ ? КТРУ : ОКПД2; }
            set
            {
                // A hyphenated value is stored as КТРУ and clears ОКПД2; anything else, null
                // included, goes to ОКПД2 and clears КТРУ. Either way the getter then returns the
                // value just set.
                if (value != null && value.Contains('-'))
                {
                    ОКПД2 = "";
                    КТРУ = value;
                }
                else
                {
                    КТРУ = "";
                    ОКПД2 = value;
                }
            }

        }

        /// <summary>
        /// Nulls and zero prices are dropped here and in GetСуммы; negative prices are kept.
        /// </summary>
        public virtual IList<РеестроваяЦенаМедИзделия> GetЦены() =>
            РеестровыеЦены.Where(x => x != null).Where(x => x.Цена != 0).ToList();

        public virtual IList<decimal> GetСуммы() =>
            РеестровыеЦены.Where(x => x != null).Where(x => x.Цена != 0).Select(x => x.Цена).ToList();

        /// <summary>
        /// A null aggregate or null Количество gives null, and overflow also gives null. E.g. 10.00
        /// at rate 20 → 12.00, and × 3 = 36.00.
        /// </summary>
        public virtual decimal? GetНМЦК(НМЦКМедИзделияСпособРасчетаЦены способРасчетаЦены)
        {
            try
            {
                return
                    (GetAggregatedPriceСНдсОкругленная(способРасчетаЦены) * Количество)
                        .Map(x => Math.Round(x, 2, MidpointRounding.AwayFromZero));
            }
            catch (ArithmeticException)
            {
                return null;
            }
        }

        public virtual decimal? GetСуммаДляИзвещения(НМЦКМедИзделияСпособРасчетаЦены способРасчетаЦены)
        {
            return GetНМЦК(способРасчетаЦены);
        }

        public virtual decimal? GetЦенаДляИзвещения(НМЦКМедИзделияСпособРасчетаЦены способРасчетаЦены)
        {
            return GetAggregatedPriceСНдсОкругленная(способРасчетаЦены);
        }

        /// <summary>
        /// Sample standard deviation (divides by n − 1) around the rounded mean; null for fewer
        /// than two prices. E.g. 10 and 20: mean 15, sum of squares 50, √50 ≈ 7.07.
        /// </summary>
        public virtual decimal? СреднееКвадратичноеОтклонение
        {
            get
            {
                try
                {
                    var среднее = СредняяЦенаБезНдсОкругленная;
                    if (!среднее.HasValue)
                        return null;
                    var цены = GetСуммы();
                    if (цены.Count <= 1)
                        return null;
                    var summa = цены.Sum(x => (x - среднее.Value)*(x - среднее.Value));
                    return Sqrt(summa / (цены.Count - 1));
                }
                catch (ArithmeticException)
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Starts from the double square root and applies two Newton steps in decimal to recover
        /// precision; a zero estimate returns 0 so the steps never divide by zero.
        /// </summary>
        protected virtual decimal Sqrt(decimal x)
        {
            var current = (decimal) Math.Sqrt((double) x);
            if (current == 0.0M)
                return 0.0M;

            current = (current + x/current)/2.0M;
            if (current == 0.0M)
                return 0.0M;

            return (current + x/current)/2.0M;
        }

        /// <summary>
        /// Standard deviation as a percent of the rounded mean, rounded to cents; e.g. 7.0711 / 15
        /// × 100 → 47.14. A mean that rounds to 0 causes a division by zero, which becomes null.
        /// </summary>
        public virtual decimal? КоэффициентВариации
        {
            get
            {
                try
                {
                    var avg = СредняяЦенаБезНдсОкругленная;
                    var sqd = СреднееКвадратичноеОтклонение;

                    if (!avg.HasValue || !sqd.HasValue)
                        return null;

                    var значение = avg.Value;
                    return Math.Round(sqd.Value/значение*100, 2, MidpointRounding.AwayFromZero);
                }
                catch (ArithmeticException)
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Any other enum value throws ArgumentOutOfRangeException, which GetНМЦК's
        /// ArithmeticException catch does not handle.
        /// </summary>
        public virtual decimal? GetAggregatedPriceБезНдсОкругленная(НМЦКМедИзделияСпособРасчетаЦены способРасчетаЦены)
            =>
                способРасчетаЦены switch
                {
                    НМЦКМедИзделияСпособРасчетаЦены.Среднее => СредняяЦенаБезНдсОкругленная,
                    НМЦКМедИзделияСпособРасчетаЦены.Минимум => МинимальнаяЦенаБезНдсОкругленная,
                    НМЦКМедИзделияСпособРасчетаЦены.Средневзвешенная => СредневзвешеннаяЦенаБезНдсОгругленная,
                    _ => throw new ArgumentOutOfRangeException()
                };

        /// <summary>
        /// A missing VAT rate counts as 0; e.g. 15.00 at rate 10 → 16.50 after rounding.
        /// </summary>
        public virtual decimal? GetAggregatedPriceСНдсОкругленная(НМЦКМедИзделияСпособРасчетаЦены способРасчетаЦены)
        {
            var aggr = GetAggregatedPriceБезНдсОкругленная(способРасчетаЦены);
            return aggr.Map(x => x*(1 + РасчетНДСHelper.СтавкаНДСЧислом(Ндс).GetValueOrDefault(0)/100m))
                .Map(x => Math.Round(x, 2, MidpointRounding.AwayFromZero));
        }

        /// <summary>
        /// Only the non-null prices are validated, and their results are merged; the row's own
        /// fields are not checked.
        /// </summary>
        public virtual ValidationResult Validate()
        {
            var result = new ValidationResult();

            foreach (var rec in РеестровыеЦены.Where(x => x != null))
            {
                result.AddFromAnotherValidationResult(rec.Validate());
            }

            return result;
        }

        public virtual СтрокаРасчетаНМЦКМедИзделия CreateCopy()
        {
            // Each price is deep-copied into a new list so the copy shares no price objects with
            // the original; null entries become new empty prices.
            var copy = (СтрокаРасчетаНМЦКМедИзделия) CloneWithoutId();

            copy.РеестровыеЦены = new List<РеестроваяЦенаМедИзделия>(
                РеестровыеЦены.Select(x => x == null ? new РеестроваяЦенаМедИзделия() : x.CreateCopy()).ToList());

            return copy;
        }

        /// <summary>
        /// The price check goes one way: every price here must be in the other row's raw field
        /// list, but extra prices on the other side are not looked at.
        /// </summary>
        protected virtual bool Equals(СтрокаРасчетаНМЦКМедИзделия other)
        {
            return string.Equals(НаименованиеТРУ, other.НаименованиеТРУ) &&
                   Equals(ЕдиницаИзмерения, other.ЕдиницаИзмерения) &&
                   РеестровыеЦены.All(x => other.реестровыеЦены.Contains(x)) &&
                   Количество == other.Количество &&
                   string.Equals(Код, other.Код) &&
                   Equals(ПорядковыйНомер, other.ПорядковыйНомер) && Ндс == other.Ндс;
        }

        public virtual decimal? МинимальнаяЦенаБезНдсОкругленная
        {
            get
            {
                try
                {
                    var цены = GetСуммы();
                    // An empty list or any negative price gives null.
                    if (!цены.Any() || цены.Any(x => x < 0.0m))
                        return null;
                    return Math.Round(цены.Min(), 2, MidpointRounding.AwayFromZero);
                }
                catch (ArithmeticException)
                {
                    return null;
                }
            }
        }

        public virtual decimal? СредняяЦенаБезНдсОкругленная
        {
            get
            {
                try
                {
                    var цены = GetСуммы();
                    // E.g. prices 10, 20 and 25 average 18.333…, which rounds to 18.33.
                    if (!цены.Any() || цены.Any(x => x < 0.0m))
                        return null;
                    return Math.Round(цены.Average(x => x), 2, MidpointRounding.AwayFromZero);
                }
                catch (ArithmeticException)
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Same rate handling as GetAggregatedPriceСНдсОкругленная but without the final rounding.
        /// </summary>
        public virtual decimal? ЦенаВРасчетСНдс(НМЦКМедИзделияСпособРасчетаЦены СпособРасчетаЦены)
        {
            var aggrBez = GetAggregatedPriceБезНдсОкругленная(СпособРасчетаЦены);
            if (!aggrBez.HasValue)
                return null;
            return aggrBez*(1 + (РасчетНДСHelper.СтавкаНДСЧислом(Ндс) ?? 0)/100m);
        }

        /// <summary>
        ///     Средневзвешенная цена без НДС.
        /// </summary>
        public virtual decimal? СредневзвешеннаяЦенаБезНдсОгругленная
        {
            get
            {
                try
                {
                    var сумма = 0m;
                    var всего = 0m;

                    // Each price is weighted by its Количество, and a quantity of 0 counts as 1.
                    // E.g. 10×2 and 20×0 → (20 + 20) / 3 = 13.33.
                    foreach (var цена in GetЦены())
                    {
                        var количество = цена.Количество == 0 ? 1m : цена.Количество;
                        сумма += цена.Цена*количество;
                        всего += количество;
                    }

                    // With no prices the sum is 0, so the result is 0, not null, and the division
                    // by a zero total is never reached.
                    if (сумма == 0)
                        return 0;

                    return Math.Round(сумма/всего, 2, MidpointRounding.AwayFromZero);
                }
                catch (ArithmeticException)
                {
                    return null;
                }
            }
        }
    }
}
