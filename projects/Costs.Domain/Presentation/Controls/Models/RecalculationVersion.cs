/*
 * Recalculation versions run from Initial through three numbered rounds to Final.
 */
namespace Costs.Presentation.Controls.Models
{
    public enum RecalculationVersion
    {
        Initial,
        First,
        Second,
        Third,
        Final
    }
}
