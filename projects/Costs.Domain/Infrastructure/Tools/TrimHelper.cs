using System;

namespace Costs.Infrastructure.Tools
{
    /// <summary>
    /// Cuts a string to a length limit; a cut string ends with an ellipsis so the reader sees that
    /// text was lost.
    /// </summary>
    public static class TrimHelper
    {
        public static string TrimTailByEllipsis1Char(string text, int maxLength) => TrimTail(text, maxLength, "…");

        public static string TrimTailByEllipsis3Chars(string text, int maxLength) => TrimTail(text, maxLength, "...");

        private static string TrimTail(string text, int maxLength, string ellipsis)
        {
            if (text == null || text.Length <= maxLength)
                return text;
            if (maxLength <= ellipsis.Length)
                return text.Substring(0, Math.Max(maxLength, 0));
            return text.Substring(0, maxLength - ellipsis.Length) + ellipsis;
        }
    }
}
