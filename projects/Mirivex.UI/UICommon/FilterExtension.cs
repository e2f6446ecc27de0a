/*
 * Reads a form filter's value only when a value has been chosen, and otherwise gives null, for
 * both reference and value types.
 */
namespace Mirivex.UICommon
{
  public static class FilterExtension
  {
    public static T ValueOrNull<T>(this IFormFilter<T> filter) where T : class
    {
      return filter.IsValueChosen ? filter.Value : null;
    }

    public static T? ValueOrNull2<T>(this IFormFilter<T> filter) where T : struct
    {
      return filter.IsValueChosen ? filter.Value : (T?)null;
    }
  }
}
