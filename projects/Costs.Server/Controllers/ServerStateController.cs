/*
 * Reports server state to clients: the shared ServerStateInfo object under two routes, the ИНН
 * from the current license, and whether the update host can be reached.
 */
namespace Costs.Server.Controllers
{
    using System.Threading.Tasks;
    using System.Web.Http;
    using Costs.ClientApi.Core;
    using Costs.Server.ExternalServices;
    using Mirivex.Clr;
    using Costs.Server.Core.BackendServices;
    using Mirivex.Domain;

    /// <summary>
    /// Контроллер ресурса получения информации о состоянии сервера.
    /// </summary>
    [RoutePrefix("api/ServerState")]
    public class ServerStateController : CostsControllerBase
    {
        /// <summary>
        /// Injected object returned as is by both state routes; its contents are whatever it holds
        /// at request time.
        /// </summary>
        private readonly ServerStateInfo _serverStateInfo;
        private readonly IUnitOfWorkFactory uowFactory;
        private readonly InternetCheckerService internetChecker;
        private readonly ILog _log;
        /// <summary>
        /// Source of the license used by GetInn.
        /// </summary>
        private readonly ILicenseGuardService _licenseGuardService;

        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="serverStateInfo">Состояние серверного приложения.</param>
        public ServerStateController(ServerStateInfo serverStateInfo, IUnitOfWorkFactory uowFactory, InternetCheckerService internetChecker, ILog log, ILicenseGuardService licenseGuardService)
        {
            _serverStateInfo = serverStateInfo;
            this.uowFactory = uowFactory;
            this.internetChecker = internetChecker;
            _log = log;
            _licenseGuardService = licenseGuardService;
        }

        /// <summary>
        /// Получает состояние серверного приложения.
        /// </summary>
        /// <returns>Состояние серверного приложения.</returns>
        [HttpGet]
        [CostsActionLogging("None")]
        [Route("StateInfo")]
        public ServerStateInfo StateInfo()
        {
            // Returns the stored object itself; nothing is rebuilt per request.
            return _serverStateInfo;
        }

        /// <summary>
        /// Получает состояние серверного приложения.
        /// </summary>
        /// <returns>Состояние серверного приложения.</returns>
        [HttpGet]
        [Route("")]
        public ServerStateInfo OldStateInfo()
        {
            // Same object under the prefix route with no suffix.
            return _serverStateInfo;
        }

        /// <summary>
        /// Получить ИНН
        /// </summary>
        [HttpGet]
        [Route("inn")]
        public string GetInn()
        {
            // Each step is null-conditional, so a missing guard, license info or license gives
            // null instead of throwing.
            return _licenseGuardService.GetGuard()?.LicenseInfo?.License?.ИНН;
        }

        /// <summary>
        /// Reports whether the update host can be reached, awaiting the internet checker.
        /// </summary>
        [HttpGet]
        [Route("UpdateHostStatus")]
        [CostsActionLogging("None")]
        public async Task<bool> GetUpdateHostStatus()
        {
            // The checker's bool is passed on as is.
            return await internetChecker.CheckUpdateHost();
        }
    }
}
