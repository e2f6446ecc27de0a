/*
 * Exposes a ЛимитРасходов's Заказчик, Год, КБК, Статья, ИсточникФинансирования and Подразделение
 * as typed data sources, with all ЭлементЛимита entries carried together in one collection source.
 */
using System.Collections.Generic;
using Costs.Domain;
using Mirivex.UICommon;

namespace Costs.Presentation.UIMappings
{
    public interface IЛимитРасходовMappingView
    {
        IDataSource<Заказчик> Заказчик { get; }
        IDataSource<int> Год { get; }
        IDataSource<КБК> КБК { get; }
        IDataSource<Статья> Статья { get; }
        IDataSource<ИсточникФинансирования> ИсточникФинансирования { get; }
        IDataSource<Domain.Справочники.Подразделение> Подразделение { get; }
        IDataSource<ICollection<ЭлементЛимита>> Лимиты { get; }
    }
}
