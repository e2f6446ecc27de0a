/*
 * Provides generic get, get-all, delete, dependency, add, update and validate endpoints for one
 * versioned entity type; derived controllers bind these to a route prefix. Each instance creates
 * one unit of work in its constructor and disposes it in Dispose. Every action opens its
 * transaction through BeginTransaction. Write actions run a rights check and a virtual Pre* hook
 * before opening the transaction. Add and update then call PrepareForSaving, and inside the
 * transaction a Before* hook runs just ahead of the repository call.
 */
using Costs.Domain;
using Costs.Domain.Security;
using Costs.Server.Security;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Http;
namespace Costs.Server.Controllers
{
	public abstract class EntityController<T> : CostsControllerBase where T : class, IValidable, IVersionedEntity
	{
		private readonly ILog log;

		private readonly ICostsSecurityManager costsSecurityManager;

		/// <summary>
		/// Set by the first BeginTransaction call and never reset in this class, so at most one
		/// real transaction is opened per controller instance.
		/// </summary>
		private IGenericTransaction transaction;

		protected IUnitOfWork uow;

		protected IUnitOfWorkFactory uowFactory;

		protected readonly EntityRepositoryWrapper<T> EntityRepositoryWrapper;

		protected EntityController(IUnitOfWorkFactory uowFactory, EntityRepositoryWrapper<T> entityRepositoryWrapper, ILog log, ICostsSecurityManager costsSecurityManager = null)
		{
			uow = uowFactory.Create();
			this.uowFactory = uowFactory;
			EntityRepositoryWrapper = entityRepositoryWrapper;
			this.log = log ?? throw new ArgumentNullException("log");
			// Falls back to DummyCostsSecurityManager, so costsSecurityManager is never null when
			// CheckUpdateRights uses it.
			this.costsSecurityManager = (costsSecurityManager ?? new DummyCostsSecurityManager());
		}

		protected EntityController(IUnitOfWorkFactory uowFac, IRepository<T> repository, IDomainValidator<T> validator, ILog log, ICostsSecurityManager costsSecurityManager = null)
			: this(uowFac, new EntityRepositoryWrapper<T>(repository, validator), log, costsSecurityManager)
		{
		}

		[HttpGetAttribute]
		[RouteAttribute("getall")]
		[ActionNameAttribute("getall")]
		public IList<T> GetAll()
		{
			using (BeginTransaction(TransactionMode.ReadOnly))
			{
				return EntityRepositoryWrapper.GetAll(uow);
			}
		}

		[HttpGetAttribute]
		[RouteAttribute("get")]
		[ActionNameAttribute("get")]
		public T Get(int id)
		{
			using (BeginTransaction(TransactionMode.ReadOnly))
			{
				T val = EntityRepositoryWrapper.Get(uow, id);
				PrepareForReturn(val);
				return val;
			}
		}

		[HttpDeleteAttribute]
		[RouteAttribute("delete")]
		[ActionNameAttribute("delete")]
		public ValidationResult Delete(int id)
		{
			CheckUpdateRights(id);
			ValidationResult validationResult = PreDelete(id);
			// Only errors stop a delete. Warnings from PreDelete are ignored, since this action
			// has no ignoreWarnings flag.
			if (validationResult.HasErrors())
			{
				return validationResult;
			}
			try
			{
				using (IGenericTransaction iGenericTransaction = BeginTransaction())
				{
					BeforeDelete(id);
					EntityRepositoryWrapper.Delete(uow, id);
					iGenericTransaction.Commit();
				}
			}
			catch (EntityHaveDependenciesException ex)
			{
				log.Error(ex.ToString());
				ValidationResult validationResult2 = new ValidationResult();
				validationResult2.AddError(ex.Message);
				return validationResult2;
			}
			return ValidationResult.Ok;
		}

		[HttpGetAttribute]
		[RouteAttribute("dep")]
		[ActionNameAttribute("dep")]
		public IList<DependencyChain> GetDependencies(int depId)
		{
			using (IGenericTransaction iGenericTransaction = BeginTransaction())
			{
				T entity = EntityRepositoryWrapper.Get(uow, depId);
				List<DependencyChain> result = EntityRepositoryWrapper.GetDependencies(uow, entity).ToList();
				iGenericTransaction.Commit();
				return result;
			}
		}

		[HttpPostAttribute]
		[RouteAttribute("add")]
		[ActionNameAttribute("add")]
		public EntityActionResult Post(bool ignoreWarnings, T entity)
		{
			if (entity == null)
			{
				return EntityActionResult.Fail(ValidationResult.Error("entity is null"));
			}
			if (entity.Id != 0)
			{
				return EntityActionResult.Fail(ValidationResult.Error("Id!=0"));
			}
			ValidationResult validationResult = PreAdding(entity);
			// Errors always fail the add, and warnings fail it only when ignoreWarnings is false.
			// For example, a single warning with ignoreWarnings=true proceeds, while the same
			// warning with false is returned as the failure.
			if (validationResult.HasErrors() || (validationResult.HasWarnings() && !ignoreWarnings))
			{
				return EntityActionResult.Fail(validationResult);
			}
			// Rights are checked here after PreAdding, with entity.Id, which is 0 at this point.
			// As a result GetЗаказчик is never consulted for an add, and only CheckUpdate<T> runs.
			CheckUpdateRights(entity.Id);
			PrepareForSaving(entity);
			try
			{
				using (IGenericTransaction iGenericTransaction = BeginTransaction())
				{
					BeforeAdd(entity);
					EntityActionResult result = EntityRepositoryWrapper.Add(uow, entity, ignoreWarnings);
					if (result.IsFail)
					{
						return result;
					}
					iGenericTransaction.Commit();
					return result;
				}
			}
			catch (EntityIsOldException ex)
			{
				log.Error(ex.ToString());
				return EntityActionResult.Fail(ValidationResult.Error("Устаревший объект"));
			}
		}

