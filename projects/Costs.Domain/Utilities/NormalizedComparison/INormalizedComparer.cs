/*
 * Scores how similar two values of T are, as a float.
 */
namespace Costs.Domain.Utilities.NormalizedComparison {
	public interface INormalizedComparer<T> {
		float GetSimilarity(T v1, T v2);
	}
}
