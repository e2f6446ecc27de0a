/*
 * Flattens one procurement and one of its application records into a single object of plain
 * properties. Procurement-level values come from the procurement and its planning and conducting
 * sections. Application-level values come from the application info.
 */
using System;

namespace Costs.Domain.Закупки
{
    public class ЗаявкаDTO
    {
        public int ЗакупкаId { get; set; }
        public Справочники.Поставщик Поставщик { get; set; }
        public string ОписаниеУчастников { get; set; }
        public string Примечание { get; set; }
        public СтатусЗаявки СтатусЗаявки { get; set; }
        public СпособЗакупки СпособЗакупки { get; set; }
        public DateTime? ДатаПубликацииЗаказа { get; set; }
        public DateTime? ДатаПроведения { get; set; }
        public string НомерПротокола { get; set; }
        public Заказчик Заказчик { get; set; }
        public string НомерЗакупки { get; set; }
        public string НазваниеЗакупки { get; set; }
        public Mirivex.Domain.Standard_1_2.ПроисхождениеТРУ? ПроисхождениеТоваровУслуг { get; set; }
        public Costs.Domain.Справочники.ГосударствоПоставщика СтранаПоставщика { get; set; }
        public СтоимостьТоваров СтоимостьТРУ { get; set; }
        public Справочники.ОтветственноеЛицо ОтветственноеЛицо { get; set; }
        public int Количество { get; set; }
        public decimal? Сумма { get; set; }

        /// <summary>
        /// Dereferences закупка, its ПланированиеЗакупки and ПроведениеЗакупки, and
        /// информацияОЗаявках without checks, so each must be present.
        /// </summary>
        public ЗаявкаDTO(Закупка закупка, ИнформацияОЗаявках информацияОЗаявках)
        {
            ЗакупкаId = закупка.Id;
            // Сумма and Количество are copied from the application info, not from the procurement.
            Сумма = информацияОЗаявках.Сумма;
            Количество = информацияОЗаявках.КоличествоЗаявок;
            НазваниеЗакупки = закупка.ПланированиеЗакупки.Название;
            НомерЗакупки = закупка.ПланированиеЗакупки.НомерЗакупки;
            Заказчик = закупка.Заказчик;
            НомерПротокола = закупка.ПроведениеЗакупки.НомерПротокола;
            ДатаПроведения = закупка.ПроведениеЗакупки.ДатаПроведения;
            ДатаПубликацииЗаказа = закупка.ПланированиеЗакупки.ДатаПубликации;
            СпособЗакупки = закупка.СпособЗакупки;
            ОтветственноеЛицо = закупка.ОтветственноеЛицо;
            // The supplier country is taken per application record, not per procurement.
            СтранаПоставщика = информацияОЗаявках.СтранаПоставщика;
            СтатусЗаявки = информацияОЗаявках.Статус;
            Примечание = информацияОЗаявках.Примечание;
            ОписаниеУчастников = информацияОЗаявках.ОписаниеУчастников;
            ПроисхождениеТоваровУслуг = информацияОЗаявках.ПроисхождениеТоваровУслуг;
            // СтоимостьТРУ is filled from СтоимостьТоваровТС, so the two are the same value under
            // different names.
            СтоимостьТРУ = информацияОЗаявках.СтоимостьТоваровТС;
            // Поставщик comes only from single-application info. When ИнформацияОЕдиничнойЗаявке
            // is null the DTO has no supplier, and only ОписаниеУчастников describes the
            // participants.
            Поставщик = информацияОЗаявках.ИнформацияОЕдиничнойЗаявке == null ? null : информацияОЗаявках.ИнформацияОЕдиничнойЗаявке.Участник;
        }
    }
}
