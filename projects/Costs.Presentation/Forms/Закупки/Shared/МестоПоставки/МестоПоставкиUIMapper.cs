/*
 * Binds five properties of МестоПоставкиИКодКладр to the matching data sources exposed by the
 * mapping view.
 */
using Costs.Domain.Закупки;
using Mirivex.Presentation.Mapping;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Закупки.Shared.МестоПоставки
{
    public class МестоПоставкиUIMapper : UIMapper<МестоПоставкиИКодКладр>
    {
        public МестоПоставкиUIMapper(IМестоПоставкиMappingView view) : base(null)
        {
            Bind(x => x.МестоПоставки, view.МестоПоставки);
            Bind(x => x.КодКладр, view.КодКладр);
            Bind(x => x.GALLAVOGuid, view.GALLAVOGuid);
            Bind(x => x.GALLAVOAddress, view.GALLAVOAddress);
            Bind(x => x.КодСтраныНеРФ, view.КодСтраныНеРФ);
        }
    }
}
