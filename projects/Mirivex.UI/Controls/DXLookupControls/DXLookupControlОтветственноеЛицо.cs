/*
 * A lookup control for ОтветственноеЛицо items with the base behavior unchanged.
 */
using Costs.Domain.Справочники;
namespace Mirivex.Controls.DXLookupControls
{
    public class DXLookupControlОтветственноеЛицо : DXLookupControl<ОтветственноеЛицо>
    {
    }
}
