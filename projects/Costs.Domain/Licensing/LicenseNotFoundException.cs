/*
 * Raised by Base64KeyLicenser for keys that are malformed or fail the signature check. The
 * protected constructor lets serialization rebuild the exception, as its Serializable attribute
 * requires.
 */
using System;
using System.Runtime.Serialization;

namespace Costs.Licensing
{
    [Serializable]
    public class LicenseNotFoundException : Exception
    {
        public LicenseNotFoundException()
        {
        }
        public LicenseNotFoundException(string message) : base(message)
        {
        }
        public LicenseNotFoundException(string message, Exception inner) : base(message, inner)
        {
        }
        protected LicenseNotFoundException(
          SerializationInfo info,
          StreamingContext context)
            : base(info, context)
        {
        }
    }
}
