/*
 * Compares КБК objects as equal when they have the same runtime type, the same Код and the same
 * ТипКБК, so they can be used as dictionary or set keys.
 */
using System.Collections.Generic;
using Costs.Domain;
using JetBrains.Annotations;

namespace Costs.Eis.FZ44.Export.XmlGenerators.ПГ20
{
    /// <summary>Устанавливает равенство объектов по коду КБК и типу КБК</summary>
    public class KBKEqualityComparer : IEqualityComparer<КБК>
    {
        public bool Equals(КБК x, КБК y)
        {
            if (ReferenceEquals(x, y))
                return true;
            if (ReferenceEquals(null, x))
                return false;
            if (ReferenceEquals(null, y))
                return false;
            // A subclass instance and a base instance with equal code and type still compare as
            // unequal.
            if (x.GetType() != y.GetType())
                return false;
            return string.Equals(x.Код, y.Код) && x.ТипКБК == y.ТипКБК;
        }

        public int GetHashCode(КБК obj)
        {
            unchecked
            {
                // A null Код hashes as 0. For example, a null code with type value 2 gives 0 ^ 2 =
                // 2. Overflow from the multiply wraps because of unchecked.
                return ((obj.Код != null ? obj.Код.GetHashCode() : 0) * 397) ^ (int)obj.ТипКБК;
            }
        }
    }
}
