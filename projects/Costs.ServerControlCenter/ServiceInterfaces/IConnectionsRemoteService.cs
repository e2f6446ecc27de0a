using System.Collections.Generic;
using System.Threading.Tasks;
using Costs.Licensing;

namespace Costs.ServerControlCenter.ServiceInterfaces
{
    /// <summary>
    /// The server's list of running client instances.
    /// </summary>
    public interface IConnectionsRemoteService
    {
        Task<IList<ЗапущенныйЭкзмеплярRecord>> GetConnections();
    }
}
