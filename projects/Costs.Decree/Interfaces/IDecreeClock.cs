/*
 * Puts the current UTC time behind an interface so that it can be substituted.
 */
using System;

namespace Costs.Decree.Interfaces
{
    public interface IDecreeClock
    {
        DateTimeOffset UtcNow { get; }
    }
}
