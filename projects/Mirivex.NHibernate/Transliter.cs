using System.Collections.Generic;
using System.Text;

namespace Mirivex.NHibernate
{
    /// <summary>
    /// Turns a Cyrillic type or property name into the Latin name of its table, column or key:
    /// ИнформацияОбИсполнении gives InformaciyaObIspolnenii, ОбъемПоставки gives ObjemPostavki.
    /// Latin letters, digits and underscores are kept; a capital Cyrillic letter gives a capital
    /// first Latin letter (Ч gives Ch), so the same name always gives the same identifier.
    /// </summary>
    public class Transliter
    {
        private static readonly Dictionary<char, string> Letters = new Dictionary<char, string>
        {
            {'а', "a"}, {'б', "b"}, {'в', "v"}, {'г', "g"}, {'д', "d"}, {'е', "e"}, {'ё', "e"},
            {'ж', "g"}, {'з', "z"}, {'и', "i"}, {'й', "y"}, {'к', "k"}, {'л', "l"}, {'м', "m"},
            {'н', "n"}, {'о', "o"}, {'п', "p"}, {'р', "r"}, {'с', "s"}, {'т', "t"}, {'у', "u"},
            {'ф', "f"}, {'х', "h"}, {'ц', "c"}, {'ч', "ch"}, {'ш', "sh"}, {'щ', "sch"}, {'ъ', "j"},
            {'ы', "i"}, {'ь', ""}, {'э', "e"}, {'ю', "yu"}, {'я', "ya"},
        };

        public string Translate(string name)
        {
            if (string.IsNullOrEmpty(name))
                return name;

            var result = new StringBuilder(name.Length * 2);
            foreach (var c in name)
            {
                var lower = char.ToLowerInvariant(c);
                string latin;
                if (!Letters.TryGetValue(lower, out latin))
                {
                    result.Append(c);
                    continue;
                }

                if (lower != c && latin.Length > 0)
                {
                    result.Append(char.ToUpperInvariant(latin[0]));
                    result.Append(latin, 1, latin.Length - 1);
                }
                else
                {
                    result.Append(latin);
                }
            }

            return result.ToString();
        }
    }
}
