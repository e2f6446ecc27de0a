/*
 * Custom characteristics take plain text, a range or one specific value.
 */
namespace Costs.Presentation.Controls.Models
{
    public enum ProcurementPreparationPositionCustomCharacteristicType
    {
        PlainText,
        Range,
        SpecificValue
    }
}
