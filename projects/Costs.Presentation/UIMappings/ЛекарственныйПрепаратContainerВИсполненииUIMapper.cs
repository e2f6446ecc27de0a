/*
 * Binds the fulfilment-side fields of a drug container to its view, including batch, expiry, price
 * limits, wholesale markup and quantities.
 */
using Costs.Domain.ЛекарственныеПрепараты;
using Mirivex.Presentation.Mapping;

namespace Costs.Presentation.UIMappings
{
    public class ЛекарственныйПрепаратContainerВИсполненииUIMapper : UIMapper<ЛекарственныйПрепаратContainer>
    {
        public ЛекарственныйПрепаратContainerВИсполненииUIMapper(IЛекарственныйПрепаратContainerВИсполненииMappingView view)
        {
            Bind(x => x.Серия, view.Серия);
            Bind(x => x.СрокГодности, view.СрокГодности);
            Bind(x => x.ПредельнаяОтпускнаяЦена, view.ПредельнаяОтпускнаяЦена);
            Bind(x => x.ФактическаяОтпускнаяЦена, view.ФактическаяОтпускнаяЦена);
            // The markup in rubles and the markup in percent are bound to separate view members.
            // The mapper computes neither from the other or from the prices.
            Bind(x => x.СуммарнаяОптоваяНадбавкаВРублях, view.СуммарнаяОптоваяНадбавкаВРублях);
            Bind(x => x.СуммарнаяОптоваяНадбавкаВПроцентах, view.СуммарнаяОптоваяНадбавкаВПроцентах);
            // Quantity per package and quantity in packages are bound independently.
            Bind(x => x.КоличествоВУпаковке, view.КоличествоВУпаковке);
            Bind(x => x.КоличествоВУпаковках, view.КоличествоВУпаковках);
        }
    }
}
