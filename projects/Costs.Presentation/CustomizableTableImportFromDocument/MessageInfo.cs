/*
 * Accumulates distinct, non-empty messages into one text block. Repeats are ignored until Clear
 * resets both the text and the set of messages already seen.
 */
using System.Collections.Generic;
using System.Text;

namespace Costs.Presentation.CustomizableTableImportFromDocument
{
    internal class MessageInfo
    {
        private StringBuilder _stringBuilder = new StringBuilder();

        private HashSet<string> _messagesHashSet = new HashSet<string>();

        public bool IsNotEmpty => _stringBuilder.Length > 0;

        public void AddMessage(string message)
        {
            if (string.IsNullOrEmpty(message))
            {
                return;
            }

            if (!_messagesHashSet.Add(message))
            {
                return;
            }

            // Every message after the first is preceded by an AppendLine of a newline, so adding a
            // and then b gives the lines a, blank, blank, b.
            if (_stringBuilder.Length > 0)
            {
                _stringBuilder.AppendLine("\n");
            }


            _stringBuilder.AppendLine(message);
        }

        public IMessageGroup NewMessageGroup()
        {
            return new MessageGroup(this);
        }

        public void Clear()
        {
            _stringBuilder.Clear();
            _messagesHashSet.Clear();
        }

        public string ToMessage()
        {
            // Returns null instead of an empty string when nothing was added, unlike ToString.
            if (_stringBuilder.Length <= 0)
            {
                return null;
            }

            return _stringBuilder.ToString();
        }

        public override string ToString()
        {
            return _stringBuilder.ToString();
        }
    }
}
