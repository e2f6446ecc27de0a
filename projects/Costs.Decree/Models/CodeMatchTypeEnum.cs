/*
 * Three match kinds numbered from 1, so default(CodeMatchTypeEnum), which is 0, equals none of
 * them.
 */
namespace Costs.Decree.Models
{
    public enum CodeMatchTypeEnum
    {
        Included = 1,
        Excluded = 2,
        Direct = 3,
    }
}
