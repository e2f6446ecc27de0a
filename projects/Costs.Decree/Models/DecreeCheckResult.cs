/*
 * Outcome of checking a code against a single decree: revision timing flags, the one matched code,
 * the matched comments and the UnderDecree verdict. CompoundDecreeCheckResult and
 * OrderedDecreeCheckResult carry instances of it.
 */
using System;
using System.Collections.Generic;
using Costs.Decree.Постановления;

namespace Costs.Decree.Models
{
    public class DecreeCheckResult
    {
        public bool NotActualYet { get; set; }
        public bool Retired { get; set; }
        public DateTimeOffset? To { get; set; }
        public string SectionName { get; set; }
        public DecreeInfo DecreeInfo { get; set; }
        public DecreeRevisionInfo RevisionInfo { get; set; }
        public MatchedCode MatchedCode { get; set; }
        public IReadOnlyList<MatchedComment> MatchedComments { get; set; }
        /// <summary>
        /// CompoundDecreeCheckResult.ToString prints this verdict.
        /// </summary>
        public bool UnderDecree { get; set; }

        [Obsolete]
        public bool IsEsklp { get; set; }

        [Obsolete]
        public bool IsZnvlp { get; set; }
    }
}
