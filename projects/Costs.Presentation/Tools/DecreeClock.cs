/*
 * Supplies the current UTC time to decree code by reading the system clock.
 */
using Costs.Decree.Interfaces;
using System;

namespace Costs.Tools
{
    public class DecreeClock : IDecreeClock
    {
        public DateTimeOffset UtcNow => DateTimeOffset.UtcNow;
    }
}
