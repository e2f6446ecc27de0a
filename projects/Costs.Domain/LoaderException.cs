/*
 * Exception type for data-loading errors; ПоставщикDto.Validate throws it when Наименование is
 * missing.
 */
using System;

namespace Costs.Domain
{
    public class LoaderException : Exception
    {
        public LoaderException(string message) : base(message)
        {
        }

        public LoaderException(string message, Exception inner) : base(message, inner)
        {
        }
    }
}
