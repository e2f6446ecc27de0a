/*
 * Contract that matches decree comment data against an OKPD code, nkmi codes and matched codes,
 * and returns the comments that apply.
 */
using System.Collections.Generic;
using Costs.Decree.Models;

namespace Costs.Decree.Interfaces
{
    public interface ICustomCommentsProcessor
    {
        List<MatchedComment> Match(List<DecreeCommentData> comment, DecreeRevisionInfoData rev, SourceCode okpdCode, IReadOnlyList<SourceCode> nkmiCodes, IReadOnlyList<MatchedCode> matchedCodes, bool isKtru);
    }
}
