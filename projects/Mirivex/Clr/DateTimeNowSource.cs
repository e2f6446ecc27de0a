/*
 * Supplies the current local time through IDateTimeSource, as either DateTime or DateTimeOffset,
 * read from the system clock at each call.
 */
using System;

namespace Mirivex.Clr
{
    /// <summary>
    ///     Источник от <see cref="DateTime.Now" />
    /// </summary>
    public class DateTimeNowSource : IDateTimeSource
    {
        #region IDateTimeSource Implementation

        public DateTime GetDateTime()
        {
            return DateTime.Now;
        }

        public DateTimeOffset GetDateTimeOffset()
        {
            return DateTimeOffset.Now;
        }

        #endregion
    }
}
