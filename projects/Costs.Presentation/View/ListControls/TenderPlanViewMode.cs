/*
 * Two modes for the tender plan view, split at 2017, with the second mode including 2017.
 */
namespace Costs.Presentation.View.ListControls
{
    public enum TenderPlanViewMode
    {
        До2017,

        После2017Включительно
    }
}
