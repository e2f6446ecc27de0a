using System;
using System.Collections.Generic;
using System.Linq;

namespace Mirivex.Clr
{
    /// <summary>
    /// Methods to help with handle null-safe evaluations
    /// </summary>
    public static class Maybe
    {
        /// <summary>
        /// Returns the evaluated result of the given function if the input is not null.
        /// If the input is null, then null is returned.
        /// </summary>
        /// <typeparam name="TInput">The type of the input.</typeparam>
        /// <typeparam name="TResult">The type of the result.</typeparam>
        /// <param name="input">The input.</param>
        /// <param name="evaluatingFunc">The evaluating func.</param>
        public static TResult With<TInput, TResult>(this TInput input, Func<TInput, TResult> evaluatingFunc)
            where TInput : class
            where TResult : class
        {
            // evaluatingFunc is not called for a null input. A null it returns itself passes
            // through unchanged.
            if (input == null)
                return null;
            return evaluatingFunc(input);
        }

        /// <summary>
        /// Returns the evaluated result of the given function if the input is not null.
        /// If the input is null, then null is returned.
        /// </summary>
        /// <typeparam name="TInput">The type of the input.</typeparam>
        /// <typeparam name="TResult">The type of the result.</typeparam>
        /// <param name="input">The input.</param>
        /// <param name="evaluatingFunc">The evaluating func.</param>
        public static TResult? WithStruct<TInput, TResult>(this TInput input, Func<TInput, TResult> evaluatingFunc)
            where TInput : class
            where TResult : struct
        {
            // Wraps a value-type result in Nullable so that a null input can be reported as null.
            if (input == null)
                return null;
            return evaluatingFunc(input);
        }

        /// <summary>
        /// Returns the evaluated result of the given function if the input is not null.
        /// If the input is null, then null is returned.
        /// </summary>
        /// <typeparam name="TInput">The type of the input.</typeparam>
        /// <typeparam name="TResult">The type of the result.</typeparam>
        /// <param name="input">The input.</param>
        /// <param name="evaluatingFunc">The evaluating func.</param>
        public static TResult? WithStruct<TInput, TResult>(this TInput input, Func<TInput, TResult?> evaluatingFunc)
            where TInput : class
            where TResult : struct
        {
            // The delegate already returns a nullable, so its null passes through unchanged.
            if (input == null)
                return null;
            return evaluatingFunc(input);
        }

        /// <summary>
        /// Returns the evaluated result of the given function if the input is not null.
        /// If the input is null, then null is returned.
        /// </summary>
        /// <typeparam name="TInput">The type of the input.</typeparam>
        /// <typeparam name="TResult1">The type of the first result.</typeparam>
        /// <typeparam name="TResult2">The type of the second result.</typeparam>
        /// <param name="input">The input.</param>
        /// <param name="evaluatingFunc1">The evaluating func1.</param>
        /// <param name="evaluatingFunc2">The evaluating func2.</param>
        public static TResult2 With<TInput, TResult1, TResult2>(this TInput input, Func<TInput, TResult1> evaluatingFunc1, Func<TResult1, TResult2> evaluatingFunc2)
            where TInput : class
            where TResult1 : class
            where TResult2 : class
        {
            // The chain stops at the first null: once any step returns null, later delegates are
            // not called.
            if (input == null)
                return null;

            var evaluatingFunc1Result = evaluatingFunc1(input);
            if (evaluatingFunc1Result == null)
                return null;

            return evaluatingFunc2(evaluatingFunc1Result);
        }

