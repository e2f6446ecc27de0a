/*
 * Decides whether an OKPD2 code falls under a set of directory codes. Содержит takes the code's
 * hierarchy from the directory and returns true when any entry is included and none is excluded,
 * so exclusion always wins.
 */
using Costs.Decree.Dictionary.Interfaces;
using System.Collections.Generic;
using System.Linq;

namespace Costs.Decree
{
    public class ПоискПоСправочнику
    {
        private IПростойСправочник справочник;
        private HashSet<string> includedКоды;
        private HashSet<string> excludedКоды;

        /// <summary>
        /// Without an exclusion list, no code is ever excluded.
        /// </summary>
        public ПоискПоСправочнику(IПростойСправочник справочник, IEnumerable<string> includedКоды)
            : this(справочник, includedКоды, new List<string>()) { }
        
        public ПоискПоСправочнику(IПростойСправочник справочник, IEnumerable<string> includedКоды, IEnumerable<string> excludedКоды)
        {
            this.справочник = справочник;
            // Duplicates collapse, and lookups use the default case-sensitive string comparer.
            this.includedКоды = new HashSet<string>(includedКоды);
            this.excludedКоды = new HashSet<string>(excludedКоды);
        }

        public bool Содержит(Постановления.КодОкпд2 код)
        {
            var коды = new List<string>();
            коды = справочник.GetИерархия(код.Код);

            if (коды.Any(parent => excludedКоды.Contains(parent)))
                return false;

            return коды.Any(parent => includedКоды.Contains(parent));
        }
    }
}
