/*
 * Serves GET api/config/RefreshProxy: it reads the value stored under the ProxySettings key,
 * parses it, makes the result the default proxy through SetAsDefault, and returns it to the
 * caller.
 */
using Costs.KeyValueLib;
using Costs.Настройки;
using Mirivex.Domain;
using System.Web.Http;

namespace Costs.Server.Controllers
{
	[RoutePrefix("api/config")]
	public class ConfigController : CostsControllerBase
	{
        private readonly IUnitOfWorkFactory unitOfWorkFactory;

		private const string ProxySettingsName = "ProxySettings";

        public ConfigController(IUnitOfWorkFactory unitOfWorkFactory)
		{
            this.unitOfWorkFactory = unitOfWorkFactory;
		}

        [HttpGet]
		[Route("RefreshProxy")]
        public ProxySettings RefreshProxy()
        {
            var proxy = GetProxy(unitOfWorkFactory);
            // The null-conditional call skips SetAsDefault only when GetProxy returns null.
            proxy?.SetAsDefault();
            return proxy;
        }

        private ProxySettings GetProxy(IUnitOfWorkFactory unitOfWorkFactory)
        {
            var storage = new KeyValueDbStorage(unitOfWorkFactory);
            // A new KeyValueDbStorage is built on each call, so every refresh rereads the
            // database. A value that TryParse rejects yields ProxySettings.Empty.
            if (!ProxySettings.TryParse(storage.LoadValue(ProxySettingsName), out var proxySettings))
                return ProxySettings.Empty;

            return proxySettings;
        }
    }
}
