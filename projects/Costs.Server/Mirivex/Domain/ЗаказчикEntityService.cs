/*
 * Customer entity service: the generic unit-of-work adapter over the customer repository, with a
 * uniqueness validator built from that same repository.
 */
using Costs.Domain;
using Costs.Domain.Validators;

namespace Mirivex.Domain;

public class ЗаказчикEntityService : UowContainedEntityServiceRepositoryAdapter<Costs.Domain.Заказчик>
{
    public ЗаказчикEntityService(IЗаказчикRepository repository, IUnitOfWorkFactory uowFactory)
        : base(repository, uowFactory, УникальностьValidationFactory.CreateЗаказчик(repository))
    {
    }
}
