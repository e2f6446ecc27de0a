/*
 * Wraps a repository with validation, dependency checks and exception translation for versioned
 * entities. Add and Update both go through InsertOrUpdate, which runs InsertOrUpdateImpl inside
 * DoUpdate, so a stale-state failure from the unit of work surfaces as EntityIsOldException.
 * Validation combines the entity's own rules with an optional domain validator, and Validate
 * exposes the same combination to callers.
 */
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using System;
using Costs.Domain;
using Mirivex.Domain;
using Mirivex.Clr.Standard;

namespace Costs.Server
{
	public class EntityRepositoryWrapper<T> : IDomainValidator<T> where T : class, IValidable, IVersionedEntity
	{
		protected readonly IRepository<T> repository;
		/// <summary>
		/// May be null; then only the entity's own Validate applies.
		/// </summary>
		protected readonly IDomainValidator<T> domainValidator;

		public EntityRepositoryWrapper(IRepository<T> repository, [CanBeNull] IDomainValidator<T> domainValidator)
		{
			this.repository = repository;
			this.domainValidator = domainValidator;
		}

		public virtual IList<T> GetAll(IUnitOfWork uow)
		{
			return repository.GetAll(uow);
		}

		public virtual T Get(IUnitOfWork uow, int id)
		{
			return repository.Get(uow, id);
		}

		public virtual EntityActionResult Add(IUnitOfWork uow, T entity, bool ignoreWarnings)
		{
			return InsertOrUpdate(uow, entity, ignoreWarnings);
		}

		public virtual EntityActionResult Update(IUnitOfWork uow, T entity, bool ignoreWarnings)
		{
			return InsertOrUpdate(uow, entity, ignoreWarnings);
		}

		public virtual void Delete(IUnitOfWork uow, int id)
		{
			// Any exception inside, including the dependency exception thrown below, is rethrown
			// as EntityHaveDependenciesException carrying the caught message.
			try
			{
				var entity = repository.Get(uow, id);
				var dependencies = repository.GetDependencies(uow, entity);

				if(dependencies != null && dependencies.Any())
					throw new EntityHaveDependenciesException(new DependenciesInfo("Объект имееет зависимости"));

				// A missing entity is a silent no-op once the dependency check has passed.
				if (entity == null)
					return;

				repository.Delete(uow, entity);
			}
			catch (Exception ex)
			{
				throw new EntityHaveDependenciesException(new DependenciesInfo(ex.Message));
			}
		}

		public virtual IEnumerable<DependencyChain> GetDependencies(IUnitOfWork uow, T entity)
		{
			return repository.GetDependencies(uow, entity);
		}

		protected EntityActionResult InsertOrUpdate(IUnitOfWork uow, T entity, bool ignoreWarnings) =>
			DoUpdate(() => { return InsertOrUpdateImpl(uow, entity, ignoreWarnings); });

		protected R DoUpdate<R>(Func<R> action)
		{
			try
			{
				return action();
			}
			catch (StaleStateUnitOfWorkException exc)
			{
				throw new EntityIsOldException(exc);
			}
		}

		protected virtual EntityActionResult InsertOrUpdateImpl(IUnitOfWork uow, T entity, bool ignoreWarnings)
		{
			var validationResult = ValidateEntity(uow, entity);
			// Example: a result with only warnings fails when ignoreWarnings is false and saves
			// when it is true; errors always fail.
			if (validationResult.HasErrors() || (validationResult.HasWarnings() && !ignoreWarnings))
				return EntityActionResult.Fail(validationResult);

			var result = repository.SaveOrUpdateDetached(uow, entity);
			// Id and Version from the saved result are written back so the caller's instance
			// matches the stored row.
			entity.Id = result.Id;
			entity.Version = result.Version;
			return EntityActionResult.Success(entity.Id);
		}

		private ValidationResult ValidateEntity(IUnitOfWork uow, T entity)
		{
			var result = entity.Validate();
			// The domain validator is skipped once the entity's own rules report errors.
			if (!result.HasErrors() && domainValidator != null)
				result.AddFromAnotherValidationResult(domainValidator.Validate(entity, uow));
			return result;
		}
	
		public virtual ValidationResult Validate(T entity, IUnitOfWork uow)
		{
			return ValidateEntity(uow, entity);
		}
    }
}
