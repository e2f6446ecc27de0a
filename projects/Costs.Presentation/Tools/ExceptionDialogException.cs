using System;

namespace Costs.Tools
{
    /// <summary>
    /// An error to show in the exception dialog: its caption, the text for the user and the cause.
    /// </summary>
    public class ExceptionDialogException : Exception
    {
        public ExceptionDialogException(string title, string message, Exception innerException)
            : base(message, innerException)
        {
            Title = title;
        }

        public string Title { get; }

        /// <summary>
        /// The window (or view) the dialog is shown over; may be null.
        /// </summary>
        public object Owner { get; set; }
    }
}
