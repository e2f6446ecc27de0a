using Mirivex.UICommon;

namespace Mirivex.Controls.ControlWrappers
{
  /// <summary>
  /// Поставщик значения, которого подменяют позже: пока внутренний поставщик не задан,
  /// отдаёт начальное значение, а после SetInnerValueProvider - значение внутреннего.
  /// </summary>
  public class ValueProviderWrapper<T> : IValueProvider<T>
  {
    private readonly T initialValue;
    private IValueProvider<T> innerValueProvider;

    public ValueProviderWrapper(T initialValue = default(T))
    {
      this.initialValue = initialValue;
    }

    public void SetInnerValueProvider(IValueProvider<T> valueProvider)
    {
      innerValueProvider = valueProvider;
    }

    public T Value => innerValueProvider != null ? innerValueProvider.Value : initialValue;
  }
}
