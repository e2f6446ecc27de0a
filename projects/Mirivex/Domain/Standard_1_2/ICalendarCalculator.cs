/*
 * Contract for moving a date forward by a count of working days.
 */
using System;

namespace Mirivex.Domain.Standard_1_2
{
    public interface ICalendarCalculator
    {
        DateTimeOffset AddWorkingDays(DateTime date, int n);
    }
}
