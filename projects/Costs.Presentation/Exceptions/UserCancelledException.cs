/*
 * Exception that signals the user cancelled an operation. The constructor taking an inner
 * exception has no modifier, so it is private.
 */
using System;

namespace Costs.Presentation.Exceptions
{
    public class UserCancelledException : Exception
    {
        public UserCancelledException()
        {
        }

        public UserCancelledException(string message) : base(message)
        {
        }

        UserCancelledException(string message, Exception exception) : base(message, exception)
        {
        }
    }
}
