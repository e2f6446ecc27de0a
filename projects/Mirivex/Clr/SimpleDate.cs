/*
 * Date without time, holding year, month and day as plain integers and formatted or parsed as
 * yyyy-MM-dd with four, two and two digits.
 */
using System;
using System.Globalization;

namespace Mirivex.Clr
{
    public struct SimpleDate
    {
        public SimpleDate(DateTime d)
            : this()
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
            return $"{Year:D4}-{Month:D2}-{Day:D2}";
        }

        public static SimpleDate? TryParse(string s)
        {
            if (string.IsNullOrWhiteSpace(s))
                return null;

            try
            {
                // Input not matching the pattern, or naming an impossible day, makes ParseExact
                // throw and yields null.
                return new SimpleDate(DateTime.ParseExact(s ?? "", "yyyy-MM-dd", CultureInfo.InvariantCulture));
            }
            catch
            {
                return null;
            }
        }

        public DateTime ToDateTime()
        {
            return new DateTime(Year, Month, Day, 0, 0, 0, DateTimeKind.Unspecified);
        }

        /// <summary>
        /// Default value with all three parts zero; ToDateTime on it throws because DateTime
        /// rejects a zero month.
        /// </summary>
        public static readonly SimpleDate Empty;
    }
}
