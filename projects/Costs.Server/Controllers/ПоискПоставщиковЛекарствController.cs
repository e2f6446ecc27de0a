/*
 * Handles a single POST action whose argument object goes to the external medicine search service,
 * and returns the supply records to the client as they come.
 */
using System.Collections.Generic;
using System.Web.Http;
using Costs.ClientApi.ExternalServices.Interfaces;
using Costs.ClientApi.ExternalServices.Services;
using Costs.Domain;

namespace Costs.Server.Controllers
{
    /// <summary>
    /// Supplier search for medicines, passed straight to the external service.
    /// </summary>
    [RoutePrefix("api/ПоискПоставщиковЛекарств")]
    public class ПоискПоставщиковЛекарствController : CostsControllerBase
    {
        private readonly ПоискПоставщиковЛекарствExternalService externalService;

        public ПоискПоставщиковЛекарствController(ICostsServerOptions serverOptions, ПоискПоставщиковЛекарствExternalService externalService)
        {
            this.externalService = externalService;
        }

        [HttpPost, Route("Find")]
        public IList<SupplyRecordBase> Search(ПоискПоставщиковДляЛекарствArgs args)
        {
            // Exceptions from the service are not caught here, so they surface to the caller as
            // they are.
            return externalService.Найти(args);
        }
    }
}
