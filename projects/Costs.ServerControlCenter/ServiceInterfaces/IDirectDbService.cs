using System.Threading.Tasks;

namespace Costs.ServerControlCenter.ServiceInterfaces
{
    /// <summary>
    /// Database access that bypasses the server: the schema version and the login-required flag.
    /// </summary>
    public interface IDirectDbService
    {
        Task<int?> GetVersion();
        Task OffSecurity();
        Task OnSecurity();
    }
}
