/*
 * Reasons for changing a procurement schedule, each with a display text and a
 * ПричинаВнесенияИзмененийInfo attribute of three flags and three integers. Values start at 1, so
 * 0, the default of an unset field, matches no reason. ПричинаВнесенияИзмененийContext lists three
 * contexts: before 2017, and after 2017 split into federal and municipal customers.
 */
using Mirivex.Clr.Standard;

namespace Costs.Domain.ПГ
{
    public enum ПричинаВнесенияИзменений
    {
        [Description("Иные случаи")]
        [ПричинаВнесенияИзмененийInfo(true, true, false, -1, -1, 15)]
        ИныеСлучаи = 1,

        [Description("Отмена заказчиком закупки, предусмотренной планом-графиком закупок")]
        [ПричинаВнесенияИзмененийInfo(true, false, true, 3, 3, 10)]
        Отмена = 2,

        [Description("Возникновение непредвиденных обстоятельств")]
        [ПричинаВнесенияИзмененийInfo(true, true, true, 5, 7, 14)]
        ВозникновениеНепредвиденныхОбстоятельств = 3,

        [Description("Изменение объема и (или) стоимости товаров, работ, услуг")]
        [ПричинаВнесенияИзмененийInfo(true, true, true, 1, 1, 8)]
        ИзменениеСтоимости = 4,

        [Description("Изменение условий закупки")]
        [ПричинаВнесенияИзмененийInfo(false, true, true, 2, 2, 9)]
        ИзменениеСроков = 5,

        [Description("Использование экономии, полученной при осуществлении закупки")]
        [ПричинаВнесенияИзмененийInfo(false, true, true, 4, 4, 11, null, "Образовавшаяся экономия от использования в текущем финансовом году бюджетных ассигнований")]
        ОбразовавшаяЭкономия = 6,

        [Description("Выдача предписания органами контроля, определенными статьей 99 Федерального закона")]
        [ПричинаВнесенияИзмененийInfo(true, true, true, 6, 5, 12)]
        ПредписаниеУполномоченногоОргана = 7,

        [Description("Закупка не состоялась - повторно в текущей позиции")]
        [ПричинаВнесенияИзмененийInfo(true, true, false, -1, 16, 17)]
        ЗакупкаНеСостоялась_ПовторноВТекущейПозиции = 8,

        [Description("Закупка не состоялась - повторно в новой позиции")]
        [ПричинаВнесенияИзмененийInfo(true, true, false, -1, 16, 17)]
        ЗакупкаНеСостоялась_ПовторноВНовойПозиции = 9,

        [Description("Реализация решения, принятого по итогам обязательного общественного обсуждения закупки")]
        [ПричинаВнесенияИзмененийInfo(true, true, true, 7, 6, 13)]
        ИзмененияПоРезультатамОбщественногоОбсуждения = 10,

        [Description("Отмена по результатам обязательного общественного обсуждения")]
        [ПричинаВнесенияИзмененийInfo(true, true, true, 8, -1, -1)]
        ОтменаПоРезультатамОбщественногоОбсуждения = 11,
    }

    public enum ПричинаВнесенияИзмененийContext
    {
        After2017Федералы,
        After2017Муниципалы,
        Before2017,
    }
}
