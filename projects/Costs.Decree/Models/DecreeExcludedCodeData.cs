/*
 * Stored form of a code excluded from a decree entry. It can be mapped to a DecreeCode, and
 * equality and hashing go by Code alone.
 */
using System;

namespace Costs.Decree.Models
{
    public class DecreeExcludedCodeData : IEquatable<DecreeExcludedCodeData>
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public DecreeCodeAdditionalType MatchedBy { get; set; }

        /// <summary>
        /// The result keeps MatchedBy but gets a new Guid and empty exclusion and comment lists.
        /// </summary>
        public DecreeCode Map()
        {
            return new DecreeCode
            {
                Code = Code,
                MatchedBy = MatchedBy,
                Name = Name
            };
        }

        /// <summary>
        /// Equal Code means equal, whatever Name or MatchedBy hold; a null Code matches another
        /// null Code.
        /// </summary>
        public bool Equals(DecreeExcludedCodeData other)
        {
            return other != null && Code == other.Code;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as DecreeExcludedCodeData);
        }

        public override int GetHashCode()
        {
            return Code?.GetHashCode() ?? 0;
        }

        public static explicit operator DecreeExcludedCodeData(string code)
        {
            return new DecreeExcludedCodeData {Code = code};
        }
    }
}
