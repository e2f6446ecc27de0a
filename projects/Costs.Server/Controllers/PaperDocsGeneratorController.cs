/*
 * Serves POST api/paperdocsgenerator/generate by passing the request to
 * IPaperDocsGeneratorExternalService.
 */
using System.Web.Http;
using Costs.ClientApi.Interfaces.PaperDocsGenerator;
using Costs.Server.ExternalServices;

namespace Costs.Server.Controllers
{
	[RoutePrefix("api/paperdocsgenerator")]
    public class PaperDocsGeneratorController : CostsControllerBase
    {
        private readonly IPaperDocsGeneratorExternalService _paperDocsGeneratorExternalService;

        public PaperDocsGeneratorController(IPaperDocsGeneratorExternalService paperDocsGeneratorExternalService)
        {
            _paperDocsGeneratorExternalService = paperDocsGeneratorExternalService;
        }

		[HttpPost]
        [Route("generate")]
        public PaperDocsGeneratorResponse Generate([FromBody] PaperDocsGeneratorRequest request)
        {
	        // A missing body yields an empty PaperDocsGeneratorResponse without calling the
	        // service.
	        if (request == null)
		        return new PaperDocsGeneratorResponse();

            // GetAwaiter().GetResult() waits synchronously, so the request thread blocks until
            // generation finishes. Any exception is rethrown as is, not wrapped in an
            // AggregateException.
            return _paperDocsGeneratorExternalService.GenerateAsync(request).GetAwaiter().GetResult();
        }
	}
}
