/*
 * A contravariant comparer that returns a float degree of fuzzy equality between two T values.
 */
namespace Costs.Domain.Utilities.WeightedComparer {
	public interface IWeightedComparer<in T>	{
		float FuzzyEquals(T left, T right);
	}
}
