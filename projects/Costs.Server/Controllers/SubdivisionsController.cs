/*
 * Gives subdivisions the base entity controller's operations and adds no endpoints of its own.
 */
using System.Net.Http;
using System.Web.Http;
using Costs.ClientApi.Interfaces;
using Costs.Domain;
using Costs.Domain.Справочники;
using Costs.NetUtils;
using Costs.Server;
using Costs.Server.Controllers.Wrappers;
using Costs.UpdateUtilititiesLib;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Server.Controllers
{
    /// <summary>
    /// CRUD endpoints for subdivisions from the base entity controller.
    /// </summary>
    [RoutePrefix("api/Subdivisions")]
    public class SubdivisionsController : EntityController<Подразделение>
    {
        /// <summary>
        /// The uniqueness validator works over the same repository as the controller and is keyed
        /// on Название alone, so the name is the only field checked for duplicates.
        /// </summary>
        public SubdivisionsController(
            IUnitOfWorkFactory uow, IRepository<Подразделение> repository, ILog log
            ) : base(uow, repository, new УникальностьValidator<Подразделение>(repository, false, подразделение => подразделение.Название), log) { }
    }
}
