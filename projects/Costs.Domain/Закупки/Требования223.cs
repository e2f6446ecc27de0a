using System;
using Mirivex.Clr;
using Mirivex.Clr.Standard;

namespace Costs.Domain.Закупки
{
	/// <summary>
	/// 1130124307142
	/// </summary>
	public class Требования223 : ICloneable
	{
		public virtual bool НеВключениеВПланЗакупки { get; set; }

		/// <summary>
		/// Требование продиктованное локальным НПА о закупке у субъектов малого предпринимательства, социально ориентированных некоммерческих организаций
		/// </summary>
		public virtual bool ТолькоСмпИСсп { get; set; }

		public virtual bool ПривлекающимСМП { get; set; }
		public virtual bool ОтсутствиеВРеестреНедобросовестных { get; set; }

		object ICloneable.Clone() => Clone();

		/// <summary>
		/// Shallow copy; all members are bool, so the copy is fully independent.
		/// </summary>
		public virtual Требования223 Clone() => (Требования223) MemberwiseClone();
		
		public override bool Equals(object obj)
		{
			// Field-by-field comparison; a non-Требования223 argument is passed as null.
			return this.IsFieldsEquals(obj as Требования223);
		}
	}
}
