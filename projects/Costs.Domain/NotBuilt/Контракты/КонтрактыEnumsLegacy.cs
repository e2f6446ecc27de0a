/*
 * Declares the contract enumerations: guarantee and contract security kinds, account types, VAT
 * rates, purchase object types, VAT entry mode, medical-device flag, notification reports and
 * types, contract side, payment details purpose, obligation termination reasons and attached
 * execution document types. Besides Description, some members carry EisCode or EisNumericValue
 * attributes that tie them to a ЕИС code string. One enum orders its members through ElementOrder
 * independently of their numeric values.
 */
namespace Costs.Domain.Контракты
{
    using Mirivex.Clr.Standard;
    using Costs.Domain.EisMappings;

    /// <summary>Вид обеспечения гарантийных обязательств, который нужно выбрать на форме контракта</summary>
    public enum ВидОбеспеченияГарантии
    {
        /// <summary>
        /// Has the same numbers and texts as ВидОбеспеченияКонтракта but is a separate type, so a
        /// value passes between the two only by an explicit cast.
        /// </summary>
        [Description("Банковская гарантия")] БанковскаяГарантия = 0,
        [Description("Внесение средств на счет")] ВнесениеДенежныхСредств = 1
    }

    /// <summary>Типы счетов</summary>
    public enum ТипЛицевогоСчета
    {
        /// <summary>
        /// Numbering starts at 1, so default(ТипЛицевогоСчета), which is 0, matches no member.
        /// </summary>
        [Description("Лицевой счет в ФК")] ЛицевойСчетВФК = 1,
        [Description("Лицевой счет в ФО")] ЛицевойСчетВФО = 2,
        [Description("Расчетный счет в банке")] РасчетныйСчетВБанке = 3,
        [Description("Счет эскроу")] СчетЭскроу = 4,
        [Description("Счет для перечисления денежных средств")] СчетДляДенежныхСредств = 5,
        [Description("Счет для уплаты налогов")] СчетДляНалогов = 6
    }

    /// <summary>Обеспечение контракта</summary>
    public enum ВидОбеспеченияКонтракта
    {
        [Description("Банковская гарантия")] БанковскаяГарантия = 0,
        [Description("Внесение средств на счет")] ВнесениеСредств = 1,
    }

    /// <summary>Ставки НДС, которые можно установить для объекта контракта</summary>
    public enum СтавкиНДС
    {
        /// <summary>
        /// Values are implicit, from 0 for БезНДС up to 7 for _22, and follow declaration order
        /// rather than rate size: _5 is 4 while _18 is 6. БезНДС has a null EisNumericValue while
        /// each rate has its percent as a string, so code reading that attribute gets no number for
        /// the no-VAT case.
        /// </summary>
        [Description("Без НДС")] [EisCode("RN")] [EisNumericValue(null)] БезНДС,
        [Description("0%")] [EisCode("R0")] [EisNumericValue("0")] _0,
        [Description("10%")] [EisCode("R10")] [EisNumericValue("10")] _10,
        [Description("20%")] [EisCode("R20")] [EisNumericValue("20")] _20,
        [Description("5%")] [EisCode("R5")] [EisNumericValue("5")] _5,
        [Description("7%")] [EisCode("R7")] [EisNumericValue("7")] _7,
        [Description("18%")] [EisCode("R18")] [EisNumericValue("18")] _18,
        [Description("22%")] [EisCode("R22")] [EisNumericValue("22")] _22
    }

    /// <summary>Тип объекта закупки</summary>
    public enum ТипОбъектаЗакупки
    {
        /// <summary>
        /// НеВыбрано is 0, so an unset value defaults to it.
        /// </summary>
        [Description("Не выбрано")] НеВыбрано = 0,
        [Description("Товар")] Товар = 1,
        [Description("Работа")] Работа = 2,
        [Description("Услуга")] Услуга = 3
    }

    /// <summary>Способ указания НДС в строке объекта контракта</summary>
    public enum СпособРасчетаНДС
    {
        [Description("руб.")] Рубли = 0,
        [Description("%")] Проценты = 1
    }

    /// <summary>Признак медицинского изделия</summary>
    public enum МедИзделиеEnum : byte
    {
        /// <summary>
        /// This enum is byte-backed, and НеЗадано at 0 is the default when nothing was set.
        /// </summary>
        НеЗадано = 0,
        НеМедИзделие = 1,
        МедИзделие = 2,
    }

    /// <summary>Отчеты в форме уведомления</summary>
    public enum ОтчетВУведомлениях
    {
        /// <summary>
        /// Values are implicit: ЕжемесячныйПо223 is 0 and ЕжегодныйПоСМППо44 is 1.
        /// </summary>
        ЕжемесячныйПо223,
        ЕжегодныйПоСМППо44
    }

    /// <summary>Типы уведомлений</summary>
    public enum NotificationType
    {
        /// <summary>
        /// Numbering starts at 1, so 0 names no notification type.
        /// </summary>
        [Description("Разместить извещение")]
        РазместитьИзвещение = 1,
        [Description("Окончание лицензии")]
        ОкончаниеЛицензии = 2,
        [Description("Срок завершения контракта (этапа)")]
        СрокЗавершенияКонтракта = 3,
        [Description("Этап проведения")]
        ЭтапПроведения = 4,
        [Description("Срок отчетности")]
        СрокОтчетности = 5,
        [Description("Пользовательское уведомление")]
        Пользовательское = 6
    }

    public enum СторонаКонтракта
    {
        /// <summary>
        /// Values are implicit: S is 0 and C is 1, which makes S the default.
        /// </summary>
        [Description("Поставщик")]
        S,
        [Description("Заказчик")]
        C
    }

    public enum НазначениеПлатежныхРеквизитов
    {
        /// <summary>
        /// Numbering starts at 1, so the default 0 names no purpose.
        /// </summary>
        [Description("Заказчик")]
        Заказчик = 1,
        [Description("Поставщик")]
        Поставщик = 2,
        [Description("Налоги")]
        Налоги = 3,
        [Description("Штрафы/Пени")]
        ШтрафыПени = 4
    }

    public enum ПричинаПрекращенияОбязательств
    {
        /// <summary>
        /// Values are implicit 0 to 3 while the EisCode strings run from "1" to "4". For example,
        /// ЛиквидацияПоставщика is 2 but its code is "3", so the ЕИС code has to be read from the
        /// attribute, not taken from the number.
        /// </summary>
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

    public enum ТипПрикрепленногоДокументаОбИсполнении
    {
        /// <summary>
        /// ElementOrder runs 1 to 5 in declaration order, while the numbers are 1, 0, -1, 2, 3.
        /// Sorting by numeric value would put Расторжение (-1) first and Приемка second, so
        /// ordering by the attribute is what keeps Приемка first.
        /// </summary>
        [Mirivex.Clr.Standard_1_2.ElementOrder(Order = 1), Description("Документ о приемке")]
        Приемка = 1,

        [Mirivex.Clr.Standard_1_2.ElementOrder(Order = 2), Description("Документ об оплате, начислении неустойки")]
        ОплатаИлиНачислениеНеустойки = 0,

        [Mirivex.Clr.Standard_1_2.ElementOrder(Order = 3), Description("Основание для расторжения или возмещения ущерба")]
        Расторжение = -1,

        [Mirivex.Clr.Standard_1_2.ElementOrder(Order = 4), Description("Информация о стране происхождения/производителе товара")]
        СтранаПроисхождения = 2,

        [Mirivex.Clr.Standard_1_2.ElementOrder(Order = 5), Description("Результат экспертизы")]
        РезультатЭкпертизы = 3
    }
}
