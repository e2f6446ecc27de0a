namespace Costs.Domain.СообщенияВалидации;

/// <summary>
/// Определяет наличие ошибок валидации у конкретного типа объектов
/// </summary>
public enum EntityValidationSubjectType
{
    /// <summary>
    /// Default value when the subject is not a contract or a notice.
    /// </summary>
    Unknown,

    Контракт,

    Извещение,

    Закупка,

    ПланированиеЗакупки
}
