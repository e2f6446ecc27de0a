/*
 * A lookup control for ЕдиницаИзмерения items with the base behavior unchanged.
 */
using Costs.Domain.ReadonlyСправочники;
namespace Mirivex.Controls.DXLookupControls
{
    public class DXLookupControlЕдиницаИзмерения : DXLookupControl<ЕдиницаИзмерения>
    {
    }
}
