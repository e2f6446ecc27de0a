/*
 * Three participant options with explicit values 0 to 2, each with a Description text stating who
 * may take part or must be subcontracted.
 */
using System.ComponentModel;
using Costs.Domain.Контракты;
using Costs.Domain.Оплаты;
using Costs.Domain.ПГ;
using Costs.Domain.ПланыОплат;
using Costs.Domain.Справочники;
using JetBrains.Annotations;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Helpers;


namespace Costs.Domain.Закупки {
	/// <summary>
	/// Любые is 0, so an unset field of this type reads as Любые.
	/// </summary>
	public enum УчастникиЗакупкиВСоответствииСч16с4Для223ФЗ {
		[Mirivex.Clr.Standard.Description("Участники закупки любые лица, в том числе СМСП (пп. «а» п. 4 Положения № 1352)")]
		Любые = 0,
		[Mirivex.Clr.Standard.Description("Участники закупки только СМСП (пп. «б» п. 4 Положения № 1352)")]
		ТолькоСМСП = 1,
		[Mirivex.Clr.Standard.Description("Участники обязаны привлечь к субподряду соисполнителей из числа СМПС (пп. «в» п. 4 Положения № 1352)")]
		СубподрядСМСП = 2
	}
}
