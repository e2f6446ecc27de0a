/*
 * How a KTRU characteristic value is chosen: Single, Multi or Unchangeable.
 */
namespace Costs.Presentation.Controls.Models
{
    public enum KTRUCharacteristicChoiceType
    {
        Single,
        Multi,
        Unchangeable
    }
}
