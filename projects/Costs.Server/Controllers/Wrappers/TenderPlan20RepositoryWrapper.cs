/*
 * Forwards tender-plan (ПланГрафикЗакупок) queries to a typed ITenderPlan20Repository, on top of
 * the generic EntityRepositoryWrapper for the plan entity. Methods look up plans by year and
 * customer, single positions by id or registry number, and filtered lists of ordinary and special
 * positions. Results that pair a position with its owning plan come back as Tuples straight from
 * the repository.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.ClientApi.Interfaces;
using Costs.ClientApi.ServerInteraction.Services;
using Costs.Domain;
using Costs.Domain.Interfaces;
using ППГFilter = Costs.Domain.Interfaces.ППГFilter;
using Costs.Domain.ПГ20;
using Mirivex.Clr.Standard;
using Mirivex.Domain;

namespace Costs.Server.Controllers.Wrappers
{
    public class TenderPlan20RepositoryWrapper : EntityRepositoryWrapper<ПланГрафикЗакупок>
    {
        private readonly ITenderPlan20Repository пгRepository;

        public TenderPlan20RepositoryWrapper(ITenderPlan20Repository repository, IDomainValidator<ПланГрафикЗакупок> domainValidator) : base(repository, domainValidator)
        {
            пгRepository = repository;
        }

        /// <summary>
        /// ToList materializes the repository's sequence, so the query runs before the method
        /// returns, inside the given unit of work.
        /// </summary>
        public List<ПланГрафикЗакупок> Get(IUnitOfWork uow, int год, Заказчик заказчик) => пгRepository.GetList(год, заказчик.Id, uow).ToList();
        public int? GetId(IUnitOfWork uow, int год, Заказчик заказчик) => пгRepository.GetId(год, заказчик.Id, uow);
        /// <summary>
        /// The customer is identified by its registry-number string here, while Get and GetId take
        /// the Заказчик and pass its Id.
        /// </summary>
        public IList<int?> GetIds(IUnitOfWork uow, int год, string заказчикRegNum) => пгRepository.GetIds(год, заказчикRegNum, uow);
        public Tuple<ПланГрафикЗакупок, ПозицияПланаГрафикаЗакупок> GetПпг(IUnitOfWork uow, int idПпг) => пгRepository.GetПпг(uow, idПпг);
        public ПозицияПланаГрафикаЗакупок GetПпгПоРеестровомуНомеру(IUnitOfWork uow, string реестровыйНомерПпг) => пгRepository.GetПпгПоРеестровомуНомеру(uow, реестровыйНомерПпг);
        public IList<Tuple<ПланГрафикЗакупок, ПозицияПланаГрафикаЗакупок>> FindПозиции(IUnitOfWork uow, ППГFilter filter) => пгRepository.FindПозиции(uow, filter);
        public IList<Tuple<ПланГрафикЗакупок, ОсобаяЗакупкаПланаГрафикаЗакупок>> FindОсобыеПозиции(IUnitOfWork uow, ППГFilter filter) => пгRepository.FindОсобыеЗакупки(uow, filter);
        public Tuple<ПланГрафикЗакупок, ОсобаяЗакупкаПланаГрафикаЗакупок> GetОзпг(IUnitOfWork uow, int idozpg) => пгRepository.GetОзпг(uow, idozpg);
    }
}
