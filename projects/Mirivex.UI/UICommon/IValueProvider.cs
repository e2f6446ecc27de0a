/*
 * Covariant (out T) read-only value, so IValueProvider<Derived> converts to IValueProvider<Base>.
 */
namespace Mirivex.UICommon
{
    public interface IValueProvider<out T>
    {
        T Value { get; }
    }
}
