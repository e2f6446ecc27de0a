using Mirivex.Clr.Standard;

namespace Costs.Domain.РасчетНМЦК.Лекарства
{
	/// <summary>
	/// Вид расчета НМЦК для объекта закупки - лекарственный препарат.
	/// </summary>
	public enum ВидРасчетаНмцкДляЛП
	{
		/// <summary>
		/// [Первичный] -> "Первичный"
		/// </summary>
		[Description("Первичный")]
		Первичный = 0,
		/// <summary>
		/// [Повторный] -> "Повторный"
		/// </summary>
		[Description("Повторный")]
		Повторный = 1,
	}
}
