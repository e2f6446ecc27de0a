using JetBrains.Annotations;
using Mirivex.Clr.Standard;

namespace Costs.Domain.ReadonlyСправочники 
{
	/// <summary>
	/// Требования, преференции и ограничения.
	/// </summary>
	public enum ТребованияИПреференцииЕИСTypes 
	{
		/// <summary>
		/// Требования к участникам
		/// </summary>
		[Mirivex.Clr.Standard.Description("F")]
		Требования,
		/// <summary>
		/// Преференции для участников
		/// </summary>
		[Mirivex.Clr.Standard.Description("P")]
		Преференции,
		/// <summary>
		/// Ограничение допуска для участников
		/// </summary>
		[Mirivex.Clr.Standard.Description("C")]
		Ограничение
	}
}
