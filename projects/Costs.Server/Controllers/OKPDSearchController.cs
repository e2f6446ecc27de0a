/*
 * Exposes GET api/OKPDSearch/search, which passes the text pattern and matchPhrase flag unchanged
 * to OKPDSearchExternalService.SearchOkpd2 and returns its response.
 */
using System.Web.Http;
using Costs.ClientApi.ExternalServices.Interfaces;
using Costs.ClientApi.ExternalServices.Services;
using Costs.Server.Core;

namespace Costs.Server.Controllers
{
    [RoutePrefix("api/OKPDSearch")]
    public class OKPDSearchController : CostsControllerBase
    {
	    private readonly OKPDSearchExternalService _externalService;

	    public OKPDSearchController(OKPDSearchExternalService externalService)
	    {
		    _externalService = externalService;
	    }

	    [HttpGet]
	    [Route("search")]
        public OkpdSearchResponse Get(string pattern, bool matchPhrase)
	    {
		    return _externalService.SearchOkpd2(pattern, matchPhrase);
	    }
	    
    }
}
