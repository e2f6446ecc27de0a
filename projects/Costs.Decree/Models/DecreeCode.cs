/*
 * A decree code as handed to callers. It is built by DecreeCodeData.Map and
 * DecreeExcludedCodeData.Map, and its identity for equality and hashing is the Code string alone.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Costs.Decree.Models
{
    [DebuggerDisplay("{Code}: {Name}")]
    public class DecreeCode : IEquatable<DecreeCode>
    {
        public Guid Guid { get; set; } = Guid.NewGuid();
        public IReadOnlyList<ExcludedDecreeCode> ExcludedCodes { get; set; } = new List<ExcludedDecreeCode>(0);
        public IReadOnlyList<Guid> CommentsGuids { get; set; } = Array.Empty<Guid>();
        public string Code { get; set; }
        public string Name { get; set; }
        public bool HaveNkmi { get; set; }
        public bool HaveKtruNames { get; set; }
        public bool UseCustomNoNewFeatures { get; set; }
        public DecreeInfoReplacementData Replacements { get; set; }
        public DecreeCodeAdditionalType MatchedBy { get; set; }

        /// <summary>
        /// Two codes with the same Code but different Guid, Name or exclusions count as equal, so
        /// sets and dictionaries keep only one of them.
        /// </summary>
        public bool Equals(DecreeCode other)
        {
            return other != null && Code == other.Code;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as DecreeCode);
        }

        /// <summary>
        /// A null Code hashes to 0. Two null-coded instances are also equal, because null == null.
        /// </summary>
        public override int GetHashCode()
        {
            return Code?.GetHashCode() ?? 0;
        }

        /// <summary>
        /// Builds a lookup key that only carries Code. Its Guid is still freshly generated, which
        /// equality ignores.
        /// </summary>
        public static explicit operator DecreeCode(string code)
        {
            return new DecreeCode { Code = code };
        }
    }
}
