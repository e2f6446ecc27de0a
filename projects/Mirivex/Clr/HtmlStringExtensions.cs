/*
 * Wraps each case-insensitive occurrence of the words taken from a second string in <b> tags,
 * splitting that string on runs of non-word characters.
 */
using System.Linq;
using System.Text.RegularExpressions;

namespace Mirivex.Clr
{
    public static class HtmlStringExtensions
    {
        public static string ВыделитьЖирным(this string self, string wordsSource)
        {
            if (self.IsNullOrEmpty() || wordsSource.IsNullOrEmpty())
            {
                return self;
            }
            var words = Regex.Split(wordsSource, @"\W+").Where(x => !string.IsNullOrEmpty(x)).Distinct().ToList();
            var result = self;
            if (words.Count > 0)
            {
                // Longer words come first in the alternation, so at a given position the longest
                // word wins; "and" is tried before "an". There are no word boundaries, so parts of
                // longer words are bolded too.
                result = Regex.Replace(
                    result,
                    string.Join("|", words.OrderByDescending(x => x.Length).Select(x => Regex.Escape(x))),
                    m => "<b>" + m.Value + "</b>",
                    RegexOptions.IgnoreCase);
            }
            return result;
        }
    }
}
