using System.Text;

namespace Mirivex.Clr
{
    /// <summary>
    /// AppendLine with format arguments: appends the formatted text, then a line break; AppendFormatIf
    /// appends only when its condition holds.
    /// </summary>
    public static class StringBuilderExtensions
    {
        public static StringBuilder AppendLine(this StringBuilder sb, string format, params object[] args)
        {
            return sb.AppendFormat(format, args).AppendLine();
        }

        /// <summary>
        /// AppendFormat only when the condition holds; otherwise the builder is left as it is.
        /// </summary>
        public static StringBuilder AppendFormatIf(this StringBuilder sb, bool condition, string format, params object[] args)
        {
            return condition ? sb.AppendFormat(format, args) : sb;
        }
    }
}
