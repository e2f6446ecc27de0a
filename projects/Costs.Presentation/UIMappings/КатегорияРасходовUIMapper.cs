/*
 * Binds the expense category's name, parent category and ОКПД2 code to the matching members of the
 * category view, one Bind call per property.
 */
using Costs.Domain.Справочники;
using Mirivex.Presentation.Mapping;

namespace Costs.Presentation.UIMappings
{
    public class КатегорияРасходовUIMapper : UIMapper<КатегорияРасходов>
    {
        public КатегорияРасходовUIMapper(IКатегорияРасходовMappingView view)
        {
            Bind(x => x.Наименование, view.Наименование);
            Bind(x => x.СтаршаяКатегория, view.СтаршаяКатегория);
            Bind(x => x.ОКПД2, view.ОКПД2);
        }
    }
}
