/*
 * KTRU counterpart of DecreeCheckResult: it holds a list of matched codes instead of one, plus an
 * extra special-case flag.
 */
using System;
using System.Collections.Generic;

namespace Costs.Decree.Models
{
    public class DecreeKtruCheckResult
    {
        public bool NotActualYet { get; set; }
        public bool Retired { get; set; }
        public DateTimeOffset? To { get; set; }
        public string SectionName { get; set; }
        public DecreeInfo DecreeInfo { get; set; }
        public DecreeRevisionInfo RevisionInfo { get; set; }
        /// <summary>
        /// Starts empty, while MatchedComments has no default and may be null.
        /// </summary>
        public IReadOnlyList<MatchedCode> MatchedCodes { get; set; } = new List<MatchedCode>(0);
        public IReadOnlyList<MatchedComment> MatchedComments { get; set; }
        public bool UnderDecree { get; set; }
        public bool SpecialCase3500 { get; set; }
    }
}
