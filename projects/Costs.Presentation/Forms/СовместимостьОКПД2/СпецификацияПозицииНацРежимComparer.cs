/*
 * Orders and compares СпецификацияПозицииНацРежим items by their ulong Id alone.
 */
using System.Collections.Generic;

namespace Costs.Presentation.Forms.СовместимостьОКПД2
{
    public class СпецификацияПозицииНацРежимComparer : IComparer<Domain.СпецификацияПозицииНацРежим>, IEqualityComparer<Domain.СпецификацияПозицииНацРежим>
    {
        public int Compare(Domain.СпецификацияПозицииНацРежим x, Domain.СпецификацияПозицииНацРежим y)
        {
            return Comparer<ulong>.Default.Compare(x.Id, y.Id);
        }

        public bool Equals(Domain.СпецификацияПозицииНацРежим x, Domain.СпецификацияПозицииНацРежим y)
        {
            if (ReferenceEquals(x, y))
            {
                return true;
            }

            if (x == null || y == null)
            {
                return false;
            }
            // Null equals only null, and two distinct objects with Id 0 are never equal to each
            // other.
            return x.Id != 0 && x.Id == y.Id;
        }

        public int GetHashCode(Domain.СпецификацияПозицииНацРежим obj)
        {
            // In an unchecked context the cast keeps the low 32 bits, so Id 4294967297 hashes to
            // 1. Equal Ids always hash alike.
            return (int)obj.Id;
        }
    }
}
