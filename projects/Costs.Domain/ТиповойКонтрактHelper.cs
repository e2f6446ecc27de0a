/*
 * Decides whether a purchase needs a standard contract number. Under 223-FZ or without an explicit
 * planning entry it never does. Otherwise it does only when the OKPD code of some specification,
 * as resolved by the KTRU helper, has a standard contract in the aggregator.
 */
using System.Collections.Generic;
using Costs.Domain.Interfaces;

namespace Costs.Domain
{
    public class ТиповойКонтрактHelper
    {
        private readonly Costs.Domain.ReadonlyСправочники.IТиповойКонтрактAggregator _типовойКонтрактAggregator;
        private КтруHelper _ктруHelper;

        public ТиповойКонтрактHelper(IКтруLookupService ктруLookupService, Costs.Domain.ReadonlyСправочники.IТиповойКонтрактAggregator типовойКонтрактAggregator)
        {
            this._ктруHelper = new КтруHelper(ктруLookupService);
            this._типовойКонтрактAggregator = типовойКонтрактAggregator;
        }

        public bool GetНуженНомерТиповогоКонтракта(Costs.Domain.Закупки.Закупка закупка)
        {
            var способЗакупки = закупка.СпособЗакупки;

            // A purchase without a method is not treated as 223-FZ, so the checks continue.
            if (способЗакупки?.Закон == Mirivex.Domain.Standard_1_2.Закон.ФЗ_223)
            {
                return false;
            }
            if (закупка.ExplicitSpecifiedПланированиеЗакупки == null)
            {
                return false;
            }
            // The planning entry is known to be non-null here; a null specification list is still
            // treated as empty.
            var спецификации = закупка.ExplicitSpecifiedПланированиеЗакупки?.GetСпецификации() ?? new List<Costs.Domain.Контракты.Спецификация>();
            if (спецификации.Count == 0)
            {
                return false;
            }

            var нуженНомер = false;

            // Stops at the first match, so later specifications are not looked up.
            foreach (var спецификация in спецификации)
            {
                var кодОкпд = _ктруHelper.GetКодОКПД(спецификация);

                if (_типовойКонтрактAggregator.ContractExists(кодОкпд))
                {
                    нуженНомер = true;
                    break;
                }
            }

            return нуженНомер;
        }
    }
}
