/*
 * Explicit int values run from 1 to 3, each with a Description; no member is 0, so a default value
 * matches none.
 */
using System.ComponentModel;
using Mirivex.Clr.Standard;


namespace Costs.Domain.Закупки {
	public enum СовместныеТорги : int {
		[Mirivex.Clr.Standard.Description("Да, в качестве организатора")]
		Организатор = 1,
		[Mirivex.Clr.Standard.Description("Да, в качестве участника")]
		Участник = 2,
		[Mirivex.Clr.Standard.Description("Нет")]
		Нет = 3
	}
}
