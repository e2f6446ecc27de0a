/*
 * Adapts ЗакупкаProjectionFuzzyComparer to IWeightedComparer, returning its similarity score as
 * the weighted fuzzy-equality value for pair searching.
 */
using Costs.Domain.Utilities.WeightedComparer;

namespace Costs.Domain.Закупки.СопоставлениеЗакупок
{
	public class ЗакупкаProjectionWeightedComparer : IWeightedComparer<ЗакупкаEisProjection>
	{
		private ЗакупкаProjectionFuzzyComparer comparer = new ЗакупкаProjectionFuzzyComparer();

		public float FuzzyEquals(ЗакупкаEisProjection left, ЗакупкаEisProjection right)
		{
			return comparer.GetSimilarity(left, right);
		}
	}
}