        /// <summary>
        /// Returns the evaluated result of the given function if the input is not null.
        /// If the input is null, then null is returned.
        /// </summary>
        /// <typeparam name="TInput">The type of the input.</typeparam>
        /// <typeparam name="TResult1">The type of the first result.</typeparam>
        /// <typeparam name="TResult2">The type of the second result.</typeparam>
        /// <typeparam name="TResult3">The type of the third result.</typeparam>
        /// <param name="input">The input.</param>
        /// <param name="evaluatingFunc1">The evaluating func1.</param>
        /// <param name="evaluatingFunc2">The evaluating func2.</param>
        /// <param name="evaluatingFunc3">The evaluating func3.</param>
        public static TResult3 With<TInput, TResult1, TResult2, TResult3>(this TInput input, Func<TInput, TResult1> evaluatingFunc1, Func<TResult1, TResult2> evaluatingFunc2, Func<TResult2, TResult3> evaluatingFunc3)
            where TInput : class
            where TResult1 : class
            where TResult2 : class
            where TResult3 : class
        {
            // Same short-circuit as the two-step overload, over three steps.
            if (input == null)
                return null;

            var evaluatingFunc1Result = evaluatingFunc1(input);
            if (evaluatingFunc1Result == null)
                return null;

            var evaluatingFunc2Result = evaluatingFunc2(evaluatingFunc1Result);
            if (evaluatingFunc2Result == null)
                return null;

            return evaluatingFunc3(evaluatingFunc2Result);
        }

        /// <summary>
        /// Returns the evaluated result of the given function if the input is not null.
        /// If the input is null, then null is returned.
        /// </summary>
        /// <typeparam name="TInput">The type of the input.</typeparam>
        /// <typeparam name="TResult1">The type of the first result.</typeparam>
        /// <typeparam name="TResult2">The type of the second result.</typeparam>
        /// <typeparam name="TResult3">The type of the third result.</typeparam>
        /// <typeparam name="TResult4">The type of the fourth result.</typeparam>
        /// <param name="input">The input.</param>
        /// <param name="evaluatingFunc1">The evaluating func1.</param>
        /// <param name="evaluatingFunc2">The evaluating func2.</param>
        /// <param name="evaluatingFunc3">The evaluating func3.</param>
        /// <param name="evaluatingFunc4">The evaluating func4.</param>
        public static TResult4 With<TInput, TResult1, TResult2, TResult3, TResult4>(this TInput input, Func<TInput, TResult1> evaluatingFunc1, Func<TResult1, TResult2> evaluatingFunc2, Func<TResult2, TResult3> evaluatingFunc3, Func<TResult3, TResult4> evaluatingFunc4)
            where TInput : class
            where TResult1 : class
            where TResult2 : class
            where TResult3 : class
            where TResult4 : class
        {
            // Same short-circuit, over four steps.
            if (input == null)
                return null;

            var evaluatingFunc1Result = evaluatingFunc1(input);
            if (evaluatingFunc1Result == null)
                return null;

            var evaluatingFunc2Result = evaluatingFunc2(evaluatingFunc1Result);
            if (evaluatingFunc2Result == null)
                return null;

            var evaluatingFunc3Result = evaluatingFunc3(evaluatingFunc2Result);
            if (evaluatingFunc3Result == null)
                return null;

            return evaluatingFunc4(evaluatingFunc3Result);
        }

        /// <summary>
        /// Returns the evaluated result of the given function if the input is not null.
        /// If the input is null, then default is returned.
        /// </summary>
        /// <typeparam name="TInput">The type of the input.</typeparam>
        /// <typeparam name="TResult">The type of the result.</typeparam>
        /// <param name="input">The input.</param>
        /// <param name="evaluatingFunc">The evaluating func.</param>
        public static TResult With<TInput, TResult>(this TInput? input, Func<TInput, TResult> evaluatingFunc)
            where TInput : struct
            where TResult : class
        {
            // An input without a value returns null without calling evaluatingFunc.
            return input == null ? null : evaluatingFunc(input.Value);
        }

        /// <summary>
        /// Returns default if the predicate returns false.
        /// </summary>
        /// <typeparam name="TInput">The type of the input.</typeparam>
        /// <param name="input">The input.</param>
        /// <param name="predicate">The predicate.</param>
        public static TInput If<TInput>(this TInput input, Func<TInput, bool> predicate)
            where TInput : class
        {
            // A null input returns null without calling the predicate. Otherwise the input passes
            // only when the predicate holds.
            if (input == null)
                return null;
            return predicate(input) ? input : null;
        }

