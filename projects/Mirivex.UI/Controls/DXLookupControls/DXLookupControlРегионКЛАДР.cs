/*
 * A lookup control for РегионКЛАДР items with the base behavior unchanged.
 */
using Costs.Domain.ReadonlyСправочники;
namespace Mirivex.Controls.DXLookupControls
{
    public class DXLookupControlРегионКЛАДР : DXLookupControl<РегионКЛАДР>
    {
    }
}
