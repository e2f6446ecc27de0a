/*
 * Collects per-record import messages and sums up an import run. Each ImportMessage ties a text to
 * a record index, a number and a MessageType, and classifies itself as error or warning.
 * ImportResult is built only through Success, which carries no messages, or Fail, which carries
 * the caller's list.
 */
using System.Collections.Generic;

namespace Costs.ПостановленияValidators.Standard
{
    public class ImportMessage
    {
        public ImportMessage(int dtoIndex, string номер, MessageType messageType, string message)
        {
            DtoIndex = dtoIndex;
            Номер = номер;
            MessageType = messageType;
            Message = message;
        }

        public int DtoIndex { get; set; }
        public string Номер { get; set; }
        public MessageType MessageType { get; set; }
        public string Message { get; set; }
        /// <summary>
        /// Exact negation of HasError, so Warning and any other non-error type still count as
        /// ready.
        /// </summary>
        public bool IsImportReady()
        {
            return !HasError();
        }

        public bool HasError()
        {
            // Both Error and CriticalError count as errors.
            return MessageType == MessageType.Error || MessageType == MessageType.CriticalError;
        }

        public bool HasErrorOrWarning()
        {
            return HasError() || MessageType == MessageType.Warning;
        }

        public override string ToString()
        {
            return Message;
        }
    }

    public class ImportResult
    {
        public List<ImportMessage> Messages { get; private set; }
        public bool Imported { get; private set; }

        /// <summary>
        /// The private constructor forces creation through Success or Fail, so Imported and
        /// Messages always come as one of those two pairs.
        /// </summary>
        private ImportResult()
        {
        }

        public static ImportResult Success()
        {
            // Messages is null on success, not an empty list, so code that reads Messages must
            // check for null first.
            return new ImportResult
            {
                Imported = true,
                Messages = null
            };
        }

        public static ImportResult Fail(List<ImportMessage> messages)
        {
            // Stores the caller's list object itself, so later changes to that list show up in the
            // result.
            return new ImportResult
            {
                Imported = false,
                Messages = messages
            };
        }
    }
}
