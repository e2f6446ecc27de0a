/*
 * Reads Заказчик entities for the IЗаказчикService contract, opening a fresh unit of work for each
 * call and disposing it once the repository wrapper returns.
 */
using System.Collections.Generic;
using Costs.Domain;
using Costs.Domain.Interfaces;
using Mirivex.Domain;

namespace Costs.Server.Core.BackendServices
{
    partial class ЗаказчикService : IЗаказчикService
    {
        public ЗаказчикService(EntityRepositoryWrapper<Заказчик> repositoryWrapper, IUnitOfWorkFactory unitOfWorkFactory)
        {
            _repositoryWrapper = repositoryWrapper;
            _unitOfWorkFactory = unitOfWorkFactory;
        }

        EntityRepositoryWrapper<Заказчик> _repositoryWrapper;
        private readonly IUnitOfWorkFactory _unitOfWorkFactory;

        public Заказчик Get(int id)
        {
            // The unit of work lives only for this call, so the entity is obtained from the
            // wrapper before the unit of work is disposed.
            using (var u = _unitOfWorkFactory.Create())
            {
                return _repositoryWrapper.Get(u,id);
            }
        }

        public IList<Заказчик> GetAll()
        {
            using (var u = _unitOfWorkFactory.Create())
            {
                return _repositoryWrapper.GetAll(u);
            }
        }
    }
}