        /// <summary>
        /// Returns default if the predicate returns false.
        /// </summary>
        /// <typeparam name="TInput">The type of the input.</typeparam>
        /// <param name="input">The input.</param>
        /// <param name="predicate">The predicate.</param>
        public static TInput? If<TInput>(this TInput? input, Func<TInput, bool> predicate)
            where TInput : struct
        {
            if (input == null)
                return null;
            // A passing input is returned as the same nullable value; a failing one becomes null.
            return predicate(input.Value) ? input : null;
        }

        /// <summary>
        /// Projects each element of a sequence into a new form, filtering only non-empty results.
        /// </summary>
        /// <typeparam name="TSource">The type of the elements of the source sequence.</typeparam>
        /// <typeparam name="TResult">The type of the value returned by selector.</typeparam>
        /// <param name="source">A sequence of values to project.</param>
        /// <param name="selector">A transform function to apply to each element.</param>
        /// <returns>
        /// An System.Collections.Generic.IEnumerable&lt;T&gt; whose elements are the result of invoking
        /// the transform function on each element of source.
        /// </returns>
        public static IEnumerable<TResult> SelectWith<TSource, TResult>(this IEnumerable<TSource> source, Func<TSource, TResult> selector)
            where TResult : class
        {
            // Deferred. The selector runs once per element as the result is enumerated, and null
            // results are dropped.
            return source
                .Select(selector)
                .Where(x => x != null);
        }

        /// <summary>
        /// Projects each element of a sequence to an System.Collections.Generic.IEnumerable&lt;T&gt;,
        /// flattens the resulting sequences into one sequence, filtering only non-empty results.
        /// </summary>
        /// <typeparam name="TSource">The type of the elements of source.</typeparam>
        /// <typeparam name="TResult">The type of the elements of the sequence returned by selector.</typeparam>
        /// <param name="source">A sequence of values to project.</param>
        /// <param name="selector">A transform function to apply to each element.</param>
        /// <returns>
        /// An System.Collections.Generic.IEnumerable&lt;T&gt; whose elements are the result of invoking
        /// the one-to-many transform function on each element of the input sequence.
        /// </returns>
        public static IEnumerable<TResult> SelectWithMany<TSource, TResult>(this IEnumerable<TSource> source, Func<TSource, IEnumerable<TResult>> selector)
            where TResult : class
        {
            // Null inner sequences are skipped, since SelectMany would throw on them, and null
            // items inside are dropped. The selector runs twice for each element whose result is
            // not null, once in Where and once in SelectMany, so the two calls must agree.
            return source
                .Where(x => selector(x) != null)
                .SelectMany(selector)
                .Where(x => x != null);
        }

        /// <summary>
        /// Возвращает исходную перечисление, либо пустое перечисление.
        /// </summary>
        /// <typeparam name="T">Тип элементов.</typeparam>
        /// <param name="source">Исходное перечисление.</param>
        public static IEnumerable<T> WithEnumerable<T>(this IEnumerable<T> source)
        {
            // Lets callers enumerate a possibly null source without a null check.
            return source ?? Enumerable.Empty<T>();
        }

        /// <summary>
        /// Applies func to a present value; an absent one stays absent.
        /// </summary>
        public static TResult? Map<TInput, TResult>(this TInput? input, Func<TInput, TResult> func)
            where TInput : struct
            where TResult : struct
        {
            return input.HasValue ? func(input.Value) : (TResult?)null;
        }

        /// <summary>
        /// Runs action only for a non-null input and returns that input, so calls can be chained. A
        /// null input returns null and action is skipped.
        /// </summary>
        public static T WithDo<T>(this T input, Action<T> action)
            where T : class
        {
            if (input == null)
                return null;

            action(input);

            return input;
        }
    }
}
