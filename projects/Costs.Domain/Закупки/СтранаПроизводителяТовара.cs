/*
 * A product's country of origin, stored as a code and a name, with equality by code ignoring case.
 * That equality holds against both this type and Страна. The separate comparer applies the same
 * rule for collections and adds null handling. Hashes are computed with the same case-insensitive
 * rule, so equal countries hash equally.
 */
namespace Costs.Domain.Закупки
{
    using System;
    using System.Collections.Generic;

    using DecreeValidation;
    using Mirivex.Clr.Standard;
    using Mirivex.Domain;
    using Mirivex.Domain.Standard_1_2;

    /// <summary>
    /// Страна происхождения товара
    /// </summary>
    public class СтранаПроизводителяТовара :
        VersionedEntityImpl, ICopyFactory<СтранаПроизводителяТовара>
    {
        /// <summary>
        /// Код страны.
        /// </summary>
        public virtual string Код { get; set; }

        /// <summary>
        /// Наименование страны.
        /// </summary>
        public virtual string Наименование { get; set; }

        /// <summary>
        /// Builds a new Страна on every read, so two reads return distinct objects.
        /// </summary>
        public virtual Страна Страна =>
            new Страна
            {
                Код = Код,
                Наименование = Наименование
            };

        public virtual СтранаПроизводителяТовара CreateCopy()
        {
            // Only code and name are copied into a new instance.
            return new СтранаПроизводителяТовара
            {
                Код = Код,
                Наименование = Наименование
            };
        }

        public override string ToString() => Наименование;

        public override bool Equals(object obj)
        {
            // Equality is checked against СтранаПроизводителяТовара and Страна instances. Code case
            // is ignored, so "ru" and "RU" are equal.
            if (obj is СтранаПроизводителяТовара other)
            {
                return string.Equals(Код, other.Код, StringComparison.InvariantCultureIgnoreCase);
            }

            if (!(obj is Страна cmp))
            {
                return false;
            }

            return string.Equals(Код, cmp.Код, StringComparison.InvariantCultureIgnoreCase);
        }

        public override int GetHashCode()
        {
            // A case-insensitive hash keeps this consistent with Equals, so "ru" and "RU" hash the
            // same; a null or empty code gives 0.
            return string.IsNullOrEmpty(Код) ? 0 : StringComparer.InvariantCultureIgnoreCase.GetHashCode(Код);
        }

        public static СтранаПроизводителяТовара FromСтрана(Страна страна)
        {
            // страна must not be null, because its members are read directly.
            return new СтранаПроизводителяТовара
            {
                Код = страна.Код,
                Наименование = страна.Наименование
            };
        }
    }

    public class СтранаПроизводителяТовараComparer : IEqualityComparer<СтранаПроизводителяТовара>
    {
        public bool Equals(СтранаПроизводителяТовара x, СтранаПроизводителяТовара y)
        {
            // Two nulls are equal; exactly one null is not.
            if (x == null && y == null)
            {
                return true;
            }

            if (x == null || y == null)
            {
                return false;
            }

            return string.Equals(x.Код, y.Код, StringComparison.InvariantCultureIgnoreCase);
        }

        public int GetHashCode(СтранаПроизводителяТовара x)
        {
            // A null item hashes to 0, the same as an empty code.
            return string.IsNullOrEmpty(x?.Код) ? 0 : StringComparer.InvariantCultureIgnoreCase.GetHashCode(x.Код);
        }
    }
}
