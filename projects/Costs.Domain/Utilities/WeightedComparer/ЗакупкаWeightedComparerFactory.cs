/*
 * Supplies comparers that score how well two Закупка objects match, from 0 to 1. The field-level
 * comparers are declared with WeightedComparer.Structure, each member carrying a relative weight,
 * and they nest through planning, contract and Спецификация comparers. The three lambda comparers
 * first run hard checks on customer, lot, dates and identifier strings, returning 0 or 1 when
 * those settle the case. Only otherwise do they fall back to a structured comparer scaled by
 * WeightCoefficient. Most comparers are built once through Lazy fields and then shared, but
 * CreateDefaultComparerПГ builds a new one on each call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using JetBrains.Annotations;

using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Helpers;

namespace Costs.Domain.Utilities.WeightedComparer
{
    public static class ЗакупкаWeightedComparerFactory
    {
        /// <summary>
        /// Caps fuzzy fallback scores: a fallback score of 1 becomes 0.99, so it stays below the 1
        /// returned when an identifier settles the match.
        /// </summary>
        private const float WeightCoefficient = 0.99f;

        /// <summary>
        ///     Сравнение полей закупки
        /// </summary>
        [NotNull]
        public static IWeightedComparer<Закупка> CreateDefaultFieldsComparer()
        {
            // Returns the same instance on every call, built on first access.
            return defaultFieldsComparer.Value;
        }

        /// <summary>
        /// Returns the shared contract-based field comparer, built on first access.
        /// </summary>
        public static IWeightedComparer<Закупка> CreateDefaultКонтрактFieldsComparer()
        {
            return defaultКонтрактFieldsComparer.Value;
        }

        /// <summary>
        ///     Сравнение полей Договора
        /// </summary>
        private static WeightedComparer.StructuredWeightedComparer<Контракт> КонтрактComparer()
        {
            // Weights total 100, with the Спецификации collection dominating at 70; only the first
            // supplier of each contract is compared.
            return WeightedComparer.Structure<Контракт>()
                .AddMember(p => p.ДатаЗаключения, 10)
                .AddMember(p => p.Примечания, 10)
                .AddMember(p => p.Поставщики.FirstOrDefault(), 10)
                .AddMember(p => p.Спецификации, 70, СпецификацииComparer())
                ;
        }

        private static WeightedComparer.StructuredWeightedComparer<IПланированиеЗакупки> ПланированиеЗакупкиComparer()
        {
            // Weights total 100. Название is scored twice, raw and after RemoveNonAlphaNumeric,
            // both ignoring case in the current culture. ДатаПубликации is also scored twice, so
            // two dates with equal StartOfMonth results but different exact values earn 10 of the
            // 15.
            return WeightedComparer.Structure<IПланированиеЗакупки>()
                .AddMember(p => p.Название, 10, StringComparer.CurrentCultureIgnoreCase)
                .AddMember(p => WeightedComparerFactory.RemoveNonAlphaNumeric(p.Название), 20, StringComparer.CurrentCultureIgnoreCase)
                .AddMember(p => p.CalculateНМЦК(), 10, WeightedComparerFactory.CreateDecimalFuzzyComparer(0.1m))
                .AddMember(p => p.GetСпецификации(), 40, СпецификацииComparer())
                .AddMember(p => p.ДатаПубликации?.StartOfMonth(), 10)
                .AddMember(p => p.ДатаПубликации, 5)
                .AddMember(p => p.ОКВЭД, 5, WeightedComparerFactory.CreateОКВЭДFuzzyComparer())
              ;
        }

        private static IWeightedComparer<IEnumerable<Спецификация>> СпецификацииComparer()
        {
            // Used by both the contract and planning comparers, so specifications are scored the
            // same way in each.
            return WeightedComparer.Collection(CreateСпецификацияComparer());
        }

        /// <summary>
        /// The planning data carries 90 of the weight and the procurement method 10; a null
        /// СпособЗакупки is passed on as null rather than as a string.
        /// </summary>
        private static readonly Lazy<IWeightedComparer<Закупка>> defaultFieldsComparer = new Lazy<IWeightedComparer<Закупка>>(() =>
            WeightedComparer.Structure<Закупка>()
            .AddMember(z => z.СпособЗакупки?.ToString(), 10)
            .AddMember(z => z.ExplicitSpecifiedПланированиеЗакупки, 90, ПланированиеЗакупкиComparer()));

        /// <summary>
        /// A missing НомерЛота compares as its type's default value, so it matches a lot explicitly
        /// set to that value; the contract carries 80 of the weight.
        /// </summary>
        private static readonly Lazy<IWeightedComparer<Закупка>> defaultКонтрактFieldsComparer = new Lazy<IWeightedComparer<Закупка>>(() =>
            WeightedComparer.Structure<Закупка>()
            .AddMember(z => z.СпособЗакупки?.ToString(), 10)
            .AddMember(z => z.НомерЛота.GetValueOrDefault().ToString(), 10)
            .AddMember(z => z.ОснованиеЗаключенияКонтрактаЕП.ToString(), 10)
            .AddMember(z => z.Контракт, 80, КонтрактComparer()));

        /// <summary>
        /// Shared across all callers and also used inside СпецификацииComparer.
        /// </summary>
        public static IWeightedComparer<Спецификация> CreateСпецификацияComparer()
        {
            return спецификацияComparer.Value;
        }

        /// <summary>
        /// Weights total 100. The whole Спецификация goes to ОКПДComparer, which needs the concrete
        /// subtype, and units are compared only by КодОКЕИ.
        /// </summary>
        private static readonly Lazy<IWeightedComparer<Спецификация>> спецификацияComparer = new Lazy<IWeightedComparer<Спецификация>>(() =>
            WeightedComparer.Structure<Спецификация>()
                .AddMember(e => e.Описание, 20, StringComparer.InvariantCultureIgnoreCase)
                .AddMember(e => WeightedComparerFactory.RemoveNonAlphaNumeric(e.Описание), 25, StringComparer.InvariantCultureIgnoreCase)
                .AddMember(e => e, 30, new ОКПДComparer())
                .AddMember(e => e.Сумма, 20, WeightedComparerFactory.CreateDecimalFuzzyComparer(0.1m))
                .AddMember(s => s.ЕдиницаИзмерения, 5,
                    WeightedComparer.Structure<ReadonlyСправочники.ЕдиницаИзмерения>()
                        .AddMember(e => e.КодОКЕИ, 1)
                ));

        /// <summary>
        /// All-or-nothing comparison of classifier codes: it returns 1 only when КлассификаторКода,
        /// ОКПД and КТРУ all match.
        /// </summary>
        private class ОКПДComparer : IWeightedComparer<Спецификация>
        {
            /// <returns>степень соответствия: в диапазоне 0..1, 1 - полное соответствие</returns>
            /// <remarks>
            /// <para>
            /// аргументы должны быть одного конкретного типа: не нужно передавать <see cref="СпецификацияЗакупки"/> и <see cref="СпецификацияКонтракта"/>
            /// </para>
            /// </remarks>
            public float FuzzyEquals(Спецификация left, Спецификация right)
            {
                // A pair of different concrete types, or of any other subtype, scores 0 rather
                // than throwing.
                if (left is СпецификацияЗакупки && right is СпецификацияЗакупки)
                    return FuzzyEquals(left as СпецификацияЗакупки, right as СпецификацияЗакупки);
                if (left is СпецификацияКонтракта && right is СпецификацияКонтракта)
                    return FuzzyEquals(left as СпецификацияКонтракта, right as СпецификацияКонтракта);
                return 0;
            }

            /// <returns>степень соответствия: в диапазоне 0..1, 1 - полное соответствие</returns>
            private float FuzzyEquals(СпецификацияЗакупки left, СпецификацияЗакупки right)
            {
                // Синхронно с ОКПДРесурсComparer
                if (left.КлассификаторКода != right.КлассификаторКода 
                    || left.ОКПД != right.ОКПД
                    || left.КТРУ != right.КТРУ
                   ) return 0;
                return 1;
            }
            
            /// <returns>степень соответствия: в диапазоне 0..1, 1 - полное соответствие</returns>
            private float FuzzyEquals(СпецификацияКонтракта left, СпецификацияКонтракта right)
            {
                // Синхронно с ОКПДРесурсComparer
                if (left.КлассификаторКода != right.КлассификаторКода 
                    ||    left.ОКПД != right.ОКПД
                    || left.КТРУ != right.КТРУ
                   ) return 0;
                return 1;
            }
        }

        [NotNull]
        public static IWeightedComparer<Закупка> CreateDefaultComparerПГ()
        {
            // Unlike the other defaults, each call builds a new comparer instead of reusing a Lazy
            // instance.
            return WeightedComparer.Lambda<Закупка>((fromDb, fromOos) =>
            {
                // Null arguments throw instead of scoring 0.
                if (fromDb == null)
                    throw new ArgumentNullException(nameof(fromDb));
                if (fromOos == null)
                    throw new ArgumentNullException(nameof(fromOos));
                // Customers match when the references are equal or, failing that, share an Id; any
                // other pair scores 0.
                if (fromDb.Заказчик != fromOos.Заказчик && fromDb.Заказчик.Id != fromOos.Заказчик.Id)
                    return 0;
                // When both sides have planning data, differing publication years rule out a
                // match. A year present on one side and missing on the other also counts as
                // differing, while a year missing on both sides passes.
                if (fromDb.ExplicitSpecifiedПланированиеЗакупки != null && fromOos.ExplicitSpecifiedПланированиеЗакупки != null)
                {
                    int? fromDbPublishedYear = fromDb.ExplicitSpecifiedПланированиеЗакупки.ДатаПубликации?.Year;
                    int? fromOosPublishedYear = fromOos.ExplicitSpecifiedПланированиеЗакупки.ДатаПубликации?.Year;
                    if (fromDbPublishedYear != fromOosPublishedYear)
                        return 0;
                }

                string fromDbОтчетПоЭфектуОтОСПП = Maybe.With(fromDb.ИнформацияОбИнтеграцииСООС, оос => оос.НомерПозицииВПланГрафике);
                string fromOosОтчетПоЭфектуОтОСПП = Maybe.With(fromOos.ИнформацияОбИнтеграцииСООС, оос => оос.НомерПозицииВПланГрафике);
                // Equal non-blank plan-schedule position numbers with the same lot settle a match
                // at 1; unequal ones do not reject, and control moves on to the ИКЗ check.
                if (!string.IsNullOrWhiteSpace(fromDbОтчетПоЭфектуОтОСПП) && !string.IsNullOrWhiteSpace(fromOosОтчетПоЭфектуОтОСПП))
                {
                    if (fromDbОтчетПоЭфектуОтОСПП == fromOosОтчетПоЭфектуОтОСПП && fromDb.НомерЛота == fromOos.НомерЛота)
                        return 1;
                }
                string fromDbИКЗ = Maybe.With(fromDb.ИнформацияОбИнтеграцииСООС, оос => оос.ИКЗ);
                string fromOosИКЗ = Maybe.With(fromOos.ИнформацияОбИнтеграцииСООС, оос => оос.ИКЗ);
                // When both ИКЗ values are non-blank they decide the result outright: 0 if they
                // differ, 1 if equal.
                if (!string.IsNullOrWhiteSpace(fromDbИКЗ) && !string.IsNullOrWhiteSpace(fromOosИКЗ))
                    if (fromDbИКЗ != fromOosИКЗ)
                        return 0;
                    else
                        return 1;
                // No identifier settled the case, so the weighted field comparison decides, scaled
                // by WeightCoefficient.
                return CreateDefaultFieldsComparer().FuzzyEquals(fromDb, fromOos) * WeightCoefficient;
            });
        }

        [NotNull]
        public static IWeightedComparer<Закупка> CreateDefaultComparerИзвещения()
        {
            // Returns a shared instance built on first access.
            return defaultComparerИзвещения.Value;
        }

        /// <summary>
        /// Создать компаратор для закупок с ЕП, где есть реестровый номер контракта
        /// </summary>
        public static IWeightedComparer<Закупка> CreateDefaultComparerКонтракта()
        {
            return defaultComparerКонтракта.Value;
        }

        private static readonly Lazy<IWeightedComparer<Закупка>> defaultComparerИзвещения = new Lazy<IWeightedComparer<Закупка>>(() =>
            WeightedComparer.Lambda<Закупка>((fromDb, fromOos) =>
            {
                if (fromDb == null)
                    throw new ArgumentNullException(nameof(fromDb));
                if (fromOos == null)
                    throw new ArgumentNullException(nameof(fromOos));
                if (fromDb.Заказчик != fromOos.Заказчик && fromDb.Заказчик.Id != fromOos.Заказчик.Id)
                    return 0;
                // Differing lot numbers reject the pair only when both sides have one; a lot on
                // one side only passes.
                if (fromDb.НомерЛота.HasValue)
                    if (fromOos.НомерЛота.HasValue)
                        if (fromDb.НомерЛота.Value != fromOos.НомерЛота.Value)
                            return 0;

                string fromDbОтчетПоЭфектуОтОСПП = Maybe.With(fromDb.ИнформацияОбИнтеграцииСООС, x => x.НомерПозицииВПланГрафике);
                string fromOosОтчетПоЭфектуОтОСПП = Maybe.With(fromOos.ИнформацияОбИнтеграцииСООС, x => x.НомерПозицииВПланГрафике);
                // Unlike CreateDefaultComparerПГ, differing position numbers reject the pair here,
                // and equal ones only let the checks continue.
                if (fromDbОтчетПоЭфектуОтОСПП.IsNotEmpty() && fromOosОтчетПоЭфектуОтОСПП.IsNotEmpty())
                    if (!string.Equals(fromOosОтчетПоЭфектуОтОСПП, fromDbОтчетПоЭфектуОтОСПП))
                        return 0;

                string fromDbРеестровыйНомер = fromDb.ИнформацияОбИнтеграцииСООС?.РеестровыйНомер;
                string fromOosРеестровыйНомер = fromOos.ИнформацияОбИнтеграцииСООС?.РеестровыйНомер;

                // Only fromDb's registry number is tested for blankness. When it is set it must
                // equal fromOos's exactly, so a missing number on fromOos scores 0.
                if (!string.IsNullOrWhiteSpace(fromDbРеестровыйНомер))
                    if (fromDbРеестровыйНомер != fromOosРеестровыйНомер)
                        return 0;
                    else
                        return 1;
                return CreateDefaultFieldsComparer().FuzzyEquals(fromDb, fromOos) * WeightCoefficient;
            })
        );

        private static readonly Lazy<IWeightedComparer<Закупка>> defaultComparerКонтракта = new Lazy<IWeightedComparer<Закупка>>(() =>
            WeightedComparer.Lambda<Закупка>((fromDb, fromOos) =>
            {
                if (fromDb == null)
                    throw new ArgumentNullException(nameof(fromDb));
                if (fromOos == null)
                    throw new ArgumentNullException(nameof(fromOos));
                if (fromDb.Заказчик != fromOos.Заказчик && fromDb.Заказчик.Id != fromOos.Заказчик.Id)
                    return 0;
                // Both sides need a Контракт; without one the pair scores 0.
                if (fromDb.Контракт == null || fromOos.Контракт == null)
                    return 0;
                string fromDbРеестровыйНомер = fromDb.Контракт.РеестровыйНомер;
                // As in the notice comparer, fromDb's contract registry number decides the result
                // whenever it is non-blank.
                if (!string.IsNullOrWhiteSpace(fromDbРеестровыйНомер))
                    if (fromDbРеестровыйНомер != fromOos.Контракт.РеестровыйНомер)
                        return 0;
                    else
                        return 1;
                // Falls back to the contract field comparer, scaled by WeightCoefficient.
                return CreateDefaultКонтрактFieldsComparer().FuzzyEquals(fromDb, fromOos) * WeightCoefficient;
            })
        );

        private static readonly Lazy<IWeightedComparer<Закупка>> smartЗакупкаComparer = new Lazy<IWeightedComparer<Закупка>>(() =>
            new SmartЗакупкаComparer());
    }
}
