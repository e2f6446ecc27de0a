/*
 * Event data for a report warning, pairing a message with the exception behind it; both are fixed
 * at construction.
 */
using System;

namespace Mirivex.Excel
{
    public class ReportWarningArg: EventArgs
    {
        public string Message { get; private set; }

        public Exception InnerException { get; private set; }

        public ReportWarningArg(string message, Exception innerException)
        {
            Message = message;
            InnerException = innerException;
        }
    }
}
