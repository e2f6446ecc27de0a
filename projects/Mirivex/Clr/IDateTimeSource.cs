using System;

namespace Mirivex.Clr
{
    /// <summary>
    /// Source of the current time, so that code reading the clock can be given another one.
    /// </summary>
    public interface IDateTimeSource
    {
        DateTime GetDateTime();

        DateTimeOffset GetDateTimeOffset();
    }
}
