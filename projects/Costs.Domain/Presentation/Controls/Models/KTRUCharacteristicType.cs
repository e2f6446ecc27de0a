/*
 * Marks a KTRU characteristic as either qualitative or quantitative.
 */
namespace Costs.Presentation.Controls.Models
{
    public enum KTRUCharacteristicType
    {
        Qualitative,
        Quantitative
    }
}
