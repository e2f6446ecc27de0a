/*
 * Byte enum with four placings for a decree code comment; Normal is zero.
 */
namespace Costs.Decree.Models
{
    public enum DecreeCodeCommentDisplayPlacingType : byte
    {
        Normal = 0,
        AfterShortDescription = 1,
        UnderWarning = 2,
        OnlyModal = 3,
    }
}
