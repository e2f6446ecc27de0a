namespace Mirivex.UICommon
{
  public static class EnableDataSourceExtensions
  {
    /// <summary>
    /// Виден ли контрол источника: по сведениям о видимости, данным источнику (GetVisibilityInfo);
    /// без таких сведений контрол видимым не считается.
    /// </summary>
    public static bool IsControlVisible(this IEnableDataSource dataSource)
    {
      var method = dataSource?.GetType().GetMethod("GetVisibilityInfo", System.Type.EmptyTypes);
      return method != null && (method.Invoke(dataSource, null) as bool?) == true;
    }
  }
}
