/*
 * Binds ЗначениеНДС and СпособРасчетаНДС of an НДС to the matching IРасчетНдсMappingView members,
 * once, in the constructor.
 */
using Mirivex.Presentation.Mapping;
using Costs.Domain.Контракты;

namespace Costs.Presentation.UIMappings
{
    public class НДСUIMapper : UIMapper<НДС>
    {
        public НДСUIMapper(IРасчетНдсMappingView view) : base()
        {
            Bind(z => z.ЗначениеНДС, view.ЗначениеНДС);
            Bind(z => z.СпособРасчетаНДС, view.СпособРасчетаНДС);
        }
    }
}
