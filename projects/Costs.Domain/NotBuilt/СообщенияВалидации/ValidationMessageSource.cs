namespace Costs.Domain.СообщенияВалидации;

/// <summary>
/// Tells which check produced a validation message.
/// </summary>
public enum ValidationMessageSource
{
    Unknown,

    SelfValidation,

    Uniqueness,

    ExportToEis,

    Decree,

    // признак для лимитов не используется, Decree +- покрывает это
    Лимиты
}
