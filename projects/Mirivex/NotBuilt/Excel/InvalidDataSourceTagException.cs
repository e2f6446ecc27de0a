/*
 * Raised by the data sources here when a tag has no value; it can wrap an inner exception.
 */
using System;

namespace Mirivex.Excel
{
    public class InvalidDataSourceTagException : ApplicationException
    {
        public InvalidDataSourceTagException(string message):
            base(message)
        {
        }

        public InvalidDataSourceTagException(string message, Exception innerException) :
            base(message, innerException)
        {
        }
    }
}
