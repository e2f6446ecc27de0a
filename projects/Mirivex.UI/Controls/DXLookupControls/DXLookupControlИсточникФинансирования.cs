/*
 * A lookup control for ИсточникФинансирования items with the base behavior unchanged.
 */
using Costs.Domain;
namespace Mirivex.Controls.DXLookupControls
{
    public class DXLookupControlИсточникФинансирования : DXLookupControl<ИсточникФинансирования>
    {

    }
}
