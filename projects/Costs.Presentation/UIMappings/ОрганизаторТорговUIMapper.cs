/*
 * Binds a trading organizer's name, ИНН, КПП and registry number to the organizer view. Each
 * property has its own Bind call.
 */
using Costs.Domain;
using Mirivex.Presentation.Mapping;
using Costs.Domain.Справочники;
using Mirivex.UICommon;

namespace Costs.Presentation.UIMappings
{
    public class ОрганизаторТорговUIMapper : UIMapper<ОрганизаторТоргов>
    {
        public ОрганизаторТорговUIMapper(IОрганизаторТорговMappingView view)
        {
            Bind(x => x.Наименование, view.Наименование);
            Bind(x => x.ИНН, view.ИНН);
            Bind(x => x.КПП, view.КПП);
            Bind(x => x.РеестровыйНомерВСПЗ, view.РеестровыйНомерВСПЗ);
        }
    }
}
