/*
 * Holds one price source used in a market-analysis calculation of the initial contract price. Its
 * properties carry short JSON names, so a list of these prices can be stored compactly as one JSON
 * string. Equality and hashing use the same five fields. CompareTo orders entries by price and
 * puts entries without a price first.
 */
using System;
using Newtonsoft.Json;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain.РасчетНМЦК.АнализРынка
{

    /// <summary>
    ///     Реестровая цена в расчете НМЦК анализом рынка.
    /// </summary>
    public class РеестроваяЦенаАнализРынка : IValidable, ICopyFactory<РеестроваяЦенаАнализРынка>, IComparable
    {

        /// <summary>
        ///     Цена в рублях. Может быть пустой!
        /// </summary>
        [ JsonProperty( "c" ) ]
        public virtual decimal? Цена { get; set; }

        /// <summary>
        ///     Количество предметов. Десятичное, т.к. может быть дробным.
        /// </summary>
        [ JsonProperty( "k" ) ]
        public virtual decimal? Количество { get; set; }

        /// <summary>
        ///     Реестровый номер. Например: 2777885340919000014014268
        /// </summary>
        [ JsonProperty( "rn" ) ]
        public virtual string РеестровыйНомер { get; set; }

        /// <summary>
        /// Номер коммерческого предложения из Закупок.
        /// </summary>
        [ JsonProperty( "kp" ) ]
        public virtual string КоммерческоеПредложение { get; set; }

        /// <summary>
        /// Цена из контракта.
        /// </summary>
        [ JsonProperty( "ck" ) ]
        public virtual decimal ЦенаИзКонтракта { get; set; }

        /// <summary>
        /// Источник цены
        /// </summary>
        [ JsonProperty( "i" ) ]
        public virtual ИсточникЦены Источник { get; set; }

        /// <summary>
        /// A shallow copy is enough because every property is a value type, an enum or an immutable
        /// string.
        /// </summary>
        public virtual РеестроваяЦенаАнализРынка CreateCopy()
        {
            return (РеестроваяЦенаАнализРынка) MemberwiseClone();
        }

        /// <summary>
        /// Эта цена из ЕИС?
        /// </summary>
        public virtual bool ИзЕис()
        {
            // && binds tighter than ||. So the result is true for an explicit ИзЕИС source, or for
            // an Неизвестно source that has a non-empty registry number. Неизвестно with an empty
            // number gives false.
            return Источник == ИсточникЦены.ИзЕИС
                   || Источник == ИсточникЦены.Неизвестно && !string.IsNullOrEmpty( РеестровыйНомер );
        }

        public virtual ValidationResult Validate()
        {
            var result = new ValidationResult();
            return result;
        }

        /// <summary>
        /// Any argument that is not this type, including null, makes this instance sort after it. A
        /// missing price sorts before any set price, and two missing prices compare as equal. For
        /// example, null against 5 gives -1.
        /// </summary>
        public virtual int CompareTo( object obj )
        {
            var another = obj as РеестроваяЦенаАнализРынка;
            if ( another == null )
            {
                return 1;
            }
            if ( Цена == null && another.Цена == null ) return 0;
            if ( Цена == null ) return -1;
            if ( another.Цена == null ) return 1;
            return Цена.Value.CompareTo( another.Цена.Value );
        }

        /// <summary>
        /// Количество takes no part in equality, so two entries that differ only in quantity are
        /// equal.
        /// </summary>
        protected virtual bool Equals(РеестроваяЦенаАнализРынка other)
        {
            return Источник == other.Источник
                && string.Equals(КоммерческоеПредложение, other.КоммерческоеПредложение)
                && string.Equals(РеестровыйНомер, other.РеестровыйНомер)
                && Цена == other.Цена
                && ЦенаИзКонтракта == other.ЦенаИзКонтракта;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // The types must match exactly, so an instance of a derived type is never equal to a
            // base-type instance with the same values.
            if (obj.GetType() != this.GetType()) return false;
            return Equals((РеестроваяЦенаАнализРынка) obj);
        }

        public override int GetHashCode()
        {
            // Overflow in the multiply-and-xor chain wraps around instead of throwing. The hashed
            // fields are the same ones Equals compares, so equal objects get equal hashes.
            unchecked
            {
                var hashCode = (РеестровыйНомер != null ? РеестровыйНомер.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (КоммерческоеПредложение != null ? КоммерческоеПредложение.GetHashCode() : 0);
                hashCode = (hashCode*397) ^ (int) Источник;
                // A null Цена hashes as 0, because Nullable<T>.GetHashCode returns 0 when there is
                // no value.
                hashCode = (hashCode*397) ^ Цена.GetHashCode();
                hashCode = (hashCode*397) ^ ЦенаИзКонтракта.GetHashCode();
                return hashCode;
            }
        }
    }
}
