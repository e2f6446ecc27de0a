/*
 * Compares КБК instances for hashed collections. When either side has a non-zero Id, entity Equals
 * decides the result. Two unsaved instances (Id 0) match on Код and ТипКБК.
 */
using System.Collections.Generic;

namespace Costs.Domain
{
    public class КБКEqualityComparer : IEqualityComparer<КБК>
    {
        public bool Equals(КБК x, КБК y)
        {
            if (x == null && y == null)
                return true;

            if (x == null || y == null)
                return false;

            if (x.Id != 0 || y.Id != 0)
                return x.Equals(y);

            return x.Код == y.Код && x.ТипКБК == y.ТипКБК;
        }

        public int GetHashCode(КБК obj)
        {
            // Equal unsaved instances share a Код, so omitting ТипКБК from the hash keeps equal
            // items in the same bucket.
            if (obj.Id != 0)
                return obj.Id;

            return obj.Код.GetHashCode();
        }
    }
}
