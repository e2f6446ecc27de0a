/*
 * A day-count kind with explicit values 0 and 1, each labelled by a Description.
 */
using System.ComponentModel;
using Mirivex.Clr.Standard;


namespace Costs.Domain.Закупки {
	public enum ТипДней {
		[Mirivex.Clr.Standard.Description("календарных")]
		Календарные = 0,
		[Mirivex.Clr.Standard.Description("рабочих")]
		Рабочие = 1
	}
}