		protected virtual ValidationResult PreValidating(T entity)
		{
			return ValidationResult.Ok;
		}

		protected virtual ValidationResult PreAdding(T entity)
		{
			return ValidationResult.Ok;
		}

		protected virtual ValidationResult PreUpdate(T entity)
		{
			return ValidationResult.Ok;
		}

		protected virtual ValidationResult PreDelete(int id)
		{
			return ValidationResult.Ok;
		}

		[RouteAttribute("update")]
		[ActionNameAttribute("update")]
		[HttpPutAttribute]
		public ValidationResult Put(int id, bool ignoreWarnings, T entity)
		{
			// The route id overwrites any Id in the body, so the update always targets the entity
			// named in the URL.
			entity.Id = id;
			// Unlike in Post, rights are checked with the real id here, so an overridden
			// GetЗаказчик can supply a Заказчик for CheckЗаказчик.
			CheckUpdateRights(id);
			ValidationResult validationResult = PreUpdate(entity);
			if (validationResult.HasErrors() || (validationResult.HasWarnings() && !ignoreWarnings))
			{
				return validationResult;
			}
			PrepareForSaving(entity);
			try
			{
				using (IGenericTransaction iGenericTransaction = BeginTransaction())
				{
					BeforeUpdate(entity);
					EntityActionResult entityActionResult = EntityRepositoryWrapper.Update(uow, entity, ignoreWarnings);
					if (entityActionResult.IsFail)
					{
						return entityActionResult.GetValidationResult();
					}
					iGenericTransaction.Commit();
				}
			}
			catch (EntityIsOldException ex)
			{
				log.Error(ex.ToString());
				return ValidationResult.Error("Устаревший объект");
			}
			return ValidationResult.Ok;
		}

		[RouteAttribute("validate")]
		[ActionNameAttribute("validate")]
		[HttpPutAttribute]
		public ValidationResult Validate(T validatedEntity)
		{
			if (validatedEntity == null)
			{
				return ValidationResult.Error("entity is null");
			}
			ValidationResult validationResult = PreValidating(validatedEntity);
			if (validationResult.HasErrors())
			{
				return validationResult;
			}
			using (IGenericTransaction iGenericTransaction = BeginTransaction(TransactionMode.ReadOnly))
			{
				try
				{
					ValidationResult validationResult2 = EntityRepositoryWrapper.Validate(validatedEntity, uow);
					// Warnings from PreValidating are appended to the repository's result; errors
					// from it returned earlier without touching the repository.
					validationResult2.AddFromAnotherValidationResult(validationResult);
					return validationResult2;
				}
				finally
				{
					// Commit runs in finally, after the return value is computed, and it runs even
					// when the wrapper's Validate throws.
					iGenericTransaction.Commit();
				}
			}
		}

		/// <summary>
		/// Returns null by default, so CheckЗаказчик is skipped unless a derived class maps an
		/// entity id to its Заказчик.
		/// </summary>
		protected virtual Заказчик GetЗаказчик(int entityId)
		{
			return null;
		}

		protected virtual void PrepareForSaving(T entity)
		{
		}

		protected virtual void PrepareForReturn(T entity)
		{
		}

		protected virtual void BeforeDelete(int id)
		{
		}

		protected virtual void BeforeAdd(T entity)
		{
		}

		protected virtual void BeforeUpdate(T entity)
		{
		}

		protected override void Dispose(bool disposing)
		{
			uow.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Only the first call on an instance opens a real transaction on uow; every later call
		/// gets a DummyTransaction. Because the field is never cleared, a second action on the same
		/// instance would also receive a dummy.
		/// </summary>
		protected IGenericTransaction BeginTransaction(TransactionMode mode)
		{
			if (transaction == null)
			{
				transaction = uow.BeginTransaction(mode);
				return transaction;
			}
			return new DummyTransaction();
		}

		protected IGenericTransaction BeginTransaction()
		{
			return BeginTransaction(TransactionMode.RequiresNew);
		}

		protected void CheckUpdateRights(int entityId = 0, Заказчик заказчик = null)
		{
			if (costsSecurityManager.IsNoSecurity)
			{
				return;
			}
			ISecurityUser requestSecurityUser = GetRequestSecurityUser();
			if (requestSecurityUser != null)
			{
				costsSecurityManager.CheckUpdate<T>(requestSecurityUser);
				// An explicit заказчик argument takes precedence. Otherwise one is looked up only
				// when entityId is nonzero.
				if (заказчик == null && entityId != 0)
				{
					заказчик = GetЗаказчик(entityId);
				}
				if (заказчик != null)
				{
					costsSecurityManager.CheckЗаказчик(requestSecurityUser, заказчик);
				}
			}
		}
	}
}
