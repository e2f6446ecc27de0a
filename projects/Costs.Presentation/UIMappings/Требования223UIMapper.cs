/*
 * Maps Требования223 by passing the base constructor a callback through which the planning view
 * registers its own bindings.
 */
using Costs.Domain.Закупки;
using Mirivex.Presentation.Mapping;

namespace Costs.Presentation.UIMappings
{
    public class Требования223UIMapper : UIMapper<Требования223>
    {
        public Требования223UIMapper(IПланированиеЗакупкиMappingView view) : base(m =>
        {
            view.AddMoreПланированиеЗакупкиТребования223Bindings(m);
        })
        {
        }
    }
}
