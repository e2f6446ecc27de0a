/*
 * Builds three-valued filters in which null means the answer is unknown. And, Or and Not wrap
 * other filters in a delegate-based filter. AsFuzzy and the Func overloads turn plain predicates
 * into such filters. Each combined filter runs its child filters again on every Check call, so no
 * result is cached between items.
 */
using System;
using System.Linq;
using JetBrains.Annotations;

namespace Costs.Domain
{
    /// <summary>
    /// Класс с фабричными методами для отукстороченной работы с нечеткими фильтрами
    /// </summary>
    public static class FuzzyFilter
    {
        public static IFuzzyFilter<T> And<T>(params IFuzzyFilter<T>[] filters)
        {
            // A null params array counts as no filters, so an empty And returns true.
            var toCheck = filters ?? Enumerable.Empty<IFuzzyFilter<T>>();
            return new CustomFuzzyFilter<T>(
                z =>
                {
                    var непринятоИзвестным= false;
                    foreach (var fuzzyFilter in toCheck)
                    {
                        var r = fuzzyFilter.Check(z);
                        // A false child ends the loop at once, while null only marks the result as
                        // unknown, so (true, null, true) gives null and (null, false) gives false.
                        switch (r)
                        {
                            case false:
                                return r;
                            case null:
                                непринятоИзвестным = true;
                                break;
                        }
                    }

                    return непринятоИзвестным ? null : (bool?) true;
                });
        }

        public static IFuzzyFilter<T> Or<T>(params IFuzzyFilter<T>[] filters)
        {
            // A null array counts as no filters here too, so an empty Or returns false.
            var toCheck = filters ?? Enumerable.Empty<IFuzzyFilter<T>>();
            return new CustomFuzzyFilter<T>(
                z =>
                {
                    var непринятоИзвестным = false;
                    foreach (var fuzzyFilter in toCheck)
                    {
                        var r = fuzzyFilter.Check(z);
                        // The first true child wins; otherwise any null child makes the whole
                        // result null rather than false.
                        switch (r)
                        {
                            case true:
                                return true;
                            case null:
                                непринятоИзвестным = true;
                                break;
                        }
                    }

                    return непринятоИзвестным ? null : (bool?) false;
                });
        }

        public static IFuzzyFilter<T> Not<T>([NotNull]IFuzzyFilter<T> filter)
        {
            return new CustomFuzzyFilter<T>(z =>
                                            {
                                                var r = filter.Check(z);
                                                // An unknown answer stays unknown, and only a
                                                // definite answer is inverted.
                                                return r == null ? (bool?)null : !r.Value;
                                            });
        }

        public static IFuzzyFilter<T> AsFuzzy<T>(IItemFilter<T> filter)
        {
            // The plain bool result converts to bool?, so this filter never reports unknown.
            return new CustomFuzzyFilter<T>(z => filter.Подходит(z));
        }

        public static IFuzzyFilter<T> Func<T>(Func<T, bool?> func)
        {
            return new CustomFuzzyFilter<T>(func);
        }

        public static IFuzzyFilter<T> Func<T>(Func<T, bool> func)
        {
            return new CustomFuzzyFilter<T>(x => func(x));
        }
    }
}
