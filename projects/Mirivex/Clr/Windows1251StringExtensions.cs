using System.Text;

namespace Mirivex.Clr
{
    /// <summary>
    /// Text that has to fit the Windows-1251 code page (supplier names, phones, e-mails taken from outside sources).
    /// </summary>
    public static class Windows1251StringExtensions
    {
        private static readonly Encoding Windows1251 =
            Encoding.GetEncoding(1251, new EncoderReplacementFallback("?"), new DecoderReplacementFallback("?"));

        /// <summary>
        /// Every character that Windows-1251 cannot hold becomes "?"; null stays null.
        /// </summary>
        public static string ReplaceNon1251CharsWithQuestionMark(this string str)
        {
            if (str == null)
                return null;

            return Windows1251.GetString(Windows1251.GetBytes(str));
        }
    }
}
