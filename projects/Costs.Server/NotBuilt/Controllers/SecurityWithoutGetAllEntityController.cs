/*
 * Generic controller that wraps Get, Post, Put and Delete of its base in transactions and runs an
 * update-rights check before each write. Post, Put and Delete commit only when the base returns a
 * success status. The checks go to the security manager passed in, and a subclass can supply a
 * Заказчик per entity so the check also covers it.
 */
using System.Net.Http;
using System.Web.Http;
using Costs.Server.Security;
using Mirivex.Clr;
using Mirivex.Domain;
using Costs.Domain;
using Costs.Domain.Security;

namespace Costs.Server.Controllers
{
	public abstract class SecurityWithoutGetAllEntityController<T> : WithoutGetAllEntityController<T>
		 where T : class, IValidable, IVersionedEntity
	{
		protected readonly ICostsSecurityManager _costsSecurityManager;

		/// <summary>
		/// Builds an EntityRepositoryWrapper from the repository and validator, then continues in
		/// the other constructor.
		/// </summary>
		public SecurityWithoutGetAllEntityController(IUnitOfWorkFactory uowFactory, IRepository<T> repository, IDomainValidator<T> domainValidator, ICostsSecurityManager costsSecurityManager, ILog log)
			: this(uowFactory, new EntityRepositoryWrapper<T>(repository, domainValidator), costsSecurityManager, log) { }

		public SecurityWithoutGetAllEntityController(IUnitOfWorkFactory uowFactory, EntityRepositoryWrapper<T> entityRepositoryWrapper, ICostsSecurityManager costsSecurityManager, ILog log)
			: base(uowFactory, entityRepositoryWrapper, log)
		{
			_costsSecurityManager = costsSecurityManager;
		}

		public override T Get(int id)
		{
			using (BeginTransaction())
				return base.Get(id);
		}

		public override HttpResponseMessage Post(bool ignoreWarnings, T entity)
		{
			// The rights check and PrepareForSaving both run before the transaction opens.
			CheckUpdateRights(entity.Id);
			PrepareForSaving(entity);
			using (var scope = BeginTransaction())
			{
				var resp = base.Post(ignoreWarnings, entity);

				// A non-success response leaves the scope uncommitted when it is disposed.
				if (resp.IsSuccessStatusCode)
					scope.Commit();

				return resp;
			}
		}

		public override HttpResponseMessage Put(int id, bool ignoreWarnings, T entity)
		{
			CheckUpdateRights(id);
			PrepareForSaving(entity);
			using (var scope = BeginTransaction())
			{
				var resp = base.Put(id, ignoreWarnings, entity);

				if (resp.IsSuccessStatusCode)
					scope.Commit();

				return resp;
			}
		}

		public override HttpResponseMessage Delete(int id)
		{
			CheckUpdateRights(id);
			using (var scope = BeginTransaction())
			{
				var resp = base.Delete(id);

				if (resp.IsSuccessStatusCode)
					scope.Commit();

				return resp;
			}
		}

		/// <summary>
		/// Returns null here, so CheckUpdateRights skips the Заказчик check unless a subclass
		/// overrides this.
		/// </summary>
		protected virtual Заказчик GetЗаказчик(int entityId)
		{
			return null;
		}

		/// <summary>
		/// When IsNoSecurity is set, nothing is checked. Otherwise the request user must pass
		/// CheckUpdate for T. Then a Заказчик, either passed in or looked up by a non-zero
		/// entityId, goes to CheckЗаказчик. For example, Post with a new entity whose Id is 0 and
		/// no Заказчик argument does no lookup and so no Заказчик check.
		/// </summary>
		protected void CheckUpdateRights(int entityId = 0, Заказчик заказчик = null)
		{
			if (_costsSecurityManager.IsNoSecurity)
				return;
			var user = GetRequestSecurityUser();

			_costsSecurityManager.CheckUpdate<T>(user);

			if (заказчик == null && entityId != 0)
				заказчик = GetЗаказчик(entityId);

			if(заказчик != null)
				_costsSecurityManager.CheckЗаказчик(user, заказчик);
		}
	}
}
