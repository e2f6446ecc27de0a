/*
 * A KTRU entry with its nearest and original OKPD2 codes, its classifier codes and an optional
 * link to another entry. Actual is true unless set otherwise.
 */
using System.Collections.Generic;
using Costs.Decree.Постановления;

namespace Costs.Decree.Models
{
    public class DecreeKtru
    {
        public string KtruCode { get; set; }
        public string KtruName { get; set; }
        public КодОкпд2 NearestCode { get; set; }
        public КодОкпд2 OriginalCode { get; set; }
        public IReadOnlyList<DecreeKtruClassifierCode> Classifiers { get; set; }
        public DecreeKtru OriginalKtru { get; set; }
        public bool Actual { get; set; } = true;
    }
}
