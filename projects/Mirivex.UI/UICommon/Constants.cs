namespace Mirivex.UICommon
{
  /// <summary>
  /// Общие тексты элементов выбора.
  /// </summary>
  public static class Constants
  {
    /// <summary>
    /// Текст пункта списка "значение не выбрано".
    /// </summary>
    public const string NON_APPLICABLE = "Не выбрано";
  }
}
