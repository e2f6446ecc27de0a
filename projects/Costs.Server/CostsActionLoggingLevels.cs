namespace Costs.Server
{
    // Names of the levels CostsActionLoggingAttribute takes ("None" logs nothing, "Debug" logs at
    // debug level, anything else at info level); controllers name them through these classes.

    public static class CostsLogStatus
    {
        public const string None = "None";
    }

    public static class LogMessageMode
    {
        public const string None = "None";
        public const string Debug = "Debug";
    }

    public static class CostsActionLoggablePolicy
    {
        public const string None = "None";
    }
}
