using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain.Контракты {
	/// <summary>
	/// Класс описывает сущность "Оплата начисленной неустойки".
	/// </summary>
	public class ОплатаНеустойкиНачисление : ОплатаНеустойки {
		/// <summary>
		/// Wraps the base text so this kind of penalty payment can be told apart.
		/// </summary>
		public override string ToString() {
			return string.Format("Оплата начисленной неустойки ({0})", base.ToString());
		}
	}
}
