namespace Mirivex.UICommon
{
  public partial class HidableDataSource<T>
  {
    /// <summary>
    /// Сброс к умолчанию передаётся внутреннему источнику.
    /// </summary>
    public void ResetToDefault()
    {
      innerDataSource.ResetToDefault();
    }
  }
}
