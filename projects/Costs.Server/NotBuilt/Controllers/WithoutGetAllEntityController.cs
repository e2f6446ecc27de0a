/*
 * Generic entity controller on UowControllerBase that offers get, dependencies, add, update and
 * validate actions but no get-all action. Write outcomes are reported as HTTP status codes rather
 * than result objects. Add and update call PrepareForSaving, then the repository wrapper inside a
 * RequiresNew transaction, and they commit through uow.Transaction. Unlike EntityController, it
 * has no rights checks and no Pre* or Before* hooks; only PrepareForSaving, PrepareForReturn and
 * the virtual actions can be overridden.
 */
using Costs.Domain;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;
namespace Costs.Server.Controllers
{
	public abstract class WithoutGetAllEntityController<T> : UowControllerBase where T : class, IValidable, IVersionedEntity
	{
		protected readonly EntityRepositoryWrapper<T> EntityRepositoryWrapper;

		private readonly ILog log;

		public WithoutGetAllEntityController(IUnitOfWorkFactory uowFactory, IRepository<T> repository, IDomainValidator<T> domainValidator, ILog log)
			: this(uowFactory, new EntityRepositoryWrapper<T>(repository, domainValidator), log)
		{
		}

		public WithoutGetAllEntityController(IUnitOfWorkFactory uowFactory, EntityRepositoryWrapper<T> entityRepositoryWrapper, ILog log)
			: base(uowFactory)
		{
			EntityRepositoryWrapper = entityRepositoryWrapper;
			this.log = log ?? throw new ArgumentNullException("log");
		}

		[HttpGetAttribute]
		public virtual T Get(int id)
		{
			using (BeginTransaction(TransactionMode.ReadOnly))
			{
				T val = EntityRepositoryWrapper.Get(uow, id);
				PrepareForReturn(val);
				return val;
			}
		}

		[HttpGetAttribute]
		public virtual IList<DependencyChain> GetDependencies([FromUri] int depId)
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
		public virtual HttpResponseMessage Post(bool ignoreWarnings, T entity)
		{
			if (entity == null)
			{
				// A null body gets 400 with an empty ValidationResult; a nonzero Id gets 400 with
				// an Id!=0 error.
				return Request.CreateResponse(HttpStatusCode.BadRequest, new ValidationResult());
			}
			if (entity.Id != 0)
			{
				ValidationResult validationResult = new ValidationResult();
				validationResult.AddError("Id!=0");
				ValidationResult content = validationResult;
				return Request.CreateResponse(HttpStatusCode.BadRequest, content);
			}
			PrepareForSaving(entity);
			try
			{
				// The object returned by BeginTransaction is only disposed by this using block;
				// the commit is issued through uow.Transaction.
				using (BeginTransaction())
				{
					EntityActionResult entityActionResult = EntityRepositoryWrapper.Add(uow, entity, ignoreWarnings);
					if (entityActionResult.IsFail)
					{
						// A failed add returns 400 with the wrapper's validation result before any
						// Commit.
						return Request.CreateResponse(HttpStatusCode.BadRequest, entityActionResult.GetValidationResult());
					}
					uow.Transaction.Commit();
				}
			}
			catch (EntityIsOldException ex)
			{
				log.Error(ex.ToString());
				// EntityIsOldException is logged and mapped to 412 Precondition Failed with the
				// message Entity is old.
				return Request.CreateResponse(HttpStatusCode.PreconditionFailed, "Entity is old");
			}
			// entity.Id is read after Add and Commit, and the Created response carries that value.
			return Request.CreateResponse(HttpStatusCode.Created, entity.Id);
		}

		[HttpPutAttribute]
		public virtual HttpResponseMessage Put(int id, bool ignoreWarnings, T entity)
		{
			// The URL id overwrites the body's Id. No prevalidation runs, so the wrapper's Update
			// result alone decides between 400 and 200.
			entity.Id = id;
			PrepareForSaving(entity);
			try
			{
				using (BeginTransaction())
				{
					EntityActionResult entityActionResult = EntityRepositoryWrapper.Update(uow, entity, ignoreWarnings);
					if (entityActionResult.IsFail)
					{
						return Request.CreateResponse(HttpStatusCode.BadRequest, entityActionResult.GetValidationResult());
					}
					uow.Transaction.Commit();
				}
			}
			catch (EntityIsOldException ex)
			{
				log.Error(ex.ToString());
				return Request.CreateResponse(HttpStatusCode.PreconditionFailed, "Entity is old");
			}
			return Request.CreateResponse(HttpStatusCode.OK, entity.Id);
		}

		[HttpPostAttribute]
		public ValidationResult Validate(T validatedEntity)
		{
			// The wrapper's validation runs in a read-only transaction that is committed in
			// finally, after the result has been computed.
			using (IGenericTransaction iGenericTransaction = BeginTransaction(TransactionMode.ReadOnly))
			{
				try
				{
					return EntityRepositoryWrapper.Validate(validatedEntity, uow);
				}
				finally
				{
					iGenericTransaction.Commit();
				}
			}
		}

		protected virtual void PrepareForSaving(T entity)
		{
		}

		protected virtual void PrepareForReturn(T entity)
		{
		}
	}
}
