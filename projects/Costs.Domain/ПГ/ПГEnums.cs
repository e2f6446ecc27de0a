/*
 * Declares the enums for plan-schedule positions and their changes: support requirements, advance
 * units, price calculation methods, legal acts, purchase periodicity, change reasons and summary
 * position types. Several members carry an AbbreviationOrCode string next to their Description.
 * The ПричинаВнесенияИзменений members carry a ПричинаВнесенияИзмененийInfo attribute with eight
 * positional arguments. One code is shared by two members and some members have no code, so any
 * lookup by code must handle gaps and duplicates.
 */
using Costs.Domain.Справочники;
using Mirivex.Clr.Standard;

namespace Costs.Domain.ПГ
{
    /// <summary>
    /// Not marked [Flags]. ТребуетсяБанковскоеИлиКазначейскоеСопровождение = 3 is its own member,
    /// although it is numerically equal to 1 | 2.
    /// </summary>
    public enum БанковскоеСопровождениеКонтракта
    {
        [Description("Банковское или казначейское сопровождение не требуется")]
        НеТребуется = 0,
        [Description("Требуется банковское сопровождение контракта")]
        ТребуетсяБанковскоеСопровождение = 1,
        [Description("Требуется казначейское сопровождение контракта")]
        ТребуетсяКазначейскоеСопровождение = 2,
        [Description("Требуется банковское или казначейское сопровождение контракта")]
        ТребуетсяБанковскоеИлиКазначейскоеСопровождение = 3,
    }

    /// <summary>
    /// No descriptions. Неприменимо = 0 is the default for an unset field.
    /// </summary>
    public enum ДействиеНесостоявшейсяЗакупки
    {
        Неприменимо = 0,
        ВНовойПозиции = 1,
        ВТекущейПозиции = 2,
        Нет = 3,
    }

    /// <summary>
    /// Нет = 0 is the default for an unset field.
    /// </summary>
    public enum ЕдиницаИзмеренияРазмераАванса
    {
        [Description("Нет")]
        Нет = 0,
        [Description("Руб.")]
        Рубли = 1,
        [Description("%")]
        Проценты = 2,
        [Description("Неанализируемый")]
        Неанализируемый = 3,
    }

    /// <summary>
    /// Every member except Другой carries an AbbreviationOrCode: single letters, plus "O871N" for
    /// Приказ871. Другой = 5 has none, so a code lookup finds nothing for it.
    /// </summary>
    public enum МетодРасчетаНМЦК
    {
        [AbbreviationOrCode("C")]
        [Description("Метод сопоставимых рыночных цен (анализа рынка)")]
        МетодСопоставимыхРыночныхЦен = 0,
        [AbbreviationOrCode("R")]
        [Description("Нормативный метод")]
        НормативныйМетод = 1,
        [AbbreviationOrCode("T")]
        [Description("Тарифный метод")]
        ТарифныйМетод = 2,
        [AbbreviationOrCode("D")]
        [Description("Проектно-сметный метод")]
        ПроектноСметныйМетод = 3,
        [AbbreviationOrCode("E")]
        [Description("Затратный метод")]
        ЗатратныйМетод = 4,
        [Description("Другой (не предусмотрен ч. 1 ст.22 44-ФЗ)")]
        Другой = 5,
        [AbbreviationOrCode("O871N")]
        [Description("Метод по приказу Минздрава № 871н")]
        Приказ871 = 6,
    }

    /// <summary>
    /// НеУказан = 0 is the default for an unset field.
    /// </summary>
    public enum НормативноПравовойАктПланаГрафика
    {
        [Description("Не указан")]
        НеУказан = 0,
        [Description("Постановление правительства РФ № 553 от 05.06.2015 (федеральное)")]
        Федеральный = 1,
        [Description("Постановление правительства РФ № 554 от 05.06.2015 (региональное и муниципальное)")]
        РегиональныйИМуниципальный = 2,
    }

    /// <summary>
    /// Values ascend in declaration order but skip widely (0, 1, 7, 15, 30, 90, 180, 365), so they
    /// cannot serve as indices. Другая = 0 has no AbbreviationOrCode.
    /// </summary>
    public enum ПериодичностьЗакупкиППГ
    {
        [Description("Другая")]
        Другая = 0,
        [AbbreviationOrCode("D")]
        [Description("Ежедневно")]
        Ежедневно = 1,
        [AbbreviationOrCode("W")]
        [Description("Еженедельно")]
        Еженедельно = 7,
        [AbbreviationOrCode("B")]
        [Description("Два раза в месяц")]
        ДваРазаВМесяц = 15,
        [AbbreviationOrCode("M")]
        [Description("Ежемесячно")]
        Ежемесячно = 30,
        [AbbreviationOrCode("Q")]
        [Description("Ежеквартально")]
        Ежеквартально = 90,
        [AbbreviationOrCode("S")]
        [Description("Один раз в полгода")]
        ОдинРазВПолгода = 180,
        [AbbreviationOrCode("Y")]
        [Description("Один раз в год")]
        ОдинРазВГод = 365,
    }

