/*
 * Represents one goods or services row in a market-analysis price calculation. The row keeps its
 * list of price sources as a collection, which is persisted through the РеестровыеЦеныJson string.
 * GetСуммы keeps only the non-zero prices, and СредняяЦена and МинимальнаяЦена aggregate those.
 * GetAggregatedPrice picks one of the two, and GetНМЦК multiplies it by Количество. The standard
 * deviation and the coefficient of variation are built on the same prices. Arithmetic failures in
 * these calculations return null instead of throwing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain.РасчетНМЦК.АнализРынка
{
    public class СтрокаРасчетаНМЦКАнализРынка : VersionedEntityImpl, IValidable, ICopyFactory<СтрокаРасчетаНМЦКАнализРынка>
    {
        public virtual int? ПорядковыйНомер { get; set; }

        public virtual string НаименованиеТРУ { get; set; }

        public virtual decimal? Количество { get; set; }

        public virtual string ОКПД2 { get; set; }

        public virtual string КТРУ { get; set; }

        public virtual ReadonlyСправочники.ЕдиницаИзмерения ЕдиницаИзмерения { get; set; }

        /// <summary>
        /// Id of the purchase-planning position the row was calculated for (web calculation only);
        /// not stored.
        /// </summary>
        public virtual long? ProcurementPreparationPositionId { get; set; }


        /// <summary>
        /// Null properties are left out when writing. IgnoreAndPopulate also leaves out default
        /// values, such as a zero ЦенаИзКонтракта, and fills them back in on reading, so a stored
        /// entry holds only its non-default fields.
        /// </summary>
        private static JsonSerializerSettings jsonSettings = new JsonSerializerSettings()
        {
            NullValueHandling = NullValueHandling.Ignore,
            DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate
        };

        private ICollection<РеестроваяЦенаАнализРынка> реестровыеЦены = new List<РеестроваяЦенаАнализРынка>();

        public virtual ICollection<РеестроваяЦенаАнализРынка> РеестровыеЦены
        {
            // When the field is null, the getter returns a new empty list each time, and anything
            // added to that list is not kept.
            get { return реестровыеЦены ?? new List<РеестроваяЦенаАнализРынка>(); }
            set { реестровыеЦены = value; }
        }

        public virtual string РеестровыеЦеныJson
        {
            get { return JsonConvert.SerializeObject(РеестровыеЦены, jsonSettings); }
            // The existing collection is cleared and refilled rather than replaced, so any code
            // that already holds the collection sees the new content.
            set
            {
                if (реестровыеЦены == null)
                {
                    реестровыеЦены = new List<РеестроваяЦенаАнализРынка>();
                }

                if (string.IsNullOrWhiteSpace(value))
                {
                    реестровыеЦены.Clear();
                    return;
                }

                try
                {
                    // Clear runs only after deserialization succeeds. Malformed JSON, or JSON that
                    // yields null (where ToList throws ArgumentNullException), leaves the current
                    // prices unchanged.
                    var list = JsonConvert.DeserializeObject<List<РеестроваяЦенаАнализРынка>>(value, jsonSettings).ToList();
                    реестровыеЦены.Clear();
                    foreach (var цена in list)
                    {
                        реестровыеЦены.Add(цена);
                    }
                }
                catch
                {
                    // ignored
                }
            }
        }


        /// <summary>
        /// Вычислить классификатор кода, который указан в РегламентированныйЗакупочныйДокумент.ПредметЗакупки.КлассификаторКода.
        /// </summary>
        public virtual КлассификаторКода КлассификаторКода
        {
            get
            {
                // КТРУ is chosen only when a КТРУ code is present and ОКПД2 contains no hyphen. In
                // every other case, including when both are empty, the result is ОКПД2. The setter
                // ignores its value because the classifier is always derived.
                if ( !string.IsNullOrEmpty( КТРУ ) && !( ОКПД2 != null && ОКПД2.Contains( '-' ) ) )
                {
                    return КлассификаторКода.КТРУ;
                }
                return КлассификаторКода.ОКПД2;
            }
            // ReSharper disable once ValueParameterNotUsed
            set {

            }
        }

        /// <summary>
        /// Код по классификатору: КТРУ или ОКПД2.
        /// </summary>
        public virtual String Код
        {
            get
            {
                if ( КлассификаторКода == КлассификаторКода.КТРУ )
                {
                    return КТРУ;
                }
                return ОКПД2;
            }
            set
            {
                // A code with a hyphen is treated as КТРУ and all other codes as ОКПД2. The other
                // field is blanked, so the getter reads the value back unchanged. A null value
                // sets ОКПД2 to null and КТРУ to an empty string.
                if (value != null && value.Contains('-'))
                {
                    ОКПД2 = String.Empty;
                    КТРУ = value;
                    return;
                }
                КТРУ = String.Empty;
                ОКПД2 = value;
            }
        }

        /// <summary>
        /// Получить суммы, которые входят в эту строку расчёта НМЦК.
        /// </summary>
        public virtual IList<decimal> GetСуммы()
        {
            // Skips null entries, missing prices and zero prices. Negative prices are kept, which
            // makes the average and the minimum return null.
            return РеестровыеЦены
                .Where(x => x != null && x.Цена != null)
                .Where(x => x.Цена.Value != Decimal.Zero)
                .Select(x => x.Цена.Value)
                .ToList();
        }

        /// <summary>
        /// Возвращает НМЦК данной строки расчета в рублях. Если это невозможно, то возвращается null.
        /// </summary>
        public virtual decimal? GetНМЦК(НМЦКАнализРынкаСпособРасчетаЦены способРасчетаЦены)
        {
            // Rounds half away from zero to two places. For example, prices of 100 and 101.50
            // average to 100.75, and with Количество 3 the result is 302.25. An overflow in the
            // multiplication is caught as ArithmeticException. An unsupported calculation method
            // throws ArgumentOutOfRangeException, which is not caught here.
            try
            {
                if (GetAggregatedPrice(способРасчетаЦены) == null || Количество == null)
                {
                    return null;
                }
                return Math.Round(GetAggregatedPrice(способРасчетаЦены).Value * Количество.Value, 2, MidpointRounding.AwayFromZero);
            }
            catch (ArithmeticException)
            {
                return null;
            }
        }

        /// <summary>
        /// Возвращает сумму для публикации в извещении или протоколе
        /// </summary>
        public virtual decimal? GetСуммаДляИзвещения(НМЦКАнализРынкаСпособРасчетаЦены способРасчетаЦены)
        {
            return GetНМЦК(способРасчетаЦены);
        }

        /// <summary>
        /// Возвращает цену для публикации в извещении или протоколе
        /// </summary>
        public virtual decimal? GetЦенаДляИзвещения(НМЦКАнализРынкаСпособРасчетаЦены способРасчетаЦены)
        {
            return GetAggregatedPrice(способРасчетаЦены);
        }

        /// <summary>
        /// Среднее квадратичное отклонение. Если можно вычислить корректно, то возвращает его. Если нет - то null.
        /// </summary>
        public virtual decimal? СреднееКвадратичноеОтклонение
        {
            get
            {
                // This is the sample standard deviation, dividing by n−1, so it needs at least two
                // prices. It is measured against the already rounded average. For example, prices
                // 10 and 20 give a mean of 15 and squared deviations of 50, so the result is √50 ≈
                // 7.0711.
                try
                {
                    var mean = СредняяЦена;
                    if (mean == null)
                    {
                        return null;
                    }
                    var values = GetСуммы(); // цены за единицу
                    if (values.Count <= 1)
                    {
                        return null;
                    }
                    var среднее = mean.Value;
                    var sum = values.Sum(x => (x - среднее) * (x - среднее));
                    return Sqrt(sum / (values.Count - 1));
                }
                catch (ArithmeticException)
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Квадратный корень (точное вычисление для нескольких первых знаков). x должен быть неотрицательным.
        /// </summary>
        /// <param name="x"></param>
        protected virtual decimal Sqrt(decimal x)
        {
            // The double square root gives a first estimate, and two Newton steps in decimal
            // refine it past double precision. A zero estimate returns 0 at once, which avoids
            // dividing by zero. A negative x yields NaN, and converting NaN to decimal throws
            // OverflowException, which the callers catch as ArithmeticException.
            var d = (decimal)Math.Sqrt((double)x);

            if (d == 0.0M) // Abort if square root calculation was unsuccessful
                return 0.0M;

            d = (d + x / d) / 2.0M;
            if (d == 0.0M)
                return 0.0M;

            d = (d + x / d) / 2.0M;

            return d;
        }

        /// <summary>
        /// Коэффициент вариации. Возвращается если вычислен корректно. Иначе - null.
        /// Вычисляется в процентах.
        /// </summary>
        public virtual decimal? КоэффициентВариации
        {
            get
            {
                // Expresses the deviation as a percentage of the average, rounded to two places.
                // For example, 7.0711 / 15 × 100 gives 47.14. If a very small average rounds to
                // 0.00, the division throws and null is returned.
                try
                {
                    var mean = СредняяЦена;
                    var sigma = СреднееКвадратичноеОтклонение;
                    if (mean == null || sigma == null)
                    {
                        return null;
                    }
                    var mean1 = mean.Value;
                    return Math.Round(sigma.Value / mean1 * 100, 2, MidpointRounding.AwayFromZero);
                }
                catch (ArithmeticException)
                {
                    return null;
                }
            }
        }

        public virtual decimal? GetAggregatedPrice(НМЦКАнализРынкаСпособРасчетаЦены способРасчетаЦены)
        {
            // Maps only Среднее and Минимум. Any other value throws ArgumentOutOfRangeException.
            switch (способРасчетаЦены)
            {
                case НМЦКАнализРынкаСпособРасчетаЦены.Среднее:
                    return СредняяЦена;
                case НМЦКАнализРынкаСпособРасчетаЦены.Минимум:
                    return МинимальнаяЦена;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        public virtual ValidationResult Validate()
        {
            var results = new ValidationResult();
            // Null price entries are skipped, and each remaining entry's result is merged into one
            // ValidationResult.
            foreach ( var цена in РеестровыеЦены.Where( x => x != null ) )
            {
                results.AddFromAnotherValidationResult( цена.Validate() );
            }
            return results;
        }

        /// <summary>
        /// Создает полную копию этой строки расчета. Внимание: Id не копируется, в новом объекте он будет пустым.
        /// </summary>
        public virtual СтрокаРасчетаНМЦКАнализРынка CreateCopy()
        {
            // The price list is rebuilt from per-entry copies, so the copy does not share price
            // objects with the original. Null entries become new empty prices.
            var result = (СтрокаРасчетаНМЦКАнализРынка)CloneWithoutId();
            result.РеестровыеЦены = (реестровыеЦены ?? new List<РеестроваяЦенаАнализРынка>()).Select(x => x == null ? new РеестроваяЦенаАнализРынка() : x.CreateCopy()).ToList();
            return result;
        }

        protected virtual bool Equals( СтрокаРасчетаНМЦКАнализРынка other )
        {
            // The price check only confirms that each of this row's prices appears in the other
            // row's list, using РеестроваяЦенаАнализРынка.Equals. Codes are compared through Код
            // rather than through the ОКПД2 and КТРУ fields.
            return string.Equals( НаименованиеТРУ, other.НаименованиеТРУ ) && Equals( ЕдиницаИзмерения, other.ЕдиницаИзмерения )
                && РеестровыеЦены.All( x => other.реестровыеЦены.Contains( x ) ) && Количество == other.Количество && string.Equals( Код, other.Код )
                && Equals( ПорядковыйНомер, other.ПорядковыйНомер );
        }

        /// <summary>
        /// Минимальная цена
        /// </summary>
        public virtual decimal? МинимальнаяЦена
        {
            get
            {
                try
                {
                    // Returns null when there are no non-zero prices or when any price is
                    // negative. Otherwise it returns the smallest price rounded to two places.
                    var суммы = GetСуммы();
                    if (суммы.Any() && !суммы.Any(x => x < Decimal.Zero))
                    {
                        return Math.Round(суммы.Min(), 2, MidpointRounding.AwayFromZero);
                    }
                    return null;
                }
                catch (ArithmeticException)
                {
                    return null;
                }
            }
        }

        public virtual decimal? СредняяЦена
        {
            get
            {
                try
                {
                    // Uses the same conditions as МинимальнаяЦена. For example, prices 100 and
                    // 101.50 give 100.75, rounded half away from zero.
                    var суммы = GetСуммы();
                    if (суммы.Any() && !суммы.Any(x => x < Decimal.Zero))
                    {
                        return Math.Round(суммы.Average(x => x), 2, MidpointRounding.AwayFromZero);
                    }
                    return null;
                }
                catch (ArithmeticException)
                {
                    return null;
                }
            }
        }

    }
}
