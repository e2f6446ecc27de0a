/*
 * Pairs contract specifications from a check result by fuzzy weighted matching of its НетВЕИС list
 * against its НетВЭЭ list.
 */
using Costs.ClientApi.Interfaces;
using Costs.Domain.Utilities.WeightedComparer;
using Costs.Domain.Контракты;

namespace Costs.Eis.FZ44.Export
{
	public class ContractSpecificationComparer : IContractSpecificationComparer
	{
		public FuzzyPairSearcherResult<СпецификацияКонтракта> FindPairs(РезультатПроверкиСидовСпецификаций результатПроверки)
		{
			// A new searcher is built on each call, so this class keeps no state between calls.
			return new FuzzyPairSearcher<СпецификацияКонтракта>(
				результатПроверки.НетВЕИС, 
				ЗакупкаWeightedComparerFactory.CreateСпецификацияComparer()).FindPairs(
				результатПроверки.НетВЭЭ, false);
		}
	}
}
