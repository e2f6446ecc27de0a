/*
 * Selects how a step's date is set: a work-day count, a calendar-day count, or an exact date.
 */
namespace CostsWeb.Core.Server.Controllers.Api.Skp.SkpExecution
{
	public enum DateFormatChoice
	{
		WorkDays,
		CalendarDays,
		ExactDate
	}
}
