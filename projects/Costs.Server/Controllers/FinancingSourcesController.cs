/*
 * Provides the generic entity API for financing sources. It adds a name uniqueness validator and
 * passes a security manager to the base class.
 */
using System.Web.Http;
using Costs.Domain;
using Costs.Server.Security;
using Mirivex.Clr;
using Mirivex.Domain;

namespace Costs.Server.Controllers
{
    [RoutePrefix("api/FinancingSources")]
    public class FinancingSourcesController : EntityController<ИсточникФинансирования>
    {
        /// <summary>
        /// This validator carries its own duplicate message and checks the name alone. The security
        /// manager is the last base constructor argument, after the log.
        /// </summary>
        public FinancingSourcesController(
            IUnitOfWorkFactory uow,
            IRepository<ИсточникФинансирования> repository,
            ICostsSecurityManager costsSecurityManager,
            ILog log)
            : base(uow, repository, new УникальностьValidator<ИсточникФинансирования>(
                repository,
                false,
                "Источник финансирования с таким наименованием уже существует",
                x => x.Наименование), 
                log,
                costsSecurityManager)
        {
        }
    }
}
