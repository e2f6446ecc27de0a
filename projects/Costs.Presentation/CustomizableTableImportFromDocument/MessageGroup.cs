/*
 * Collects message fragments and, on Dispose, joins them with no separator into one entry in the
 * owning MessageInfo, so a using block yields a single combined message.
 */
using System.Collections.Generic;

namespace Costs.Presentation.CustomizableTableImportFromDocument
{
    internal class MessageGroup : IMessageGroup
    {
        private MessageInfo _messageInfo;

        private List<string> _messageList = new List<string>();

        public MessageGroup(MessageInfo messageInfo)
        {
            _messageInfo = messageInfo;
        }

        public void AddMessage(string message)
        {
            _messageList.Add(message);
        }

        public void Dispose()
        {
            // An empty group adds nothing, and clearing afterwards turns a second Dispose into a
            // no-op.
            if (_messageList.Count > 0)
            {
                var message = string.Join(string.Empty, _messageList);
                _messageInfo.AddMessage(message);
            }
            _messageList.Clear();
        }
    }
}
