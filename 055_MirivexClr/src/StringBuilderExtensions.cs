using System.Text;

namespace Mirivex.Clr
{
    /// <summary>
    /// AppendLine with format arguments: appends the formatted text, then a line break.
    /// </summary>
    public static class StringBuilderExtensions
    {
        public static StringBuilder AppendLine(this StringBuilder sb, string format, params object[] args)
        {
            return sb.AppendFormat(format, args).AppendLine();
        }
    }
}
