/*
 * Wraps the spending-limit repository in the generic EntityRepositoryWrapper and adds GetAll,
 * which forwards the customer and optional year to the typed repository inside the caller's unit
 * of work.
 */
using System.Collections.Generic;
using Costs.Domain;
using Costs.Domain.Контракты;
using Costs.Domain.Лимиты;
using Costs.Server.Controllers.Wrappers;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Server.Controllers.Wrappers
{
    public class ЛимитыRepositoryWrapper : EntityRepositoryWrapper<ЛимитРасходов>
    {
        private readonly IЛимитРасходовRepository лимитРасходовRepository;
        public ЛимитыRepositoryWrapper(IЛимитРасходовRepository repository, IDomainValidator<ЛимитРасходов> domainValidator) : base(repository, domainValidator) {
            лимитРасходовRepository = repository;
        }
        /// <summary>
        /// год is nullable; how a null year filters is decided by the repository.
        /// </summary>
        public IList<ЛимитРасходов> GetAll(IUnitOfWork uow, Заказчик заказчик, int? год) {
            return лимитРасходовRepository.GetAll(uow, заказчик, год);
        }
    }
}
