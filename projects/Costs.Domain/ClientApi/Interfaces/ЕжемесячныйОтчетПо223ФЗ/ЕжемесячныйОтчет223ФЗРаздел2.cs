/*
 * Holds section 2 of the monthly 223-ФЗ report for one customer and month. The caller assigns the
 * lists of contract DTOs, and each Количество and Сумма property is derived from one list on every
 * read. The lists with and without numbers are derived from КонтрактыУЕдинственногоПоставщика,
 * split by whether РеестровыйНомерКонтракта is empty. The Количество properties call Count
 * directly on their list, so the lists must be assigned before those properties are read. The
 * customer is also exposed to the interface as a plain IEntity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.Закупки;
using Mirivex.Clr;
using Mirivex.Domain;

namespace Costs.ClientApi.Interfaces.ЕжемесячныйОтчетПо223ФЗ
{
    public class ЕжемесячныйОтчет223ФЗРаздел2 : IЕжемесячныйОтчет223ФЗРаздел2Часть1
    {
        /// <summary>
        /// The explicit implementation gives interface consumers the EntityDto as an IEntity, while
        /// the public property keeps its typed form.
        /// </summary>
        IEntity IЕжемесячныйОтчет223ФЗРаздел2Часть1.Заказчик => Заказчик;

        public EntityDto<Domain.Заказчик> Заказчик { get; set; }
        public DateTime Месяц { get; set; }

        #region заключен за отчетный период

        public int КоличествоВсехКонтрактовЗаОтчетныйПериод => ВсеКонтрактыЗаОтчетныйПериод.Count;
        public decimal СуммаВсехКонтрактовЗаОтчетныйПериод => GetСуммаКонтрактов(ВсеКонтрактыЗаОтчетныйПериод);

        public int КоличествоКонтрактовНеразмещенныхЗаказчиком => КонтрактыНеразмещенныеЗаказчиком.Count;
        public decimal СуммаКонтрактовНеразмещенныхЗаказчиком => GetСуммаКонтрактов(КонтрактыНеразмещенныеЗаказчиком);

        public int КоличествоКонтрактовУЕдинственногоПоставщика => КонтрактыУЕдинственногоПоставщика.Count;
        public decimal СуммаКонтрактовУЕдинственногоПоставщика => GetСуммаКонтрактов(КонтрактыУЕдинственногоПоставщика);

        /// <summary>
        /// Each read filters the source list again, because the list with numbers is itself
        /// computed from the list without numbers.
        /// </summary>
        public int КоличествоКонтрактовУЕдинственногоПоставщикаСНомерами => КонтрактыУЕдинственногоПоставщикаСНомерами.Count;
        public decimal СуммаКонтрактовУЕдинственногоПоставщикаСНомерами => GetСуммаКонтрактов(КонтрактыУЕдинственногоПоставщикаСНомерами);

        public int КоличествоКонтрактовКоторыеБудутЗаключеныСЕдПоставщиком => КонтрактыКоторыеБудутЗаключеныСЕдПоставщиком.Count;
        public decimal СуммаКонтрактовКоторыеБудутЗаключеныСЕдПоставщиком => GetСуммаКонтрактов(КонтрактыКоторыеБудутЗаключеныСЕдПоставщиком);

        public decimal СуммаКонтрактыУЕдинственногоПоставщикаБезНомеров => GetСуммаКонтрактов(КонтрактыУЕдинственногоПоставщикаБезНомеров);
        public int КоличествоКонтрактыУЕдинственногоПоставщикаБезНомеров => КонтрактыУЕдинственногоПоставщикаБезНомеров.Count;

        //================================чтобы открепились от 4ей части
        public int КоличествоВсехКонтрактовЧ16С4 => ВсеКонтрактыЧ16С4.Count;
        /// <summary>
        /// These Ч16С4 totals come from lists of their own, so they don't depend on any other
        /// section's data.
        /// </summary>
        public decimal СуммаВсехКонтрактовЧ16С4 => GetСуммаКонтрактов(ВсеКонтрактыЧ16С4);

        public int КоличествоКонтрактовЧ16С4ЛюбыеУчастники => КонтрактыЧ16С4ЛюбыеУчастники.Count;
        public decimal СуммаКонтрактовЧ16С4ЛюбыеУчастники => GetСуммаКонтрактов(КонтрактыЧ16С4ЛюбыеУчастники);

        public int КоличествоКонтрактовЧ16С4ТолькоСМСП => КонтрактыЧ16С4ТолькоСМСП.Count;
        public decimal СуммаКонтрактовЧ16С4ТолькоСМСП => GetСуммаКонтрактов(КонтрактыЧ16С4ТолькоСМСП);

        public int КоличествоКонтрактовЧ16С4СубподрядСМСП => КонтрактыЧ16С4СубподрядСМСП.Count;
        public decimal СуммаКонтрактовЧ16С4СубподрядСМСП => GetСуммаКонтрактов(КонтрактыЧ16С4СубподрядСМСП);
        //================================чтобы открепились от 4ей части

        private decimal GetСуммаКонтрактов(IEnumerable<Отчет223ЗакупкаDto> items) {
            // Adds up СуммаКонтракта over the list; an empty list sums to 0.
            return items.WithEnumerable().Sum(x => x.СуммаКонтракта);
        }

        /// <summary>
        /// Every contract concluded in the reporting period; the caller fills this list.
        /// </summary>
        public IList<Отчет223ЗакупкаDto> ВсеКонтрактыЗаОтчетныйПериод { get; set; }
        public IList<Отчет223ЗакупкаDto> КонтрактыНеразмещенныеЗаказчиком { get; set; }
        public IList<Отчет223ЗакупкаDto> КонтрактыУЕдинственногоПоставщика { get; set; }
        /// <summary>
        /// Uses set difference through Except, which compares by the element type's equality and
        /// also drops duplicates. For example, five sole-supplier contracts with two lacking a
        /// registry number leave three.
        /// </summary>
        public IList<Отчет223ЗакупкаDto> КонтрактыУЕдинственногоПоставщикаСНомерами => КонтрактыУЕдинственногоПоставщика.Except(КонтрактыУЕдинственногоПоставщикаБезНомеров).ToList();
        /// <summary>
        /// Keeps entries whose РеестровыйНомерКонтракта is null or empty, and returns null rather
        /// than an empty list when the source list is null.
        /// </summary>
        public IList<Отчет223ЗакупкаDto> КонтрактыУЕдинственногоПоставщикаБезНомеров => КонтрактыУЕдинственногоПоставщика?.Where(x => string.IsNullOrEmpty(x.РеестровыйНомерКонтракта)).ToList();

        public IList<Отчет223ЗакупкаDto> КонтрактыКоторыеБудутЗаключеныСЕдПоставщиком { get; set; }

        public IList<Отчет223ЗакупкаDto> ВсеКонтрактыЧ16С4 { get; set; }
        public IList<Отчет223ЗакупкаDto> КонтрактыЧ16С4ЛюбыеУчастники { get; set; }
        public IList<Отчет223ЗакупкаDto> КонтрактыЧ16С4ТолькоСМСП { get; set; }
        public IList<Отчет223ЗакупкаDto> КонтрактыЧ16С4СубподрядСМСП { get; set; }

        #endregion
    }
}
