/*
 * Byte enum with only Normal, which is also its default value.
 */
namespace Costs.Decree.Models
{
    public enum DecreeCodeCommentDisplayStyleType : byte
    {
        Normal = 0,
    }
}
