/*
 * Contravariant filter whose null result lets a check stay undecided.
 */
namespace Costs.Domain
{
    public interface IFuzzyFilter<in T>
    {
        bool? Check(T item);
    }
}
