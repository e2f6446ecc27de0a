/*
 * Declares the enums for contract data: notification kinds, security forms, payment-detail
 * purposes, VAT rates, account types, procurement object types, attached execution document types
 * and price types. Many members carry a Description label, and the VAT rates also carry EisCode
 * and EisNumericValue attributes. Several of these enums start at 1, so their default value 0
 * names no member and a field left unset holds an undefined value.
 */
using Costs.Domain.EisMappings;
using Mirivex.Clr.Standard;

namespace Costs.Domain.Контракты
{
    /// <summary>
    /// Пользовательское = 6 is declared first, but the numbers run 1–7. Value 0 is undefined, and
    /// Информационное has no Description.
    /// </summary>
    public enum NotificationType
    {
        [Description("Пользовательское уведомление")]
        Пользовательское = 6,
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
        Информационное = 7,
    }

    /// <summary>
    /// Has the same values and descriptions as ВидОбеспеченияКонтракта below, but is a separate
    /// type. Converting between the two needs an explicit cast through the numeric value.
    /// </summary>
    public enum ВидОбеспеченияГарантии
    {
        [Description("Банковская гарантия")]
        БанковскаяГарантия = 0,
        [Description("Внесение средств на счет")]
        ВнесениеДенежныхСредств = 1,
    }

    public enum ВидОбеспеченияКонтракта
    {
        [Description("Банковская гарантия")]
        БанковскаяГарантия = 0,
        [Description("Внесение средств на счет")]
        ВнесениеСредств = 1,
    }

    /// <summary>
    /// Byte-backed three-state value in which НеЗадано = 0 separates "not set" from an explicit
    /// НеМедИзделие.
    /// </summary>
    public enum МедИзделиеEnum : byte
    {
        НеЗадано = 0,
        НеМедИзделие = 1,
        МедИзделие = 2,
    }

    /// <summary>
    /// Starts at 1, so 0 is not a named member.
    /// </summary>
    public enum НазначениеПлатежныхРеквизитов
    {
        [Description("Заказчик")]
        Заказчик = 1,
        [Description("Поставщик")]
        Поставщик = 2,
        [Description("Налоги")]
        Налоги = 3,
        [Description("Штрафы/Пени")]
        ШтрафыПени = 4,
        [Description("Оплата")]
        Оплата = 5,
        [Description("Для оплаты работ по региональной программе")]
        ДляОплатыРаботПоРегиональнойПрограмме = 6,
        [Description("Другие платежные реквизиты")]
        ДругиеПлатежныеРеквизиты = 7,
    }

    /// <summary>
    /// No descriptions. ЕжемесячныйПо223 = 0 is the default.
    /// </summary>
    public enum ОтчетВУведомлениях
    {
        ЕжемесячныйПо223 = 0,
        ЕжегодныйПоСМППо44 = 1,
    }

    /// <summary>
    /// Starts at 1, so 0 is undefined. The four reasons are single values, not flags.
    /// </summary>
    public enum ПричинаРасторжения
    {
        [Description("Соглашение сторон")]
        СоглашениеСторон = 1,
        [Description("Решение суда")]
        РешениеСуда = 2,
        [Description("Односторонний отказ заказчика")]
        ОдностороннийОтказЗаказчика = 3,
        [Description("Односторонний отказ поставщика")]
        ОдностороннийОтказПоставщика = 4,
    }

    /// <summary>
    /// Рубли = 0 is the default. Each Description holds the unit label.
    /// </summary>
    public enum СпособРасчетаНДС
    {
        [Description("руб.")]
        Рубли = 0,
        [Description("%")]
        Проценты = 1,
    }

    /// <summary>
    /// The numeric value is a list position, not the rate: _20 = 3 maps to code "R20" and numeric
    /// value "20", and _5 = 4 is declared after it. БезНДС has a null EisNumericValue, while
    /// Расчетная0 has an EisCode but no EisNumericValue attribute at all. Readers of that attribute
    /// must handle both cases.
    /// </summary>
    public enum СтавкиНДС
    {
        [Description("Без НДС")]
        [EisCode("RN")] [EisNumericValue(null)]
        БезНДС = 0,
        [Description("0%")]
        [EisCode("R0")] [EisNumericValue("0")]
        _0 = 1,
        [Description("10%")]
        [EisCode("R10")] [EisNumericValue("10")]
        _10 = 2,
        [Description("20%")]
        [EisCode("R20")] [EisNumericValue("20")]
        _20 = 3,
        [Description("5%")]
        [EisCode("R5")] [EisNumericValue("5")]
        _5 = 4,
        [Description("7%")]
        [EisCode("R7")] [EisNumericValue("7")]
        _7 = 5,
        [Description("18%")]
        [EisCode("R18")] [EisNumericValue("18")]
        _18 = 6,
        [Description("22%")]
        [EisCode("R22")] [EisNumericValue("22")]
        _22 = 7,
        [Description("Расчетная")]
        [EisCode("Расчетная")]
        Расчетная0 = 8,
    }

