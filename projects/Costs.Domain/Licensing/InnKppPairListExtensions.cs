/*
 * Formats the allowed-customer list as newline-separated "inn kpp" rows, the layout the XML reader
 * splits back apart. It also tests membership by exact, case-sensitive string match on both
 * fields.
 */
using System.Collections.Generic;
using System.Linq;

namespace Costs.Licensing
{
    public static class InnKppPairListExtensions
    {
        public static string ToInnKppPairsString(this List<InnKppPair> self)
        {
            return string.Join("\n", self.Select(x => x.Inn + " " + x.Kpp));
        }

        public static bool ContainsInnKppPair(this List<InnKppPair> self, string inn, string kpp)
        {
            return self.Any(x => x.Inn == inn && x.Kpp == kpp);
        }
    }
}
