namespace Mirivex.Helpers
{
    /// <summary>
    /// Short form of string.Format on the format string itself: "{0} от {1}".F(номер, дата).
    /// </summary>
    public static class StringFormatExtensions
    {
        public static string F(this string format, params object[] args)
        {
            return string.Format(format, args);
        }
    }
}
