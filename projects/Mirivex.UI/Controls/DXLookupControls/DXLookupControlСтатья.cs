/*
 * A lookup control for Статья items with the base behavior unchanged.
 */
using Costs.Domain;
namespace Mirivex.Controls.DXLookupControls
{
    public class DXLookupControlСтатья : DXLookupControl<Статья>
    {
    }
}
