/*
 * Records whether a user applied a decision; Applied is the zero default.
 */
namespace Costs.Decree.Models.Enums
{
    public enum UserAppliedDecisionEnum
    {
        Applied = 0,
        NotApplied = 1,
    }
}
