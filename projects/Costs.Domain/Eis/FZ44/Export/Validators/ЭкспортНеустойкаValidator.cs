/*
 * Turns a penalty's own validation into an export validation result. Its errors and warnings are
 * copied, with code and message, into a new ValidationFailsResult tied to the penalty entity. The
 * collection overload runs the single-item check for each element and merges all the results into
 * one.
 */
using Costs.Domain.Контракты.Исполнение;
using Costs.Domain.Контракты;
using Mirivex.Domain;
using System.Collections.Generic;

namespace Costs.Eis.FZ44.Export.Validators
{
	/// <summary>
	/// Валидатор неустойки для выгрузки в ЕИС
	/// </summary>
	public class ЭкспортНеустойкаValidator
	{
		#region Public methods
		/// <summary>
		/// Провалидировать неустойку
		/// </summary>
		/// <param name="неустойка">Неустойка</param>
		/// <returns>Результат валидации</returns>
		public ValidationFailsResult Validate(Неустойка неустойка)
		{
			ValidationFailsResult result = new ValidationFailsResult();
			// A null penalty or a null collection gives an empty result rather than an error.
			if (неустойка == null)
			{
				return result;
			}

			foreach (var item in неустойка.Validate().Errors)
			{
				result.AddEntityValidationError(неустойка, item.ErrorCode, item.Message);
			}

			foreach (var item in неустойка.Validate().Warnings)
			{
				result.AddEntityValidationWarning(неустойка, item.ErrorCode, item.Message);
			}

			return result;
		}

		/// <summary>
		/// Провалидировать неустойки
		/// </summary>
		/// <param name="неустойки">Неустойки</param>
		/// <returns>Результат валидации</returns>
		public ValidationFailsResult Validate(IEnumerable<Неустойка> неустойки)
		{
			ValidationFailsResult result = new ValidationFailsResult();
			if (неустойки == null)
			{
				return result;
			}

			foreach (var item in неустойки)
			{
				// Null elements go through the single-item null branch and add nothing to the
				// merged result.
				result.AddFromAnotherValidationResult(Validate(item));
			}

			return result;
		}
		#endregion
	}
}
