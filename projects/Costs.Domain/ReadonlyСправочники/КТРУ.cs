/*
 * Models the read-only КТРУ catalogue: entries, their characteristics and the allowed values of
 * each characteristic. A value is one of three forms: a free text, a single number, or a range
 * with bound kinds. It renders with text taking priority, then the number, then the range, and the
 * unit goes last. Values compare by content, so duplicate values can be detected. Characteristics
 * are flat catalogue items ordered by code and then name. An entry exposes its ОКПД2
 * classifications as plain codes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Decree.Dictionary;
using Costs.Decree.Dictionary.Interfaces;
using Costs.Domain.Характеристики;
using Mirivex.Clr;

namespace Costs.Domain.ReadonlyСправочники
{
    /// <summary>
    /// One allowed value of a characteristic, described as text, as a concrete number or as a
    /// minimum/maximum range with bound kinds.
    /// </summary>
    public class ЗначениеХарактеристикиКТРУЭлементСправочника
    {
        public string ТекстовоеОписание { get; set; }

        /// <summary>
        /// Описание как оно приходит в выгрузке из ЕИС
        /// </summary>
        public string ТекстовоеОписаниеКакВЕис { get; set; }


        public ЕдиницаИзмерения ЕдиницаИзмерения { get; set; }

        public virtual МинимальнаяГраница? МинимальнаяГраница { get; set; }
        public decimal? МинимальноеЗначение { get; set; }
        public virtual МаксимальнаяГраница? МаксимальнаяГраница { get; set; }
        public decimal? МаксимальноеЗначение { get; set; }
        public decimal? КонкретноеЗначение { get; set; }

        /// <summary>
        /// Precedence is text, then the concrete number, then the range. For example, with
        /// Минимальное 5 and no maximum, only ToMinString is used. When both bounds are set, the
        /// two parts are joined with " и ".
        /// </summary>
        public string ЗначениеБезЕдиницИзмерения()
        {
            if (!string.IsNullOrEmpty(ТекстовоеОписание))
            {
                return ТекстовоеОписание.Trim();
            }

            if (КонкретноеЗначение != null)
            {
                return $"{КонкретноеЗначение}".Trim();
            }

            var строка = new System.Text.StringBuilder();
            if (МинимальноеЗначение == null)
            {
                строка.Append(ДиапазонЗначенийFormatter.ToMaxString(МаксимальнаяГраница, МаксимальноеЗначение));
            }
            else if (МаксимальноеЗначение == null)
            {
                строка.Append(ДиапазонЗначенийFormatter.ToMinString(МинимальнаяГраница, МинимальноеЗначение));
            }
            else
            {
                строка.AppendFormat("{0} и {1}", ДиапазонЗначенийFormatter.ToMinString(МинимальнаяГраница, МинимальноеЗначение), ДиапазонЗначенийFormatter.ToMaxString(МаксимальнаяГраница, МаксимальноеЗначение));
            }

            return строка.ToString().Trim();
        }

        public override string ToString()
        {
            string str = ЗначениеБезЕдиницИзмерения();

            // The unit follows after one space, and is left out when it is null.
            if (this.ЕдиницаИзмерения != null)
                str = str + " " + this.ЕдиницаИзмерения.ToString();

            return str.ToString();
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            return obj.GetType() == this.GetType() && this.Equals((ЗначениеХарактеристикиКТРУЭлементСправочника)obj);
        }

        /// <summary>
        /// Units are matched by КодОКЕИ and Наименование, not by reference.
        /// ТекстовоеОписаниеКакВЕис takes no part in equality.
        /// </summary>
        protected bool Equals(ЗначениеХарактеристикиКТРУЭлементСправочника other)
        {
            return КонкретноеЗначение == other.КонкретноеЗначение && МаксимальнаяГраница == other.МаксимальнаяГраница && МаксимальноеЗначение == other.МаксимальноеЗначение && МинимальнаяГраница == other.МинимальнаяГраница && МинимальноеЗначение == other.МинимальноеЗначение && string.Equals(ТекстовоеОписание, other.ТекстовоеОписание) && Equals(ЕдиницаИзмерения?.КодОКЕИ, other.ЕдиницаИзмерения?.КодОКЕИ) && Equals(ЕдиницаИзмерения?.Наименование, other.ЕдиницаИзмерения?.Наименование);
        }

        /// <summary>
        /// Only the numeric fields and the text are hashed. The unit is left out, which stays
        /// consistent with Equals because equal values share these fields. Overflow wraps because
        /// the block is unchecked.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                int hashCode = КонкретноеЗначение.GetHashCode();
                hashCode = (hashCode * 397) ^ МаксимальнаяГраница.GetHashCode();
                hashCode = (hashCode * 397) ^ МаксимальноеЗначение.GetHashCode();
                hashCode = (hashCode * 397) ^ МинимальнаяГраница.GetHashCode();
                hashCode = (hashCode * 397) ^ МинимальноеЗначение.GetHashCode();
                hashCode = (hashCode * 397) ^ (ТекстовоеОписание != null ? ТекстовоеОписание.GetHashCode() : 0);
                return hashCode;
            }
        }
    }

    /// <summary>
    /// An entry of the КТРУ catalogue with its ОКПД link, version, units, classifications and
    /// characteristics.
    /// </summary>
    public class КТРУ : IЭлементСправочника, IКТРУ
    {
        /// <summary>
        /// A new entry counts as current unless it is set otherwise.
        /// </summary>
        public bool Актуален { get; set; } = true;
        public string Код { get; set; }
        public string КодОКПД { get; set; }
        public string НаименованиеОКПД { get; set; }
        public string Описание { get; set; }
        public int Версия { get; set; }
        public string ПодробноеОписание { get; set; }
        public string КодРодителя { get; set; }
        public DateTime? ДатаНачалаДействия { get; set; }
        public bool ЯвляетсяШаблоном { get; set; }

        [Obsolete("Используйте ЕдиницаИзмеренияList")]
        public ЕдиницаИзмерения ЕдиницаИзмерения { get; set; }

        public IList<ЕдиницаИзмерения> ЕдиницаИзмеренияList { get; set; }
        public IList<КлассификацияКТРУ> Классификации { get; set; }
        public IList<ХарактеристикаКТРУЭлементСправочника> Характеристики { get; set; }

        /// <summary>
        /// True for a non-template entry whose parent code is null or empty.
        /// </summary>
        public bool НеШаблонНоНетРодителя => !ЯвляетсяШаблоном && string.IsNullOrEmpty(КодРодителя);

        public override string ToString()
        {
            return $"{Код} - {Описание}";
        }

        public static bool IsValidКтру(string ктру)
        {
            // Whitespace-only input is rejected before the format check runs.
            return !string.IsNullOrWhiteSpace(ктру) && Окпд2илиКтруFormat.IsValidКТРУ(ктру);
        }

        /// <summary>
        /// Справочные ОКПД из справочника КТРУ
        /// </summary>
        public virtual IReadOnlyList<string> GetСправочныеОкпд2()
        {
            // A null or empty classification list yields an empty array, never null.
            if (Классификации == null || !Классификации.Any())
            {
                return Array.Empty<string>();
            }
            // Only classifications for which IsОКПД2 is true contribute their codes.
            return Классификации.Where(x => x.IsОКПД2()).Select(x => x.Код).ToArray();
        }
    }

    public class ХарактеристикаКТРУЭлементСправочника : IЭлементСправочника, IHierarchyItem, IComparable
    {
        public string Код { get; set; }

        public string Наименование { get; set; }

        public string НаименованиеКакНаFtp { get; set; }

        public bool ОбязательнаКПрименению { get; set; }

        public ТипХарактеристикиКачественнаяКоличественная? Тип { get; set; }

        public ВидИзмененияХарактеристики? Вид { get; set; }

        public ТипВыбораЗначенийХарактеристики? ТипВыбора { get; set; }

        public List<ЗначениеХарактеристикиКТРУЭлементСправочника> Значения { get; set; }

        /// <summary>
        /// Characteristics are always current and have no parent, so they form a flat list.
        /// Описание mirrors Наименование.
        /// </summary>
        public bool Актуален { get { return true; } }

        public string Описание { get { return Наименование; } }

        public string КодРодителя { get { return null; } }

        public IHierarchyItem Parent { get { return null; } }

        /// <summary>
        /// Anything that is not a characteristic, null included, makes this instance sort first
        /// (-1). Otherwise the order is by Код, then by Описание.
        /// </summary>
        public int CompareTo(object obj)
        {
            var chartObj = obj as ХарактеристикаКТРУЭлементСправочника;
            if (chartObj == null)
                return -1;

            int result = 0;
            result = Код.CompareTo(chartObj.Код);
            if (result == 0)
            {
                result = Описание.CompareTo(chartObj.Описание);
            }
            return result;
        }

        public override string ToString()
        {
            return $"{Код} {Наименование}";
        }
    }
}
