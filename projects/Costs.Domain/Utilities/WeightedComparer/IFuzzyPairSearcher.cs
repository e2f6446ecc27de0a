/*
 * Finds pairs within a single sequence of T, which is annotated as possibly null, and returns them
 * in a FuzzyPairSearcherResult.
 */
using System.Collections.Generic;
using JetBrains.Annotations;

namespace Costs.Domain.Utilities.WeightedComparer {
	public interface IFuzzyPairSearcher<T> {
		FuzzyPairSearcherResult<T> FindPairs([CanBeNull] IEnumerable<T> inList, bool allowRepeats);
	}
}
