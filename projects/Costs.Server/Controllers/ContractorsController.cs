/*
 * Binds the generic EntityController endpoints to the Поставщик entity under api/Contractors. The
 * repository is wrapped together with a ПоставщикValidator built over that same repository, and
 * the security manager is passed on to the base controller.
 */
using Costs.Domain.Validators;
using Costs.Server.Security;
using Mirivex.Clr;
using Mirivex.Domain;
using System.Web.Http;
namespace Costs.Server.Controllers
{
	[RoutePrefix("api/Contractors")]
	public class ContractorsController : EntityController<Costs.Domain.Справочники.Поставщик>
	{
		public ContractorsController(IUnitOfWorkFactory uow, IRepository<Costs.Domain.Справочники.Поставщик> repository, ICostsSecurityManager costsSecurityManager, ILog log)
			: base(uow, new EntityRepositoryWrapper<Costs.Domain.Справочники.Поставщик>(repository, new ПоставщикValidator(repository)), log, costsSecurityManager)
		{
		}
	}
}
