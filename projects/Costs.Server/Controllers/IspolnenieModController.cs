/*
 * Updates execution information. It logs the key parameters, creates a modification backend
 * service for the request, and runs that service's update on a separate task.
 */
using Costs.ClientApi.Interfaces;
using Costs.Server.BackendServices;
using Mirivex.Clr;
using Mirivex.Domain;
using System;
using System.Threading.Tasks;
using System.Web.Http;

namespace Costs.Server.Controllers
{
    [RoutePrefix("api/IspolnenieMod")]
    public class IspolnenieModController : CostsControllerBase
    {
        private readonly ILog logger;
        private readonly IUnitOfWorkFactory _unitOfWorkFactory;

        public IspolnenieModController(ILog logger, IUnitOfWorkFactory unitOfWorkFactory)
        {
            this.logger = logger ?? throw new ArgumentNullException(nameof(logger));
            _unitOfWorkFactory = unitOfWorkFactory;
        }

        [HttpPost]
        [Route("update")]
        public Task<ИнформацияОбИсполненииUpdateResult> Update(ИнформацияОбИсполненииUpdateParams parameters)
        {
            // The parameters must not be null, because their fields are read here before the
            // service runs.
            logger.Debug("ИИ #{0} исп завершено {1} номер {2})", parameters.ИнформацияОбИсполненииId,
                parameters.ИсполнениеЗавершено,
                parameters.НомерВРамкахЭтапа);
            IИсполнениеModificationService service = new ИсполнениеModificationBackendService(_unitOfWorkFactory);
            // The update runs on a thread-pool task, and the action returns that task. Web API
            // finishes the request when the update completes, and an exception thrown there
            // surfaces through the task.
            return Task.Factory.StartNew(() => service.UpdateИнформацияОбИсполнении(parameters));
        }
    }
}
