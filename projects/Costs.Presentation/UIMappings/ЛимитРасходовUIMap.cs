/*
 * Binds an expense limit's year, budget code, item, funding source, unit, customer and limit
 * values to the matching members of its view.
 */
using Costs.Domain;
using Costs.Domain.Лимиты;
using Mirivex.Presentation.Mapping;
using Costs.Domain.Справочники;

namespace Costs.Presentation.UIMappings
{
    /// <summary>
    /// Маппинг для лимита расходов
    /// </summary>
    public class ЛимитРасходовUIMap : UIMapper<ЛимитРасходов>
    {
        public ЛимитРасходовUIMap(IЛимитРасходовMappingView view)
        {
            Bind(x => x.Год, view.Год);
            Bind(x => x.КБК, view.КБК);
            Bind(x => x.Статья, view.Статья);
            Bind(x => x.ИсточникФинансирования, view.ИсточникФинансирования);
            Bind(x => x.Подразделение, view.Подразделение);
            Bind(x => x.Заказчик, view.Заказчик);
            // The whole Лимиты property is bound to a single view member rather than one binding
            // per entry.
            Bind(x => x.Лимиты, view.Лимиты);
        }
    }
}
