/*
 * Forwards supplier searches and VAT-mode lookups to one external supplier search service, with no
 * transaction, security check or error wrapping of its own. Each action passes its input straight
 * through and returns the service's answer.
 */
using System.Collections.Generic;
using Costs.ClientApi.ExternalServices;
using Costs.ClientApi.ExternalServices.Interfaces;
using System.Web.Http;
using Costs.ClientApi.ExternalServices.Services;
using Costs.Domain;

namespace Costs.Server.Controllers
{
    [RoutePrefix("api/ПоискПоставщиков")]
    public class ПоискПоставщиковController : CostsControllerBase
    {
        private readonly ПоискПоставщиковExternalService _externalService;

        public ПоискПоставщиковController(ПоискПоставщиковExternalService externalService)
        {
            _externalService = externalService;
        }

        [HttpPost, Route("Find")]
        public IList<SupplyRecordBase> Search(ПоискПоставщиковArgs args)
        {
            // Results come back exactly as the service returns them, and failures are not caught
            // here.
            return _externalService.Найти(args);
        }

        /// <summary>
        /// The product name and ОКПД code from the query string make up the VAT lookup arguments.
        /// </summary>
        [HttpGet, Route("GetVatMode")]
        public decimal? GetVatMode(string productName, string okpd)
        {
			var args = new ПоискНдсArgs()
			{
				Okpd = okpd,
				ProductName = productName
			};

			// A null from the service reaches the client unchanged, as the return type allows no
			// value.
			return _externalService.GetVatMode(args);
        }
    }
}
