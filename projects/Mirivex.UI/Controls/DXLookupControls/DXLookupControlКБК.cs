/*
 * A lookup control for КБК items with the base behavior unchanged.
 */
using Costs.Domain;
namespace Mirivex.Controls.DXLookupControls
{
    public class DXLookupControlКБК : DXLookupControl<КБК>
    {
    }
}
