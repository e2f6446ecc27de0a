/*
 * A lookup control for КатегорияРасходов items with the base behavior unchanged.
 */
using Costs.Domain.Справочники;
namespace Mirivex.Controls.DXLookupControls
{
    public class DXLookupControlКатегорияРасходов : DXLookupControl<КатегорияРасходов>
    {
    }
}
