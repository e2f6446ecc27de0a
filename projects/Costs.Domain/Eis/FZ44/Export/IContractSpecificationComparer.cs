/*
 * Declares a contract that takes the result of a specification check and returns fuzzy-matched
 * pairs of contract specifications.
 */
using Costs.ClientApi.Interfaces;
using Costs.Domain.Контракты;
using Costs.Domain.Utilities.WeightedComparer;

namespace Costs.Eis.FZ44.Export
{
    public interface IContractSpecificationComparer
    {
        FuzzyPairSearcherResult<СпецификацияКонтракта> FindPairs(РезультатПроверкиСидовСпецификаций результатПроверки);
    }
}
