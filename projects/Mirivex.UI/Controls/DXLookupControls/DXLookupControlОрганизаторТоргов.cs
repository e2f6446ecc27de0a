/*
 * A lookup control for ОрганизаторТоргов items with the base behavior unchanged.
 */
using Costs.Domain;
namespace Mirivex.Controls.DXLookupControls
{
    public class DXLookupControlОрганизаторТоргов : DXLookupControl<ОрганизаторТоргов>
    {
    }
}
