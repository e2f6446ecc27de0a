/*
 * ALL (0) and ADV (1) are explicit, and their Description texts state whether all payments or only
 * the advance fall under казначейское сопровождение.
 */
using System.ComponentModel;
using Mirivex.Clr.Standard;


namespace Costs.Domain.Закупки
{
	public enum ТипКазначейскогоСопровождения
	{
		[Mirivex.Clr.Standard.Description("Все расчеты по контракту подлежат казначейскому сопровождению")]
		ALL = 0,
		[Mirivex.Clr.Standard.Description("Расчеты по контракту в части выплаты аванса подлежат казначейскому сопровождению")]
		ADV = 1,
	}
}
