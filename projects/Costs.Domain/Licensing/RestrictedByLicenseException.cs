/*
 * Exception for operations that the current license does not permit. The parameterless constructor
 * supplies a fixed default message, while the other constructors take the caller's message.
 */
using System;

namespace Costs.Licensing
{
    public class RestrictedByLicenseException : Exception
    {
        public RestrictedByLicenseException()
            : this("Ваша лицензиця не позволяет выполнить данную операцию")
        {
        }
        public RestrictedByLicenseException(string message) : base(message)
        {
        }
        public RestrictedByLicenseException(string message, Exception inner) : base(message, inner)
        {
        }
    }
}
