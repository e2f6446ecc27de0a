/*
 * Decides whether a goods origin matches an origin filter. It handles a raw ПроисхождениеТРУ
 * value, a contract's origin taken from its specifications, or an application's stated origin, and
 * the Контракт and ИнформацияОЗаявках overloads both delegate to the overload that takes
 * ПроисхождениеТРУ. It also tells whether an origin counts toward the customs union on a given
 * date.
 */
using System;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain
{
    public static class ФильтрПроисхожденияHelper
    {
        public static readonly DateTime ДатаВступленияАрменииВТаможенныйСоюз = new (2015, 1, 2);

        public static readonly DateTime ДатаВступленияКиргизииВТаможенныйСоюз = new (2015, 5, 9);

        ///с 01.01.2016 действует только с учетом Киргизии [Приказ ГТС СССР от 30.12.1982 N 1395]
        public static readonly DateTime УчетКиргизииКакЧленаТаможенныйСоюзв155Приказе = new (2016, 1, 1);

        public static bool Подходит(ФильтрПроисхождения фильтр, ПроисхождениеТРУ? происхождениеТоваровУслуг)
        {
            switch (фильтр)
            {
                case ФильтрПроисхождения.Все:
                    return true;
                case ФильтрПроисхождения.РоссийскиеТовары:
                    // Only this case compares the nullable value directly, so a null origin never
                    // matches it. The other cases compare against GetValueOrDefault, which turns
                    // null into the enum's default member.
                    return ПроисхождениеТРУ.Россия == происхождениеТоваровУслуг;
                case ФильтрПроисхождения.КазахстанскиеТовары:
                    return ПроисхождениеТРУ.Казахстан == происхождениеТоваровУслуг.GetValueOrDefault();
                case ФильтрПроисхождения.АрмянскиеТовары:
                    return ПроисхождениеТРУ.Армения == происхождениеТоваровУслуг.GetValueOrDefault();
                case ФильтрПроисхождения.КиргизскиеТовары:
                    return ПроисхождениеТРУ.Кыргызстан == происхождениеТоваровУслуг.GetValueOrDefault();
                case ФильтрПроисхождения.БелорусскиеТовары:
                    return ПроисхождениеТРУ.Белоруссия == происхождениеТоваровУслуг.GetValueOrDefault();
                case ФильтрПроисхождения.ИностранныеТовары:
                    return ПроисхождениеТРУ.ИностранногоПроисхождения == происхождениеТоваровУслуг.GetValueOrDefault();
                // A filter value outside the listed members throws ArgumentException instead of
                // returning false.
                default:
                    throw new ArgumentException("Не предусмотренный фильтр происхождения");
            }
        }

        public static bool Подходит(ФильтрПроисхождения фильтр, Контракт контракт)
        {
            return Подходит(фильтр, контракт.GetПроисхождениеПоСпецификациям());
        }

        public static bool Подходит(ФильтрПроисхождения фильтр, ИнформацияОЗаявках заявка)
        {
            return Подходит(фильтр, заявка.ПроисхождениеТоваровУслуг);
        }

        /// <summary>
        /// Россия, Казахстан, Белоруссия and Армения count for any date. Кыргызстан counts only
        /// when дата is on or after УчетКиргизииКакЧленаТаможенныйСоюзв155Приказе, inclusive, so a
        /// date one day earlier returns false.
        /// </summary>
        public static bool ТаможенныйСоюзСогласно155Приказу(ПроисхождениеТРУ? происхождениеТоваровУслуг, DateTime дата)
        {
            if (ПроисхождениеТРУ.Россия == происхождениеТоваровУслуг)
                return true;
            if (ПроисхождениеТРУ.Казахстан == происхождениеТоваровУслуг.GetValueOrDefault())
                return true;
            if (ПроисхождениеТРУ.Белоруссия == происхождениеТоваровУслуг.GetValueOrDefault())
                return true;
            if(ПроисхождениеТРУ.Армения == происхождениеТоваровУслуг.GetValueOrDefault())
                return true;
            if (ПроисхождениеТРУ.Кыргызстан == происхождениеТоваровУслуг.GetValueOrDefault()
                && дата >= УчетКиргизииКакЧленаТаможенныйСоюзв155Приказе)
                return true;

            return false;
        }
    }
}
