/*
 * Signals a failed call to an external service. A null message falls back to the same default text
 * that the parameterless constructor uses.
 */
using System;

namespace Costs.NetUtils
{
  /// <summary>
  /// Исключение для определения внешних сервисов.
  /// </summary>
  public class ExternalServiceFailureException : Exception
  {
    public ExternalServiceFailureException()
        : base("Ошибка обращения к внешнему сервису")
    {
    }

    public ExternalServiceFailureException(string message)
        : base(message ?? "Ошибка обращения к внешнему сервису")
    {
    }
  }
}
