/*
 * Key for a plan-schedule position made from its ИКЗ and registry number. Two keys are equal when
 * either field matches, which lets a position be matched even when one of its identifiers differs.
 */
using Costs.Domain.ПГ20;

namespace Costs.Presentation.Presenters.Import
{
    using System;
    using Domain;
    using Domain.Interfaces;

    internal class ПозицияKey
    {
        public readonly string ИКЗ;
        public readonly string РеестровыйНомерППГ;

        public ПозицияKey(ПозицияПланаГрафикаЗакупок x)
        {
            ИКЗ = x.Икз;
            РеестровыйНомерППГ = x.РеестровыйНомер;
        }

        protected bool Equals(ПозицияKey other)
        {
            return string.Equals(ИКЗ, other.ИКЗ) || string.Equals(РеестровыйНомерППГ, other.РеестровыйНомерППГ);
        }

        public bool IsEmpty()
        {
            // True only when both fields are null or empty. Such a key with both fields null still
            // equals any key whose ИКЗ or number is also null.
            return string.IsNullOrEmpty(ИКЗ) && string.IsNullOrEmpty(РеестровыйНомерППГ);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != this.GetType()) return false;
            return Equals((ПозицияKey) obj);
        }

        /// <summary>
        /// For number "123" and ИКЗ "456" this gives "123-456". A null field becomes an empty
        /// string.
        /// </summary>
        public string Key => РеестровыйНомерППГ + "-" + ИКЗ;
    }
}
