/*
 * Code excluded from a decree code, as seen by callers. Equality and hashing use Code alone, so
 * list lookups ignore Name.
 */
using System;
using System.Diagnostics;

namespace Costs.Decree.Models
{
    [DebuggerDisplay("{Code}: {Name}")]
    public class ExcludedDecreeCode : IEquatable<ExcludedDecreeCode>
    {
        public string Code { get; set; }
        public string Name { get; set; }

        /// <summary>
        /// Both null Codes compare equal; a null argument is never equal.
        /// </summary>
        public bool Equals(ExcludedDecreeCode other)
        {
            return other != null && Code == other.Code;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as ExcludedDecreeCode);
        }

        public override int GetHashCode()
        {
            return Code?.GetHashCode() ?? 0;
        }

        /// <summary>
        /// Builds a lookup key with only Code set.
        /// </summary>
        public static explicit operator ExcludedDecreeCode(string code)
        {
            return new ExcludedDecreeCode { Code = code };
        }
    }
}
