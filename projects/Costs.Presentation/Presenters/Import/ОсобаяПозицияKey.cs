/*
 * Key for a special purchase made from its ИКЗ and registry number. Two keys match when either
 * field matches, not both, so a purchase whose ИКЗ changed is still found by its number. With both
 * ИКЗ fields null, the two keys count as equal, because string.Equals treats two nulls as equal.
 */
using Costs.Domain.ПГ20;

namespace Costs.Presentation.Presenters.Import
{
    using System;
    using Domain;
    using Domain.Interfaces;

    internal class ОсобаяПозицияKey
    {
        public readonly string ИКЗ;
        public readonly string НомерППГ;

        public ОсобаяПозицияKey(ОсобаяЗакупкаПланаГрафикаЗакупок x)
        {
            ИКЗ = x.Икз;
            НомерППГ = x.РеестровыйНомер;
        }

        protected bool Equals(ОсобаяПозицияKey other)
        {
            return string.Equals(ИКЗ, other.ИКЗ) || string.Equals(НомерППГ, other.НомерППГ);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != this.GetType()) return false;
            return Equals((ОсобаяПозицияKey) obj);
        }

        /// <summary>
        /// Joins number and ИКЗ with a dash. A null field becomes empty, so a null number gives "-"
        /// followed by ИКЗ.
        /// </summary>
        public string Key => НомерППГ + "-" + ИКЗ;
    }
}
