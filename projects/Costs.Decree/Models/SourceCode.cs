/*
 * A code value tagged with its kind. Equality and hashing use both Type and Code, so the same
 * string under two types gives two distinct keys.
 */
using System;

namespace Costs.Decree.Models
{
    public class SourceCode : IEquatable<SourceCode>
    {
        public SourceCodeType Type { get; set; }
        public string Code { get; set; }

        public bool Equals(SourceCode other)
        {
            if (ReferenceEquals(null, other))
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Codes compare with string ==, which is ordinal and case-sensitive.
            return Type == other.Type && Code == other.Code;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // Only exact SourceCode instances compare equal here; a derived type never does.
            if (obj.GetType() != this.GetType())
            {
                return false;
            }

            return Equals((SourceCode)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // The enum is cast to byte, multiplied by 397 and XORed with the code hash. For
                // example, a Type value of 2 with a null Code gives 794. Overflow wraps silently
                // inside unchecked.
                return ((byte)Type * 397) ^ (Code != null ? Code.GetHashCode() : 0);
            }
        }
    }
}
