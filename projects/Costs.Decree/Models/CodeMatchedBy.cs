/*
 * A byte flags enum. ByOkpdAndNkmi combines two bits, and Never is 255 with all bits set, so it
 * contains every other flag.
 */
using System;

namespace Costs.Decree.Models
{
    [Flags]
    public enum CodeMatchedBy : byte
    {
        None = 0,
        ByNkmi = 1,
        ByOkpd = 2,
        ByKtruName = 4,
        ByOkpdAndNkmi = ByNkmi | ByOkpd,
        Never = 255,
    }
}
