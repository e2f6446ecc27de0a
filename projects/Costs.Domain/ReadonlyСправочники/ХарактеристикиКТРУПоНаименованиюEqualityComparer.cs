/*
 * An equality comparer that treats КТРУ characteristics with the same Наименование as duplicates,
 * ignoring code and values. It can be used with Distinct or HashSet.
 */
using System;
using System.Collections.Generic;

namespace Costs.Domain.ReadonlyСправочники
{
    public class ХарактеристикиКТРУПоНаименованиюEqualityComparer : IEqualityComparer<ХарактеристикаКТРУЭлементСправочника>
    {
        public bool Equals(ХарактеристикаКТРУЭлементСправочника x, ХарактеристикаКТРУЭлементСправочника y)
        {
            if (x is null)
            {
                // Two nulls are equal; null and non-null are not.
                return y is null;
            }
            else if (y is null)
            {
                return false;
            }

            // Ordinal, case-sensitive comparison, so names differing only in case stay distinct.
            return x.Наименование.Equals(y.Наименование);
        }

        public int GetHashCode(ХарактеристикаКТРУЭлементСправочника obj)
        {
            // Hashes the same field that Equals compares, which keeps the two consistent.
            return obj.Наименование.GetHashCode();
        }
    }
}
