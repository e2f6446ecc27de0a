/*
 * A lookup for Заказчик items that, after a list reload, keeps the selection on the item with the
 * same Id rather than the same instance.
 */
using Costs.Domain;
using Mirivex.Clr;
using Mirivex.Domain;
using Mirivex.UICommon;

namespace Mirivex.Controls.DXLookupControls
{
    public class DXLookupControlЗаказчик : DXLookupControl<Заказчик>
    {
        protected override bool AreTheSame(Заказчик el1, Заказчик el2)
        {
            return ((EntityImpl)el1).WithStruct(x => x.Id) == ((EntityImpl)el2).WithStruct(x => x.Id);
        }
    }
}
