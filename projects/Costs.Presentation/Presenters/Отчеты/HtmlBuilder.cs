using System.Net;
using System.Text;

namespace Costs.Presentation.Presenters.Отчеты
{
    /// <summary>
    /// Builds an HTML fragment with chainable calls; tag methods do not check that opening and
    /// closing tags pair up.
    /// </summary>
    public class HtmlBuilder
    {
        private readonly StringBuilder builder = new StringBuilder();

        public HtmlBuilder()
        {
        }

        public void Clear()
        {
            builder.Clear();
        }

        /// <summary>
        /// Null becomes an empty string, so the result is never null.
        /// </summary>
        public string Encode(string value)
        {
            var v = value ?? "";
            // HtmlEncode runs first so the entities added next are not escaped a second time.
            var encoded = WebUtility.HtmlEncode(v);
            // Replaces ≥ and ≤ with named entities.
            return HtmlUtilityCrutch.HtmlEncode(encoded);
        }

        public HtmlBuilder AppendWithEncoding(string value)
        {
            return Append(this.Encode(value));
        }

        public HtmlBuilder Append(string value)
        {
            builder.Append(value);
            return this;
        }

        /// <summary>
        /// The text is a composite format string, so literal braces must be doubled, as in "{{".
        /// </summary>
        public HtmlBuilder Append(string value, params object[] @params)
        {
            return Append(string.Format(value, @params));
        }

        public HtmlBuilder AppendLine(string value)
        {
            Append(value);
            return NewLine();
        }

        public HtmlBuilder AppendLine(string value, params object[] @params)
        {
            Append(value, @params);
            return NewLine();
        }

        public HtmlBuilder Bold()
        {
            return Append("<b>");
        }

        public HtmlBuilder NotBold()
        {
            return Append("</b>");
        }

        public HtmlBuilder Italic()
        {
            return Append("<i>");
        }

        public HtmlBuilder NotItalic()
        {
            return Append("</i>");
        }

        public HtmlBuilder Underlined()
        {
            return Append("<u>");
        }

        public HtmlBuilder NotUnderlined()
        {
            return Append("</u>");
        }

        public HtmlBuilder FontSize(int size)
        {
            // The font tag is left open; the caller must close it.
            return Append("<font size=\"{0}\">", size);
        }

        public HtmlBuilder Link(string link, string text)
        {
            // The href value is unquoted, so an encoded link that contains spaces ends the
            // attribute early.
            return Append("<a href={0}>{1}</a>", Encode(link),Encode(text));
        }

        public HtmlBuilder NewLine()
        {
            return Append("<br>");
        }

        public override string ToString()
        {
            return builder.ToString();
        }

    }

    /// <summary>
    /// Adds the named entities for ≥ and ≤ on top of standard encoding.
    /// </summary>
    internal static class HtmlUtilityCrutch
    {
        public static string HtmlEncode(string value)
        {
            if (value == null)
                return null;
            return value
                .Replace("≥", "&ge;")
                .Replace("≤", "&le;");
        }
    }
}
