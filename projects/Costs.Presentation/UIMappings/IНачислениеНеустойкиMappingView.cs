/*
 * Exposes the sources of an НачислениеНеустойки: the СторонаКонтракта, ТипНеустойки and
 * КодПоказателяНеустойки references from Domain.ReadonlyСправочники, the ДокументОНеустойке, a
 * non-nullable decimal Amount, and three free-text strings.
 */
using Costs.Domain.Контракты;
using Mirivex.UICommon;

namespace Costs.Presentation.UIMappings
{
    public interface IНачислениеНеустойкиMappingView
    {
        IDataSource<СторонаКонтракта> СторонаКонтракта { get; }
        IDataSource<Domain.ReadonlyСправочники.ТипНеустойки> ТипНеустойки { get; }
        IDataSource<Domain.ReadonlyСправочники.КодПоказателяНеустойки> PenaltyReasonCode { get; }
        IDataSource<ДокументОНеустойке> ДокументОНеустойке { get; }
        IDataSource<decimal> Amount { get; }
        IDataSource<string> Наименование { get; }
        IDataSource<string> СутьНарушения { get; }
        IDataSource<string> Примечание { get; }
    }
}
