using System.ComponentModel;
using Mirivex.Clr.Standard;


namespace Costs.Domain.ReadonlyСправочники {
	public enum ТипНеустойки {
		[Mirivex.Clr.Standard.Description("Штраф")]
		F = 0,
		[Mirivex.Clr.Standard.Description("Пени")]
		I,
		[Mirivex.Clr.Standard.Description("Неустойка")]
		P
	}
}
