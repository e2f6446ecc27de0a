/*
 * Reference price origin; NotSetted is 0, so it is the default.
 */
namespace Costs.Presentation.Controls.Models
{
    public enum ReferencePriceType
    {
        NotSetted,
        FromReferenceBook,
        ManualInput
    }
}
