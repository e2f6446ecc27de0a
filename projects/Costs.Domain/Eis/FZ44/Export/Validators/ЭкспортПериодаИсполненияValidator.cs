/*
 * Checks a contract's execution period before export and writes failures into the result inherited
 * from ЭкспортValidatorBase: no stages, a start after the end, and then the contract's own stage
 * validation merged under the contract.
 */
using Costs.Domain.Контракты;
using Mirivex.Clr;
using Mirivex.Domain;

namespace Costs.Eis.FZ44.Export.Validators
{
	/// <summary>
	/// Валидатор выгрузки в ЕИС периода исполнения
	/// </summary>
	public class ЭкспортПериодаИсполненияValidator : ЭкспортValidatorBase
	{
		#region Public methods
		/// <summary>
		/// Валидировать контракт
		/// </summary>
		/// <param name="контракт">Контракт</param>
		/// <returns>Результат валидации</returns>
		public ValidationFailsResult Validate(Контракт контракт)
		{
			if (контракт.ЭтапыИсполнения.IsEmpty())
			{
				result.AddEntityError(контракт, "Не указаны этапы исполнения");
			}

			// The order of the dates is checked only when both are set, so an open start or end is
			// not an error here.
			if (контракт.ПериодИсполненияНачалоДействия != null && контракт.ПериодИсполненияОкончаниеДействия != null && контракт.ПериодИсполненияНачалоДействия > контракт.ПериодИсполненияОкончаниеДействия)
			{
				result.AddEntityError(контракт, "Дата начала периода исполнения контракта больше даты окончания периода");
			}

			result.AddFromAnotherValidationResult(контракт, контракт.ValidateЭтапы(true));
			return result;
		}
		#endregion
	}
}
