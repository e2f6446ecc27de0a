/*
 * Exposes a nullable decimal ЗначениеНДС and the СпособРасчетаНДС as data sources.
 */
using Costs.Domain.Контракты;
using Mirivex.UICommon;

namespace Costs.Presentation.UIMappings
{
    public interface IРасчетНдсMappingView
    {
        IDataSource<decimal?> ЗначениеНДС { get; }
        IDataSource<СпособРасчетаНДС> СпособРасчетаНДС { get; }
    }
}
