/*
 * Combines filters whose Check returns true, false or null, through And, Or and Not, and wraps
 * plain predicates and IItemFilter instances so they can take part in these combinations. Each
 * combinator returns a CustomFuzzyFilter holding a delegate, so the inner filters run only when
 * Check is called, and they run again on every call.
 */
using System;
using System.Linq;
using JetBrains.Annotations;

namespace Costs.Domain
{
    public static class FuzzyFilter
    {
        public static IFuzzyFilter<T> And<T>(params IFuzzyFilter<T>[] filters)
        {
            // A null params array is treated as no filters, so And of nothing returns true and Or
            // of nothing returns false.
            var toCheck = filters ?? Enumerable.Empty<IFuzzyFilter<T>>();
            return new CustomFuzzyFilter<T>(z =>
            {
                var isNullable = false;

                foreach (var filter in toCheck)
                {
                    var result = filter.Check(z);
                    // A false result ends the loop at once, while a null only marks the outcome:
                    // true, null, true yields null, but null, false yields false.
                    if (result == false)
                        return false;

                    if (result == null)
                        isNullable = true;
                }

                if (isNullable) return null;
                return true;
            });
        }

        public static IFuzzyFilter<T> Or<T>(params IFuzzyFilter<T>[] filters)
        {
            var toCheck = filters ?? Enumerable.Empty<IFuzzyFilter<T>>();
            return new CustomFuzzyFilter<T>(z =>
            {
                var allNullResults = false;

                foreach (var filter in toCheck)
                {
                    var result = filter.Check(z);
                    // Any true wins immediately. Otherwise the result is null if at least one
                    // filter returned null, and false if none did; for example, false then null
                    // gives null.
                    if (result == true)
                        return true;

                    if(result == null)
                        allNullResults = true;
                }

                if (!allNullResults) return false;
                return null;
            });
        }

        public static IFuzzyFilter<T> Not<T>([NotNull]IFuzzyFilter<T> filter)
        {
            return new CustomFuzzyFilter<T>(z =>
            {
                var result = filter.Check(z);
                if (result == null) return null;
                return !result.Value;
            });
        }

        public static IFuzzyFilter<T> AsFuzzy<T>(IItemFilter<T> filter)
        {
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

    class CustomFuzzyFilter<T> : IFuzzyFilter<T>
    {
        private readonly Func<T, bool?> _func;

        public CustomFuzzyFilter(Func<T, bool?> func)
        {
            _func = func;
        }

        public bool? Check(T item)
        {
            return _func(item);
        }
    }
}
