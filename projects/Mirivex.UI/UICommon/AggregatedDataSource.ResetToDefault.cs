namespace Mirivex.UICommon
{
  public partial class AggregatedDataSource<T>
  {
    /// <summary>
    /// Сбрасывает к умолчанию каждый собранный источник.
    /// </summary>
    public void ResetToDefault()
    {
      foreach (var ds in _dataSources)
        ds.ResetToDefault();
    }
  }
}
