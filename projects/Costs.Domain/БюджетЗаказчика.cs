/*
 * Budget entity with a code and a name, checked for blank values and copied through
 * CloneWithoutId.
 */
using Mirivex.Domain;
using Mirivex.Clr.Standard;
using Mirivex.Domain.Standard_1_2;

using Costs.Domain;

namespace Costs.Domain
{
	public class БюджетЗаказчика: VersionedEntityImpl, ICopyFactory<БюджетЗаказчика>, IValidable
	{
		private string код;
		private string название;

		public virtual string Код { get { return код; } set { код = value; } }
		public virtual string Название { get { return название; } set { название = value; } }

		public БюджетЗаказчика()
		{
		}

		public БюджетЗаказчика(string код, string название): this()
		{
			this.код = код;
			this.название = название;
		}
		
		/// <summary>
		/// Checks each field on its own and adds one error per blank field; null, empty or
		/// whitespace-only all count as blank, so a code of "  " with a null name gives two errors.
		/// </summary>
		public virtual ValidationResult Validate()
		{
			var ret = new ValidationResult();
			if (string.IsNullOrWhiteSpace(Код))
			{
				ret.AddError("Код не может быть пустым");
			}
			if (string.IsNullOrWhiteSpace(Название))
			{
				ret.AddError("Название не может быть пустым");
			}

			return ret;
		}

		public virtual БюджетЗаказчика CreateCopy()
		{
			return (БюджетЗаказчика)this.CloneWithoutId();
		}
	}
}
