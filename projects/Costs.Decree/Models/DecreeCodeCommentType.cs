/*
 * Byte enum in which Included is zero and therefore the default, and Custom is 255.
 */
namespace Costs.Decree.Models
{
    public enum DecreeCodeCommentType : byte
    {
        Included = 0,
        Excluded = 1,
        None = 2,
        Custom = 255,
    }
}
