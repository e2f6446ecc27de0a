/*
 * Holds a calendar date without time as three integers, written and parsed as a zero-padded
 * year-month-day string, and pairs two optional dates into an interval whose ends may each be
 * missing.
 */
using System;

namespace Costs.ClientApi.Interfaces
{
    public struct SimpleDate
    {
        public SimpleDate(DateTime d)
        {
            Year = d.Year;
            Month = d.Month;
            Day = d.Day;
        }

        public int Year { get; set; }

        public int Month { get; set; }

        public int Day { get; set; }

        public override string ToString()
        {
            // Pads the year to four digits and the month and day to two, which is the exact
            // pattern TryParse accepts.
            return $"{Year:D4}-{Month:D2}-{Day:D2}";
        }

        public static SimpleDate? TryParse(string s)
        {
            if (string.IsNullOrWhiteSpace(s))
                return null;
            try
            {
                var parsedDate = DateTime.ParseExact(s, "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
                return new SimpleDate(parsedDate);
            }
            catch
            {
                return null;
            }
        }

        public DateTime ToDateTime()
        {
            // A default instance has all three fields at zero, and the DateTime constructor
            // rejects those values with an exception.
            return new DateTime(this.Year, this.Month, this.Day, 0, 0, 0, DateTimeKind.Unspecified);
        }
    }

    public class SimpleDateInterval
    {
        public SimpleDate? FirstDate { get; set; }
        public SimpleDate? LastDate { get; set; }

        public bool IsEmpty()
        {
            return FirstDate == null && LastDate == null;
        }

        public bool IsNotEmpty()
        {
            return !IsEmpty();
        }

        public override string ToString() => $"{FirstDate} -- {LastDate}";
    }
}
