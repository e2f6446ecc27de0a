using System;

namespace Mirivex.Domain.Standard_1_2
{
    public class CalendarCalculator : ICalendarCalculator
    {
        /// <summary>
        /// A static instance shared by all calculators; the year check and lookup go through it.
        /// </summary>
        static РабочийCalendarInstance календарь = new РабочийCalendarInstance();

        /// <summary>
        /// Returns the n-th working day after date, never counting date itself; n = 0 returns date
        /// unchanged even if it is not a working day.
        /// </summary>
        public DateTimeOffset AddWorkingDays(DateTime date, int n)
        {
            if (n < 0)
                throw new ArgumentOutOfRangeException();

            if (!календарь.КалендарьЗаполнен(date.Year))
                throw new Exception("Календарь на " + date.Year.ToString() + " год не заполнен");

            if (n == 0)
                return (DateTimeOffset)date;

            // The calendar is reloaded at each new year, so days that run into the next year are
            // checked against that year's rules.
            var календарьГода = календарь.Get(date.Year, РабочаяНеделяТип.Пятидневка);
            do
            {
                date = date.AddDays(1);

                if (date.Month == 1 && date.Day == 1)
                    календарьГода = календарь.Get(date.Year, РабочаяНеделяТип.Пятидневка);

                if (календарьГода.IsРабочийДень(date))
                    n--;

            } while (n > 0);

            return (DateTimeOffset)date;
        }
    }
}
