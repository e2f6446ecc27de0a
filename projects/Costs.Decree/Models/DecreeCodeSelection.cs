/*
 * Pairs a decree code with the kind of decision applied to it.
 */
using Costs.Decree.Models.Enums;

namespace Costs.Decree.Models
{
    public class DecreeCodeSelection
    {
        public UserAppliedDecisionEnum Type { get; set; }
        public КодПостановления Code { get; set; }
    }
}
