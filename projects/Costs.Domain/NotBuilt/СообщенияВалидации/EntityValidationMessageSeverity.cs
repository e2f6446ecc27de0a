/*
 * Two severities; Error is zero, so it is the default value.
 */
namespace Costs.Domain.СообщенияВалидации;

public enum EntityValidationMessageSeverity
{
    Error,

    Warning
}
