/*
 * Grounds for ending contract obligations. Each carries the Description attribute from
 * Mirivex.Clr.Standard and an EisCode string.
 */
using Mirivex.Clr.Standard;
using Costs.Domain.EisMappings;

namespace Costs.Domain.Контракты
{
    public enum ПричинаПрекращенияОбязательств
    {
        [Description("Окончание срока действия контракта")]
        [EisCode("1")]
        ОкончаниеСрокаДействияКонтракта,

        [Description("Ликвидация юридического лица, являющегося заказчиком")]
        [EisCode("2")]
        ЛиквидацияЗаказчика,

        [Description("Ликвидация юридического лица, являющегося поставщиком (подрядчиком, исполнителем)")]
        [EisCode("3")]
        ЛиквидацияПоставщика,

        [Description("Смерть гражданина, являющегося поставщиком (подрядчиком, исполнителем)")]
        [EisCode("4")]
        СмертьПоставщика
    }
}
