/*
 * Exposes one GET endpoint that returns the ТиповойКонтракт list from an injected service. No unit
 * of work or transaction is opened here.
 */
using System.Collections.Generic;
using System.Web.Http;
using Costs.ClientApi.Interfaces;
using Costs.Domain.ReadonlyСправочники;

namespace Costs.Server.Controllers
{
    [RoutePrefix("api/standardcontracts")]
    public class StandardContractsController : CostsControllerBase
    {
        private readonly IТиповойКонтрактService externalService;

        public StandardContractsController(IТиповойКонтрактService externalService)
        {
            this.externalService = externalService;
        }

        [HttpGet, Route("GetStandardContracts")]
        public List<ТиповойКонтракт> GetStandardContracts()
        {
            // The service's list is returned to the client as is.
            return externalService.GetStandardContracts();
        }
    }
}
