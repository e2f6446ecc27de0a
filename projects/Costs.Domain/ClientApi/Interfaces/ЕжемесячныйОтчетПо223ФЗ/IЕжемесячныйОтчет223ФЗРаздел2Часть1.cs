/*
 * Describes section 2 of the monthly report for one customer and one month as read-only values, so
 * consumers can read them but cannot set them through this interface. Each int count has a decimal
 * sum with the same suffix. For example, КоличествоКонтрактовЧ16С4ТолькоСМСП pairs with
 * СуммаКонтрактовЧ16С4ТолькоСМСП, giving eight count–sum pairs in all. Counts are integers and
 * amounts are decimals, so money totals avoid floating-point rounding.
 */
using Mirivex.Domain;
using System;

namespace Costs.ClientApi.Interfaces.ЕжемесячныйОтчетПо223ФЗ
{
    /// <summary>
    /// 2 раздел (Общая информация по типам контрактов)
    /// </summary>
    public interface IЕжемесячныйОтчет223ФЗРаздел2Часть1
    {
        /// <summary>
        /// The customer is typed only as IEntity, so this interface fixes no concrete customer type
        /// and callers rely on the entity contract alone.
        /// </summary>
        IEntity Заказчик { get; }
        /// <summary>
        /// A full DateTime, but the interface sets no rule on which day or time of the month it
        /// holds.
        /// </summary>
        DateTime Месяц { get; }
        /// <summary>
        /// 2.1.1
        /// </summary>
        int КоличествоВсехКонтрактовЗаОтчетныйПериод { get; }
        /// <summary>
        /// 2.1.2
        /// </summary>
        int КоличествоКонтрактовНеразмещенныхЗаказчиком { get; }
        /// <summary>
        /// 2.1.3
        /// </summary>
        int КоличествоКонтрактовУЕдинственногоПоставщика { get; }
        /// <summary>
        /// 2.1.4
        /// </summary>
        int КоличествоКонтрактовКоторыеБудутЗаключеныСЕдПоставщиком { get; }
        /// <summary>
        /// 2.1.5
        /// </summary>
        decimal СуммаВсехКонтрактовЗаОтчетныйПериод { get; }
        /// <summary>
        /// 2.1.6
        /// </summary>
        decimal СуммаКонтрактовНеразмещенныхЗаказчиком { get; }
        /// <summary>
        /// 2.1.7
        /// </summary>
        decimal СуммаКонтрактовУЕдинственногоПоставщика { get; }
        /// <summary>
        /// 2.1.8
        /// </summary>
        decimal СуммаКонтрактовКоторыеБудутЗаключеныСЕдПоставщиком { get; }
        /// <summary>
        /// 2.1.2
        /// </summary>
        int КоличествоВсехКонтрактовЧ16С4 { get; }
        /// <summary>
        /// 2.1.3
        /// </summary>
        decimal СуммаВсехКонтрактовЧ16С4 { get; }
        /// <summary>
        /// 2.1.4
        /// </summary>
        int КоличествоКонтрактовЧ16С4ЛюбыеУчастники { get; }
        /// <summary>
        /// 2.1.5
        /// </summary>
        decimal СуммаКонтрактовЧ16С4ЛюбыеУчастники { get; }
        /// <summary>
        /// 2.1.6
        /// </summary>
        int КоличествоКонтрактовЧ16С4ТолькоСМСП { get; }
        /// <summary>
        /// 2.1.7
        /// </summary>
        decimal СуммаКонтрактовЧ16С4ТолькоСМСП { get; }
        /// <summary>
        /// 2.1.8
        /// </summary>
        int КоличествоКонтрактовЧ16С4СубподрядСМСП { get; }
        /// <summary>
        /// 2.1.9
        /// </summary>
        decimal СуммаКонтрактовЧ16С4СубподрядСМСП { get; }
    }
}
