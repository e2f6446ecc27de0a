/*
 * Defines a filter for purchase specification searches and the NotificationTZ record such a search
 * yields. The filter describes itself in ToString by listing only the criteria that are set, and
 * it can be shallow-copied. NotificationTZ has value equality over its identifying fields and a
 * validity check on publication year and required text fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mirivex.Clr;

namespace Costs.ClientApi.ExternalServices.Interfaces
{
    public class ПоискТЗFilter
    {
        public string Regions { get; set; }
        public string RegionCode { get; set; }
        public string Okpd2 { get; set; }
        public string PurchasePattern { get; set; }
        public int? Limit { get; set; }
        public DateTime? MinDate { get; set; }
        public DateTime? MaxDate { get; set; }
        public string Okei { get; set; }
        public string PurchaseKind { get; set; }

        /// <summary>
        /// Yields only the criteria that are set. Regions, RegionCode, Okpd2 and PurchasePattern
        /// are skipped when blank, and Limit and the dates when null. Okei and PurchaseKind are
        /// skipped only when null, so an empty Okei still prints as "Okei: ".
        /// </summary>
        private IEnumerable<Tuple<string, object>> GetValuableFilters()
        {
            if (!string.IsNullOrWhiteSpace(Regions))
            {
                yield return Tuple.Create<string, object>("Regions", Regions);
            }
            if (!string.IsNullOrWhiteSpace(RegionCode))
            {
                yield return Tuple.Create<string, object>("RegionCode", RegionCode);
            }
            if (!string.IsNullOrWhiteSpace(Okpd2))
            {
                yield return Tuple.Create<string, object>("Okpd2", Okpd2);
            }
            if (!string.IsNullOrWhiteSpace(PurchasePattern))
            {
                yield return Tuple.Create<string, object>("PurchasePattern", PurchasePattern);
            }
            if (Limit != null)
            {
                yield return Tuple.Create<string, object>("Limit", Limit);
            }
            if (MinDate != null)
            {
                yield return Tuple.Create<string, object>("MinDate", MinDate);
            }
            if (MaxDate != null)
            {
                yield return Tuple.Create<string, object>("MaxDate", MaxDate);
            }
            if (Okei != null)
            {
                yield return Tuple.Create<string, object>("Okei", Okei);
            }
            if (PurchaseKind != null)
            {
                yield return Tuple.Create<string, object>("PurchaseKind", PurchaseKind);
            }
        }

        /// <summary>
        /// Example: RegionCode "77" and Limit 50 give "RegionCode: 77; Limit: 50"; with nothing set
        /// the result is an empty string.
        /// </summary>
        public override string ToString()
        {
            var filters = GetValuableFilters();
            return string.Join("; ", filters.Select(x => $"{x.Item1}: {x.Item2}"));
        }

        /// <summary>
        /// Makes a shallow copy via MemberwiseClone; all fields are strings or nullable value
        /// types, so the copy shares nothing mutable.
        /// </summary>
        public ПоискТЗFilter Clone()
        {
            return (ПоискТЗFilter)MemberwiseClone();
        }
    }

    public class NotificationTZ
    {
        /// <summary>
        /// Id спецификации
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Реестровый номер закупки
        /// </summary>
        public string РеестровыйНомер { get; set; }

        /// <summary>
        /// ОКПД
        /// </summary>
        public string ОКПД { get; set; }

        /// <summary>
        /// Наименование закупки
        /// </summary>
        public string НаименованиеЗакупки { get; set; }

        /// <summary>
        /// Наименование пердмета закупки
        /// </summary>
        public string НаименованиеСпецификации { get; set; }

        /// <summary>
        /// Единица измерения
        /// </summary>
        public string ОКЕИ { get; set; }

        /// <summary>
        /// Цена
        /// </summary>
        public decimal? Цена { get; set; }

        /// <summary>
        /// Код региона
        /// </summary>
        public string КодРегиона { get; set; }

        /// <summary>
        /// Дата публикации закупки
        /// </summary>
        public DateTime ДатаПубликации { get; set; }

        /// <summary>
        /// Количество
        /// </summary>
        public decimal? Количество { get; set; }

        /// <summary>
        /// Код типа процедуры закупки
        /// </summary>
        public string КодСпособаЗакупки { get; set; }

        /// <summary>
        /// Наименование приложения к закупке в ЕИС
        /// </summary>
        public string НаименованиеПриложения { get; set; }

        /// <summary>
        /// Содержимое приложения
        /// </summary>
        public string СодержимоеПриложения { get; set; }

        /// <summary>
        /// Equal only to an instance of exactly the same runtime type; the fields are then compared
        /// in the typed overload.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((NotificationTZ)obj);
        }

        /// <summary>
        /// Compares every field except НаименованиеПриложения and СодержимоеПриложения, so records
        /// that differ only in attachment name or contents are equal. The static string.Equals is
        /// ordinal and treats two nulls as equal.
        /// </summary>
        protected bool Equals(NotificationTZ other)
        {
            return Id == other.Id
                   && string.Equals(РеестровыйНомер, other.РеестровыйНомер)
                   && string.Equals(ОКПД, other.ОКПД)
                   && string.Equals(НаименованиеЗакупки, other.НаименованиеЗакупки)
                   && string.Equals(НаименованиеСпецификации, other.НаименованиеСпецификации)
                   && string.Equals(ОКЕИ, other.ОКЕИ)
                   && Цена == other.Цена
                   && string.Equals(КодРегиона, other.КодРегиона)
                   && ДатаПубликации.Equals(other.ДатаПубликации)
                   && Количество == other.Количество
                   && string.Equals(КодСпособаЗакупки, other.КодСпособаЗакупки);
        }

        /// <summary>
        /// Hashes the same fields Equals compares, so equal records hash alike. Each step
        /// multiplies by 397 and XORs the next field's hash, with null strings and null nullables
        /// adding 0. unchecked lets the multiplication wrap on overflow instead of throwing.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = Id != null ? Id.GetHashCode() : 0;
                hashCode = (hashCode * 397) ^ (РеестровыйНомер != null ? РеестровыйНомер.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (ОКПД != null ? ОКПД.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (НаименованиеЗакупки != null ? НаименованиеЗакупки.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (НаименованиеСпецификации != null ? НаименованиеСпецификации.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (ОКЕИ != null ? ОКЕИ.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ Цена.GetHashCode();
                hashCode = (hashCode * 397) ^ (КодРегиона != null ? КодРегиона.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ ДатаПубликации.GetHashCode();
                hashCode = (hashCode * 397) ^ Количество.GetHashCode();
                hashCode = (hashCode * 397) ^ (КодСпособаЗакупки != null ? КодСпособаЗакупки.GetHashCode() : 0);
                return hashCode;
            }
        }

        /// <summary>
        /// Requires a publication year of 2000 or later, which rejects a default DateTime, plus
        /// non-empty ОКПД, РеестровыйНомер and НаименованиеЗакупки.
        /// </summary>
        public bool IsValid()
        {
            return ДатаПубликации.Year >= 2000 &&
                   !string.IsNullOrEmpty(ОКПД) &&
                   !string.IsNullOrEmpty(РеестровыйНомер) &&
                   !string.IsNullOrEmpty(НаименованиеЗакупки);
        }
    }
}
