/*
 * Identifies a producer country by its code, ignoring case under the invariant culture. This holds
 * both in the entity's own Equals and GetHashCode and in a separate equality comparer for
 * collections. Names play no part in equality, so codes such as "RU" and "ru" are equal and share
 * a hash.
 */
using System;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain.Закупки
{
	public class СтранаПроизводителяТовараComparer : System.Collections.Generic.IEqualityComparer<СтранаПроизводителяТовара>
	{
		public bool Equals(СтранаПроизводителяТовара x, СтранаПроизводителяТовара y)
		{
			// Two nulls are equal and a null against a non-null is not, so the comparer accepts
			// null items.
			if (x == null && y == null)
				return true;
			if (x == null || y == null)
				return false;
			return string.Equals(x.Код, y.Код, StringComparison.InvariantCultureIgnoreCase); // 08.06.2016 Справочник инвариантен к регистру - 1130230367902
		}

		public int GetHashCode(СтранаПроизводителяТовара x)
		{
			// Null or empty codes hash to 0. Other codes use the same case-insensitive comparer as
			// Equals, so equal items always hash alike.
			if (string.IsNullOrEmpty(x?.Код))
				return 0;
			return StringComparer.InvariantCultureIgnoreCase.GetHashCode(x.Код);
		}
	}

	public class СтранаПроизводителяТовара : VersionedEntityImpl, ICopyFactory<СтранаПроизводителяТовара>
	{
		public virtual string Код { get; set; }

		public virtual string Наименование { get; set; }

		/// <summary>
		/// Builds a new Страна from the current code and name on every read.
		/// </summary>
		public virtual Страна Страна => new Страна { Код = Код, Наименование = Наименование };

		public virtual СтранаПроизводителяТовара CreateCopy()
		{
			return new СтранаПроизводителяТовара { Код = Код, Наименование = Наименование };
		}

		public override string ToString()
		{
			return Наименование;
		}

		/// <summary>
		/// Equality holds against a СтранаПроизводителяТовара or a Страна object, compared by code
		/// ignoring case.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj is СтранаПроизводителяТовара other)
				return string.Equals(Код, other.Код, StringComparison.InvariantCultureIgnoreCase);
			// A Страна with the same code, in any case, also counts as equal; any other object is
			// unequal.
			var страна = obj as Страна;
			if (страна == null)
				return false;
			return string.Equals(Код, страна.Код, StringComparison.InvariantCultureIgnoreCase);
		}

		public override int GetHashCode()
		{
			if (string.IsNullOrEmpty(Код))
				return 0;
			return StringComparer.InvariantCultureIgnoreCase.GetHashCode(Код);
		}

		public static СтранаПроизводителяТовара FromСтрана(Страна страна)
		{
			return new СтранаПроизводителяТовара { Код = страна.Код, Наименование = страна.Наименование };
		}
	}
}
