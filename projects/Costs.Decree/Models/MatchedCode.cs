/*
 * Details of how one source code matched a decree code: the match kind, the code matched, any
 * exclusion hit, the NKMI codes and KTRU patterns involved, and the verdict.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Costs.Decree.Models
{
    public class MatchedCode
    {
        public CodeMatchTypeEnum MatchType { get; set; }
        public DecreeCode Code { get; set; }
        public DecreeCode ExcludedCode { get; set; }
        public SourceCode SourceCode { get; set; }
        public CodeMatchedBy MatchedBy { get; set; }
        public CodeMatchedBy MustMatchedBy { get; set; }
        /// <summary>
        /// Starts empty, while NkmiCodes and KtruNames have no default and may be null.
        /// </summary>
        public IReadOnlyList<ExcludedDecreeCode> ExcludedCodesBySourceCode { get; set; } = new List<ExcludedDecreeCode>(0);
        public IReadOnlyList<SourceCode> NkmiCodes { get; set; }
        public IReadOnlyList<Regex> KtruNames { get; set; }

        public bool UnderDecree { get; set; }
    }
}
