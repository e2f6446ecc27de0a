/*
 * Holds two empty statistics event types derived from StatisticsEventBase, nested under one class
 * and told apart only by their type names.
 */
using Costs.Statistic;

public class DbChkFailed
{
#pragma warning disable CA1034 // Nested types should not be visible
    public class ServerShutdown : StatisticsEventBase
    {
    }

    public class UserWillBeWarned : StatisticsEventBase
    {
    }
#pragma warning restore CA1034 // Nested types should not be visible
}
