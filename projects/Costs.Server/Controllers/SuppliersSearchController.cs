/*
 * Forwards supplier lookups to SuppliersSearchExternalService. A POST with search arguments
 * returns one ПоставщикDto, and a GET with an inn returns the service's list of strings for that
 * value; neither adds any logic of its own.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;
using Costs.ClientApi.ExternalServices.Services;
using Costs.ClientApi.Interfaces;
using Mirivex.Domain;


namespace Costs.Server.Controllers
{   
    [RoutePrefix("api/supplierssearch")]
    public class SuppliersSearchController : CostsControllerBase
    {
        private readonly SuppliersSearchExternalService _externalService;

        public SuppliersSearchController(SuppliersSearchExternalService externalService)
        {
            _externalService = externalService;
        }


        [HttpPost, Route("Find")]
        public ПоставщикDto Find(SuppliersSearchArgs args)
        {
            return _externalService.Find(args);
        }

        [HttpGet, Route("FindKpp")]
        public IList<string> FindKpp(string inn)
        {
            return _externalService.FindKpp(inn);
        }
    }
}
