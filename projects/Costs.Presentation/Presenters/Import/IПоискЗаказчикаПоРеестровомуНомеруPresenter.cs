/*
 * Looks up a Заказчик from a registry number string passed as regNum.
 */
using Costs.Domain;
using Costs.Infrastructure.Настройки;
using Mirivex.UICommon;

namespace Costs.Presentation.Presenters.Import
{
    public interface IПоискЗаказчикаПоРеестровомуНомеруPresenter
    {
        Заказчик НайтиЗаказчика(string regNum);
    }
}
