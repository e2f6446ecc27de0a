/*
 * Validates a Заказчик with two checks over the same repository: a uniqueness check built by
 * УникальностьValidationFactory and a cycle check over УполномоченныйОрган links. The items of
 * both are merged into one result.
 */
using Costs.Domain.Справочники;
using Mirivex.Domain;

namespace Costs.Domain.Validators
{
    public class ЗаказчикValidator : IDomainValidator<Заказчик>
    {
        #region Fields

        private readonly IDomainValidator<Заказчик> уникальныйValidator;

        private readonly IDomainValidator<Заказчик> уоValidator;

        #endregion

        #region Constructors

        public ЗаказчикValidator(IЗаказчикRepository заказчикRepository)
        {
            this.уникальныйValidator = УникальностьValidationFactory.CreateЗаказчик(заказчикRepository);
            this.уоValidator = new УОЗаказчикCycleValidator(заказчикRepository);
        }

        #endregion

        #region Methods

        public Mirivex.Clr.Standard.ValidationResult Validate(Заказчик obj, IUnitOfWork uow)
        {
            // The uniqueness result is the object returned, and the cycle validator's items are
            // appended to it. Both checks therefore run even when the first one already reports
            // problems.
            var result = this.уникальныйValidator.Validate(obj, uow);

            foreach (var item1 in this.уоValidator.Validate(obj, uow).Items)
            {
                result.AddItem(item1);
            }

            return result;
        }

        #endregion
    }
}
