/*
 * A lookup control for Поставщик items with the base behavior unchanged.
 */
using Costs.Domain.Справочники;
namespace Mirivex.Controls.DXLookupControls
{
    public class DXLookupControlПоставщик : DXLookupControl<Поставщик>
    {
    }
}
