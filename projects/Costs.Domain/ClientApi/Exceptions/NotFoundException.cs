/*
 * Two exception types signal that a lookup found nothing. The generic form derives from the plain
 * one, so a plain NotFoundException catch also receives NotFoundException<T>.
 */
using System;

namespace Costs.ClientApi.Exceptions
{
    public class NotFoundException : Exception
    {
        public NotFoundException() { }
        public NotFoundException(string message) : this(message, null) { }
        public NotFoundException(string message, Exception innerException) : base(message, innerException) { }
    }

    /// <summary>
    /// T appears only in the type name, so a catch clause can filter on NotFoundException&lt;T&gt;
    /// for one entity type.
    /// </summary>
    public class NotFoundException<T> : NotFoundException
    {
        public NotFoundException() { }
        public NotFoundException(string message) : this(message, null) { }
        public NotFoundException(string message, Exception innerException) : base(message, innerException) { }
    }
}
