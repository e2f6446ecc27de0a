/*
 * The four strict and non-strict comparison signs for characteristic bounds.
 */
namespace Costs.Presentation.Controls.Models
{
    public enum ProcurementPreparationPositionCustomCharacteristicEqualitySign
    {
        LessThan,
        LessThanOrEquals,
        GreaterThan,
        GreaterThanOrEquals
    }
}
