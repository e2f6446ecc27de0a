using System.Collections.Generic;
using System.Linq;

namespace Mirivex.Domain
{
    /// <summary>
    /// One row of a validation report: the checked entity (null for a row that is not about an
    /// entity), its caption, and its error and warning messages in the order given.
    /// </summary>
    public class ValidationInfoRow
    {
        public ValidationInfoRow(IEntity entity, string caption, IEnumerable<MessageInfo> messages)
        {
            Entity = entity;
            Caption = caption;
            Messages = messages?.ToList() ?? new List<MessageInfo>();
        }

        public IEntity Entity { get; }
        public string Caption { get; }
        public List<MessageInfo> Messages { get; }
    }
}
