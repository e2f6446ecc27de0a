namespace Costs.NH.Models.НмцкЛп
{
  /// <summary>
  /// Values are bit flags, so a price may be marked as coming from both sources; zero means unset.
  /// </summary>
  public enum ИсточникЦеныPersistent
  {
    /// <summary>
    /// Не заполнено
    /// </summary>
    Неизвестно = 0,

    /// <summary>
    /// Источник цены - Искомые ЛП в/из КП
    /// </summary>
    ИзКП = (1 << 0),
    /// <summary>
    /// Источник цены - Искомые ЛП из ЕИС
    /// </summary>
    ИзЕИС = (1 << 1),
    ИзКонтрактов = (1 << 2),
    ИзЭкспертныхЗаключений = (1 << 3),
    Исходная = (1 << 4)
  }
}
