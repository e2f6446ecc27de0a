/*
 * Exposes an ОплатаНеустойки's ДокументОНеустойке and non-nullable decimal Amount as data sources.
 */
using Costs.Domain.Контракты;
using Mirivex.UICommon;

namespace Costs.Presentation.UIMappings
{
    public interface IОплатаНеустойкиMappingView
    {
        IDataSource<ДокументОНеустойке> ДокументОНеустойке { get; }
        IDataSource<decimal> Amount { get; }
    }
}
