/*
 * Binds nine properties of СпецификацияПозицииПланаЗакупок223 to the matching members of its
 * mapping view. It follows the same one-Bind-per-property pattern as the position mapper.
 */
using System.Linq.Expressions;

using Costs.Domain.ПЗ223;
using Mirivex.Presentation.Mapping;

namespace Costs.Presentation.Forms.ПланЗакупок223Forms
{
    public class СпецификацияПозицииПланаЗакупок223UIMapper : UIMapper<СпецификацияПозицииПланаЗакупок223>
    {
        /// <summary>
        /// Each view member is read once, here. A null view throws before any later binding is
        /// made.
        /// </summary>
        public СпецификацияПозицииПланаЗакупок223UIMapper(
            IСпецификацияПозицииПланаЗакупок223MappingView view
        )
            : base(null)
        {
            this.Bind(x => x.ДопИнформация, view.ДопИнформация);
            this.Bind(x => x.ЕдиницаИзмерения, view.ЕдиницаИзмерения);
            this.Bind(x => x.Количество, view.Количество);
            this.Bind(x => x.НевозможноОпределитьКоличество, view.НевозможноОпределитьКоличество);
            this.Bind(x => x.ОКАТО, view.ОКАТО);
            this.Bind(x => x.ОКВЭД2, view.ОКВЭД2);
            this.Bind(x => x.ОКПД2, view.ОКПД2);
            this.Bind(x => x.РегионПоставки, view.РегионПоставки);
            this.Bind(x => x.ТипОбъектаЗакупки, view.ТипОбъектаЗакупки);
        }
    }
}
