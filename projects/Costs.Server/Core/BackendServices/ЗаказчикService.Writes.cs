/*
 * Routes customer writes through the repository wrapper. Add, Update and Delete each open a fresh
 * unit of work with a transaction and commit only after the repository call returns. Dependency
 * look-ups and validation open a unit of work without a transaction.
 */
using System.Collections.Generic;
using System.Linq;
using Costs.Domain;
using Mirivex.Domain;

namespace Costs.Server.Core.BackendServices
{
    // the writes, checks and dependency look-ups of IЗаказчикService, each in its own unit of work
    partial class ЗаказчикService
    {
        /// <summary>
        /// The wrapper's result is returned unchanged; ignoreWarnings is passed through for the
        /// repository to apply.
        /// </summary>
        public EntityActionResult Add(Заказчик entity, bool ignoreWarnings) => InTransaction(u => _repositoryWrapper.Add(u, entity, ignoreWarnings));

        public EntityActionResult Update(Заказчик entity, bool ignoreWarnings) => InTransaction(u => _repositoryWrapper.Update(u, entity, ignoreWarnings));

        /// <summary>
        /// Returns a dummy 0 only because InTransaction needs a result type.
        /// </summary>
        public void Delete(int id) => InTransaction(u => { _repositoryWrapper.Delete(u, id); return 0; });

        public IList<DependencyChain> GetDependencies(Заказчик entity)
        {
            using (var u = _unitOfWorkFactory.Create())
            {
                // A null sequence from the wrapper becomes an empty list, so callers never get
                // null.
                return _repositoryWrapper.GetDependencies(u, entity)?.ToList() ?? new List<DependencyChain>();
            }
        }

        public EntityActionResult Validate(Заказчик entity)
        {
            using (var u = _unitOfWorkFactory.Create())
            {
                var result = _repositoryWrapper.Validate(entity, u);
                // Warnings alone are enough to fail, so an entity that Add would accept with
                // ignoreWarnings still fails here.
                return result.HasErrors() || result.HasWarnings() ? EntityActionResult.Fail(result) : EntityActionResult.Success(entity.Id);
            }
        }

        /// <summary>
        /// Counts whatever GetAll returns, so it loads the full list just to test for emptiness.
        /// </summary>
        public bool Exists() => GetAll().Count > 0;

        /// <summary>
        /// If the action throws, Commit is never reached and both scopes are disposed without
        /// committing.
        /// </summary>
        private R InTransaction<R>(System.Func<IUnitOfWork, R> action)
        {
            using (var u = _unitOfWorkFactory.Create())
            using (var t = u.BeginTransaction(TransactionMode.Inherits))
            {
                var result = action(u);
                t.Commit();
                return result;
            }
        }
    }
}
