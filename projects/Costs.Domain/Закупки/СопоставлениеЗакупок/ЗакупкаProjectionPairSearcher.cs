/*
 * Narrows the output of fuzzy matching between purchase projections. All matched pairs and all
 * unmatched incoming items are kept. Unmatched host items are kept only if they share a customer
 * registration number and a notice publication year with the incoming items.
 */
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.Utilities.WeightedComparer;

namespace Costs.Domain.Закупки.СопоставлениеЗакупок
{
	public class ЗакупкаProjectionPairSearcher : FuzzyPairSearcher<ЗакупкаEisProjection>
	{
		public ЗакупкаProjectionPairSearcher(IList<ЗакупкаEisProjection> hostList, IWeightedComparer<ЗакупкаEisProjection> comparer) : base(hostList, comparer)
		{
		}

		protected override FuzzyPairSearcherResult<ЗакупкаEisProjection> CreateCompareResultList(IEnumerable<ЗакупкаEisProjection> закупкиИзООС, IEnumerable<FuzzyCompareResult<ЗакупкаEisProjection>> resultPairs, IEnumerable<ЗакупкаEisProjection> remainingInList, IEnumerable<ЗакупкаEisProjection> remainingHostList)
		{
			FuzzyPairSearcherResult<ЗакупкаEisProjection> result = new FuzzyPairSearcherResult<ЗакупкаEisProjection>();
			result.AddRange(resultPairs);
			var спзЗаказчиков = закупкиИзООС.Select(z => z.ЗаказчикRegnum).Distinct().ToList();
			// Only incoming items that have a notice with a publication date contribute years. If
			// no incoming item has one, the year list is empty and no host leftovers survive.
			var годыПубликации = закупкиИзООС.Where(z => z.Извещение?.ДатаПубликации != null).Select(z => z.Извещение.ДатаПубликации.Value.Year).Distinct().ToList();
			// Host leftovers without a notice or publication date are always dropped. The filter
			// is deferred and runs when it is added to the result below.
			var remainingInHostList = remainingHostList.Where(z => спзЗаказчиков.Contains(z.ЗаказчикRegnum)).Where(z => z.Извещение?.ДатаПубликации != null && годыПубликации.Contains(z.Извещение.ДатаПубликации.Value.Year));
			result.RemainingInList.AddRange(remainingInList);
			result.RemainingHostList.AddRange(remainingInHostList);
			return result;
		}
	}
}
