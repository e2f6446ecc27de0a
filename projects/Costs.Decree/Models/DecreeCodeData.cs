/*
 * Stored definition of a decree code with its NKMI codes, KTRU name patterns, exclusions and
 * comment links. Map turns it into the DecreeCode view, where the NKMI and KTRU lists shrink to
 * two yes/no flags.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;

namespace Costs.Decree.Models
{
    /// <summary>
    /// The debugger shows -1 in front of the code when ExcludedCodes is null.
    /// </summary>
    [DebuggerDisplay("({ExcludedCodes?.Count ?? -1}){Code}: {Name}")]
    public class DecreeCodeData : IEquatable<DecreeCode>
    {
        public Guid Guid { get; set; } = Guid.NewGuid();
        public IReadOnlyList<string> NkmiCodes { get; set; } = new List<string>(0);
        public IReadOnlyList<Regex> KtruNames { get; set; } = new List<Regex>(0);
        public IReadOnlyList<DecreeExcludedCodeData> ExcludedCodes { get; set; } = Array.Empty<DecreeExcludedCodeData>();

        [Obsolete("Используйте гуиды")]
        public IReadOnlyList<DecreeCommentData> Comments { get; set; } = Array.Empty<DecreeCommentData>();

        public IReadOnlyList<Guid> CommentsGuids { get; set; } = Array.Empty<Guid>();
        public string Code { get; set; }
        public string Name { get; set; }
        public DecreeCodeAdditionalType MatchedBy { get; set; }
        public bool UseCustomNoNewFeatures { get; set; }
        public DecreeInfoReplacementData Replacements { get; set; }


        /// <summary>
        /// Compares this stored entry with a mapped DecreeCode by Code alone. Equals(object) and
        /// GetHashCode keep their reference-based defaults.
        /// </summary>
        public bool Equals(DecreeCode other)
        {
            return other != null && Code == other.Code;
        }

        /// <summary>
        /// Exclusions are copied into new ExcludedDecreeCode objects that drop MatchedBy, while
        /// Replacements and CommentsGuids are passed by reference. Empty NkmiCodes gives HaveNkmi
        /// false, and one regex in KtruNames gives HaveKtruNames true. The obsolete Comments list
        /// is not carried over. ExcludedCodes, NkmiCodes and KtruNames must not be null here, or
        /// Map throws.
        /// </summary>
        public DecreeCode Map()
        {
            return new DecreeCode
            {
                Guid = Guid,
                Code = Code,
                ExcludedCodes = ExcludedCodes.Select(x => new ExcludedDecreeCode
                {
                    Code = x.Code,
                    Name = x.Name
                }).ToList(),
                MatchedBy = MatchedBy,
                Name = Name,
                Replacements = Replacements,
                HaveNkmi = NkmiCodes.Count > 0,
                HaveKtruNames = KtruNames.Count > 0,
                UseCustomNoNewFeatures = UseCustomNoNewFeatures,
                CommentsGuids = CommentsGuids
            };
        }

        /// <summary>
        /// Creates an entry with only Code set, while every list keeps its empty default.
        /// </summary>
        public static explicit operator DecreeCodeData(string code)
        {
            return new DecreeCodeData { Code = code };
        }
    }
}
