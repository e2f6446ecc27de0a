/*
 * Value provider that always returns the value given at construction.
 */
namespace Mirivex.UICommon
{
  public class ConstValueProvider<T> : IValueProvider<T>
  {
    public ConstValueProvider(T value)
    {
      Value = value;
    }

    public T Value { get; private set; }
  }
}
