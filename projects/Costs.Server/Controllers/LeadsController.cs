using System;
using System.Net.Http;
using System.Threading.Tasks;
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
        
        /// <summary>
        /// The request finishes only after SendLead completes, and a failure in sending
        /// reaches the caller.
        /// </summary>
        [HttpPost]
        [Route("send")]
        public void Send([FromBody] Lead lead)
        {
            Task.Run(() => _leadsExternalService.SendLead(lead)).GetAwaiter().GetResult();
        }
    }
}