    public enum СторонаКонтракта
    {
        [Description("Поставщик")]
        S = 0,
        [Description("Заказчик")]
        C = 1,
    }

    public enum ТипИзмененияКонтракта
    {
        [Description("Изменение условий контракта")]
        ИзменениеУсловийКонтракта = 1,
        [Description("Исправление сведений")]
        ИсправлениеСведений = 2,
    }

    public enum ТипЛицевогоСчета
    {
        [Description("Лицевой счет в ФК")]
        ЛицевойСчетВФК = 1,
        [Description("Лицевой счет в ФО")]
        ЛицевойСчетВФО = 2,
        [Description("Расчетный счет в банке")]
        РасчетныйСчетВБанке = 3,
        [Description("Счет эскроу")]
        СчетЭскроу = 4,
        [Description("Счет для перечисления денежных средств")]
        СчетДляДенежныхСредств = 5,
        [Description("Счет для уплаты налогов")]
        СчетДляНалогов = 6,
    }

    /// <summary>
    /// НеВыбрано = 0 is the default, so an unset field reads as not selected.
    /// </summary>
    public enum ТипОбъектаЗакупки
    {
        [Description("Не выбрано")]
        НеВыбрано = 0,
        [Description("Товар")]
        Товар = 1,
        [Description("Работа")]
        Работа = 2,
        [Description("Услуга")]
        Услуга = 3,
        [Description("Набор товаров")]
        НаборТоваров = 4,
        [Description("Научное исследование")]
        НаучноеИсследование = 5,
        [Description("Товары или услуги")]
        ТоварыИлиУслуги = 6,
        [Description("Медикамент")]
        Медикамент = 7,
    }

    /// <summary>
    /// ElementOrder assigns an Order separate from the numeric value. By Order, the first five
    /// members run Приемка (1), ОплатаИлиНачислениеНеустойки (2), Расторжение (3),
    /// СтранаПроисхождения (4) and РезультатЭкпертизы (5), while their numeric values run from -1
    /// to 3. Members from Служебный onward have no ElementOrder attribute.
    /// </summary>
    public enum ТипПрикрепленногоДокументаОбИсполнении
    {
        [Description("Основание для расторжения или возмещения ущерба")]
        [Mirivex.Clr.Standard_1_2.ElementOrder(Order = 3)]
        Расторжение = -1,
        [Description("Документ об оплате, начислении неустойки")]
        [Mirivex.Clr.Standard_1_2.ElementOrder(Order = 2)]
        ОплатаИлиНачислениеНеустойки = 0,
        [Description("Документ о приемке")]
        [Mirivex.Clr.Standard_1_2.ElementOrder(Order = 1)]
        Приемка = 1,
        [Description("Информация о стране происхождения/производителе товара")]
        [Mirivex.Clr.Standard_1_2.ElementOrder(Order = 4)]
        СтранаПроисхождения = 2,
        [Description("Результат экспертизы")]
        [Mirivex.Clr.Standard_1_2.ElementOrder(Order = 5)]
        РезультатЭкпертизы = 3,
        [Description("Служебный файл")]
        Служебный = 4,
        [Description("Счет-фактура")]
        СчетФактура = 5,
        [Description("Накладная")]
        Накладная = 6,
        [Description("Акт выполненных работ")]
        АктВыполненныхРабот = 7,
        [Description("Товарная накладная")]
        ТоварнаяНакладная = 8,
        [Description("Прочее")]
        Прочее = 9,
        [Description("Машиночитаемая доверенность (версия 1.3)")]
        Мчд1_3 = 10,
    }

    /// <summary>
    /// Values 0–4. МаксимальнаяЦена = 0 is the default for an unset field.
    /// </summary>
    public enum ТипЦеныКонтракта
    {
        [Description("Максимальная цена контракта")]
        МаксимальнаяЦена = 0,
        [Description("Ориентировочная цена контракта")]
        ОриентировочнаяЦена = 1,
        [Description("Цена контракта известна")]
        Известная = 2,
        [Description("Единичная расценка")]
        ЕдиничнаяРасценка = 3,
        [Description("Цена контракта по формуле")]
        ПоФормуле = 4,
    }

    /// <summary>
    /// No Description attributes. Закупка = 0 is the default.
    /// </summary>
    public enum ФинансовыйИсточник
    {
        Закупка = 0,
        Контракт = 1,
        Лимит = 2,
    }
}
