namespace Mirivex.UICommon
{
  public static class IDataSourceExtensions
  {
    /// <summary>
    /// A null source counts as having no value.
    /// </summary>
    public static bool HasValue<T>(this IDataSource<T> s) where T : class
    {
      if (s == null)
        return false;

      return s.Value != null;
    }
  }
}
