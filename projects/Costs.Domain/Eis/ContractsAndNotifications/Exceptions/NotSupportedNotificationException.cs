/*
 * Exception for an unsupported case. The parameterless constructor uses _defaultMessage, and the
 * params overload builds the message with string.Format before calling the string constructor.
 */
using System;

namespace Costs.Eis.ContractsAndNotifications.Exceptions
{
    public class NotSupportedNotificationException : Exception
    {
        public const string _defaultMessage = "Тип закупки не поддерживается ЭЭ";

        public NotSupportedNotificationException() : this(_defaultMessage)
        { }

        public NotSupportedNotificationException(string message)
            : base(message)
        { }

        public NotSupportedNotificationException(string messageFormat, params object[] args) : this(string.Format(messageFormat, args))
        { }

    }
}
