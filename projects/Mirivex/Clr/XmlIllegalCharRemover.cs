using System.Text;

namespace Mirivex.Clr
{
    /// <summary>
    /// Замена символов, недопустимых в XML 1.0, в тексте узлов.
    /// </summary>
    public static class XmlIllegalCharRemover
    {
        /// <summary>
        /// Результат очистки: строка без недопустимых символов и число замененных символов.
        /// </summary>
        public class Result
        {
            public string ResultString { get; set; }
            public int ReplacedCount { get; set; }
        }

        /// <summary>
        /// Each character that XML 1.0 does not allow (control characters other than tab, line
        /// feed and carriage return, lone surrogates, U+FFFE and U+FFFF) is replaced by
        /// replacement. A null value gives a null result string.
        /// </summary>
        public static Result RemoveXmlIllegalChars(string value, string replacement)
        {
            if (value == null)
            {
                return new Result { ResultString = null };
            }

            var sb = new StringBuilder(value.Length);
            var replaced = 0;
            for (var i = 0; i < value.Length; i++)
            {
                var c = value[i];
                if (char.IsHighSurrogate(c) && i + 1 < value.Length && char.IsLowSurrogate(value[i + 1]))
                {
                    sb.Append(c).Append(value[i + 1]);
                    i++;
                    continue;
                }

                var allowed = c == '\t' || c == '\n' || c == '\r'
                              || (c >= 0x20 && c <= 0xD7FF)
                              || (c >= 0xE000 && c <= 0xFFFD);
                if (allowed)
                {
                    sb.Append(c);
                }
                else
                {
                    sb.Append(replacement);
                    replaced++;
                }
            }

            return new Result { ResultString = sb.ToString(), ReplacedCount = replaced };
        }
    }
}
