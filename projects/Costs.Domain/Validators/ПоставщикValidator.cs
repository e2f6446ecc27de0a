/*
 * Validates a Поставщик for uniqueness in two steps. The first compares Наименование, ИНН and КПП
 * and uses a message naming those fields. The second compares only ИНН and КПП with true as its
 * second argument, and it runs only when the first step produced no errors.
 */
using Costs.Domain.Справочники;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Clr.Standard;

namespace Costs.Domain.Validators
{
    public class ПоставщикValidator : IDomainValidator<Поставщик>
    {
        private readonly IRepository<Поставщик> repository;

        public ПоставщикValidator(IRepository<Поставщик> repository)
        {
            this.repository = repository;
        }

        #region Методы

        public ValidationResult Validate(Поставщик платежныеРеквизиты, IUnitOfWork uow)
        {
            // Each step's result is merged into this one object, which is the value returned.
            var результат = ValidationResult.Ok;
            
            результат.AddFromAnotherValidationResult(
                new УникальностьValidator<Поставщик>(repository, false, "Такой поставщик уже есть в базе (совпадают поля \"Наименование\", \"ИНН\" и \"КПП\")",
                                                                    x => x.Наименование, x => x.ИНН, x => x.КПП).Validate(платежныеРеквизиты, uow));
            
            // The second check is skipped when the first has already failed, so a full duplicate
            // yields only the first message.
            if (!результат.HasErrors())
            {
                результат.AddFromAnotherValidationResult(
                new УникальностьValidator<Поставщик>(repository, true, "Нарушена уникальность полей 'ИНН' + 'КПП'. ", x => x.ИНН, x => x.КПП).Validate(платежныеРеквизиты, uow));
            }

            return результат;
        }

        #endregion
    }
}
