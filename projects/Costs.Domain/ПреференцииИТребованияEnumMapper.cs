/*
 * Keeps a static registry that ties each preference, requirement and restriction enum value to a
 * PreferenceBinding. Each binding records which members of a ПреференцииИТребования object hold
 * that item's flag, its numeric or text value and its comment, together with display texts and a
 * comment length limit. The static constructor fills three dictionaries once through InitMapping,
 * whose Map methods build each binding and add it under its enum key. The Get methods read an
 * instance through those bindings and produce info records for the items that are set. The Set
 * methods push info records back through the same bindings and skip keys that were never
 * registered. GetCommonInfo returns a binding's fixed display data for one key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Costs.Domain.Закупки;
using Mirivex.Clr;
using Mirivex.Clr.Standard;

namespace Costs.Domain 
{
    /// <summary>
    /// Has no instance state. Every public method works against the three dictionaries, which are
    /// filled once in the static constructor and never changed afterwards.
    /// </summary>
    public static class ПреференцииИТребованияEnumMapper
    {
        /// <summary>
        /// Maps each registered preference to its binding. GetPreferences, SetПреференции and the
        /// Преференции overload of GetCommonInfo read it.
        /// </summary>
        private static readonly Dictionary<Преференции, PreferenceBinding> preferences;
        /// <summary>
        /// Maps each registered requirement to its binding. Membership here is what
        /// GetAllТребования filters on, and what GetRequirements and SetТребования look up.
        /// </summary>
        private static readonly Dictionary<Требования, PreferenceBinding> requirements;
        /// <summary>
        /// Maps each registered restriction to its binding. It holds only the two entries added at
        /// the end of InitMapping.
        /// </summary>
        private static readonly Dictionary<Ограничения, PreferenceBinding> restrictions;

        /// <summary>
        /// The dictionaries must exist before InitMapping runs, because every Map method adds to
        /// them. If any Add inside InitMapping throws, for example on a repeated enum key, type
        /// initialization fails and every later use of the class throws
        /// TypeInitializationException.
        /// </summary>
        static ПреференцииИТребованияEnumMapper()
        {
            preferences = new Dictionary<Преференции, PreferenceBinding>();
            requirements = new Dictionary<Требования, PreferenceBinding>();
            restrictions = new Dictionary<Ограничения, PreferenceBinding>();
            // Runs once per application domain, before the first access to any member of the
            // class.
            InitMapping();
        }

        /// <summary>
        /// Registers all bindings in a fixed sequence: preferences, requirements, then
        /// restrictions. Each enum value may appear only once per dictionary, because
        /// Dictionary.Add rejects duplicate keys.
        /// </summary>
        private static void InitMapping()
        {
            // Each preference binds a flag member, a nullable int member and a string member, and
            // these are read back by GetPreferences as Value and StringValue.
            MapПреференция(Преференции.ИсправительнымКолониям,
                    x => x.ПриоритетУчреждениямУголовнойСистемы,
                    x => x.ПриоритетУчреждениямУголовнойСистемыPercent,
                    x => x.ПриоритетУчреждениямУголовнойСистемыPercentString,
                    "Учреждениям и предприятиям УИС",
                    "ст. 28 Закона 44-ФЗ");

            MapПреференция(Преференции.ОрганизациямИнвалидов,
                    x => x.ПриоритетОрганизациямИнвалидов,
                    x => x.ПриоритетОрганизациямИнвалидовPercent,
                    x => x.ПриоритетОрганизациямИнвалидовPercentString,
                    "Организациям инвалидов",
                    "ст. 29 Закона 44-ФЗ");

            MapПреференция(Преференции.ТоварамТаможенногоСоюза,
                    x => x.ПреференцииТРУизТС,
                    x => x.ПреференцииТРУизТСPercent,
                    x => x.ПреференцииТРУизТСPercentString,
                    "Предоставить преференции ТРУ, товарам из ЕАЭС (Приказ 126н)",
                    "Приказ Минфина № 126н от 04.06.2018");

            // This is the only preference registered without the numeric and text value members
            // and without a legal reference. GetCommonInfo therefore returns a null Link for it.
            MapПреференция(Преференции.РоссийскимТоварам,
                    x => x.ПриоритетТоварамРоссийскогоПроисхождения,
                    null,
                    null,
                    "Приоритет товарам российского происхождения",
                    null);

            MapПреференция(Преференции.ПреимуществоСМП,
                    x => x.ПреференцияСМПиСОНО,
                    x => x.ПреференцияСМПиСОНОPercent,
                    x => x.ПреференцияСМПиСОНОPercentString,
                    "СМП и СОНО",
                    "ст. 30 Закона 44-ФЗ");

            // Requirements bind a flag and a comment-text member. MapТребование also returns the
            // binding, so the grouped sections further down can collect bindings into lists.
            MapТребование(Требования.СМПиСОНО,
                    x => x.СМПиСОНО,
                    x => x.СМПиСОНОComment,
                    "СМП и СОНО",
                    "ст. 30 Закона 44-ФЗ");

            // This is the only mapping that passes reqValueMember, so it is the only requirement
            // configured with a decimal value member. The named argument skips MaxCommentLength,
            // which keeps its default of 2000.
            MapТребование(Требования.ПривлекающимСМП,
                    x => x.ПриоритетПривлекающимСМП,
                    x => x.ПриоритетПривлекающимСМПComment,
                    "Требование о привлечении СМП и СОНО в качестве соисполнителей, субподрядчиков для исполнения контракта",
                    "ст. 30 Закона 44-ФЗ",
                    reqValueMember: x => x.ПриоритетПривлекающимСМПPercent);

            // Here the compact description is taken from the enum's own description, so it matches
            // the Description that MapТребование sets.
            MapТребование(Требования.ЕдиныеТребования,
                    x => x.ЕдиныеТребованияКУчастникам,
                    x => x.ЕдиныеТребованияComment,
                    Требования.ЕдиныеТребования.GetDescription(),
                    "ч. 1 ст. 31 Закона 44-ФЗ");

            MapТребование(Требования.НаличиеОборудования,
                    x => x.ТребованиеОНаличииОборудования,
                    x => x.ТребованиеОНаличииОборудованияComment,
                    "Требования о наличии на праве собственности или ином законном основании оборудования и других материальных ресурсов для исполнения контракта",
                    "п. 2 ч. 2 ст. 31 Закона 44-ФЗ");

            MapТребование(Требования.НаличиеОпыта,
                    x => x.ТребованиеОНаличииОпыта,
                    x => x.ТребованиеОНаличииОпытаComment,
                    "Требования о наличии опыта работы, связанного с предметом контракта, и деловой репутации",
                    "п. 3 ч. 2 ст. 31 Закона 44-ФЗ");

            MapТребование(Требования.НаличиеФинРесурсов,
                    x => x.ТребованиеОНаличиеФинРесурсов,
                    x => x.ТребованиеОНаличиеФинРесурсовComment,
                    "Требования о наличии финансовых ресурсов для исполнения контракта",
                    "п. 1 ч. 2 ст. 31 Закона 44-ФЗ");

            MapТребование(Требования.НаличиеСпециалистов,
                    x => x.ТребованиеОНаличииСпециалистов,
                    x => x.ТребованиеОНаличииСпециалистовComment,
                    "Требования о наличии необходимого количества специалистов и иных работников определенного уровня квалификации для исполнения контракта",
                    "п. 4 ч. 2 ст. 31 Закона 44-ФЗ");

            MapТребование(Требования.ОтсутствиеВРеестреНедобросовестных,
                    x => x.ТребованиеОбОтсутствииВРеестреНедобросовестных,
                    x => x.ТребованиеОбОтсутствииВРеестреНедобросовестныхComment,
                    "Требование об отсутствии в реестре недобросовестных поставщиков",
                    "ч. 1.1 ст. 31 Закона 44-ФЗ");

            MapТребование(Требования.ВыполнениеРаботВСтроительствеПоследниеТриГода,
                    x => x.ТребованиеОВыполненииСтроительныхРабот,
                    x => x.ТребованиеОВыполненииСтроительныхРаботComment,
                    "Требование о ведении строительных работ последние три года",
                    "ч. 16 ст. 112 Закона 44-ФЗ");

            // This mapping is distinct from the Часть2Ст31 mapping that follows. Each has its own
            // enum key and its own pair of members, even though both carry the same reference
            // text.
            MapТребование(Требования.ЕдиныеТребованияЧасть2,
                    x => x.ИныеДопТребования,
                    x => x.ИныеДопТребованияComment,
                    "Единые требования к участникам (ч. 2 ст. 31)",
                    "ч. 2 ст. 31 Закона 44-ФЗ");

            // The compact description again comes from the enum description. The reference is
            // passed positionally on the same line.
            MapТребование(Требования.Часть2Ст31,
                    x => x.Часть2Ст31,
                    x => x.Часть2Ст31Comment,
                    Требования.Часть2Ст31.GetDescription(), "ч. 2 ст. 31 Закона 44-ФЗ");

            // Пр.1 ПП РФ № 99

            var requirementsSet1 =
            new List<PreferenceBinding>
            {
                MapТребование(Требования.Пункт1Пр1ППРФ99,
                    x => x.Пункт1Пр1ППРФ99,
                    x => string.Empty,
                    Требования.Пункт1Пр1ППРФ99.GetDescription(), ""),
                MapТребование(Требования.Пункт11Пр1ППРФ99,
                    x => x.Пункт11Пр1ППРФ99,
                    x => string.Empty,
                    Требования.Пункт11Пр1ППРФ99.GetDescription(), ""),
                MapТребование(Требования.Пункт12Пр1ППРФ99,
                    x => x.Пункт12Пр1ППРФ99,
                    x => string.Empty,
                    Требования.Пункт12Пр1ППРФ99.GetDescription(), ""),
                MapТребование(Требования.Пункт13Пр1ППРФ99,
                    x => x.Пункт13Пр1ППРФ99,
                    x => string.Empty,
                    Требования.Пункт13Пр1ППРФ99.GetDescription(), ""),
                MapТребование(Требования.Пункт2Пр1ППРФ99,
                    x => x.Пункт2Пр1ППРФ99,
                    x => string.Empty,
                    Требования.Пункт2Пр1ППРФ99.GetDescription(), ""),
                MapТребование(Требования.Пункт21Пр1ППРФ99,
                    x => x.Пункт21Пр1ППРФ99,
                    x => string.Empty,
                    Требования.Пункт21Пр1ППРФ99.GetDescription(), ""),
                MapТребование(Требования.Пункт22Пр1ППРФ99,
                    x => x.Пункт22Пр1ППРФ99,
                    x => string.Empty,
                    Требования.Пункт22Пр1ППРФ99.GetDescription(), ""),
                MapТребование(Требования.Пункт23Пр1ППРФ99,
                    x => x.Пункт23Пр1ППРФ99,
                    x => string.Empty,
                    Требования.Пункт23Пр1ППРФ99.GetDescription(), ""),
                MapТребование(Требования.Пункт24Пр1ППРФ99,
                    x => x.Пункт24Пр1ППРФ99,
                    x => string.Empty,
                    Требования.Пункт24Пр1ППРФ99.GetDescription(), ""),
                MapТребование(Требования.Пункт25Пр1ППРФ99,
                    x => x.Пункт25Пр1ППРФ99,
                    x => string.Empty,
                    Требования.Пункт25Пр1ППРФ99.GetDescription(), ""),
                MapТребование(Требования.Пункт26Пр1ППРФ99,
                    x => x.Пункт26Пр1ППРФ99,
                    x => string.Empty,
                    Требования.Пункт26Пр1ППРФ99.GetDescription(), ""),
                MapТребование(Требования.Пункт27Пр1ППРФ99,
                    x => x.Пункт27Пр1ППРФ99,
                    x => string.Empty,
                    Требования.Пункт27Пр1ППРФ99.GetDescription(), ""),
                MapТребование(Требования.Пункт3Пр1ППРФ99,
                    x => x.Пункт3Пр1ППРФ99,
                    x => string.Empty,
                    Требования.Пункт3Пр1ППРФ99.GetDescription(), ""),
                MapТребование(Требования.Пункт4Пр1ППРФ99,
                    x => x.Пункт4Пр1ППРФ99,
                    x => string.Empty,
                    Требования.Пункт4Пр1ППРФ99.GetDescription(), ""),
                MapТребование(Требования.Пункт5Пр1ППРФ99,
                    x => x.Пункт5Пр1ППРФ99,
                    x => string.Empty,
                    Требования.Пункт5Пр1ППРФ99.GetDescription(), ""),
                MapТребование(Требования.Пункт6Пр1ППРФ99,
                    x => x.Пункт6Пр1ППРФ99,
                    x => string.Empty,
                    Требования.Пункт6Пр1ППРФ99.GetDescription(), ""),
                MapТребование(Требования.Пункт61Пр1ППРФ99,
                    x => x.Пункт61Пр1ППРФ99,
                    x => string.Empty,
                    Требования.Пункт61Пр1ППРФ99.GetDescription(), ""),
                MapТребование(Требования.Пункт7Пр1ППРФ99,
                    x => x.Пункт7Пр1ППРФ99,
                    x => string.Empty,
                    Требования.Пункт7Пр1ППРФ99.GetDescription(), ""),
                MapТребование(Требования.Пункт8Пр1ППРФ99,
                    x => x.Пункт8Пр1ППРФ99,
                    x => string.Empty,
                    Требования.Пункт8Пр1ППРФ99.GetDescription(), ""),
                MapТребование(Требования.Пункт9Пр1ППРФ99,
                    x => x.Пункт9Пр1ППРФ99,
                    x => string.Empty,
                    Требования.Пункт9Пр1ППРФ99.GetDescription(), ""),

                // Пр.2 ПП РФ № 99
                MapТребование(Требования.Пункт1Пр2ППРФ99,
                    x => x.Пункт1Пр2ППРФ99,
                    x => string.Empty,
                    Требования.Пункт1Пр2ППРФ99.GetDescription(), ""),
                MapТребование(Требования.Пункт2Пр2ППРФ99,
                    x => x.Пункт2Пр2ППРФ99,
                    x => string.Empty,
                    Требования.Пункт2Пр2ППРФ99.GetDescription(), ""),
                MapТребование(Требования.Пункт3Пр2ППРФ99,
                    x => x.Пункт3Пр2ППРФ99,
                    x => string.Empty,
                    Требования.Пункт3Пр2ППРФ99.GetDescription(), ""),
                MapТребование(Требования.Пункт4Пр2ППРФ99,
                    x => x.Пункт4Пр2ППРФ99,
                    x => string.Empty,
                    Требования.Пункт4Пр2ППРФ99.GetDescription(), ""),
                MapТребование(Требования.Пункт5Пр2ППРФ99,
                    x => x.Пункт5Пр2ППРФ99,
                    x => string.Empty,
                    Требования.Пункт5Пр2ППРФ99.GetDescription(), ""),
                MapТребование(Требования.Пункт6Пр2ППРФ99,
                    x => x.Пункт6Пр2ППРФ99,
                    x => string.Empty,
                    Требования.Пункт6Пр2ППРФ99.GetDescription(), ""),
                MapТребование(Требования.Пункт7Пр2ППРФ99,
                    x => x.Пункт7Пр2ППРФ99,
                    x => string.Empty,
                    Требования.Пункт7Пр2ППРФ99.GetDescription(), ""),
                MapТребование(Требования.Пункт8Пр2ППРФ99,
                    x => x.Пункт8Пр2ППРФ99,
                    x => string.Empty,
                    Требования.Пункт8Пр2ППРФ99.GetDescription(), ""),
            };

            // A single cut-off value shared by both grouped sets. Items in the first set receive
            // it as their ДатаПубликацииBefore bound and items in the second set receive it as
            // their ДатаПубликацииFrom bound. The requirement overload of GetCommonInfo exposes
            // both bounds.
            var date2022 = new DateTime(2022, 1, 1);

            // Applies the Before bound to every binding collected in the first list. Requirements
            // mapped outside these lists receive neither bound. The bound is applied after the
            // items were registered, because MapТребование has no date parameter.
            requirementsSet1.ForEach(x => x.SetДатаПубликацииBefore(date2022));

            // ПП РФ № 2571
            var requirementsSet2 =
                new List<PreferenceBinding>
                {
                    MapТребование(Требования.ПП2571Позиция1,
                        x => x.ПП2571Позиция1,
                        x => string.Empty,
                        Требования.ПП2571Позиция1.GetDescription(), ""),
                    MapТребование(Требования.ПП2571Позиция2,
                        x => x.ПП2571Позиция2,
                        x => string.Empty,
                        Требования.ПП2571Позиция2.GetDescription(), ""),
                    MapТребование(Требования.ПП2571Позиция3,
                        x => x.ПП2571Позиция3,
                        x => string.Empty,
                        Требования.ПП2571Позиция3.GetDescription(), ""),
                    MapТребование(Требования.ПП2571Позиция4,
                        x => x.ПП2571Позиция4,
                        x => string.Empty,
                        Требования.ПП2571Позиция4.GetDescription(), ""),
                    MapТребование(Требования.ПП2571Позиция5,
                        x => x.ПП2571Позиция5,
                        x => string.Empty,
                        Требования.ПП2571Позиция5.GetDescription(), ""),
                    MapТребование(Требования.ПП2571Позиция6,
                        x => x.ПП2571Позиция6,
                        x => string.Empty,
                        Требования.ПП2571Позиция6.GetDescription(), ""),
                    MapТребование(Требования.ПП2571Позиция7,
                        x => x.ПП2571Позиция7,
                        x => string.Empty,
                        Требования.ПП2571Позиция7.GetDescription(), ""),
                    MapТребование(Требования.ПП2571Позиция8,
                        x => x.ПП2571Позиция8,
                        x => string.Empty,
                        Требования.ПП2571Позиция8.GetDescription(), ""),
                    MapТребование(Требования.ПП2571Позиция9,
                        x => x.ПП2571Позиция9,
                        x => string.Empty,
                        Требования.ПП2571Позиция9.GetDescription(), ""),
                    MapТребование(Требования.ПП2571Позиция10,
                        x => x.ПП2571Позиция10,
                        x => string.Empty,
                        Требования.ПП2571Позиция10.GetDescription(), ""),

                    MapТребование(Требования.ПП2571Позиция11,
                        x => x.ПП2571Позиция11,
                        x => string.Empty,
                        Требования.ПП2571Позиция11.GetDescription(), ""),
                    MapТребование(Требования.ПП2571Позиция12,
                        x => x.ПП2571Позиция12,
                        x => string.Empty,
                        Требования.ПП2571Позиция12.GetDescription(), ""),
                    MapТребование(Требования.ПП2571Позиция13,
                        x => x.ПП2571Позиция13,
                        x => string.Empty,
                        Требования.ПП2571Позиция13.GetDescription(), ""),
                    MapТребование(Требования.ПП2571Позиция14,
                        x => x.ПП2571Позиция14,
                        x => string.Empty,
                        Требования.ПП2571Позиция14.GetDescription(), ""),
                    MapТребование(Требования.ПП2571Позиция15,
                        x => x.ПП2571Позиция15,
                        x => string.Empty,
                        Требования.ПП2571Позиция15.GetDescription(), ""),
                    MapТребование(Требования.ПП2571Позиция16,
                        x => x.ПП2571Позиция16,
                        x => string.Empty,
                        Требования.ПП2571Позиция16.GetDescription(), ""),
                    MapТребование(Требования.ПП2571Позиция17,
                        x => x.ПП2571Позиция17,
                        x => string.Empty,
                        Требования.ПП2571Позиция17.GetDescription(), ""),
                    MapТребование(Требования.ПП2571Позиция18,
                        x => x.ПП2571Позиция18,
                        x => string.Empty,
                        Требования.ПП2571Позиция18.GetDescription(), ""),
                    MapТребование(Требования.ПП2571Позиция19,
                        x => x.ПП2571Позиция19,
                        x => string.Empty,
                        Требования.ПП2571Позиция19.GetDescription(), ""),
                    MapТребование(Требования.ПП2571Позиция20,
                        x => x.ПП2571Позиция20,
                        x => string.Empty,
                        Требования.ПП2571Позиция20.GetDescription(), ""),
                    MapТребование(Требования.ПП2571Позиция21,
                        x => x.ПП2571Позиция21,
                        x => string.Empty,
                        Требования.ПП2571Позиция21.GetDescription(), ""),
                    MapТребование(Требования.ПП2571Позиция22,
                        x => x.ПП2571Позиция22,
                        x => string.Empty,
                        Требования.ПП2571Позиция22.GetDescription(), ""),
                    MapТребование(Требования.ПП2571Позиция23,
                        x => x.ПП2571Позиция23,
                        x => string.Empty,
                        Требования.ПП2571Позиция23.GetDescription(), ""),
                    MapТребование(Требования.ПП2571Позиция24,
                        x => x.ПП2571Позиция24,
                        x => string.Empty,
                        Требования.ПП2571Позиция24.GetDescription(), ""),
                    MapТребование(Требования.ПП2571Позиция25,
                        x => x.ПП2571Позиция25,
                        x => string.Empty,
                        Требования.ПП2571Позиция25.GetDescription(), ""),

                    MapТребование(Требования.ПП2571Позиция26,
                        x => x.ПП2571Позиция26,
                        x => string.Empty,
                        Требования.ПП2571Позиция26.GetDescription(), ""),
                    MapТребование(Требования.ПП2571Позиция27,
                        x => x.ПП2571Позиция27,
                        x => string.Empty,
                        Требования.ПП2571Позиция27.GetDescription(), ""),
                    MapТребование(Требования.ПП2571Позиция28,
                        x => x.ПП2571Позиция28,
                        x => string.Empty,
                        Требования.ПП2571Позиция28.GetDescription(), ""),
                    MapТребование(Требования.ПП2571Позиция29,
                        x => x.ПП2571Позиция29,
                        x => string.Empty,
                        Требования.ПП2571Позиция29.GetDescription(), ""),
                    MapТребование(Требования.ПП2571Позиция30,
                        x => x.ПП2571Позиция30,
                        x => string.Empty,
                        Требования.ПП2571Позиция30.GetDescription(), ""),
                    MapТребование(Требования.ПП2571Позиция31,
                        x => x.ПП2571Позиция31,
                        x => string.Empty,
                        Требования.ПП2571Позиция31.GetDescription(), ""),
                    MapТребование(Требования.ПП2571Позиция32,
                        x => x.ПП2571Позиция32,
                        x => string.Empty,
                        Требования.ПП2571Позиция32.GetDescription(), ""),
                    MapТребование(Требования.ПП2571Позиция33,
                        x => x.ПП2571Позиция33,
                        x => string.Empty,
                        Требования.ПП2571Позиция33.GetDescription(), ""),
                    MapТребование(Требования.ПП2571Позиция34,
                        x => x.ПП2571Позиция34,
                        x => string.Empty,
                        Требования.ПП2571Позиция34.GetDescription(), ""),
                    MapТребование(Требования.ПП2571Позиция35,
                        x => x.ПП2571Позиция35,
                        x => string.Empty,
                        Требования.ПП2571Позиция35.GetDescription(), ""),
                    MapТребование(Требования.ПП2571Позиция36,
                        x => x.ПП2571Позиция36,
                        x => string.Empty,
                        Требования.ПП2571Позиция36.GetDescription(), ""),

                    MapТребование(Требования.ПП2571Пункт4,
                        x => x.ПП2571Пункт4,
                        x => string.Empty,
                        Требования.ПП2571Пункт4.GetDescription(), ""),
                    MapТребование(Требования.ПП2571Позиция36_1,
                        x => x.ПП2571Позиция36_1,
                        x => string.Empty,
                        Требования.ПП2571Позиция36_1.GetDescription(), ""),
                };

            // Applies the From bound to every binding in the second list. Any new item of that
            // group must be added inside the list initializer to receive the bound.
            requirementsSet2.ForEach(x => x.SetДатаПубликацииFrom(date2022));

            // This mapping and the next are registered outside both lists, so they carry no
            // publication date bound and have an empty reference. Unlike the list items, they do
            // bind a comment member.
            MapТребование(Требования.Пункт1Часть1Статья31Закон44_TU1131,
                x => x.Пункт1Часть1Статья31Закон44_TU1131,
                x => x.Пункт1Часть1Статья31Закон44_TU1131Comment,
                Требования.Пункт1Часть1Статья31Закон44_TU1131.GetDescription(), "");

            MapТребование(Требования.Часть21Статья31Закон44_ETP44312,
                x => x.Часть21Статья31Закон44_ETP44312,
                x => x.Часть21Статья31Закон44_ETP44312Comment,
                Требования.Часть21Статья31Закон44_ETP44312.GetDescription(), "");

            // Restrictions bind a flag and a comment member. This one uses the same two members as
            // the СМПиСОНО requirement, so GetRequirements and GetRestrictions both read the same
            // flag and comment for it.
            MapОграничение(Ограничения.СМП,
                x => x.СМПиСОНО,
                x => x.СМПиСОНОComment,
                "СМП и СОНО",
                "ст. 30 Закона 44-ФЗ");

            // The last registration. After it, the restrictions dictionary holds exactly two keys.
            MapОграничение(Ограничения.ЗапретНаИностранныеТовары,
                x => x.ЗапретНаИностранныеТовары,
                x => x.ЗапретНаИностранныеТоварыComment,
                "Национальный режим по ст. 14 44-ФЗ",
                "ст. 14 Закона 44-ФЗ");
        }

        /// <summary>
        /// Lists the requirement enum values in the order Enum.GetValues returns them, which is
        /// ordered by underlying value, and keeps only those registered in InitMapping. The Where
        /// is deferred, so the dictionary is checked at enumeration time.
        /// </summary>
        public static IEnumerable<Требования> GetAllТребования()
        {
            return ((Требования[])Enum.GetValues(typeof(Требования))).Where(x => requirements.ContainsKey(x));
        }

        /// <summary>
        /// Shared by all three Map methods to store the fixed display data on a binding. The
        /// parameter named MaxCommentLength is the per-item comment limit that the requirement
        /// overload of GetCommonInfo later reports.
        /// </summary>
        private static void Assign(
            PreferenceBinding binding,
            string compactDescription, 
            string link,
            int MaxCommentLength)
        {
            binding.CompactDescription = compactDescription;
            binding.Link = link;
            binding.MaxCommentLength = MaxCommentLength;
        }

        /// <summary>
        /// Builds a preference binding fluently from the flag, value and string members. Its
        /// description always comes from the enum's GetDescription.
        /// </summary>
        private static void MapПреференция(
            Преференции преференция,
            Expression<Func<ПреференцииИТребования, bool>> member,
            Expression<Func<ПреференцииИТребования, int?>> valueMember,
            Expression<Func<ПреференцииИТребования, string>> stringValueMember,
            string compactDescription, 
            string link)
        {
            var binding = new PreferenceBinding(member)
                .Value(valueMember)
                .StringValue(stringValueMember)
                .Description(преференция.GetDescription());
            // Preferences always get the 2000 limit here. The Преференции overload of
            // GetCommonInfo does not return that limit.
            Assign(binding, compactDescription, link, 2000);
            // Throws if the same preference is mapped twice, which aborts the static constructor.
            preferences.Add(преференция, binding);
        }

        /// <summary>
        /// Returns the binding so that callers in InitMapping can post-process groups, as the
        /// date-bound lists do. Callers that do not need it ignore the return value.
        /// </summary>
        private static PreferenceBinding MapТребование(
            Требования code,
            Expression<Func<ПреференцииИТребования, bool>> member,
            Expression<Func<ПреференцииИТребования, string>> contentMember,
            string compactDescription, 
            string link,
            int MaxCommentLength = 2000,
            Expression<Func<ПреференцииИТребования, decimal?>> reqValueMember = null)
        {
            var binding = new PreferenceBinding(member)
                .Content(contentMember);
            // Only when a decimal value member is supplied does the binding get ReqValue. Every
            // other requirement is built without it.
            if (reqValueMember != null)
            {
                binding.ReqValue(reqValueMember);
            }
            Assign(binding, compactDescription, link, MaxCommentLength);
            // Throws on a duplicate requirement key, which fails type initialization.
            requirements.Add(code, binding);
            // The long description is always the enum's GetDescription. It is independent of the
            // compactDescription argument, although several callers pass the same text for both.
            binding.Description(code.GetDescription());
            return binding;
        }

        /// <summary>
        /// Builds a restriction binding the same way as a requirement, except that there is no
        /// optional value member and the comment limit is always 2000.
        /// </summary>
        private static void MapОграничение(
            Ограничения code,
            Expression<Func<ПреференцииИТребования, bool>> member,
            Expression<Func<ПреференцииИТребования, string>> contentMember,
            string compactDescription, 
            string link)
        {
            var binding = new PreferenceBinding(member)
                .Content(contentMember);
            Assign(binding, compactDescription, link, 2000);
            // Throws on a duplicate restriction key.
            restrictions.Add(code, binding);
            binding.Description(code.GetDescription());
        }

        /// <summary>
        /// Builds requirement records for the set requirements, folding hierarchy children under
        /// their parents. A requirement listed as a child anywhere in the hierarchy never gets a
        /// record of its own, so a set child appears only inside its parent's NestedТребование. The
        /// result is deferred LINQ, so it reflects the state of планирование when it is enumerated.
        /// </summary>
        public static IEnumerable<RequirementInfo> GetRequirements(ПреференцииИТребования планирование)
        {
            // Gets the parent/child structure from ТребованияHierarchyHelper. This method does not
            // modify it.
            var hierarchy = ТребованияHierarchyHelper.GetТребованияHierarchy();
            // Flattens every parent's Children into one sequence. Membership in it decides whether
            // a requirement is top-level or nested.
            var children = hierarchy.SelectMany(x => x.Children);

            // Example: parent A is set and has children B and C, B is set and C is not. The result
            // is one record for A whose NestedТребование is [B]. If B is set but A is not, B
            // appears nowhere.
            return requirements
                .Where(requirement => requirement.Value.IsSet(планирование) && !children.Contains(requirement.Key))
                .Select(requirement => new RequirementInfo
                {
                    Требование = requirement.Key,
                    Content = requirement.Value.GetContent(планирование),
                    ReqValue = requirement.Value.GetReqValue(планирование),
                    NestedТребование = requirements
                        .Where(nestedReq => nestedReq.Value.IsSet(планирование) && children.Contains(nestedReq.Key) && ТребованияHierarchyHelper.GetТребованияChildren(requirement.Key).Contains(nestedReq.Key))
                        .Select(nestedReq => nestedReq.Key)
                        .ToList(),
                }
            );
        }

        /// <summary>
        /// Yields one record for each registered preference whose flag is set, with the value read
        /// through the binding's int and string members. Evaluation is deferred until enumeration.
        /// </summary>
        public static IEnumerable<PreferenceInfo> GetPreferences(ПреференцииИТребования планирование)
        {
            return preferences.Where(x => x.Value.IsSet(планирование)).Select(x => new PreferenceInfo
            {
                Преференция = x.Key,
                Value = x.Value.GetValue(планирование),
                StringValue = x.Value.GetStringValue(планирование),
            });
        }

        /// <summary>
        /// Yields one record for each set restriction, with its comment content. Because the СМП
        /// restriction shares its members with the СМПиСОНО requirement, setting that flag makes
        /// the item appear in both this result and GetRequirements.
        /// </summary>
        public static IEnumerable<RestrictionsInfo> GetRestrictions(ПреференцииИТребования планирование)
        {
            return restrictions.Where(x => x.Value.IsSet(планирование)).Select(x => new RestrictionsInfo
            {
                Ограничение = x.Key,
                Content = x.Value.GetContent(планирование),
            });
        }

        /// <summary>
        /// Splits one mixed list by concrete info type and applies the three kinds in a fixed
        /// order: preferences, requirements, restrictions. Items of any other type are ignored by
        /// all three OfType filters.
        /// </summary>
        public static void Set(ПреференцииИТребования планирование, IList<PreferenceOrRequirementInfo> infoList)
        {
            // Maybe.WithEnumerable wraps infoList before OfType filters out the preference
            // records.
            SetПреференции(планирование, Maybe.WithEnumerable(infoList).OfType<PreferenceInfo>());
            SetТребования(планирование, Maybe.WithEnumerable(infoList).OfType<RequirementInfo>());
            // Runs after SetТребования. Writes made through the shared СМП members therefore come
            // after any made for the СМПиСОНО requirement in the same call.
            SetОграничения(планирование, Maybe.WithEnumerable(infoList).OfType<RestrictionsInfo>());
        }

        /// <summary>
        /// Only the listed preferences are touched. Registered preferences absent from the input
        /// are not passed to any binding by this method.
        /// </summary>
        public static void SetПреференции(ПреференцииИТребования планирование, IEnumerable<PreferenceInfo> preferencesInfo)
        {
            foreach (var info in preferencesInfo)
            {
                // Unregistered preference keys are skipped silently instead of causing a lookup
                // exception.
                if (preferences.ContainsKey(info.Преференция))
                {
                    // Preferences carry no comment content or decimal value, so those arguments
                    // are null. Only Value and StringValue come from the record.
                    preferences[info.Преференция].Set(планирование, null, info.Value, info.StringValue, null);
                }
            }
        }

        /// <summary>
        /// Applies each requirement record and then its nested children. Registered requirements
        /// that are not mentioned are left untouched by this method.
        /// </summary>
        public static void SetТребования(ПреференцииИТребования планирование, IEnumerable<RequirementInfo> requirementInfo)
        {
            foreach (var info in requirementInfo)
            {
                // Records for unregistered requirements are skipped, together with their nested
                // lists.
                if (requirements.ContainsKey(info.Требование))
                {
                    // Passes the record's content and decimal value. The int and string value
                    // slots used by preferences are null.
                    requirements[info.Требование].Set(планирование, info.Content, null, null, info.ReqValue);
                    // A null nested list is allowed and simply skipped. Each nested key is looked
                    // up separately.
                    if (info.NestedТребование != null)
                        foreach (var nestedReq in info.NestedТребование)
                        {
                            // Nested keys that are not registered are skipped.
                            if (requirements.ContainsKey(nestedReq))
                            {
                                // Nested requirements receive no content and no values from the
                                // record. They are passed only with the binding itself.
                                requirements[nestedReq].Set(планирование, null, null, null, null);
                            }
                        }
                }
            }
        }

        /// <summary>
        /// Applies restriction records with their content. Unregistered keys are skipped and
        /// unlisted restrictions are not touched.
        /// </summary>
        public static void SetОграничения(ПреференцииИТребования планирование, IEnumerable<RestrictionsInfo> restrictionsInfo)
        {
            foreach (var info in restrictionsInfo)
            {
                if (restrictions.ContainsKey(info.Ограничение))
                {
                    // Restrictions use only the content slot. All value slots are null.
                    restrictions[info.Ограничение].Set(планирование, info.Content, null, null, null);
                }
            }
        }

        /// <summary>
        /// Returns the fixed display data for one preference. The indexer throws
        /// KeyNotFoundException for a value not mapped in InitMapping.
        /// </summary>
        public static ПреференцииИТребованияCommonInfo GetCommonInfo(Преференции преференции)
        {
            // No comment limit, value flag or date bounds are copied for preferences.
            var binding = preferences[преференции];
            return new ПреференцииИТребованияCommonInfo
            {
                Description = binding.DescriptionText,
                CompactDescription = binding.CompactDescription,
                Link = binding.Link,
            };
        }

        /// <summary>
        /// Returns the fullest record, including comment limit, the value flag and the two
        /// publication bounds. Only requirements collected in the two grouped lists have a bound
        /// set.
        /// </summary>
        public static ПреференцииИТребованияCommonInfo GetCommonInfo(Требования требования)
        {
            // Throws KeyNotFoundException for a requirement that is not registered.
            // GetAllТребования lists the keys that are safe to pass here.
            var binding = requirements[требования];
            return new ПреференцииИТребованияCommonInfo
            {
                Description = binding.DescriptionText,
                CompactDescription = binding.CompactDescription,
                Link = binding.Link,
                MaxCommentLength = binding.MaxCommentLength,
                NeedReqValue = binding.NeedReqValue,
                ДатаПубликацииBefore = binding.ДатаПубликацииBefore,
                ДатаПубликацииFrom = binding.ДатаПубликацииFrom,
            };
        }

        /// <summary>
        /// Returns only the description, compact description and reference for a restriction. The
        /// indexer throws for anything other than the two registered restrictions.
        /// </summary>
        public static ПреференцииИТребованияCommonInfo GetCommonInfo(Ограничения ограничения)
        {
            var binding = restrictions[ограничения];
            return new ПреференцииИТребованияCommonInfo()
            {
                Description = binding.DescriptionText,
                CompactDescription = binding.CompactDescription,
                Link = binding.Link,
            };
        }
    }
}
