/*
 * Decides which attached file types a purchase may carry, depending on its purchase method.
 * IsAvailableForЗакупка first refuses four types outright. It then accepts everything for a
 * missing method, a 223-law method or a contract type. Notice types go to
 * СпособЗакупки44РазрешаетДляИзвещенияТип, which picks a fixed set for EZT2020, or for an
 * electronic Аукцион, ЗапросКотировок or Конкурс with subtype ЭОК.
 */
using System;
using System.Collections.Generic;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain.ТипыПрикрепленныхДокументов
{
    public static class ТипПрикрепленногоФайлаManager
    {
        public static bool IsAvailableForЗакупка(СпособЗакупки способЗакупки, ТипПрикрепленногоФайла тип)
        {
            // These four types are refused before any other check, even for a null method.
            // ОснованиеКонтрактаСЕдПоставщиком therefore never reaches the contract-type branch,
            // and the other three never reach the notice branch although they are in
            // _типыДляИзвещения.
            switch (тип)
            {
                case ТипПрикрепленногоФайла.ОснованиеКонтрактаСЕдПоставщиком:
                case ТипПрикрепленногоФайла.СогласованиеСЕдинственнымПоставщиком:
                case ТипПрикрепленногоФайла.ТребованияКУчастникам:
                case ТипПрикрепленногоФайла.ДокументацияЗакупки:
                    return false;
            }

            if (способЗакупки == null)
            {
                return true;
            }

            // Order matters: a 223-law method allows every type that passed the switch, so the
            // per-method sets apply only to other methods.
            if (способЗакупки.Закон == Закон.ФЗ_223)
            {
                return true;
            }

            if (ТипДляКонтракта(тип))
            {
                return true;
            }

            if (ТипДляИзвещения(тип))
            {
                return СпособЗакупки44РазрешаетДляИзвещенияТип(способЗакупки, тип);
            }

            // Types that are in neither set are allowed for every method.
            return true;
        }

        /// <summary>
        /// Unlike IsAvailableForЗакупка, a null method gives false here; otherwise notices exist
        /// unless ЕдинственныйПоставщикБезИзвещения returns true.
        /// </summary>
        public static bool IsИзвещенияAvailableForЗакупка(СпособЗакупки способЗакупки)
        {
            if (способЗакупки == null)
            {
                return false;
            }

            return !способЗакупки.ЕдинственныйПоставщикБезИзвещения();
        }

        public static bool ТипДляИзвещения(ТипПрикрепленногоФайла тип)
        {
            return _типыДляИзвещения.Contains(тип);
        }

        public static bool ТипДляКонтракта(ТипПрикрепленногоФайла тип)
        {
            return _типыДляКонтракта.Contains(тип);
        }

        /// <summary>
        /// Type of the NMCK justification file attached to a new purchase: an EZT2020 method takes
        /// the contract price justification instead, since its notice list has no NMCK type.
        /// </summary>
        public static ТипПрикрепленногоФайла ТипДляНМЦК(СпособЗакупки способЗакупки)
        {
            return способЗакупки != null && способЗакупки.IsEZT2020()
                ? ТипПрикрепленногоФайла.ОбоснованиеЦеныКонтракта
                : ТипПрикрепленногоФайла.ОбоснованиеНМЦК;
        }

        /// <summary>
        /// Notice-related types; membership sends a type on to the per-method check.
        /// </summary>
        private static ISet<ТипПрикрепленногоФайла> _типыДляИзвещения = new HashSet<ТипПрикрепленногоФайла>()
        {
            ТипПрикрепленногоФайла.ОбоснованиеНМЦК,
            ТипПрикрепленногоФайла.ПроектКонтракта,
            ТипПрикрепленногоФайла.ОписаниеОбъектаЗакупки,
            ТипПрикрепленногоФайла.ТребованиеКСоставуЗаявкиНаУчастие,
            ТипПрикрепленногоФайла.ДополнительнаяИнформацияИДокументы,
            ТипПрикрепленногоФайла.ФайлыПроектнойДокументации,
            ТипПрикрепленногоФайла.СогласованиеСЕдинственнымПоставщиком,
            ТипПрикрепленногоФайла.ТребованияКУчастникам,
            ТипПрикрепленногоФайла.ДокументацияЗакупки,
            ТипПрикрепленногоФайла.ПорядокРассмотренияЗаявок,
            ТипПрикрепленногоФайла.ОбоснованиеЦеныКонтракта
        };

        /// <summary>
        /// Contract-related types, allowed for every method once a type has got past the first
        /// switch.
        /// </summary>
        private static ISet<ТипПрикрепленногоФайла> _типыДляКонтракта = new HashSet<ТипПрикрепленногоФайла>()
        {
            ТипПрикрепленногоФайла.ОтсканированнаяКопияКонтракта,
            ТипПрикрепленногоФайла.ДокументыРешенияВрачебнойКомиссии,
            ТипПрикрепленногоФайла.ОснованиеИзмененийКонтракта,
            ТипПрикрепленногоФайла.Документы,
            ТипПрикрепленногоФайла.ОснованиеКонтрактаСЕдПоставщиком
        };

        /// <summary>
        /// Notice types allowed for an electronic Аукцион; the ЭОК set adds
        /// ПорядокРассмотренияЗаявок, and the ЭЗК set drops ФайлыПроектнойДокументации.
        /// </summary>
        private static ISet<ТипПрикрепленногоФайла> _типыДляЭА = new HashSet<ТипПрикрепленногоФайла>()
        {
            ТипПрикрепленногоФайла.ОбоснованиеНМЦК,
            ТипПрикрепленногоФайла.ПроектКонтракта,
            ТипПрикрепленногоФайла.ОписаниеОбъектаЗакупки,
            ТипПрикрепленногоФайла.ТребованиеКСоставуЗаявкиНаУчастие,
            ТипПрикрепленногоФайла.ДополнительнаяИнформацияИДокументы,
            ТипПрикрепленногоФайла.ФайлыПроектнойДокументации,
        };

        private static ISet<ТипПрикрепленногоФайла> _типыДляЭЗК = new HashSet<ТипПрикрепленногоФайла>()
        {
            ТипПрикрепленногоФайла.ОбоснованиеНМЦК,
            ТипПрикрепленногоФайла.ПроектКонтракта,
            ТипПрикрепленногоФайла.ОписаниеОбъектаЗакупки,
            ТипПрикрепленногоФайла.ТребованиеКСоставуЗаявкиНаУчастие,
            ТипПрикрепленногоФайла.ДополнительнаяИнформацияИДокументы,
        };

        private static ISet<ТипПрикрепленногоФайла> _типыДляЭОК = new HashSet<ТипПрикрепленногоФайла>()
        {
            ТипПрикрепленногоФайла.ОбоснованиеНМЦК,
            ТипПрикрепленногоФайла.ПроектКонтракта,
            ТипПрикрепленногоФайла.ОписаниеОбъектаЗакупки,
            ТипПрикрепленногоФайла.ТребованиеКСоставуЗаявкиНаУчастие,
            ТипПрикрепленногоФайла.ДополнительнаяИнформацияИДокументы,
            ТипПрикрепленногоФайла.ФайлыПроектнойДокументации,
            ТипПрикрепленногоФайла.ПорядокРассмотренияЗаявок,
        };
        
        /// <summary>
        /// Only three types; ОбоснованиеНМЦК is not among them, so for EZT2020 that type is refused
        /// as a notice file.
        /// </summary>
        private static ISet<ТипПрикрепленногоФайла> _типыДляEZT2020 = new HashSet<ТипПрикрепленногоФайла>()
        {
            ТипПрикрепленногоФайла.ОбоснованиеЦеныКонтракта,
            ТипПрикрепленногоФайла.ПроектКонтракта,
            ТипПрикрепленногоФайла.ДополнительнаяИнформацияИДокументы,
        };

        /// <summary>
        /// Reached only for notice types of non-null, non-223 methods. EZT2020 is tested before the
        /// sole-supplier check, so its set decides even if both apply. A method not in electronic
        /// form allows every notice type. An electronic Конкурс with a subtype other than ЭОК, or
        /// any other ТипРазмещения, falls through to true. Example: ПорядокРассмотренияЗаявок is
        /// refused for an electronic Аукцион and allowed for an electronic ЭОК competition.
        /// </summary>
        private static bool СпособЗакупки44РазрешаетДляИзвещенияТип(СпособЗакупки способЗакупки, ТипПрикрепленногоФайла тип)
        {
            if (способЗакупки.IsEZT2020())
            {
                return _типыДляEZT2020.Contains(тип);
            }

            if (способЗакупки.ЕдинственныйПоставщикБезИзвещения())
            {
                return false;
            }

            if (способЗакупки.ВЭлектроннойФорме == false)
            {
                return true;
            }

            switch (способЗакупки.ТипРазмещения)
            {
                case ТипРазмещения.Аукцион: return _типыДляЭА.Contains(тип);
                case ТипРазмещения.ЗапросКотировок: return _типыДляЭЗК.Contains(тип);
                case ТипРазмещения.Конкурс:
                    {
                        switch (способЗакупки.ПодтипРазмещения)
                        {
                            case ПодтипРазмещения.ЭОК:
                                return _типыДляЭОК.Contains(тип);
                        }
                        break;
                    }
            }

            return true;
        }
    }
}
