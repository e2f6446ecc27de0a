/*
 * Ties one resolved comment to the source code it matched.
 */
namespace Costs.Decree.Models
{
    public class MatchedComment
    {
        public SourceCode SourceCode { get; set; }
        public DecreeComment Comment { get; set; }
    }
}
