/*
 * Immutable validation message that can only be built through the three factory methods, so a
 * warning never carries a code and only ErrorWithCode sets one.
 */
namespace Mirivex.Domain
{
    /// <summary>
    /// A validation message: an error (optionally with its code) or a warning.
    /// </summary>
    public class MessageInfo
    {
        private MessageInfo(bool isError, int? code, string message)
        {
            IsError = isError;
            Code = code;
            Message = message;
        }

        public bool IsError { get; }
        public int? Code { get; }
        public string Message { get; }

        public static MessageInfo Error(string message) => new MessageInfo(true, null, message);
        public static MessageInfo ErrorWithCode(int code, string message) => new MessageInfo(true, code, message);
        public static MessageInfo Warning(string message) => new MessageInfo(false, null, message);

        /// <summary>
        /// Only the text is returned, so the error flag and the code are lost when a message is
        /// printed.
        /// </summary>
        public override string ToString() => Message;
    }
}
