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

    /// <summary>
    /// Applies f to the source while it holds a valid value; an invalid source gives the default
    /// of the result.
    /// </summary>
    public static TResult WithOrDefaultWhenNotValid<T, TResult>(this IDataSource<T> s, System.Func<IDataSource<T>, TResult> f)
    {
      return s.IsValid ? f(s) : default(TResult);
    }
  }
}
