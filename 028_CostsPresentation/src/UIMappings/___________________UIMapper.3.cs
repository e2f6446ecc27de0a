using Mirivex.Presentation.Mapping;

namespace Costs.Presentation.UIMappings
{
    /// <summary>
    /// A charge names the contract party it falls on and links to its penalty document. Payments
    /// and refunds bind the same document type.
    /// </summary>
    public class НачислениеНеустойкиUIMapper : UIMapper<global::Costs.Domain.Контракты.Исполнение.НачислениеНеустойки>
    {
        public НачислениеНеустойкиUIMapper(IНачислениеНеустойкиMappingView view)
        {
            Bind(x => x.Amount, view.Amount);
            Bind(x => x.СторонаКонтракта, view.СторонаКонтракта);
            Bind(x => x.ТипНеустойки, view.ТипНеустойки);
            Bind(x => x.PenaltyReasonCode, view.PenaltyReasonCode);
            Bind(x => x.ДокументОНеустойке, view.ДокументОНеустойке);
            Bind(x => x.Наименование, view.Наименование);
            Bind(x => x.СутьНарушения, view.СутьНарушения);
            Bind(x => x.Примечание, view.Примечание);
        }
    }
}
