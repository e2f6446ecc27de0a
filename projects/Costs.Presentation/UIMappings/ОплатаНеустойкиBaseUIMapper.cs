/*
 * Binds a penalty payment's amount and penalty document to the matching view fields, once, when
 * the mapper is constructed.
 */
using Mirivex.Presentation.Mapping;

namespace Costs.Presentation.UIMappings
{
    public class ОплатаНеустойкиBaseUIMapper : UIMapper<global::Costs.Domain.Контракты.ОплатаНеустойки>
    {
        public ОплатаНеустойкиBaseUIMapper(IОплатаНеустойкиMappingView view)
        {
            Bind(x => x.Amount, view.Amount);
            Bind(x => x.ДокументОНеустойке, view.ДокументОНеустойке);
        }
    }
}
