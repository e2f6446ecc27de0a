/*
 * Exposes purchase-plan queries for a customer over a typed IPurchasePlan223Repository, alongside
 * whatever EntityRepositoryWrapper provides for ПланЗакупок223. Each method forwards to the
 * repository with the caller's IUnitOfWork, which the repository takes as its last argument.
 */
using System.Collections.Generic;
using System.Linq;
using Costs.ClientApi.Interfaces;
using Costs.Domain;
using Costs.Domain.Interfaces;
using Costs.Domain.ПЗ223;
using Costs.Domain.ПГ20;
using Mirivex.Clr.Standard;
using Mirivex.Domain;

namespace Costs.Server.Controllers.Wrappers
{
    public class PurchasePlan223RepositoryWrapper : EntityRepositoryWrapper<ПланЗакупок223>
    {
        /// <summary>
        /// Same instance that is handed to the base constructor, held here with its specific
        /// interface so the plan-specific queries can be called.
        /// </summary>
        private readonly IPurchasePlan223Repository пгRepository;

        public PurchasePlan223RepositoryWrapper(IPurchasePlan223Repository repository, IDomainValidator<ПланЗакупок223> domainValidator) : base(repository, domainValidator)
        {
            пгRepository = repository;
        }

        public List<ПланЗакупок223> Get(IUnitOfWork uow, int год, Заказчик заказчик) => пгRepository.GetList(год, заказчик.Id, uow).ToList();
        public int? GetId(IUnitOfWork uow, int год, Заказчик заказчик) => пгRepository.GetId(год, заказчик.Id, uow);
        public IList<int?> GetIds(IUnitOfWork uow, int год, int заказчикId) => пгRepository.GetIds(год, заказчикId, uow);
        public IList<int?> GetIds(IUnitOfWork uow, int заказчикId) => пгRepository.GetIds(заказчикId, uow);
    }
}
