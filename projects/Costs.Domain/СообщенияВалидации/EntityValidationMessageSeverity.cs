/*
 * Rates validation messages; Error is zero, the default value.
 */
namespace Costs.Domain.СообщенияВалидации
{
	public enum EntityValidationMessageSeverity
	{
		Error = 0,
		Warning = 1
	}
}
