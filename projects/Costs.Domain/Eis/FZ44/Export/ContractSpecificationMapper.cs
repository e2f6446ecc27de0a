/*
 * Turns a specification-check result into pairs of local (ЭЭ) and service (ЕИС) specifications
 * worth fixing. The comparer proposes candidate pairs, and only those whose Conformity reaches the
 * threshold are kept, highest first.
 */
using System.Linq;
using Costs.ClientApi.Interfaces;
using Costs.Domain;
using Costs.Domain.Контракты;
using Costs.Domain.Utilities.WeightedComparer;

namespace Costs.Eis.FZ44.Export
{
    public class ContractSpecificationMapper
    {
        private readonly РезультатПроверкиСидовСпецификаций _результатПроверки;
        private readonly IContractSpecificationComparer _comparer;

        public ContractSpecificationMapper( РезультатПроверкиСидовСпецификаций результатПроверки, IContractSpecificationComparer comparer)
        {
            _результатПроверки = результатПроверки;
            _comparer = comparer;
        }
        /// <summary>
        /// The threshold is inclusive: with the default 0.5, a pair at 0.5 is kept and one at 0.49
        /// is dropped. If nothing qualifies, the result is an empty array.
        /// </summary>
        public СпецификацияКонтрактаPair[] GetPairsToFix(double threshold = 0.5)
        {
            return _comparer.FindPairs(_результатПроверки)
                            .OrderByDescending(x => x.Conformity).Where(x => x.Conformity>= threshold)
                            .Select(
                                pair =>
                                new СпецификацияКонтрактаPair
                                {
                                    ЭЭ = pair.HostObject,
                                    ЕИС = pair.InObject
                                }).ToArray();
        }
    }
}
