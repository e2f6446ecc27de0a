/*
 * Adds a GET endpoint that lists every entity of T to the base controller, with no rights check;
 * the read runs in a ReadOnly transaction.
 */
using System.Collections.Generic;
using System.Net.Http;
using Mirivex.Clr;
using Mirivex.Domain;

namespace Costs.Server.Controllers
{
	public abstract class SimpleGetAllEntityController<T> : WithoutGetAllEntityController<T>
		where T : class, IValidable, IVersionedEntity
	{
		protected SimpleGetAllEntityController(IUnitOfWorkFactory uowFactory, IRepository<T> repository, IDomainValidator<T> domainValidator, ILog log)
			: base(uowFactory, repository, domainValidator, log) { }

		protected SimpleGetAllEntityController(IUnitOfWorkFactory uowFactory, EntityRepositoryWrapper<T> entityRepositoryWrapper, ILog log)
			: base(uowFactory, entityRepositoryWrapper, log) { }

		[System.Web.Http.HttpGet]
		public virtual IList<T> GetAll()
		{
			// The result of GetAll is returned as is, without the ToList copy that the
			// security-checked variant makes.
			using (BeginTransaction(TransactionMode.ReadOnly))
			return EntityRepositoryWrapper.GetAll(uow);
		}
	}
}
