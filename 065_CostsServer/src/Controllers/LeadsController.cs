/*
 * Accepts a lead from the request body at POST api/Leads/send and passes it to SendLead on the
 * extension-request external service, awaiting the call.
 */
using System;
using System.Net.Http;
using System.Web.Http;
using Costs.ClientApi.Exceptions;
using Costs.ClientApi.Interfaces;
using Mirivex.Clr;

namespace Costs.Server.Controllers
{
    [RoutePrefix("api/Leads")]
    public class LeadsController : CostsControllerBase
    {
        private readonly IЗапросПродленияExternalService _leadsExternalService;
        
        public LeadsController(IЗапросПродленияExternalService leadsExternalService)
        {
            _leadsExternalService = leadsExternalService;
        }
        
        [HttpPost]
        [Route("send")]
        public async void Send([FromBody] Lead lead)
        {
            await _leadsExternalService.SendLead(lead);
        }
    }
}
