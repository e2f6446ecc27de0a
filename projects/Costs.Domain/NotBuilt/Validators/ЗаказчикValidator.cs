/*
 * Validates a customer in two steps: a uniqueness check by name built by
 * УникальностьValidationFactory, then a cycle check on authorised bodies. Items from the second
 * result are copied into the first, and that merged result is returned.
 */
using Mirivex.Clr.Standard;
using Mirivex.Domain;

namespace Costs.Domain.Validators
{
	public class ЗаказчикValidator : IDomainValidator<Заказчик>
	{
		private readonly IDomainValidator<Заказчик> уникальныйValidator;
		private readonly IDomainValidator<Заказчик> уоValidator;

		public ЗаказчикValidator(IЗаказчикRepository заказчикRepository)
		{
			уникальныйValidator = УникальностьValidationFactory.CreateЗаказчик(заказчикRepository);
			уоValidator = new УОЗаказчикCycleValidator(заказчикRepository);
		}

		public ValidationResult Validate(Заказчик obj, IUnitOfWork uow)
		{
			var result = уникальныйValidator.Validate(obj, uow);
			foreach (var item in уоValidator.Validate(obj, uow).Items)
				result.AddItem(item);
			return result;
		}
	}
}
