/*
 * Holds a start and an end DateTime as an immutable pair, with value equality and a bracketed text
 * form.
 */
using System;
using Mirivex.Clr.Standard;

namespace Mirivex.Clr
{
    /// <summary>
    ///   Промежуток времени двух DataTime.
    /// </summary>
    public class DateInterval
    {
        #region Constructors and Destructors

        /// <summary>
        /// Accepts the dates in any order; nothing checks that the start precedes the end.
        /// </summary>
        public DateInterval(DateTime startDate, DateTime endDate)
        {
            StartDate = startDate;
            EndDate = endDate;
        }

        #endregion

        #region Public Properties

        /// <summary>
        ///   Краевые точки.
        /// </summary>
        public DateTime StartDate { get; private set; }

        public DateTime EndDate { get; private set; }

        #endregion

        #region Public Methods

        public override bool Equals(object obj)
        {
            var other = obj as DateInterval;
            if (other == null)
            {
                return false;
            }

	        // CompareTo compares Ticks only, so two dates with the same ticks but a different Kind
	        // count as equal.
	        return StartDate.CompareTo(other.StartDate) == 0 && EndDate.CompareTo(other.EndDate) == 0;

        }

        public override string ToString()
        {
            return "[" + StartDate.ToStringRuFormat() + ", " + EndDate.ToStringRuFormat() + "]";
        }

        public override int GetHashCode()
        {
	        // Hashes the same Ticks that Equals compares, so equal intervals get equal codes. The
	        // unchecked context lets the multiplication by 397 wrap instead of throwing.
	        return unchecked(StartDate.Ticks.GetHashCode() * 397 ^ EndDate.Ticks.GetHashCode());
        }

		#endregion
	}
}
