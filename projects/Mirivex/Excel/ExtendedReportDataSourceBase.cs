/*
 * Base for data sources that subclasses fill through AddMap with dotted keys. Get splits the tag
 * on dots, trims each part and tries the parameterless accessors first, then those that take the
 * rest of the tag as a parameter. Matching is a case-insensitive prefix test in registration
 * order, and no match raises InvalidDataSourceTagException.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Mirivex.Excel
{
    public abstract class ExtendedReportDataSourceBase : IReportDataSource
    {
        /// <summary>
        /// Parallel lists: the key parts and the accessor at the same index belong together.
        /// </summary>
        readonly List<String[]> _map1Keys = new List<string[]>();
        readonly List<Func<string>> _map1Accessors = new List<Func<string>>();

        readonly List<String[]> _map2Keys = new List<string[]>();
        readonly List<Func<string, string>> _map2Accessors = new List<Func<string, string>>();

        public object Get(string tag)
        {
            var keyForSearch = new List<string>();
            foreach (var key in tag.Split('.'))
                keyForSearch.Add(key.Trim());

            var keyIndex = FindKey(_map1Keys, keyForSearch.ToArray());
            if (keyIndex != null)
                return _map1Accessors[keyIndex.Value]();

            keyIndex = FindKey(_map2Keys, keyForSearch.ToArray());
            if (keyIndex != null)
            {
                // Example: a parameter map "Row.Cell" and the tag "row . Cell.A.B" give the parts
                // row, Cell, A, B. The first two match, so the accessor receives "A.B".
                var param = String
                    .Join(".", keyForSearch.Skip(_map2Keys[keyIndex.Value].Length).ToArray())
                    .Trim();

                return _map2Accessors[keyIndex.Value](param);
            }

            throw new InvalidDataSourceTagException(string.Format("Не найдено значение '{0}'  в датасурсе '{1}'", tag, GetType()));
        }

        protected void AddMap(string key, Func<string> accessor)
        {
            // Key parts are stored untrimmed while tag parts are trimmed, so a key must have no
            // spaces around its dots.
            _map1Keys.Add(key.Split('.'));
            _map1Accessors.Add(accessor);
        }

        protected void AddMap(string key, Func<string, string> accessor)
        {
            _map2Keys.Add(key.Split('.'));
            _map2Accessors.Add(accessor);
        }

        private static int? FindKey(List<String[]> mapKeys, String[] keyForSearch)
        {
            for (var i = 0; i < mapKeys.Count; i++)
            {
                var mapKey = mapKeys[i];
                // A tag shorter than the key can't match; the first registered key that is a
                // prefix of the tag wins.
                if (keyForSearch.Length < mapKey.Length)
                    continue;

                var result = true;
                for (var j = 0; j < mapKey.Length; j++)
                {
                    if (String.Compare(keyForSearch[j], mapKey[j], StringComparison.OrdinalIgnoreCase) == 0)
                        continue;

                    result = false;
                }

                if (result)
                    return i;
            }

            return null;
        }
    }
}
