/*
 * Reports an error when the chain of УполномоченныйОрган links starting at a Заказчик leads back
 * to that same Заказчик. The private walker follows each link's Заказчик, loading it from the
 * repository within the given unit of work.
 */
using Costs.Domain.Справочники;
using Mirivex.Clr.Standard;
using Mirivex.Domain;

namespace Costs.Domain.Validators
{
    public class УОЗаказчикCycleValidator : IDomainValidator<Заказчик>
    {
        private readonly IRepository<Заказчик> repository;

        public УОЗаказчикCycleValidator(IRepository<Заказчик> repository)
        {
            this.repository = repository;
        }

        public ValidationResult Validate(Заказчик заказчик, IUnitOfWork uow)
        {
            var result = new ValidationResult();

            var file = IsУОCyclePointer(заказчик, uow);
            if (file != null)
                return result.AddError(string.Format("Организация \"{0}\" уже явлется уполномоченным органом для \"{1}\"!",
                    file.Наименование, заказчик.Наименование));

            return result;
        }

        private Заказчик IsУОCyclePointer(Заказчик заказчик, IUnitOfWork uow)
        {
            Заказчик оца = заказчик;
            // The walk stops at the first customer without УполномоченныйОрган or without its
            // Заказчик. From the second step on, each customer is reloaded by Id, so the links
            // followed are the stored ones.
            while (оца.УполномоченныйОрган?.Заказчик != null)
            {
                оца = repository.Get(uow, оца.УполномоченныйОрган.Заказчик.Id);

                // When the walk returns to the start, the organisation reported is the start's
                // direct authorized body, not the last customer visited.
                if (оца.Id == заказчик.Id)
                    return заказчик.УполномоченныйОрган.Заказчик;
            }

            return null;
        }
    }
}
