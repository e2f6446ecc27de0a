/*
 * Holds one optional extra comment text, attached to revision data.
 */
namespace Costs.Decree.Models
{
    public class DecreeAdditionalComments
    {
        public string MatchedOnlyOkpdComment { get; set; }
    }
}
