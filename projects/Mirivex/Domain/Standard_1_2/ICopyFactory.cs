/*
 * Contract for an object that produces a copy of type T.
 */
namespace Mirivex.Domain.Standard_1_2
{
    public interface ICopyFactory<T>
    {
        T CreateCopy();
    }
}
