/*
 * Identifies where an analytics figure comes from: a procurement, a plan-schedule position or a
 * special position, each paired with a customer. Each constructor fills one of the three sources
 * plus Заказчик and leaves the other two sources null. Equality and hashing combine Закупка,
 * ПозицияПланГрафика and Заказчик, so instances can serve inside keys of hashed collections.
 */
using JetBrains.Annotations;
using Costs.Domain.Закупки;
using Mirivex.Clr;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain.Caculators.Аналитика
{
	public class SourceInfo
	{
		public IОсобаяПозицияПланГрафика ИтоговаяПозиция { get; private set; }

		public Закупка Закупка { get; private set; }

		public IПозицияПланГрафика ПозицияПланГрафика { get; private set; }

		public Заказчик Заказчик { get; private set; }

		/// <summary>
		/// Prefers the procurement's value and consults the special position only when no
		/// procurement is set, so a source built from a plan-schedule position alone gives null.
		/// </summary>
		public ОснованиеЗаключенияКонтрактаЕП? ОснованиеЗаключенияКонтрактаЕП
		{
			get
			{
				if (Закупка != null)
				{
					return Закупка.ОснованиеЗаключенияКонтрактаЕП;
				}
				if (ИтоговаяПозиция != null)
				{
					return ИтоговаяПозиция.GetОснованиеЗаключенияКонтрактаЕП();
				}
				return null;
			}
		}

		public SourceInfo([NotNull] Закупка закупка)
		{
			Закупка = закупка.CheckNotNull();
			// The customer is taken from the procurement itself rather than passed in.
			Заказчик = закупка.Заказчик.CheckNotNull();
		}

		public SourceInfo([NotNull] IПозицияПланГрафика позицияПланГрафика, [NotNull] Заказчик заказчик)
		{
			ПозицияПланГрафика = позицияПланГрафика.CheckNotNull();
			Заказчик = заказчик.CheckNotNull();
		}

		public SourceInfo(IОсобаяПозицияПланГрафика итоговаяПозиция, Заказчик заказчик)
		{
			ИтоговаяПозиция = итоговаяПозиция;
			Заказчик = заказчик.CheckNotNull();
		}

		protected bool Equals(SourceInfo other)
		{
			return Equals(Закупка, other.Закупка) && Equals(ПозицияПланГрафика, other.ПозицияПланГрафика) && Equals(Заказчик, other.Заказчик);
		}

		public override bool Equals(object obj)
		{
			if (obj == null) return false;
			if (ReferenceEquals(this, obj)) return true;
			// Runtime types must match exactly, so an instance of a derived type never equals a
			// base one.
			if (obj.GetType() != GetType()) return false;
			return Equals((SourceInfo)obj);
		}

		public override int GetHashCode()
		{
			unchecked
			{
				// Null members count as 0, and each step multiplies by 397 before the xor so that
				// field order affects the hash.
				var hashCode = Закупка != null ? Закупка.GetHashCode() : 0;
				hashCode = (hashCode * 397) ^ (ПозицияПланГрафика != null ? ПозицияПланГрафика.GetHashCode() : 0);
				hashCode = (hashCode * 397) ^ (Заказчик != null ? Заказчик.GetHashCode() : 0);
				return hashCode;
			}
		}
	}
}