    /// <summary>
    /// Starts at 1, so 0 names no member. ЗакупкаНеСостоялась_ПовторноВТекущейПозиции and
    /// ЗакупкаНеСостоялась_ПовторноВНовойПозиции carry identical Info arguments and differ only by
    /// value and Description. ОбразовавшаяЭкономия is the only member with a non-null last
    /// argument. The value -1 appears in the fourth to sixth arguments of several members.
    /// </summary>
    public enum ПричинаВнесенияИзменений
    {
        [Description("Иные случаи")]
        [ПричинаВнесенияИзмененийInfo(true, true, false, -1, -1, 15, null, null)]
        ИныеСлучаи = 1,
        [Description("Отмена заказчиком закупки, предусмотренной планом-графиком закупок")]
        [ПричинаВнесенияИзмененийInfo(true, false, true, 3, 3, 10, null, null)]
        Отмена = 2,
        [Description("Возникновение непредвиденных обстоятельств")]
        [ПричинаВнесенияИзмененийInfo(true, true, true, 5, 7, 14, null, null)]
        ВозникновениеНепредвиденныхОбстоятельств = 3,
        [Description("Изменение объема и (или) стоимости товаров, работ, услуг")]
        [ПричинаВнесенияИзмененийInfo(true, true, true, 1, 1, 8, null, null)]
        ИзменениеСтоимости = 4,
        [Description("Изменение условий закупки")]
        [ПричинаВнесенияИзмененийInfo(false, true, true, 2, 2, 9, null, null)]
        ИзменениеСроков = 5,
        [Description("Использование экономии, полученной при осуществлении закупки")]
        [ПричинаВнесенияИзмененийInfo(false, true, true, 4, 4, 11, null, "Образовавшаяся экономия от использования в текущем финансовом году бюджетных ассигнований")]
        ОбразовавшаяЭкономия = 6,
        [Description("Выдача предписания органами контроля, определенными статьей 99 Федерального закона")]
        [ПричинаВнесенияИзмененийInfo(true, true, true, 6, 5, 12, null, null)]
        ПредписаниеУполномоченногоОргана = 7,
        [Description("Закупка не состоялась - повторно в текущей позиции")]
        [ПричинаВнесенияИзмененийInfo(true, true, false, -1, 16, 17, null, null)]
        ЗакупкаНеСостоялась_ПовторноВТекущейПозиции = 8,
        [Description("Закупка не состоялась - повторно в новой позиции")]
        [ПричинаВнесенияИзмененийInfo(true, true, false, -1, 16, 17, null, null)]
        ЗакупкаНеСостоялась_ПовторноВНовойПозиции = 9,
        [Description("Реализация решения, принятого по итогам обязательного общественного обсуждения закупки")]
        [ПричинаВнесенияИзмененийInfo(true, true, true, 7, 6, 13, null, null)]
        ИзмененияПоРезультатамОбщественногоОбсуждения = 10,
        /// <summary>
        /// The only member with -1 in the sixth Info argument; it also has -1 in the fifth.
        /// </summary>
        [Description("Отмена по результатам обязательного общественного обсуждения")]
        [ПричинаВнесенияИзмененийInfo(true, true, true, 8, -1, -1, null, null)]
        ОтменаПоРезультатамОбщественногоОбсуждения = 11,
    }

    /// <summary>
    /// Three contexts with no descriptions. After2017Федералы = 0 is the default.
    /// </summary>
    public enum ПричинаВнесенияИзмененийContext
    {
        After2017Федералы = 0,
        After2017Муниципалы = 1,
        Before2017 = 2,
    }

    /// <summary>
    /// Starts at 1, so 0 names no member.
    /// </summary>
    public enum ТипИзмененияПпг
    {
        [Description("Исправление")]
        Исправление = 1,
        [Description("Отмена")]
        Отмена = 2,
    }

    /// <summary>
    /// Starts at 1. ПреподавательскиеУслуги and УслугиЭкскурсовода share the code "P33_1_93" and
    /// the same Description, so mapping that code back to a member is ambiguous. Members from
    /// ПоСтатье49 (10) to ПоСтатье93_45_46 (17) carry no attributes.
    /// </summary>
    public enum ТипИтоговойПозиции
    {
        [AbbreviationOrCode("P7_2_83")]
        [Description("Закупки в соответствии с п.7 ч.2 ст. 83 44-ФЗ")]
        ЛекарстваПоМедицинскимПоказаниям = 1,
        [AbbreviationOrCode("P4_1_93")]
        [Description("Закупки в соответствии с п.4 ч.1 ст. 93 44-ФЗ")]
        ЗакупкиДо600ЕП = 2,
        [AbbreviationOrCode("P5_1_93")]
        [Description("Закупки в соответствии с п.5 ч.1 ст. 93 44-ФЗ")]
        ЗакупкиУчрежденийКультурыДо600 = 3,
        [AbbreviationOrCode("P23_1_93")]
        [Description("Закупки в соответствии с п.23 ч.1 ст. 93 44-ФЗ")]
        УслугиПоСодержаниюПомещений = 4,
        [AbbreviationOrCode("P26_1_93")]
        [Description("Закупки в соответствии с п.26 ч.1 ст. 93 44-ФЗ")]
        СлужебнаяКомандировка = 5,
        [AbbreviationOrCode("P33_1_93")]
        [Description("Закупки в соответствии с п.33 ч.1 ст. 93 44-ФЗ")]
        ПреподавательскиеУслуги = 6,
        [AbbreviationOrCode("P33_1_93")]
        [Description("Закупки в соответствии с п.33 ч.1 ст. 93 44-ФЗ")]
        УслугиЭкскурсовода = 7,
        [AbbreviationOrCode("P42_1_93")]
        [Description("Закупки в соответствии с п.42 ч.1 ст. 93 44-ФЗ")]
        ОбработкаСтатистическихДанных = 8,
        [AbbreviationOrCode("P44_1_93")]
        [Description("Закупки в соответствии с п.44 ч.1 ст. 93 44-ФЗ")]
        ДоступКСпециализированнымБазамДанных = 9,
        ПоСтатье49 = 10,
        ПоСтатье83Пункт1 = 11,
        ПоСтатье83Пункт2 = 12,
        ПоСтатье83Пункт4 = 13,
        ПоСтатье111 = 14,
        ПоСтатье112 = 15,
        ПоСтатье93 = 16,
        ПоСтатье93_45_46 = 17,
    }
}
