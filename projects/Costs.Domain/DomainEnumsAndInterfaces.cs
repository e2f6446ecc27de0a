/*
 * Declares the shared domain vocabulary for procurement. It holds the Требования requirement
 * codes, each with a fixed number and a Description attribute carrying its wording, plus the 223
 * requirement codes, the filter enums and the control slices and types. It also declares the
 * contracts around them: calculators that total decimal sums over lists of purchases and contracts
 * or narrow a sequence of special purchases step by step, and calculators of competitive-procedure
 * stages that are reset, ordered and recalculated while a stage's date is set from outside.
 * Repositories load plans by year and customer within a caller's IUnitOfWork, and services and
 * get-only ДляПостановлений views sit beside them.
 */
namespace Costs.Domain
{
    /// <summary>
    /// Each member has an explicit number, and the numbers follow the order members were added, not
    /// the order of the legal clauses. For example, п. 2.4–2.7 of приложение № 1 hold 33–36, after
    /// all of приложение № 2 (25–32). Give new members the next free number and never renumber.
    /// Newtonsoft.Json writes enums as integers by default, so a changed number would make any
    /// value already written name a different requirement. No member holds 0, so
    /// default(Требования) is a value no member names, and code switching over it must allow for
    /// that.
    /// </summary>
    public enum Требования
    {
        /// <summary>
        /// Each member's readable wording sits in its Description attribute, not in the identifier.
        /// Editing that text changes only what is shown, while the number, which is what gets
        /// written, stays the same.
        /// </summary>
        [Mirivex.Clr.Standard.Description("Требования, предъявляемые к участникам закупки и предусмотренные ч. 1 ст. 31 Закона № 44-ФЗ")]
        ЕдиныеТребования = 1,
        /// <summary>
        /// Members 2 to 5 cite пункты 4, 1, 2 and 3 of ч. 2 ст. 31 in that order, so sorting by
        /// value does not sort by clause: п. 1 is НаличиеФинРесурсов (3) while п. 4 is
        /// НаличиеСпециалистов (2).
        /// </summary>
        [Mirivex.Clr.Standard.Description("Требование о наличии необходимого количества специалистов и иных работников определенного уровня квалификации для исполнения контракта (в соответствии с пунктом 4 части 2 Статьи 31 Федерального закона № 44-ФЗ)")]
        НаличиеСпециалистов = 2,
        [Mirivex.Clr.Standard.Description("Требование о наличии финансовых ресурсов для исполнения контракта (в соответствии с пунктом 1 части 2 Статьи 31 Федерального закона № 44-ФЗ)")]
        НаличиеФинРесурсов = 3,
        [Mirivex.Clr.Standard.Description("Требование о наличии на праве собственности или ином законном основании оборудования и других материальных ресурсов для исполнения контракта (в соответствии с пунктом 2 части 2 Статьи 31 Федерального закона № 44-ФЗ)")]
        НаличиеОборудования = 4,
        [Mirivex.Clr.Standard.Description("Требование о наличии опыта работы, связанного с предметом контракта, и деловой репутации (в соответствии с пунктом 3 части 2 Статьи 31 Федерального закона № 44-ФЗ)")]
        НаличиеОпыта = 5,
        [Mirivex.Clr.Standard.Description("Требование об отсутствии в предусмотренном Федеральным законом № 44-ФЗ реестре недобросовестных поставщиков (подрядчиков, исполнителей) информации об участнике закупки, в том числе информации об учредителях, о членах коллегиального исполнительного органа, лице, исполняющем функции единоличного исполнительного органа участника закупки - юридического лица (в соответствии с частью 1.1 Статьи 31 Федерального закона № 44-ФЗ)")]
        ОтсутствиеВРеестреНедобросовестных = 6,
        /// <summary>
        /// Value 7 is the only member whose Description cites ст. 112 rather than ст. 30 or ст. 31,
        /// and by that text it concerns a запрос котировок.
        /// </summary>
        [Mirivex.Clr.Standard.Description("Требование о выполнении участниками запроса котировок за последние три года, предшествующие дате размещения извещения о проведении запроса котировок, работ по строительству, реконструкции, капитальному ремонту объектов капитального строительства (в соответствии с Частью 16 Статьи 112 Федерального закона № 44-ФЗ)")]
        ВыполнениеРаботВСтроительствеПоследниеТриГода = 7,
        /// <summary>
        /// ЕдиныеТребованияЧасть2 (8) and Часть2Ст31 (11) both cite ч. 2 ст. 31 with nearly the
        /// same wording, yet they are separate values. A value read back as 8 never equals 11, so
        /// code that means the clause itself must match both.
        /// </summary>
        [Mirivex.Clr.Standard.Description("Единые требования к участникам (в соответствии с частью 2 Статьи 31 Федерального закона № 44-ФЗ)")]
        ЕдиныеТребованияЧасть2 = 8,
        /// <summary>
        /// СМПиСОНО is 9 here but 3 in ТипКонтроляПо44фз, so an integer cast between the two enums
        /// lands on a different member, and 9 has no member at all in ТипКонтроляПо44фз, whose
        /// values run 0 to 3.
        /// </summary>
        [Mirivex.Clr.Standard.Description("Участники закупки могут быть только субъектами малого предпринимательства или социально ориентированными некоммерческими организациями (в соответствии с частью 3  статьи 30 Федерального закона № 44-ФЗ)")]
        СМПиСОНО = 9,
        [Mirivex.Clr.Standard.Description("Требование к поставщику (подрядчику, исполнителю), не являющемуся СМП, о привлечении к исполнению контракта субподрядчиков, соисполнителей из числа СМП и СОНО в соответствии с ч. 5 ст. 30 Закона № 44 ФЗ")]
        ПривлекающимСМП = 10,
        [Mirivex.Clr.Standard.Description("Требования к участникам закупок в соответствии с частью 2 статьи 31 Федерального закона № 44-ФЗ")]
        Часть2Ст31 = 11,
        /// <summary>
        /// Values 12 to 24 cover п. 1 to п. 7 of приложение № 1 in clause order, sub-clauses
        /// included: 1, 1.1, 1.2, 1.3, 2, 2.1, 2.2, 2.3, 3, and so on up to п. 7 at 24. Later
        /// sub-clauses of the same appendix have numbers past 32 instead of sitting in this run.
        /// </summary>
        [Mirivex.Clr.Standard.Description("Требования в соответствии с п. 1 приложения №1 ПП РФ № 99")]
        Пункт1Пр1ППРФ99 = 12,
        [Mirivex.Clr.Standard.Description("Требования в соответствии с п. 1.1 приложения №1 ПП РФ № 99")]
        Пункт11Пр1ППРФ99 = 13,
        [Mirivex.Clr.Standard.Description("Требования в соответствии с п. 1.2 приложения №1 ПП РФ № 99")]
        Пункт12Пр1ППРФ99 = 14,
        [Mirivex.Clr.Standard.Description("Требования в соответствии с п. 1.3 приложения №1 ПП РФ № 99")]
        Пункт13Пр1ППРФ99 = 15,
        [Mirivex.Clr.Standard.Description("Требования в соответствии с п. 2 приложения №1 ПП РФ № 99")]
        Пункт2Пр1ППРФ99 = 16,
        [Mirivex.Clr.Standard.Description("Требования в соответствии с п. 2.1 приложения №1 ПП РФ № 99")]
        Пункт21Пр1ППРФ99 = 17,
        [Mirivex.Clr.Standard.Description("Требования в соответствии с п. 2.2 приложения №1 ПП РФ № 99")]
        Пункт22Пр1ППРФ99 = 18,
        [Mirivex.Clr.Standard.Description("Требования в соответствии с п. 2.3 приложения №1 ПП РФ № 99")]
        Пункт23Пр1ППРФ99 = 19,
        [Mirivex.Clr.Standard.Description("Требования в соответствии с п. 3 приложения №1 ПП РФ № 99")]
        Пункт3Пр1ППРФ99 = 20,
        [Mirivex.Clr.Standard.Description("Требования в соответствии с п. 4 приложения №1 ПП РФ № 99")]
        Пункт4Пр1ППРФ99 = 21,
        [Mirivex.Clr.Standard.Description("Требования в соответствии с п. 5 приложения №1 ПП РФ № 99")]
        Пункт5Пр1ППРФ99 = 22,
        [Mirivex.Clr.Standard.Description("Требования в соответствии с п. 6 приложения №1 ПП РФ № 99")]
        Пункт6Пр1ППРФ99 = 23,
        [Mirivex.Clr.Standard.Description("Требования в соответствии с п. 7 приложения №1 ПП РФ № 99")]
        Пункт7Пр1ППРФ99 = 24,
        /// <summary>
        /// Values 25 to 32 map п. 1 to п. 8 of приложение № 2 one to one, so п. n is n + 24. For
        /// example, п. 5 is Пункт5Пр2ППРФ99, 29.
        /// </summary>
        [Mirivex.Clr.Standard.Description("Требования в соответствии с п. 1 приложения №2 ПП РФ № 99")]
        Пункт1Пр2ППРФ99 = 25,
        [Mirivex.Clr.Standard.Description("Требования в соответствии с п. 2 приложения №2 ПП РФ № 99")]
        Пункт2Пр2ППРФ99 = 26,
        [Mirivex.Clr.Standard.Description("Требования в соответствии с п. 3 приложения №2 ПП РФ № 99")]
        Пункт3Пр2ППРФ99 = 27,
        [Mirivex.Clr.Standard.Description("Требования в соответствии с п. 4 приложения №2 ПП РФ № 99")]
        Пункт4Пр2ППРФ99 = 28,
        [Mirivex.Clr.Standard.Description("Требования в соответствии с п. 5 приложения №2 ПП РФ № 99")]
        Пункт5Пр2ППРФ99 = 29,
        [Mirivex.Clr.Standard.Description("Требования в соответствии с п. 6 приложения №2 ПП РФ № 99")]
        Пункт6Пр2ППРФ99 = 30,
        [Mirivex.Clr.Standard.Description("Требования в соответствии с п. 7 приложения №2 ПП РФ № 99")]
        Пункт7Пр2ППРФ99 = 31,
        [Mirivex.Clr.Standard.Description("Требования в соответствии с п. 8 приложения №2 ПП РФ № 99")]
        Пункт8Пр2ППРФ99 = 32,
        [Mirivex.Clr.Standard.Description("Требования в соответствии с п. 2.4 приложения № 1 ПП РФ № 99")]
        Пункт24Пр1ППРФ99 = 33,
        [Mirivex.Clr.Standard.Description("Требования в соответствии с п. 2.5 приложения № 1 ПП РФ № 99")]
        Пункт25Пр1ППРФ99 = 34,
        [Mirivex.Clr.Standard.Description("Требования в соответствии с п. 2.6 приложения № 1 ПП РФ № 99")]
        Пункт26Пр1ППРФ99 = 35,
        [Mirivex.Clr.Standard.Description("Требования в соответствии с п. 2.7 приложения № 1 ПП РФ № 99")]
        Пункт27Пр1ППРФ99 = 36,
        /// <summary>
        /// Value 37 cites п. 1 of ч. 1 ст. 31, a single clause within the part that
        /// ЕдиныеТребования (1) cites as a whole. Both values exist side by side as single choices,
        /// so holding 1 does not imply 37 or the reverse.
        /// </summary>
        [Mirivex.Clr.Standard.Description("Требование к участникам закупок в соответствии с п. 1 ч. 1 ст. 31 Закона № 44-ФЗ")]
        Пункт1Часть1Статья31Закон44_TU1131 = 37,
        /// <summary>
        /// Value 38 cites ч. 2.1 ст. 31, a different part from the ч. 2 cited by 8 and 11, so it is
        /// not interchangeable with them.
        /// </summary>
        [Mirivex.Clr.Standard.Description("Требования к участникам закупок в соответствии с частью 2.1 статьи 31 Федерального закона № 44-ФЗ")]
        Часть21Статья31Закон44_ETP44312 = 38,
        /// <summary>
        /// п. 6.1 of приложение № 1 is 39, far from п. 6 at 23, so sorting by value puts it after
        /// п. 7 (24) and п. 2.7 (36). Keep an explicit ordering wherever clause order matters.
        /// </summary>
        [Mirivex.Clr.Standard.Description("Требования в соответствии с п. 6.1 приложения № 1 ПП РФ № 99")]
        Пункт61Пр1ППРФ99 = 39,
        /// <summary>
        /// п. 8 and п. 9 of приложение № 1 continue at 40 and 41, after п. 7 at 24 and п. 6.1 at
        /// 39.
        /// </summary>
        [Mirivex.Clr.Standard.Description("Требования в соответствии с п. 8 приложения № 1 ПП РФ № 99")]
        Пункт8Пр1ППРФ99 = 40,
        [Mirivex.Clr.Standard.Description("Требования в соответствии с п. 9 приложения № 1 ПП РФ № 99")]
        Пункт9Пр1ППРФ99 = 41,
        [Mirivex.Clr.Standard.Description("Требования в соответствии с позицией 1 раздела I приложения к ПП РФ от 29.12.2021 № 2571")]
        ПП2571Позиция1 = 42,
        [Mirivex.Clr.Standard.Description("Требования в соответствии с позицией 2 раздела I приложения к ПП РФ от 29.12.2021 № 2571")]
        ПП2571Позиция2 = 43,
        [Mirivex.Clr.Standard.Description("Требования в соответствии с позицией 3 раздела I приложения к ПП РФ от 29.12.2021 № 2571")]
        ПП2571Позиция3 = 44,
        [Mirivex.Clr.Standard.Description("Требования в соответствии с позицией 4 раздела I приложения к ПП РФ от 29.12.2021 № 2571")]
        ПП2571Позиция4 = 45,
        [Mirivex.Clr.Standard.Description("Требования в соответствии с позицией 5 раздела I приложения к ПП РФ от 29.12.2021 № 2571")]
        ПП2571Позиция5 = 46,
        [Mirivex.Clr.Standard.Description("Требования в соответствии с позицией 6 раздела II приложения к ПП РФ от 29.12.2021 № 2571")]
        ПП2571Позиция6 = 47,
        [Mirivex.Clr.Standard.Description("Требования в соответствии с позицией 7 раздела II приложения к ПП РФ от 29.12.2021 № 2571")]
        ПП2571Позиция7 = 48,
        [Mirivex.Clr.Standard.Description("Требования в соответствии с позицией 8 раздела II приложения к ПП РФ от 29.12.2021 № 2571")]
        ПП2571Позиция8 = 49,
        [Mirivex.Clr.Standard.Description("Требования в соответствии с позицией 9 раздела II приложения к ПП РФ от 29.12.2021 № 2571")]
        ПП2571Позиция9 = 50,
        [Mirivex.Clr.Standard.Description("Требования в соответствии с позицией 10 раздела II приложения к ПП РФ от 29.12.2021 № 2571")]
        ПП2571Позиция10 = 51,
        [Mirivex.Clr.Standard.Description("Требования в соответствии с позицией 11 раздела II приложения к ПП РФ от 29.12.2021 № 2571")]
        ПП2571Позиция11 = 52,
        [Mirivex.Clr.Standard.Description("Требования в соответствии с позицией 12 раздела II приложения к ПП РФ от 29.12.2021 № 2571")]
        ПП2571Позиция12 = 53,
        [Mirivex.Clr.Standard.Description("Требования в соответствии с позицией 13 раздела II приложения к ПП РФ от 29.12.2021 № 2571")]
        ПП2571Позиция13 = 54,
        [Mirivex.Clr.Standard.Description("Требования в соответствии с позицией 14 раздела II приложения к ПП РФ от 29.12.2021 № 2571")]
        ПП2571Позиция14 = 55,
        [Mirivex.Clr.Standard.Description("Требования в соответствии с позицией 15 раздела II приложения к ПП РФ от 29.12.2021 № 2571")]
        ПП2571Позиция15 = 56,
        [Mirivex.Clr.Standard.Description("Требования в соответствии с позицией 16 раздела II приложения к ПП РФ от 29.12.2021 № 2571")]
        ПП2571Позиция16 = 57,
        [Mirivex.Clr.Standard.Description("Требования в соответствии с позицией 17 раздела III приложения к ПП РФ от 29.12.2021 № 2571")]
        ПП2571Позиция17 = 58,
        [Mirivex.Clr.Standard.Description("Требования в соответствии с позицией 18 раздела III приложения к ПП РФ от 29.12.2021 № 2571")]
        ПП2571Позиция18 = 59,
        [Mirivex.Clr.Standard.Description("Требования в соответствии с позицией 19 раздела IV приложения к ПП РФ от 29.12.2021 № 2571")]
        ПП2571Позиция19 = 60,
        [Mirivex.Clr.Standard.Description("Требования в соответствии с позицией 20 раздела IV приложения к ПП РФ от 29.12.2021 № 2571")]
        ПП2571Позиция20 = 61,
        [Mirivex.Clr.Standard.Description("Требования в соответствии с позицией 21 раздела IV приложения к ПП РФ от 29.12.2021 № 2571")]
        ПП2571Позиция21 = 62,
        [Mirivex.Clr.Standard.Description("Требования в соответствии с позицией 22 раздела IV приложения к ПП РФ от 29.12.2021 № 2571")]
        ПП2571Позиция22 = 63,
        [Mirivex.Clr.Standard.Description("Требования в соответствии с позицией 23 раздела IV приложения к ПП РФ от 29.12.2021 № 2571")]
        ПП2571Позиция23 = 64,
        [Mirivex.Clr.Standard.Description("Требования в соответствии с позицией 24 раздела V приложения к ПП РФ от 29.12.2021 № 2571")]
        ПП2571Позиция24 = 65,
        [Mirivex.Clr.Standard.Description("Требования в соответствии с позицией 25 раздела V приложения к ПП РФ от 29.12.2021 № 2571")]
        ПП2571Позиция25 = 66,
        [Mirivex.Clr.Standard.Description("Требования в соответствии с позицией 26 раздела V приложения к ПП РФ от 29.12.2021 № 2571")]
        ПП2571Позиция26 = 67,
        [Mirivex.Clr.Standard.Description("Требования в соответствии с позицией 27 раздела V приложения к ПП РФ от 29.12.2021 № 2571")]
        ПП2571Позиция27 = 68,
        [Mirivex.Clr.Standard.Description("Требования в соответствии с позицией 28 раздела V приложения к ПП РФ от 29.12.2021 № 2571")]
        ПП2571Позиция28 = 69,
        [Mirivex.Clr.Standard.Description("Требования в соответствии с позицией 29 раздела V приложения к ПП РФ от 29.12.2021 № 2571")]
        ПП2571Позиция29 = 70,
        [Mirivex.Clr.Standard.Description("Требования в соответствии с позицией 30 раздела V приложения к ПП РФ от 29.12.2021 № 2571")]
        ПП2571Позиция30 = 71,
        [Mirivex.Clr.Standard.Description("Требования в соответствии с позицией 31 раздела V приложения к ПП РФ от 29.12.2021 № 2571")]
        ПП2571Позиция31 = 72,
        [Mirivex.Clr.Standard.Description("Требования в соответствии с позицией 32 раздела VI приложения к ПП РФ от 29.12.2021 № 2571")]
        ПП2571Позиция32 = 73,
        [Mirivex.Clr.Standard.Description("Требования в соответствии с позицией 33 раздела VI приложения к ПП РФ от 29.12.2021 № 2571")]
        ПП2571Позиция33 = 74,
        [Mirivex.Clr.Standard.Description("Требования в соответствии с позицией 34 раздела VI приложения к ПП РФ от 29.12.2021 № 2571")]
        ПП2571Позиция34 = 75,
        [Mirivex.Clr.Standard.Description("Требования в соответствии с позицией 35 раздела VI приложения к ПП РФ от 29.12.2021 № 2571")]
        ПП2571Позиция35 = 76,
        [Mirivex.Clr.Standard.Description("Требования в соответствии с позицией 36 раздела VI приложения к ПП РФ от 29.12.2021 № 2571")]
        ПП2571Позиция36 = 77,
        /// <summary>
        /// ПП2571Пункт4 (78) cites a пункт of the resolution itself, not a position of its
        /// appendix. It sits between position 36 (77) and position 36.1 (79), so the n + 41 rule
        /// stops at 77 and does not give 36.1.
        /// </summary>
        [Mirivex.Clr.Standard.Description("Требования в соответствии c пунктом 4 ПП РФ от 29.12.2021 №2571")]
        ПП2571Пункт4 = 78,
        [Mirivex.Clr.Standard.Description("Требования в соответствии с позицией 36.1 раздела VI приложения к ПП РФ от 29.12.2021 № 2571")]
        ПП2571Позиция36_1 = 79,
        /// <summary>
        /// From 80 on, each Description follows the identifier split into words and cites no legal
        /// clause. The readable text for these members therefore says no more than the name does.
        /// </summary>
        [Mirivex.Clr.Standard.Description("СМП участники")]
        СМП_Участники = 80,
        [Mirivex.Clr.Standard.Description("ОУО участники с инвалидами")]
        ОУО_Участники_сИнвалидами = 81,
        [Mirivex.Clr.Standard.Description("ОУО инвалиды и инвалиды и организации")]
        ОУО_ИнвалидыИИнвалидыИОрганизации = 82,
        [Mirivex.Clr.Standard.Description("СП инвалиды или сз и 15Процентов")]
        СП_ИнвалидыИли_СзИ_15Процентов = 83,
        [Mirivex.Clr.Standard.Description("СП организации инвалидов ил сз и 80Процентов")]
        СП_ОрганизацииИнвалидовИл_СзИ_80Процентов = 84,
        [Mirivex.Clr.Standard.Description("СП инвалиды или сз и 25Процентов")]
        СП_ИнвалидыИли_СзИ_25Процентов = 85,
        [Mirivex.Clr.Standard.Description("СП организации инвалидов ил сз и 50Процентов")]
        СП_ОрганизацииИнвалидовИл_СзИ_50Процентов = 86,
        [Mirivex.Clr.Standard.Description("ОУО организации инвалидов")]
        ОУО_ОрганизацииИнвалидов = 87,
        [Mirivex.Clr.Standard.Description("ОУО организации инвалидов сааннотацией")]
        ОУО_ОрганизацииИнвалидовСааннотацией = 88,
        [Mirivex.Clr.Standard.Description("СМП заключение сз инснмалидырии 15Процентов")]
        СМП_ЗаключениеСзИнснмалидырии_15Процентов = 89,
        [Mirivex.Clr.Standard.Description("СП ОС он инвалидыиинвалидыиорганизации")]
        СП_ОСОн_Инвалидыиинвалидыиорганизации = 90,
        [Mirivex.Clr.Standard.Description("СП конкурсы собязательниму ПТ утолькосорганизациямиинвалидов")]
        СП_КонкурсыСобязательнимуПТУтолькосорганизациямиинвалидов = 91,
        [Mirivex.Clr.Standard.Description("СП конкурсы собязательниму ПТ утолькосорганизациямииз сз")]
        СП_КонкурсыСобязательнимуПТУтолькосорганизациямииз_сз = 92,
        [Mirivex.Clr.Standard.Description("СП аукционы собязательниму ПТ утолькосорганизациямиинвалидов")]
        СП_АукционыСобязательнимуПТУтолькосорганизациямиинвалидов = 93,
        [Mirivex.Clr.Standard.Description("Спрос по ценам собязательним ПТ утолько о иинвалидыи ОИ 15процентов")]
        СпросПоЦенамСобязательнимПТУтолько_ОИинвалидыиОИ_15процентов_ = 94,
        [Mirivex.Clr.Standard.Description("Спрос по ценам собязательним ПТ утолько ОИ инвалиди или сз и 15процентов")]
        СпросПоЦенамСобязательнимПТУтолько_ОИИнвалидиИли_СзИ_15процентов_ = 95,
        [Mirivex.Clr.Standard.Description("Спрос по ценам собязательним ПТ утолько о иинвалидыи ОИ 50процентов")]
        СпросПоЦенамСобязательнимПТУтолько_ОИинвалидыиОИ_50процентов_ = 96,
        [Mirivex.Clr.Standard.Description("Спрос по ценам собязательним ПТ утолько ОИ инвалиди или сз и 50процентов")]
        СпросПоЦенамСобязательнимПТУтолько_ОИИнвалидиИли_СзИ_50процентов_ = 97,
        [Mirivex.Clr.Standard.Description("ОУСЗНООСН двойной старт только организации инвалидов 15процентов")]
        ОУСЗНООСНДвойнойСтартТолькоОрганизацииИнвалидов_15процентов = 98,
        [Mirivex.Clr.Standard.Description("ОУСЗНООСН двойной старт только о иинвалидыи ОИ 15процентов")]
        ОУСЗНООСНДвойнойСтартТолько_ОИинвалидыиОИ_15процентов = 99,
        [Mirivex.Clr.Standard.Description("ОУСЗНООСН двойной старт только ОИ инвалиди или СЗИ 15процентов")]
        ОУСЗНООСНДвойнойСтартТолько_ОИИнвалидиИлиСЗИ_15процентов = 100,
        [Mirivex.Clr.Standard.Description("ОУСЗНООСН двойной старт только ОИ инвалиди или СЗИ 50процентов")]
        ОУСЗНООСНДвойнойСтартТолько_ОИИнвалидиИлиСЗИ_50процентов = 101,
        /// <summary>
        /// ОУО_ИнвалидыИИнвалидыИОрганизации15 (102) and ОУО_ИнвалидыИИнвалидыИОрганизации1 (109)
        /// share their wording with 82 except for a trailing 15 or 1. The three are distinct
        /// values, and only the number or the full text tells them apart.
        /// </summary>
        [Mirivex.Clr.Standard.Description("ОУО инвалиды и инвалиды и организации 15")]
        ОУО_ИнвалидыИИнвалидыИОрганизации15 = 102,
        [Mirivex.Clr.Standard.Description("ОУО организации инвалидов 15")]
        ОУО_ОрганизацииИнвалидов15 = 103,
        [Mirivex.Clr.Standard.Description("ОУСЗНООСН двойной старт только организации инвалидов 80процентов")]
        ОУСЗНООСНДвойнойСтартТолькоОрганизацииИнвалидов_80процентов = 104,
        [Mirivex.Clr.Standard.Description("СП ОС он инвалидыиинвалидыиорганизации 80")]
        СП_ОСОн_Инвалидыиинвалидыиорганизации_80 = 105,
        [Mirivex.Clr.Standard.Description("СП конкурсы собязательниму ПТ утолькосорганизациямиинвалидов 80")]
        СП_КонкурсыСобязательнимуПТУтолькосорганизациямиинвалидов80 = 106,
        [Mirivex.Clr.Standard.Description("СЗИ ОУСЗНООСН двойной старт только организации инвалидов 15процентов доля ИНН")]
        СЗИ_ОУСЗНООСНДвойнойСтартТолькоОрганизацииИнвалидов_15процентов_ДоляИНН = 107,
        [Mirivex.Clr.Standard.Description("СЗИ ОУСЗНООСН двойной старт только организации инвалидов 50процентов доля ИНН")]
        СЗИ_ОУСЗНООСНДвойнойСтартТолькоОрганизацииИнвалидов_50процентов_ДоляИНН = 108,
        [Mirivex.Clr.Standard.Description("ОУО инвалиды и инвалиды и организации 1")]
        ОУО_ИнвалидыИИнвалидыИОрганизации1 = 109,
        [Mirivex.Clr.Standard.Description("ОУО организации инвалидов 1")]
        ОУО_ОрганизацииИнвалидов1 = 110,
        /// <summary>
        /// Members 111, 112, 114 and 115 repeat 83 to 86 with a trailing 1, while 113 between them
        /// has no earlier twin. A range such as 111–115 therefore mixes both kinds.
        /// </summary>
        [Mirivex.Clr.Standard.Description("СП инвалиды или сз и 15Процентов 1")]
        СП_ИнвалидыИли_СзИ_15Процентов1 = 111,
        [Mirivex.Clr.Standard.Description("СП организации инвалидов ил сз и 80Процентов 1")]
        СП_ОрганизацииИнвалидовИл_СзИ_80Процентов1 = 112,
        [Mirivex.Clr.Standard.Description("Спрос по ценам собязательним ПТ утолько ОИ инвалиди или сз и 80процентов")]
        СпросПоЦенамСобязательнимПТУтолько_ОИИнвалидиИли_СзИ_80процентов_ = 113,
        [Mirivex.Clr.Standard.Description("СП инвалиды или сз и 25Процентов 1")]
        СП_ИнвалидыИли_СзИ_25Процентов1 = 114,
        [Mirivex.Clr.Standard.Description("СП организации инвалидов ил сз и 50Процентов 1")]
        СП_ОрганизацииИнвалидовИл_СзИ_50Процентов1 = 115,
        /// <summary>
        /// 116 repeats the wording of 88 with a trailing 1, and 156 and 157 add 2 and 3 to it. That
        /// wording therefore appears in four members: 88, 116, 156 and 157.
        /// </summary>
        [Mirivex.Clr.Standard.Description("ОУО организации инвалидов сааннотацией 1")]
        ОУО_ОрганизацииИнвалидовСааннотацией1 = 116,
        /// <summary>
        /// Values 117 to 126 form the КП group. Their wordings match ОУО and СП members above under
        /// the КП prefix; for example, 118 and 87 both read организации инвалидов.
        /// </summary>
        [Mirivex.Clr.Standard.Description("КП инвалиды инвалиды и организации")]
        КП_ИнвалидыИнвалидыИОрганизации = 117,
        [Mirivex.Clr.Standard.Description("КП организации инвалидов")]
        КП_ОрганизацииИнвалидов = 118,
        [Mirivex.Clr.Standard.Description("КП инвалиды или сз и 25Процентов")]
        КП_ИнвалидыИли_СзИ_25Процентов = 119,
        [Mirivex.Clr.Standard.Description("КП организации инвалидов ил сз и 50Процентов")]
        КП_ОрганизацииИнвалидовИл_СзИ_50Процентов = 120,
        [Mirivex.Clr.Standard.Description("КП организации инвалидов сааннотацией")]
        КП_ОрганизацииИнвалидовСааннотацией = 121,
        [Mirivex.Clr.Standard.Description("КП инвалиды инвалиды и организации 15")]
        КП_ИнвалидыИнвалидыИОрганизации15 = 122,
        [Mirivex.Clr.Standard.Description("КП организации инвалидов 15")]
        КП_ОрганизацииИнвалидов15 = 123,
        [Mirivex.Clr.Standard.Description("КП инвалиды или сз и 15Процентов")]
        КП_ИнвалидыИли_СзИ_15Процентов = 124,
        [Mirivex.Clr.Standard.Description("КП организации инвалидов ил сз и 80Процентов")]
        КП_ОрганизацииИнвалидовИл_СзИ_80Процентов = 125,
        [Mirivex.Clr.Standard.Description("КП организации инвалидов сааннотацией 1")]
        КП_ОрганизацииИнвалидовСааннотацией1 = 126,
        /// <summary>
        /// Values 127 to 133 repeat the ОУСЗНООСН wordings of 98 to 101 and 104 under the АУСЗНООСН
        /// prefix. They add two 80-percent variants, 132 and 133, that have no twin in that earlier
        /// group.
        /// </summary>
        [Mirivex.Clr.Standard.Description("АУСЗНООСН двойной старт только организации инвалидов 15процентов")]
        АУСЗНООСНДвойнойСтартТолькоОрганизацииИнвалидов_15процентов = 127,
        [Mirivex.Clr.Standard.Description("АУСЗНООСН двойной старт только о иинвалидыи ОИ 15процентов")]
        АУСЗНООСНДвойнойСтартТолько_ОИинвалидыиОИ_15процентов = 128,
        [Mirivex.Clr.Standard.Description("АУСЗНООСН двойной старт только ОИ инвалиди или СЗИ 15процентов")]
        АУСЗНООСНДвойнойСтартТолько_ОИИнвалидиИлиСЗИ_15процентов = 129,
        [Mirivex.Clr.Standard.Description("АУСЗНООСН двойной старт только ОИ инвалиди или СЗИ 50процентов")]
        АУСЗНООСНДвойнойСтартТолько_ОИИнвалидиИлиСЗИ_50процентов = 130,
        [Mirivex.Clr.Standard.Description("АУСЗНООСН двойной старт только организации инвалидов 80процентов")]
        АУСЗНООСНДвойнойСтартТолькоОрганизацииИнвалидов_80процентов = 131,
        [Mirivex.Clr.Standard.Description("АУСЗНООСН двойной старт только ОИ инвалиди или сз и 80процентов")]
        АУСЗНООСНДвойнойСтартТолько_ОИИнвалидиИли_СзИ_80процентов_ = 132,
        [Mirivex.Clr.Standard.Description("АУСЗНООСН двойной старт только о иинвалидыи ОИ 80процентов")]
        АУСЗНООСНДвойнойСтартТолько_ОИинвалидыиОИ_80процентов_ = 133,
        /// <summary>
        /// Values 134 to 139 form the ОУС group. It has no organizations-only 15-percent member, so
        /// it starts at 134, о иинвалидыи ОИ 15.
        /// </summary>
        [Mirivex.Clr.Standard.Description("ОУС двойной старт только о иинвалидыи ОИ 15процентов")]
        ОУСДвойнойСтартТолько_ОИинвалидыиОИ_15процентов = 134,
        [Mirivex.Clr.Standard.Description("ОУС двойной старт только ОИ инвалиди или сз и 15процентов")]
        ОУСДвойнойСтартТолько_ОИИнвалидиИли_СзИ_15процентов = 135,
        [Mirivex.Clr.Standard.Description("ОУС двойной старт только ОИ инвалиди или сз и 50процентов")]
        ОУСДвойнойСтартТолько_ОИИнвалидиИли_СзИ_50процентов = 136,
        [Mirivex.Clr.Standard.Description("ОУС двойной старт только организации инвалидов 80процентов")]
        ОУСДвойнойСтартТолькоОрганизацииИнвалидов_80процентов = 137,
        [Mirivex.Clr.Standard.Description("ОУС двойной старт только ОИ инвалиди или сз и 80процентов")]
        ОУСДвойнойСтартТолько_ОИИнвалидиИли_СзИ_80процентов_ = 138,
        [Mirivex.Clr.Standard.Description("ОУС двойной старт только о иинвалидыи ОИ 80процентов")]
        ОУСДвойнойСтартТолько_ОИинвалидыиОИ_80процентов_ = 139,
        /// <summary>
        /// Values 140 to 145 carry the ЗК 44 prefix and mirror six of the АУСЗНООСН wordings. There
        /// is no 50-percent member in this group.
        /// </summary>
        [Mirivex.Clr.Standard.Description("ЗК 44ОУСЗНООСН двойной старт только организации инвалидов 15процентов")]
        ЗК44ОУСЗНООСНДвойнойСтартТолькоОрганизацииИнвалидов_15процентов = 140,
        [Mirivex.Clr.Standard.Description("ЗК 44ОУСЗНООСН двойной старт только о иинвалидыи ОИ 15процентов")]
        ЗК44ОУСЗНООСНДвойнойСтартТолько_ОИинвалидыиОИ_15процентов = 141,
        [Mirivex.Clr.Standard.Description("ЗК 44ОУСЗНООСН двойной старт только ОИ инвалиди или СЗИ 15процентов")]
        ЗК44ОУСЗНООСНДвойнойСтартТолько_ОИИнвалидиИлиСЗИ_15процентов = 142,
        [Mirivex.Clr.Standard.Description("ЗК 44ОУСЗНООСН двойной старт только организации инвалидов 80процентов")]
        ЗК44ОУСЗНООСНДвойнойСтартТолькоОрганизацииИнвалидов_80процентов = 143,
        [Mirivex.Clr.Standard.Description("ЗК 44ОУСЗНООСН двойной старт только ОИ инвалиди или сз и 80процентов")]
        ЗК44ОУСЗНООСНДвойнойСтартТолько_ОИИнвалидиИли__СзИ_80процентов_ = 144,
        [Mirivex.Clr.Standard.Description("ЗК 44ОУСЗНООСН двойной старт только о иинвалидыи ОИ 80процентов")]
        ЗК44ОУСЗНООСНДвойнойСтартТолько_ОИинвалидыиОИ80процентов_ = 145,
        /// <summary>
        /// Values 146 to 152 form the КОУСЗНООСН group with a set of seven: three at 15 percent,
        /// one at 50 and three at 80.
        /// </summary>
        [Mirivex.Clr.Standard.Description("КОУСЗНООСН двойной старт только организации инвалидов 15процентов")]
        КОУСЗНООСНДвойнойСтартТолькоОрганизацииИнвалидов_15процентов = 146,
        [Mirivex.Clr.Standard.Description("КОУСЗНООСН двойной старт только о иинвалидыи ОИ 15процентов")]
        КОУСЗНООСНДвойнойСтартТолько_ОИинвалидыиОИ_15процентов = 147,
        [Mirivex.Clr.Standard.Description("КОУСЗНООСН двойной старт только ОИ инвалиди или сз и 15процентов")]
        КОУСЗНООСНДвойнойСтартТолько_ОИИнвалидиИли_СзИ_15процентов = 148,
        [Mirivex.Clr.Standard.Description("КОУСЗНООСН двойной старт только ОИ инвалиди или сз и 50процентов")]
        КОУСЗНООСНДвойнойСтартТолько_ОИИнвалидиИли_СзИ_50процентов = 149,
        [Mirivex.Clr.Standard.Description("КОУСЗНООСН двойной старт только организации инвалидов 80процентов")]
        КОУСЗНООСНДвойнойСтартТолькоОрганизацииИнвалидов_80процентов = 150,
        [Mirivex.Clr.Standard.Description("КОУСЗНООСН двойной старт только ОИ инвалиди или сз и 80процентов")]
        КОУСЗНООСНДвойнойСтартТолько_ОИИнвалидиИли_СзИ_80процентов_ = 151,
        [Mirivex.Clr.Standard.Description("КОУСЗНООСН двойной старт только о иинвалидыи ОИ 80процентов")]
        КОУСЗНООСНДвойнойСтартТолько_ОИинвалидыиОИ_80процентов_ = 152,
        [Mirivex.Clr.Standard.Description("АОУСЗНООСН смалая закупка только организации инвалидов 15процентов")]
        АОУСЗНООСНСмалаяЗакупкаТолькоОрганизацииИнвалидов_15процентов = 153,
        [Mirivex.Clr.Standard.Description("Пассажирские перевозки только организации инвалидов 4Группы")]
        ПассажирскиеПеревозкиТолькоОрганизацииИнвалидов4Группы = 154,
        [Mirivex.Clr.Standard.Description("АУО участники с инвалидами")]
        АУО_Участники_сИнвалидами = 155,
        [Mirivex.Clr.Standard.Description("ОУО организации инвалидов сааннотацией 2")]
        ОУО_ОрганизацииИнвалидовСааннотацией2 = 156,
        [Mirivex.Clr.Standard.Description("ОУО организации инвалидов сааннотацией 3")]
        ОУО_ОрганизацииИнвалидовСааннотацией3 = 157,
        [Mirivex.Clr.Standard.Description("Требование по стандартам ООС")]
        ТребованиеПоСтандартамООС = 158,
        [Mirivex.Clr.Standard.Description("Невозможность исполнения ИП, СОНП")]
        НевозможностьИсполнения_ИП_СОНП = 159,
        /// <summary>
        /// 160 keeps its own number even though its Description marks it устаревшее, so values
        /// already written as 160 still read back as this member. 159 has the same wording without
        /// that mark.
        /// </summary>
        [Mirivex.Clr.Standard.Description("Невозможность исполнения ИП, СОНП (устаревшее)")]
        НевозможностьИсполнения_ИП_СОНП_Устаревшее = 160,
        [Mirivex.Clr.Standard.Description("Невозможность исполнения ИП, СОНП по решению субъекта РФ")]
        НевозможностьИсполнения_ИП_СОНП_По_Решению_Субъекта_РФ = 161,
        [Mirivex.Clr.Standard.Description("Обеспечение")]
        Обеспечение = 162,
        [Mirivex.Clr.Standard.Description("Локализация")]
        Локализация = 163,
        /// <summary>
        /// 164 is the highest value, and the values run from 1 to 164 with no gaps, so the next
        /// free number is 165. The trailing comma lets a new member be appended by adding one line.
        /// </summary>
        [Mirivex.Clr.Standard.Description("Заочная закупка")]
        Заочная_закупка = 164,
    }
    /// <summary>
    /// Numbering here starts at 0, so default(Требования223Enum) is НеВключениеВПланЗакупки, and an
    /// unset field cannot be told apart from that choice. ПривлекающимСМП and
    /// ОтсутствиеВРеестреНедобросовестных reuse names from Требования but with other numbers (2
    /// against 10, 3 against 6). Casting one enum to the other by integer value therefore lands on
    /// the wrong member; map by member instead.
    /// </summary>
    public enum Требования223Enum
    {
        НеВключениеВПланЗакупки = 0,
        ТолькоСмпИСсп = 1,
        ПривлекающимСМП = 2,
        ОтсутствиеВРеестреНедобросовестных = 3,
        ОГРН = 4,
        КПП = 5,
        ЮридическийАдрес = 6,
        /// <summary>
        /// 7 is the highest value here, so a new member would take 8. This enum counts from 0,
        /// while Требования counts from 1.
        /// </summary>
        КалендарныйПланЗакупокОтКоммерческихЗакупокИЗакупокМеждуСубъектамиЕстественныхМонополий = 7,
    }
    /// <summary>
    /// This filter has only two values: everything, or the reporting year alone. It carries no year
    /// of its own, so the year meant by ТолькоОтчетныйГод must come from the query that applies the
    /// filter.
    /// </summary>
    public enum ФильтрВыплат
    {
        /// <summary>
        /// Все is 0 in every filter enum in this namespace, so a default or unset filter value
        /// selects everything. Keep Все at 0 in any new filter enum so this holds.
        /// </summary>
        Все = 0,
        ТолькоОтчетныйГод = 1,
    }
    public enum ФильтрЗаявок
    {
        Все = 0,
        /// <summary>
        /// These values are single choices, not flags. Недопущенные (1) and the specific rejection
        /// reasons (2–5) are separate values, so one filter value cannot combine several reasons.
        /// </summary>
        Недопущенные = 1,
        НедопущенныеПоПричинеНесоответствияДокументации = 2,
        НедопущенныеПоПричинеНевнесенияОбеспечения = 3,
        НедопущенныеПоПричинеНесоответствияЗакону = 4,
        НедопущенныеПоПричинеНесоответствияДокументацииПоСМП = 5,
        /// <summary>
        /// Отозванные (6) through Победившие (9) are outcomes rather than rejection reasons.
        /// Because a filter is one value, it cannot ask for Допущенные and Победившие together, and
        /// any overlap between them is settled by the code that applies the filter.
        /// </summary>
        Отозванные = 6,
        Допущенные = 7,
        Неявившиеся = 8,
        Победившие = 9,
    }
    /// <summary>
    /// Each value from 1 to 4 picks one supplier category, and no value stands for a combination of
    /// categories.
    /// </summary>
    public enum ФильтрПоставщиков
    {
        Все = 0,
        Тюрьма = 1,
        Инвалиды = 2,
        СМП = 3,
        Физлица = 4,
    }
    /// <summary>
    /// Besides Все, this holds ten outcome filters whose names overlap. 1 covers уклонение или
    /// отказ, 2 covers only уклонение, and 8 says no contract will be signed without naming a
    /// cause. The enum itself defines no nesting among them.
    /// </summary>
    public enum ФильтрПроведенияЗакупки
    {
        Все = 0,
        ДоговорЗаключенНеБудетПоПричинеУклоненияИлиОтказа = 1,
        ДоговорЗаключенНеБудетПоПричинеУклонения = 2,
        Несостоялась = 3,
        /// <summary>
        /// 4 and 5 both describe a procedure that did not take place and produced no contract; 4
        /// adds the condition that no bid was admitted.
        /// </summary>
        НесостоялсяБезДопущенныхЗаявокИДоговорНеЗаключенИНеБудет = 4,
        НесостоялсяДоговорНеЗаключенИНеБудет = 5,
        ПоданаОднаЗаявка = 6,
        ДоговорБудетЗаключенСЕдинственнойДопущеннойЗаявкой = 7,
        ДоговорЗаключенНеБудет = 8,
        Состоялась = 9,
        /// <summary>
        /// Несостоялась (3) and Состоялась (9) are the two plain outcomes, and Отменена (10) is a
        /// separate value from both.
        /// </summary>
        Отменена = 10,
    }
    public enum ФильтрПроисхождения
    {
        /// <summary>
        /// Values are single choices, not combinable flags, so one filter value selects one origin.
        /// </summary>
        Все = 0,
        /// <summary>
        /// Value 1 selects foreign goods as a whole, and values 2 to 6 each name one country.
        /// Because Иностранные is a value of its own, whether it covers 3 to 6 is up to the code
        /// that applies the filter.
        /// </summary>
        ИностранныеТовары = 1,
        РоссийскиеТовары = 2,
        БелорусскиеТовары = 3,
        КазахстанскиеТовары = 4,
        КиргизскиеТовары = 5,
        АрмянскиеТовары = 6,
    }
}
namespace Costs.Domain.Caculators
{
    /// <summary>
    /// The calculator is itself the sequence of special purchases it covers. Each narrowing
    /// property returns another calculator of the same shape, so narrowings can be chained, and
    /// every result still offers Сумма and both per-code dictionaries for just its own subset.
    /// </summary>
    public interface IОсобыеЗакупкиCalculator : System.Collections.Generic.IEnumerable<Costs.Domain.ПГ20.ОсобаяЗакупкаПланаГрафикаЗакупок>, System.Collections.IEnumerable
    {
        /// <summary>
        /// МалыйОбъемДо300 and МалыйОбъемДо600 are two separate narrowings. Nothing in this
        /// contract makes them disjoint, so adding their Сумма values is not known to avoid
        /// counting a purchase twice.
        /// </summary>
        IОсобыеЗакупкиCalculator МалыйОбъемДо300 { get; }
        IОсобыеЗакупкиCalculator МалыйОбъемДо600 { get; }
        /// <summary>
        /// Each narrowing is a get-only property, so reading it is the whole call. For example,
        /// reading СлужебнаяКомандировка and then СуммыПоКБК gives per-code sums over business-trip
        /// purchases only.
        /// </summary>
        IОсобыеЗакупкиCalculator УслугиПоРемонтуПомещений { get; }
        IОсобыеЗакупкиCalculator СлужебнаяКомандировка { get; }
        IОсобыеЗакупкиCalculator ПреподавательскиеУслуги { get; }
        IОсобыеЗакупкиCalculator ОбработкаСтатистическихДанных { get; }
        /// <summary>
        /// Keys are strings and values are decimal sums. The type is Dictionary rather than a
        /// read-only interface, so a caller holding it can add or remove entries; whether such
        /// edits reach later reads is not fixed by this contract.
        /// </summary>
        System.Collections.Generic.Dictionary<string, decimal> СуммыПоКБК { get; }
        /// <summary>
        /// One string-keyed dictionary serves both КОСГУ and КВР codes, so the key type gives no
        /// typed way to tell the two kinds apart.
        /// </summary>
        System.Collections.Generic.Dictionary<string, decimal> СуммыПоКОСГУилиКВР { get; }
        decimal Сумма { get; }
    }
    /// <summary>
    /// Every total is returned as decimal, so money amounts stay in decimal arithmetic.
    /// </summary>
    public interface IСуммаCalculator
    {
        /// <summary>
        /// Every method takes a concrete List rather than IEnumerable, so callers holding an array
        /// or a query must build a List before calling.
        /// </summary>
        decimal НачальнаяСуммаДоговора(System.Collections.Generic.List<Costs.Domain.Контракты.Контракт> контракты);
        decimal СуммаРасторжения(System.Collections.Generic.List<Costs.Domain.Контракты.Контракт> контракты);
        decimal НачальнаяСуммаЗакупки(System.Collections.Generic.List<Costs.Domain.Закупки.Закупка> закупки);
        /// <summary>
        /// The period is given as plain ints, so nothing in the signature limits the quarter to
        /// 1–4. With сНачалаГода set, the names imply a span from the start of the year up to and
        /// including the quarter; for example, включительноПоКвартал 3 gives quarters 1 to 3.
        /// </summary>
        decimal СуммаИзмененияСтоимостиЗаПериод(System.Collections.Generic.List<Costs.Domain.Контракты.Контракт> контракты, int год, int включительноПоКвартал, bool сНачалаГода);
        decimal СуммаКонтрактов(System.Collections.Generic.List<Costs.Domain.Контракты.Контракт> контракты);
        /// <summary>
        /// Despite ending in ПоКонтрактам, this takes a list of purchases, as
        /// ЗапланированоВыплатитьВГодуПоЗакупкам does. The two differ in what they total for one
        /// year: planned payments with facts counted, against planned payments alone.
        /// </summary>
        decimal ЗапланированоВыплатитьСУчетомФактаВГодуПоКонтрактам(System.Collections.Generic.List<Costs.Domain.Закупки.Закупка> закупки, int год);
        decimal СуммаЗакупок(System.Collections.Generic.List<Costs.Domain.Закупки.Закупка> закупки);
        decimal ЗапланированоВыплатитьВГодуПоЗакупкам(System.Collections.Generic.List<Costs.Domain.Закупки.Закупка> закупки, int год);
    }
    /// <summary>
    /// ПГ holds 0, so default(СрезКонтроляПо44фз) is ПГ.
    /// </summary>
    public enum СрезКонтроляПо44фз
    {
        ПГ = 0,
        Извещение = 1,
        Контракт = 2,
        Оплата = 3,
        Иное = 4,
    }
    /// <summary>
    /// МалыйОбъемДо600ЕП and МалыйОбъемДо600 share the 600 limit but cite different clauses (п.4
    /// and п.5 of ч.1 ст.93), so they are two controls, not duplicates. МалыйОбъемДо600ЕП holds 0
    /// and is therefore the default value of this enum.
    /// </summary>
    public enum ТипКонтроляПо44фз
    {
        [Mirivex.Clr.Standard.Description("Малого объема до 600 т.р. (п.4 ч.1 ст.93 44-ФЗ)")]
        МалыйОбъемДо600ЕП = 0,
        [Mirivex.Clr.Standard.Description("Малого объема до 600 т.р. (п.5 ч.1 ст.93 44-ФЗ)")]
        МалыйОбъемДо600 = 1,
        /// <summary>
        /// ЗапросКотировок is the only member citing ст. 24; the others cite ст. 93 or ст. 30.
        /// </summary>
        [Mirivex.Clr.Standard.Description("Запрос котировок (п.1 ч.10 ст.24 44-ФЗ)")]
        ЗапросКотировок = 2,
        [Mirivex.Clr.Standard.Description("СМП и СО НО (п.1.1 ст.30 44-ФЗ)")]
        СМПиСОНО = 3,
    }
}
namespace Costs.Domain.Caculators.КонкурентныеПроцедуры
{
    /// <summary>
    /// GetRowsOrder is the only member here that yields stages, so a stage passed to
    /// Calculate(changedСтрока) can come from that list. Calculate() with no argument gets no hint
    /// of what changed. ResetToDefault takes and returns nothing, so it can act only on the
    /// calculator's own state.
    /// </summary>
    public interface IКонкурентныеПроцедурыCalculator
    {
        void ResetToDefault();
        System.Collections.Generic.IList<IКонкурентныеПроцедурыStage> GetRowsOrder();
        void Calculate(IКонкурентныеПроцедурыStage changedСтрока);
        void Calculate();
        /// <summary>
        /// The method takes the initial maximum price along with the procurement method, so whether
        /// a calculator applies can depend on the amount as well as the method.
        /// </summary>
        bool CanApplyForСпособЗакупки(СпособЗакупки способЗакупки, decimal нмцк, Mirivex.Clr.Standard.ValidationResult validationResult);
        string Название { get; }
    }
    /// <summary>
    /// Of all members here, only IsBold and Дата have setters. Everything else, including the flags
    /// that steer calculation and the ValidationResult, is read-only to callers.
    /// </summary>
    public interface IКонкурентныеПроцедурыStage
    {
        bool Visible { get; }
        bool IsBold { get; set; }
        bool IsUsedNewAlgorithm { get; }
        /// <summary>
        /// This flag is read-only on the stage, and the calculator's ResetToDefault is a separate
        /// call; the contract leaves any link between the two to implementations.
        /// </summary>
        bool ResetStagesToDefaultDuringCalculation { get; }
        string Название { get; }
        string ЦитатаИзЗакона { get; }
        /// <summary>
        /// This is a string rather than a flag, so a caller learns the wording of the error here,
        /// not whether the condition currently holds.
        /// </summary>
        string FromDateGreaterToDateError { get; }
        /// <summary>
        /// РазрешитьВыборДаты is read-only while Дата has a setter, so the contract itself does not
        /// stop Дата being set when this flag is false. Honouring the flag falls to the caller.
        /// </summary>
        bool РазрешитьВыборДаты { get; }
        /// <summary>
        /// Дата is the only date a caller can set. ДатаС and ДатаПо are read-only and may be null,
        /// so callers must check HasValue before comparing them.
        /// </summary>
        System.Nullable<System.DateTime> Дата { get; set; }
        System.Nullable<System.DateTime> ДатаС { get; }
        System.Nullable<System.DateTime> ДатаПо { get; }
        /// <summary>
        /// Each stage exposes its own ValidationResult, separate from the one passed into
        /// CanApplyForСпособЗакупки on the calculator.
        /// </summary>
        Mirivex.Clr.Standard.ValidationResult ValidationResult { get; }
    }
}
namespace Costs.Domain.Interfaces
{
    /// <summary>
    /// Every query takes the caller's IUnitOfWork as an argument, so callers must pass a live one
    /// on each call.
    /// </summary>
    public interface IPurchasePlan223Repository : Mirivex.Domain.IRepository<Costs.Domain.ПЗ223.ПланЗакупок223>
    {
        System.Collections.Generic.IList<Costs.Domain.ПЗ223.ПланЗакупок223> Get(АналитикаГодЗаказчикFilter filter, Mirivex.Domain.IUnitOfWork uow);
        System.Collections.Generic.IList<Costs.Domain.ПЗ223.ПланЗакупок223> GetСПланамиОплатЗаУказанныйГод(АналитикаГодЗаказчикFilter filter, Mirivex.Domain.IUnitOfWork uow);
        /// <summary>
        /// Get and GetList take the same year and customer, but Get yields one plan and GetList an
        /// IList. Code that must see every plan for the pair should use GetList.
        /// </summary>
        Costs.Domain.ПЗ223.ПланЗакупок223 Get(int год, int заказчик, Mirivex.Domain.IUnitOfWork uow);
        System.Collections.Generic.IList<Costs.Domain.ПЗ223.ПланЗакупок223> GetList(int год, int заказчик, Mirivex.Domain.IUnitOfWork uow);
        /// <summary>
        /// The result is int?, so a lookup for a year and customer can yield null, and callers must
        /// check HasValue before using it.
        /// </summary>
        int? GetId(int год, int заказчикId, Mirivex.Domain.IUnitOfWork uow);
        /// <summary>
        /// The ids come back as int?, so an element of the list can itself be null and must be
        /// checked. The overload without год takes only the customer id.
        /// </summary>
        System.Collections.Generic.IList<int?> GetIds(int год, int заказчикId, Mirivex.Domain.IUnitOfWork uow);
        System.Collections.Generic.IList<int?> GetIds(int заказчикId, Mirivex.Domain.IUnitOfWork uow);
        bool Exists(int год, int заказчик, Mirivex.Domain.IUnitOfWork uow);
        /// <summary>
        /// Here the unit of work comes first and the customer is passed as an entity, not an id.
        /// Every other lookup in this interface takes IUnitOfWork last.
        /// </summary>
        System.Collections.Generic.IEnumerable<Costs.Domain.ПЗ223.ПланЗакупок223> GetByЗаказчик(Mirivex.Domain.IUnitOfWork uow, Заказчик entity);
    }
    /// <summary>
    /// This repeats the year-and-customer methods of the 223 repository for ПланГрафикЗакупок and
    /// adds lookups of positions and special purchases by id, registry number or ППГFilter. Those
    /// added lookups take the unit of work first.
    /// </summary>
    public interface ITenderPlan20Repository : Mirivex.Domain.IRepository<Costs.Domain.ПГ20.ПланГрафикЗакупок>
    {
        System.Collections.Generic.IList<Costs.Domain.ПГ20.ПланГрафикЗакупок> Get(АналитикаГодЗаказчикFilter filter, Mirivex.Domain.IUnitOfWork uow);
        System.Collections.Generic.IList<Costs.Domain.ПГ20.ПланГрафикЗакупок> GetСПланамиОплатЗаУказанныйГод(АналитикаГодЗаказчикFilter filter, Mirivex.Domain.IUnitOfWork uow);
        Costs.Domain.ПГ20.ПланГрафикЗакупок Get(int год, int заказчик, Mirivex.Domain.IUnitOfWork uow);
        System.Collections.Generic.IList<Costs.Domain.ПГ20.ПланГрафикЗакупок> GetList(int год, int заказчик, Mirivex.Domain.IUnitOfWork uow);
        int? GetId(int год, int заказчикId, Mirivex.Domain.IUnitOfWork uow);
        /// <summary>
        /// Unlike IPurchasePlan223Repository, this GetIds finds the customer by registry number
        /// string, not by integer id, so the two repositories cannot be called interchangeably.
        /// </summary>
        System.Collections.Generic.IList<int?> GetIds(int год, string заказчикRegNum, Mirivex.Domain.IUnitOfWork uow);
        bool Exists(int год, int заказчик, Mirivex.Domain.IUnitOfWork uow);
        System.Collections.Generic.IEnumerable<Costs.Domain.ПГ20.ПланГрафикЗакупок> GetByЗаказчик(Mirivex.Domain.IUnitOfWork uow, Заказчик entity);
        /// <summary>
        /// The position is returned together with its plan, so callers get the owning plan without
        /// a second lookup.
        /// </summary>
        System.Tuple<Costs.Domain.ПГ20.ПланГрафикЗакупок, Costs.Domain.ПГ20.ПозицияПланаГрафикаЗакупок> GetПпг(Mirivex.Domain.IUnitOfWork uow, int idПпг);
        /// <summary>
        /// This registry-number lookup returns the position alone, without the plan that the
        /// id-based GetПпг pairs with it.
        /// </summary>
        Costs.Domain.ПГ20.ПозицияПланаГрафикаЗакупок GetПпгПоРеестровомуНомеру(Mirivex.Domain.IUnitOfWork uow, string реестровыйНомерПпг);
        /// <summary>
        /// As with GetПпг, the special purchase comes paired with the plan that holds it.
        /// </summary>
        System.Tuple<Costs.Domain.ПГ20.ПланГрафикЗакупок, Costs.Domain.ПГ20.ОсобаяЗакупкаПланаГрафикаЗакупок> GetОзпг(Mirivex.Domain.IUnitOfWork uow, int idozpg);
        /// <summary>
        /// Likewise, this registry-number lookup for special purchases returns no plan, unlike
        /// GetОзпг.
        /// </summary>
        Costs.Domain.ПГ20.ОсобаяЗакупкаПланаГрафикаЗакупок GetОппгПоРеестровомуНомеру(Mirivex.Domain.IUnitOfWork uow, string реестровыйНомерПпг);
        /// <summary>
        /// Two FindПозиции overloads differ in result. This one returns plan and position pairs;
        /// the one taking a registry number returns positions without their plans.
        /// </summary>
        System.Collections.Generic.IList<System.Tuple<Costs.Domain.ПГ20.ПланГрафикЗакупок, Costs.Domain.ПГ20.ПозицияПланаГрафикаЗакупок>> FindПозиции(Mirivex.Domain.IUnitOfWork uow, ППГFilter filter);
        /// <summary>
        /// FindОсобыеЗакупки mirrors the pair-returning FindПозиции: it takes the same ППГFilter,
        /// and each special purchase comes with its plan.
        /// </summary>
        System.Collections.Generic.IList<System.Tuple<Costs.Domain.ПГ20.ПланГрафикЗакупок, Costs.Domain.ПГ20.ОсобаяЗакупкаПланаГрафикаЗакупок>> FindОсобыеЗакупки(Mirivex.Domain.IUnitOfWork uow, ППГFilter filter);
        System.Collections.Generic.IList<Costs.Domain.ПГ20.ПозицияПланаГрафикаЗакупок> FindПозиции(Mirivex.Domain.IUnitOfWork uow, string ппгRegNum);
    }
    /// <summary>
    /// T must be a reference type implementing IEntity. Validate hands back a ValidationResult for
    /// the given entity, alongside the ordinary entity and dictionary operations.
    /// </summary>
    public interface IValidableEntityService<T> : IEntityService<T>, IEntityDictionaryService<T> where T : class, Mirivex.Domain.IEntity
    {
        Mirivex.Clr.Standard.ValidationResult Validate(T entity);
    }
    /// <summary>
    /// Exists takes no arguments, so it cannot ask about a particular customer id or entity.
    /// </summary>
    public interface IЗаказчикService : IEntityService<Заказчик>, IEntityDictionaryService<Заказчик>
    {
        bool Exists();
    }
    public interface IЗаказчикДляПостановлений
    {
        /// <summary>
        /// The level is nullable. A customer may carry no level, and code choosing rules by level
        /// must handle null.
        /// </summary>
        System.Nullable<Mirivex.Domain.Standard_1_2.УровеньОрганизации> УровеньОрганизации { get; }
    }
    /// <summary>
    /// This is the only service contract here that is IDisposable, so whoever obtains an instance
    /// owns it and must dispose it, for example with a using block.
    /// </summary>
    public interface IЗакупкаDtoService : System.IDisposable
    {
        /// <summary>
        /// The current year is passed in rather than read from the clock, so the caller decides
        /// which year counts as current for the query.
        /// </summary>
        System.Collections.Generic.IList<Costs.Domain.Закупки.ЗакупкаDto> GetDtoAll(ЗакупкаDtoFilter filter, Costs.Domain.Закупки.ЗакупкаDtoProperties columns, int текущийГод);
        /// <summary>
        /// Unlike the repository GetIds methods, this returns non-nullable int ids, and it accepts
        /// any IEnumerable of contract ids rather than a List.
        /// </summary>
        System.Collections.Generic.IList<int> GetЗакупкиIdsByContractIds(System.Collections.Generic.IEnumerable<int> контрактIds);
    }
    /// <summary>
    /// CostsValidate returns CostsValidationResults for a purchase, while Save returns a
    /// ЗакупкаServiceResult. The two signatures use different result types, so a caller reading
    /// both handles them separately.
    /// </summary>
    public interface IЗакупкаService : IEntityService<Costs.Domain.Закупки.Закупка>, IEntityDictionaryService<Costs.Domain.Закупки.Закупка>
    {
        System.Collections.Generic.IList<Costs.Domain.Закупки.Закупка> GetAll(ЗакупкаGetAllFilter filter);
        /// <summary>
        /// These links are fetched with the same ЗакупкаGetAllFilter as GetAll, so one filter value
        /// can drive both calls.
        /// </summary>
        System.Collections.Generic.IList<СвязьИзвещенияСПозициейПГ> GetСвязиИзвещенияСПозициейПГ(ЗакупкаGetAllFilter filter);
        /// <summary>
        /// The financing figure is computed per customer id and year, not per purchase.
        /// </summary>
        Costs.Domain.ПГ20.ИспользованоФинОбеспечениеDto CalcИспользованоФинОбеспечениеDto(int заказчикId, int year);
        Costs.Domain.СообщенияВалидации.CostsValidationResults CostsValidate(Costs.Domain.Закупки.Закупка закупка);
        /// <summary>
        /// ignoreWarnings is the only switch on Save; by its name, passing true asks Save to go on
        /// when validation gives only warnings.
        /// </summary>
        ЗакупкаServiceResult Save(Costs.Domain.Закупки.Закупка закупка, bool ignoreWarnings);
        /// <summary>
        /// Dependencies are looked up by purchase id, so the caller needs a saved purchase's id
        /// rather than the entity.
        /// </summary>
        System.Collections.Generic.IList<Mirivex.Domain.DependencyChain> GetDependencies(int id);
    }
    /// <summary>
    /// Every member is get-only, so the interface is a read-only view of a purchase. Four of its
    /// members, Контракт, ПроведениеЗакупки, ПланированиеЗакупки and Заказчик, return further
    /// ДляПостановлений interfaces rather than domain entities.
    /// </summary>
    public interface IЗакупкаДляПостановлений
    {
        bool ЗакупкаОтменена { get; }
        IКонтрактДляПостановлений Контракт { get; }
        IПроведениеЗакупкиДляПостановлений ПроведениеЗакупки { get; }
        IПланированиеЗакупкиДляПостановлений ПланированиеЗакупки { get; }
        /// <summary>
        /// Заказчик here is IЗаказчикДляПостановлений, whose only member is the nullable
        /// УровеньОрганизации. A rule that reaches the level through a purchase therefore has to
        /// handle null at that step.
        /// </summary>
        IЗаказчикДляПостановлений Заказчик { get; }
        Mirivex.Domain.Standard_1_2.ОснованиеЗаключенияКонтрактаЕП ОснованиеЗаключенияКонтрактаЕП { get; }
    }
    /// <summary>
    /// An application exposes just two bools, foreign origin and admission, with no member linking
    /// back to its purchase.
    /// </summary>
    public interface IЗаявкаДляПостановлений
    {
        bool ИзИностранныхГосударств { get; }
        bool Допущена { get; }
    }
}
