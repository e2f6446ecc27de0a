/*
 * Exception for a bad data-source tag, carrying a message and optionally an inner exception.
 */
using System;

namespace Mirivex.Excel
{
    public class InvalidDataSourceTagException : ApplicationException
    {
        public InvalidDataSourceTagException(string message) : base(message) { }
        public InvalidDataSourceTagException(string message, Exception innerException) : base(message, innerException) { }
    }
}
