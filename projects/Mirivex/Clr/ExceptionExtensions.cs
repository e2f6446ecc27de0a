using System;
using System.Collections.Generic;

namespace Mirivex.Clr
{
    public static class ExceptionExtensions
    {
        /// <summary>
        /// The inner exceptions of the chain, nearest first (the exception itself is not included);
        /// an AggregateException contributes each of its inner exceptions.
        /// </summary>
        public static IEnumerable<Exception> GetAllInnerExceptions(this Exception exception)
        {
            var inners = exception is AggregateException aggregate
                ? (IEnumerable<Exception>)aggregate.InnerExceptions
                : exception.InnerException != null ? new[] { exception.InnerException } : new Exception[0];
            foreach (var inner in inners)
            {
                yield return inner;
                foreach (var deeper in inner.GetAllInnerExceptions())
                    yield return deeper;
            }
        }
    }
}
