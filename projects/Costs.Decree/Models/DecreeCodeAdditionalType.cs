/*
 * Marks whether a decree code has no additional kind or was matched by name.
 */
namespace Costs.Decree.Models
{
    public enum DecreeCodeAdditionalType
    {
        Nope = 0,
        MatchedByName = 1,
    }
}
