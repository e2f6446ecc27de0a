/*
 * Pairs each property of a MultiСпецификацияЗакупки with a member of an
 * IMultiСпецификацияЗакупкиMappingView through Bind calls from the base UIMapper. Every Bind call
 * is made in the constructor, so the view is read only there and is not kept in a field. The pairs
 * fall into two groups: eight value properties first, then eight Modified flags, one for each
 * value.
 */
using System.Linq.Expressions;
using Mirivex.Presentation.Mapping;

using Costs.Domain.Контракты;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.Закупки;
using Costs.Domain.Справочники;

namespace Costs.Presentation.UIMappings
{
    public class MultiСпецификацияЗакупкиUIMapper: UIMapper<MultiСпецификацияЗакупки>
    {
        public MultiСпецификацияЗакупкиUIMapper(IMultiСпецификацияЗакупкиMappingView view) : base(null)
        {
            Bind(x => x.ЕдиницаИзмерения, view.ЕдиницаИзмерения);
            Bind(x => x.Подразделение, view.Подразделение);
            Bind(x => x.КатегорияРасходов, view.КатегорияРасходов);
            Bind(x => x.ТипОбъектаЗакупки, view.ТипОбъектаЗакупки);
            Bind(x => x.ОКПД2, view.ОКПД2);
            Bind(x => x.КТРУ, view.КТРУ);
            Bind(x => x.УточнениеОКПД2, view.УточнениеОКПД2);
            Bind(x => x.НацРежим, view.НацРежим);

            // Each value bound above has one Modified flag here. Adding a value binding without
            // its flag binding would break that one-to-one pairing.
            Bind(x => x.EдиницаИзмеренияModified, view.EдиницаИзмеренияModified);
            Bind(x => x.ТипОбъектаЗакупкиModified, view.ТипОбъектаЗакупкиModified);
            Bind(x => x.Окпд2Modified, view.Окпд2Modified);
            Bind(x => x.КтруModified, view.КтруModified);
            Bind(x => x.КатегорияРасходовModified, view.КатегорияРасходовModified);
            Bind(x => x.ПодразделениеModified, view.ПодразделениеModified);
            Bind(x => x.УточнениеОКПД2Modified, view.УточнениеОКПД2Modified);
            Bind(x => x.НацРежимModified, view.НацРежимModified);
        }
    }
}
