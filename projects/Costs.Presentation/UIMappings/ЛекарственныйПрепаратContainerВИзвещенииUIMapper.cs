/*
 * Binds the drug container used in a notice to its view: the drug itself, extra supply variants,
 * interchangeability group and the packaging fields.
 */
using Costs.Domain.ЛекарственныеПрепараты;
using Mirivex.Presentation.Mapping;
using System.Linq.Expressions;

namespace Costs.Presentation.UIMappings
{
    public class ЛекарственныйПрепаратContainerВИзвещенииUIMapper : UIMapper<ЛекарственныйПрепаратContainer4Извещение>
    {
        public ЛекарственныйПрепаратContainerВИзвещенииUIMapper(IЛекарственныйПрепаратContainerВИзвещенииMappingView view)
        {
            Bind(x => x.ЛекарственныйПрепарат, view.ЛекарственныйПрепарат);
            Bind(x => x.ДополнительныеВариантыПоставки, view.ДополнительныеВариантыПоставки);
            Bind(x => x.ГруппаВзаимозаменяемости, view.ГруппаВзаимозаменяемости);
            // The packaging justification and the flag saying packaging details are required are
            // bound separately; the mapper does not enforce that one needs the other.
            Bind(x => x.ОбоснованиеСведенийОбУпаковке, view.ОбоснованиеСведенийОбУпаковке);
            Bind(x => x.НеобходимоУказатьСведенияОбУпаковке, view.НеобходимоУказатьСведенияОбУпаковке);
        }
    }
}
