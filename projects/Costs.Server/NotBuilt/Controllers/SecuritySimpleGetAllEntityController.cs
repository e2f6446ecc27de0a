/*
 * Adds a GET endpoint that returns every entity of T on top of the security-checked controller;
 * the constructors only forward to the base.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using Costs.Domain;
using Costs.Server.Security;
using Mirivex.Clr;
using Mirivex.Domain;

namespace Costs.Server.Controllers
{

	public abstract class SecuritySimpleGetAllEntityController<T> : SecurityWithoutGetAllEntityController<T>
		where T : class, IValidable, IVersionedEntity
	{
		public SecuritySimpleGetAllEntityController(IUnitOfWorkFactory uowFactory, IRepository<T> repository, IDomainValidator<T> domainValidator, ICostsSecurityManager costsSecurityManager, ILog log)
			 : base(uowFactory, repository, domainValidator, costsSecurityManager, log) { }

		public SecuritySimpleGetAllEntityController(IUnitOfWorkFactory uowFactory, EntityRepositoryWrapper<T> entityRepositoryWrapper, ICostsSecurityManager costsSecurityManager, ILog log)
			 : base(uowFactory, entityRepositoryWrapper, costsSecurityManager, log) { }

		[HttpGet]
		public IList<T> GetAll()
		{
			// ToList runs inside the using block, so the whole list is read before the transaction
			// scope is disposed.
			using (BeginTransaction())
				 return EntityRepositoryWrapper.GetAll(uow).ToList();
		}
	}
}
