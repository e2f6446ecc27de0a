/*
 * Pairs a purchase projection loaded from ЕИС with the matching projection from the database.
 */
using Costs.Domain.Закупки;

namespace Costs.ClientApi.Interfaces.ИмпортЗакупокИзЕис
{
    public class ЗакупкаCorrespondence
    {
        public ЗакупкаEisProjection ЗакупкаИзЕисProjection { get; set; }
        public ЗакупкаEisProjection ЗакупкаИзБазыProjection { get; set; }

        public override string ToString()
        {
            // Without a notice registry number, shows "K" followed by the contract registry
            // number; with neither number, just "K".
            return ЗакупкаИзЕисProjection?.Извещение?.РеестровыйНомерЗакупки ?? 
                   "K" + ЗакупкаИзЕисProjection?.Контракт?.РеестровыйНомерКонтракта;
        }
    }
}
