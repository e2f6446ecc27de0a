/*
 * Links each property of a ПозицияПланаЗакупок223 to the view member of the same name. The
 * constructor does all the work by making sixteen Bind calls, one per property. Each call pairs a
 * lambda that selects the property with the value read from the view. Nothing else is stored or
 * overridden, so adding a property means adding one more Bind line.
 */
using System.Linq.Expressions;

using Costs.Domain.ПЗ223;
using Mirivex.Presentation.Mapping;

namespace Costs.Presentation.Forms.ПланЗакупок223Forms
{
    public class ПозицияПланаЗакупок223UIMapper : UIMapper<ПозицияПланаЗакупок223>
    {
        /// <summary>
        /// Every view member is read during construction, so a null view throws on the first Bind.
        /// The base constructor gets null, not the view.
        /// </summary>
        public ПозицияПланаЗакупок223UIMapper(IПозицияПланаЗакупок223MappingView view)
            : base(null)
        {
            this.Bind(x => x.ПорядковыйНомер, view.ПорядковыйНомер);
            this.Bind(x => x.ПредметДоговора, view.ПредметДоговора);
            this.Bind(x => x.Спецификации, view.Спецификации);
            this.Bind(x => x.НМЦК, view.НМЦК);
            this.Bind(x => x.ПериодРазмещенияИзвещения, view.ПериодРазмещенияИзвещения);
            this.Bind(x => x.СрокИсполненияДоговора, view.СрокИсполненияДоговора);
            this.Bind(x => x.СпособРазмещения, view.СпособРазмещения);
            this.Bind(x => x.КодСпособаРазмещения, view.КодСпособаРазмещения);
            this.Bind(x => x.ЗакупкаВЭлектроннойФорме, view.ЗакупкаВЭлектроннойФорме);
            this.Bind(x => x.ДолгосрочнаяПозиция, view.ДолгосрочнаяПозиция);
            this.Bind(x => x.ЗакупкаСМП, view.ЗакупкаСМП);
            this.Bind(x => x.МинимальныеТребования, view.МинимальныеТребования);
            this.Bind(x => x.ПланыОплат, view.ПланыОплат);
            this.Bind(x => x.СтатусЗакупки, view.СтатусЗакупки);
            this.Bind(x => x.ПричинаИзменения, view.ПричинаИзменения);
            this.Bind(x => x.НеУчитывается, view.НеУчитывается);
        }
    }
}
