/*
 * Describes a KTRU characteristic as a flat reference element with typed values, plus one
 * comparer. Each value renders as text, an exact number or a range built from its minimum and
 * maximum bounds, followed by the unit name when one is present. Value equality compares all
 * bounds, numbers, text, and the unit's code and name. The characteristic sorts by code and then
 * by description.
 */
using System;
using System.Collections.Generic;
using Costs.Decree.Dictionary.Interfaces;
using Costs.Domain.Характеристики;
using Mirivex.Clr;

namespace Costs.Domain.ReadonlyСправочники
{
	public class ХарактеристикаКТРУЭлементСправочника : IHierarchyItem, IЭлементСправочника, IComparable
	{
		#region IЭлементСправочника
		public string Код { get; set; }
		public string Наименование { get; set; }
		public string НаименованиеКакНаFtp { get; set; }
		public bool ОбязательнаКПрименению { get; set; }
		public ТипХарактеристикиКачественнаяКоличественная? Тип { get; set; }
		public ВидИзмененияХарактеристики? Вид { get; set; }
		public ТипВыбораЗначенийХарактеристики? ТипВыбора { get; set; }
		public List<ЗначениеХарактеристикиКТРУЭлементСправочника> Значения { get; set; }
		public bool Актуален { get { return true; } }
		public string Описание { get { return Наименование; } }

		public string КодРодителя { get { return null; } }

		public IHierarchyItem Parent { get { return null; } }
		#endregion IЭлементСправочника

		public ХарактеристикаКТРУЭлементСправочника()
		{
		}

		#region IComparable
		/// <summary>
		/// Any argument that is null or of another type gets -1, which places this item first.
		/// Codes are compared with the culture-aware string.CompareTo, and only equal codes go on
		/// to compare Описание, which is the Наименование.
		/// </summary>
		public int CompareTo(object obj)
		{
			var item = obj as ХарактеристикаКТРУЭлементСправочника;
			if (item == null)
				return -1;

			var code = 0;
			code = Код.CompareTo(item.Код);
			if (code == 0)
			{
				code = Описание.CompareTo(item.Описание);
			}
			return code;
		}
		#endregion IComparable
		public override string ToString()
		{
			return $"{Код} {Наименование}";
		}
	}

    public class ЗначениеХарактеристикиКТРУЭлементСправочника
    {
        public string ТекстовоеОписание { get; set; }
        public string ТекстовоеОписаниеКакВЕис { get; set; }
        public ЕдиницаИзмерения ЕдиницаИзмерения { get; set; }
        public virtual МинимальнаяГраница? МинимальнаяГраница { get; set; }
        public decimal? МинимальноеЗначение { get; set; }
        public virtual МаксимальнаяГраница? МаксимальнаяГраница { get; set; }
        public decimal? МаксимальноеЗначение { get; set; }
        public decimal? КонкретноеЗначение { get; set; }

        /// <summary>
        /// Text wins over any number: a non-empty ТекстовоеОписание is returned trimmed even when
        /// bounds are set. The exact value comes next, then a range.
        /// </summary>
        public string ЗначениеБезЕдиницИзмерения()
        {
            if (!string.IsNullOrEmpty(ТекстовоеОписание))
            {
                return ТекстовоеОписание.Trim();
            }
            else if (КонкретноеЗначение != null)
            {
                return $"{КонкретноеЗначение}".Trim();
            }
            else
            {
                var диапазон = new System.Text.StringBuilder();
                // With no minimum, only the maximum side is written. This branch also runs when
                // both bounds are null, leaving the result to the formatter.
                if (МинимальноеЗначение == null)
                {
                    диапазон.Append(ДиапазонЗначенийFormatter.ToMaxString(МаксимальнаяГраница, МаксимальноеЗначение));
                }
                else if (МаксимальноеЗначение == null)
                {
                    диапазон.Append(ДиапазонЗначенийFormatter.ToMinString(МинимальнаяГраница, МинимальноеЗначение));
                }
                else
                {
                    // When both bounds are present, the minimum and maximum parts are joined by "
                    // и " and the whole string is trimmed.
                    диапазон.AppendFormat("{0} и {1}", ДиапазонЗначенийFormatter.ToMinString(МинимальнаяГраница, МинимальноеЗначение), ДиапазонЗначенийFormatter.ToMaxString(МаксимальнаяГраница, МаксимальноеЗначение));
                }
                return диапазон.ToString().Trim();
            }
        }

        /// <summary>
        /// Appends a space and the unit's ToString, which is its name or an empty string; a value 5
        /// in unit Штука renders as "5 Штука".
        /// </summary>
        public override string ToString()
        {
            var text = ЗначениеБезЕдиницИзмерения();
            if (ЕдиницаИзмерения != null)
            {
                text = text + " " + ЕдиницаИзмерения;
            }
            return text.ToString();
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((ЗначениеХарактеристикиКТРУЭлементСправочника)obj);
        }

        /// <summary>
        /// ТекстовоеОписаниеКакВЕис takes no part in equality. The unit compares by code and name,
        /// and two null units are equal.
        /// </summary>
        protected bool Equals(ЗначениеХарактеристикиКТРУЭлементСправочника other)
        {
            return
                КонкретноеЗначение == other.КонкретноеЗначение
                && МаксимальнаяГраница == other.МаксимальнаяГраница
                && МаксимальноеЗначение == other.МаксимальноеЗначение
                && МинимальнаяГраница == other.МинимальнаяГраница
                && МинимальноеЗначение == other.МинимальноеЗначение
                && ТекстовоеОписание == other.ТекстовоеОписание
                && ЕдиницаИзмерения?.КодОКЕИ == other.ЕдиницаИзмерения?.КодОКЕИ
                && ЕдиницаИзмерения?.Наименование == other.ЕдиницаИзмерения?.Наименование;

        }

        /// <summary>
        /// The unit is left out of the hash; equal objects still share every hashed field, so their
        /// hashes match.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = КонкретноеЗначение.GetHashCode();
                hashCode = (hashCode * 397) ^ (МаксимальнаяГраница.HasValue ? МаксимальнаяГраница.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (МаксимальноеЗначение.HasValue ? МаксимальноеЗначение.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (МинимальнаяГраница.HasValue ? МинимальнаяГраница.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (МинимальноеЗначение.HasValue ? МинимальноеЗначение.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (ТекстовоеОписание != null ? ТекстовоеОписание.GetHashCode() : 0);
                return hashCode;
            }
        }
    }

    #region Обертки для компараторов

    /// <summary>
    /// Compares characteristics by name alone, ordinal and case-sensitive, for use in distinct or
    /// dictionary operations.
    /// </summary>
    public class ХарактеристикиКТРУПоНаименованиюEqualityComparer : IEqualityComparer<ХарактеристикаКТРУЭлементСправочника>
	{
		/// <summary>
		/// Two null arguments are equal; a single null is unequal.
		/// </summary>
		public bool Equals(ХарактеристикаКТРУЭлементСправочника x, ХарактеристикаКТРУЭлементСправочника y)
		{
			if (x == null)
				return y == null;
			if (y == null)
				return false;
			return x.Наименование.Equals(y.Наименование);
		}

		/// <summary>
		/// Hashes the same Наименование that Equals compares, keeping the two in step.
		/// </summary>
		public int GetHashCode(ХарактеристикаКТРУЭлементСправочника obj)
		{
			return obj.Наименование.GetHashCode();
		}
	}

	#endregion Обертки для компараторов
}
