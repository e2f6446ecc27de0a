/*
 * Rejects a termination of obligations whose reason is liquidation of the customer by adding an
 * error to the inherited result. A null termination returns that result with nothing added.
 */
using Costs.Domain.Контракты;
using Mirivex.Domain;

namespace Costs.Eis.FZ44.Export.Validators
{
	public class ЭкспортПрекращенияОбязательствValidator : ЭкспортValidatorBase
	{
		public ValidationFailsResult Validate(ПрекращениеОбязательств прекращениеОбязательств)
		{
			if (прекращениеОбязательств == null)
			{
				return result;
			}

			if (прекращениеОбязательств.ПричинаПрекращенияОбязательств == ПричинаПрекращенияОбязательств.ЛиквидацияЗаказчика)
			{
				result.AddEntityError(прекращениеОбязательств, "При отправке недопустимо значение: \"Ликвидация юридического лица, являющегося заказчиком\"");
			}

			return result;
		}
	}
}
