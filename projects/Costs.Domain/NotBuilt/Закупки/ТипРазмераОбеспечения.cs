/*
 * Рубли is 1 and Проценты is 2, so no member has the value 0.
 */
using System.ComponentModel;
using Mirivex.Clr.Standard;


namespace Costs.Domain.Закупки {
	public enum ТипРазмераОбеспечения {
		[Mirivex.Clr.Standard.Description("Руб.")]
		Рубли = 1,
		[Mirivex.Clr.Standard.Description("%")]
		Проценты = 2
	}
}
