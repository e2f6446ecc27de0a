/*
 * Binds each property of a MultiСпецификацияКонтракта to a member of an
 * IMultiСпецификацияКонтрактаMappingView. Every Bind call is made in the constructor, so the view
 * is read only there. Eight value properties come first, followed by eight Modified flags that
 * match them one for one.
 */
using System.Linq.Expressions;
using Mirivex.Presentation.Mapping;

using Costs.Domain.Контракты;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.Закупки;
using Costs.Domain.Справочники;

namespace Costs.Presentation.UIMappings
{
    public class MultiСпецификацияКонтрактаUIMapper: UIMapper<MultiСпецификацияКонтракта>
    {
        public MultiСпецификацияКонтрактаUIMapper(IMultiСпецификацияКонтрактаMappingView view) : base(null)
        {
            Bind(x => x.ЕдиницаИзмерения, view.ЕдиницаИзмерения);
            Bind(x => x.Подразделение, view.Подразделение);
            Bind(x => x.КатегорияРасходов, view.КатегорияРасходов);
            Bind(x => x.ТипОбъектаЗакупки, view.ТипОбъектаЗакупки);
            Bind(x => x.ОКПД2, view.ОКПД2);
            Bind(x => x.КТРУ, view.КТРУ);
            Bind(x => x.СтраныПроизводителяТовара, view.СтраныПроизводителяТовара);
            Bind(x => x.СтавкаНДС, view.СтавкаНДС);

            Bind(x => x.EдиницаИзмеренияModified, view.EдиницаИзмеренияModified);
            Bind(x => x.СтавкаНдсModified, view.СтавкаНдсModified);
            Bind(x => x.ТипОбъектаЗакупкиModified, view.ТипОбъектаЗакупкиModified);
            Bind(x => x.Окпд2Modified, view.Окпд2Modified);
            Bind(x => x.КтруModified, view.КтруModified);
            // The two arguments set the pairing, not the names. This entity flag is tied to the
            // view's СтранаПроисхожденияModified.
            Bind(x => x.СтраныПроизводителяТовараModified, view.СтранаПроисхожденияModified);
            Bind(x => x.КатегорияРасходовModified, view.КатегорияРасходовModified);
            Bind(x => x.ПодразделениеModified, view.ПодразделениеModified);
        }
    }
}
