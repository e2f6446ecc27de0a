using System.Collections.Generic;
using System.Web.Http.Controllers;
using System.Web.Http.Routing;

namespace Costs.Server
{
    /// <summary>
    /// Attribute routes declared on a base controller (EntityController: getall, get, add, update,
    /// delete, dep, validate) count for each controller derived from it, under that controller's
    /// RoutePrefix.
    /// </summary>
    public class InheritedDirectRouteProvider : DefaultDirectRouteProvider
    {
        protected override IReadOnlyList<IDirectRouteFactory> GetActionRouteFactories(HttpActionDescriptor actionDescriptor)
        {
            return actionDescriptor.GetCustomAttributes<IDirectRouteFactory>(inherit: true);
        }
    }
}
