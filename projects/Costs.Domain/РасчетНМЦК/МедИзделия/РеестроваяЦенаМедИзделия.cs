using System;
using System.Linq;
using Costs.Domain.Контракты;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain.РасчетНМЦК.МедИзделия
{
    /// <summary>
    /// Значение реестровой цены для расчета НМЦК для медизделий
    /// </summary>
    public class РеестроваяЦенаМедИзделия : IValidable, ICopyFactory<РеестроваяЦенаМедИзделия>, IComparable
    {
        /// <summary>
        /// Цена без НДС, устаревшее поле
        /// </summary>
        public virtual decimal? ЦенаБезНдс { get; set; }
        /// <summary>
        /// Номер реестровый (вместе с ЦенаБезНДС указывается для ввода вручную, если номер не указан, то цена предоставлена заказчиком отдельно)
        /// </summary>
        public virtual string РеестровыйНомер { get; set; }
        /// <summary>
        /// Коммерческое предложение
        /// </summary>
        public virtual string КоммерческоеПредложение { get; set; }

        /// <summary>
        /// Цена из контракта
        /// </summary>
        public virtual decimal ЦенаИзКонтракта { get; set; }

        /// <summary>
        /// Количество
        /// </summary>
        public virtual decimal Количество { get; set; }

        /// <summary>
        /// Источник цены
        /// </summary>
        public virtual ИсточникЦены Источник { get; set; }

        /// <summary>
        /// Ставка НДС
        /// </summary>
        public virtual СтавкиНДС СтавкаНдс { get; set; }

        /// <summary>
        /// The manually entered price wins when it is set, even if it is 0. Otherwise the contract
        /// price is used when it is positive, and any other case gives 0.
        /// </summary>
        public decimal Цена => ЦенаБезНдс.HasValue ? ЦенаБезНдс.Value : ЦенаИзКонтракта > decimal.Zero ? ЦенаИзКонтракта : decimal.Zero;

        /// <summary>
        /// CreateCopy
        /// </summary>
        /// <returns></returns>
        public virtual РеестроваяЦенаМедИзделия CreateCopy() => (РеестроваяЦенаМедИзделия)MemberwiseClone();

        /// <summary>
        /// Validate
        /// </summary>
        /// <returns></returns>
        public virtual ValidationResult Validate() => new ValidationResult();

        /// <inheritdoc />
        public virtual int CompareTo(object obj)
        {
            // Anything that is not this type, including null, sorts before this entry.
            if (!(obj is РеестроваяЦенаМедИзделия lhs))
                return 1;

            // Only the price without VAT is compared. An entry without it sorts lower, and two
            // entries without it are equal even if their contract prices differ.
            if (!ЦенаБезНдс.HasValue && !lhs.ЦенаБезНдс.HasValue)
                return 0;

            if (!ЦенаБезНдс.HasValue)
                return -1;

            if (!lhs.ЦенаБезНдс.HasValue)
                return 1;

            var lhsValue = ЦенаБезНдс.Value;
            return lhsValue.CompareTo(lhs.ЦенаБезНдс.Value);
        }
            

        #region Implementation Equals

        /// <summary>
        /// Compares the same seven fields that GetHashCode combines; keep the two lists in step.
        /// </summary>
        protected virtual bool Equals(РеестроваяЦенаМедИзделия other)
            => Источник == other.Источник
               && string.Equals(КоммерческоеПредложение, other.КоммерческоеПредложение)
               && string.Equals(РеестровыйНомер, other.РеестровыйНомер)
               && ЦенаБезНдс == other.ЦенаБезНдс
               && Количество == other.Количество
               && ЦенаИзКонтракта == other.ЦенаИзКонтракта
               && СтавкаНдс == other.СтавкаНдс;

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Requires the exact same runtime type, so an instance of a subclass never equals an
            // instance of the base class.
            if (obj.GetType() != GetType()) return false;
            return Equals((РеестроваяЦенаМедИзделия)obj);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            // Overflow from multiplying by 397 is allowed to wrap around instead of throwing.
            unchecked
            {
                var hashCode = РеестровыйНомер?.GetHashCode() ?? 0;
                hashCode = (hashCode * 397) ^ (КоммерческоеПредложение?.GetHashCode() ?? 0);
                hashCode = (hashCode * 397) ^ Источник.GetHashCode();
                hashCode = (hashCode * 397) ^ ЦенаБезНдс.GetHashCode();
                hashCode = (hashCode * 397) ^ ЦенаИзКонтракта.GetHashCode();
                hashCode = (hashCode * 397) ^ Количество.GetHashCode();
                hashCode = (hashCode * 397) ^ СтавкаНдс.GetHashCode();
                return hashCode;
            }
        }

        #endregion
    }

    /// <summary>
    /// Реестровая цена для JSON для передачи в UI
    /// </summary>
    public class РеестроваяЦенаМедИзделияForJson
    {
        /// <summary>
        /// Цена
        /// </summary>
        public decimal? c { get; set; }
        /// <summary>
        /// Номер реестровый
        /// </summary>
        public string rn { get; set; }
        /// <summary>
        /// Номер коммерческого предложения
        /// </summary>
        public string kp { get; set; }
        /// <summary>
        /// Цена из контракта
        /// </summary>
        public decimal ck { get; set; }
        /// <summary>
        /// Количество
        /// </summary>
        public decimal kol { get; set; }
        /// <summary>
        /// Ставка НДС
        /// </summary>
        public decimal? nds { get; set; }
        /// <summary>
        /// Источник цены
        /// </summary>
        public ИсточникЦены i { get; set; }

        /// <summary>
        /// Empty constructor for JSON
        /// </summary>
        public РеестроваяЦенаМедИзделияForJson()
        {
        }

        /// <summary>
        /// CopyConstructor
        /// </summary>
        /// <param name="x">Исходное значение</param>
        public РеестроваяЦенаМедИзделияForJson(РеестроваяЦенаМедИзделия x)
        {
            // A null source leaves every field at its default value, and the source type is
            // Unknown.
            if (x == null) return;
            c = x.ЦенаБезНдс;
            rn = x.РеестровыйНомер;
            kp = x.КоммерческоеПредложение;
            ck = x.ЦенаИзКонтракта;
            i = x.Источник;
            kol = x.Количество;
            // The JSON form stores the VAT rate as a number, converted from the enum value.
            nds = РасчетНДСHelper.СтавкаНДСЧислом(x.СтавкаНдс);
        }


        /// <summary>
        /// Перевести в реестр цен для расчета
        /// </summary>
        /// <returns></returns>
        private РеестроваяЦенаМедИзделия ToРеестроваяЦенаМедИзделия()
        {
            var result = new РеестроваяЦенаМедИзделия
            {
                Источник = i,
                КоммерческоеПредложение = kp,
                РеестровыйНомер = rn,
                ЦенаБезНдс = c,
                ЦенаИзКонтракта = ck,
                Количество = kol,
                СтавкаНдс = РасчетНДСHelper.ЧислоСтавкойНдс(nds),
            };

            // When no source is given, it is inferred: with no registry number the price is
            // treated as entered manually, otherwise it came from the registry number.
            if (result.Источник == ИсточникЦены.Неизвестно)
                result.Источник = string.IsNullOrEmpty(result.РеестровыйНомер)
                    ? ИсточникЦены.вручную
                    : ИсточникЦены.РеестровыйНомер;

            return result;
        }

        /// <summary>
        /// Преобразовать в коллекцию JSON-объектов
        /// </summary>
        /// <param name="реестровыеЦены"></param>
        /// <returns></returns>
        public static System.Collections.Generic.IEnumerable<РеестроваяЦенаМедИзделияForJson> ToJsonObjects(
            System.Collections.Generic.IEnumerable<РеестроваяЦенаМедИзделия> реестровыеЦены)
            => реестровыеЦены.Where(x => x != null).Select(x => new РеестроваяЦенаМедИзделияForJson(x));

        /// <summary>
        /// Преобразовать из коллекции JSON-обхектов
        /// </summary>
        /// <param name="реестровыеЦены"></param>
        /// <returns></returns>
        public static System.Collections.Generic.IEnumerable<РеестроваяЦенаМедИзделия> FromJsonObjects(
            System.Collections.Generic.IEnumerable<РеестроваяЦенаМедИзделияForJson> реестровыеЦены)
            => реестровыеЦены.Select(x => x.ToРеестроваяЦенаМедИзделия());
    }
}
