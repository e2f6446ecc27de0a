/*
 * Plain data row for a table keyed by OKPD2 codes, with settable properties and no logic. It keeps
 * both a single code and a list of codes.
 */
using System.Collections.Generic;

namespace Costs.Decree
{
    public sealed class Pp719Note5Row
    {
        public string Okpd2Code { get; set; }
        public IReadOnlyList<string> Okpd2Codes { get; set; }
        public string DisplayOkpd2Code { get; set; }
        public string ProductName { get; set; }
        public string CurrentRequirement { get; set; }
        public string TransitionalProvisions { get; set; }
        public string LegalText { get; set; }
    }
}
