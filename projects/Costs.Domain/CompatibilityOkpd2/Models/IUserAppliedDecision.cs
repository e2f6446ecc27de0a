/*
 * Holds a user's applied decision for one decree code, with a settable comment identifier string.
 */
using Costs.Decree;
using Costs.Decree.Models.Enums;

namespace Costs.CompatibilityOkpd2.Models
{
    public interface IUserAppliedDecision
    {
        UserAppliedDecisionEnum AppliedDecision { get; set; }
        КодПостановления Code { get; set; }
        string CommentId { get; set; }
    }
}
