using System.Threading.Tasks;

namespace Costs.ServerControlCenter.ServiceInterfaces
{
    /// <summary>
    /// State, start and restart of the two services the product installs.
    /// </summary>
    public interface IWindowsServiceControlService
    {
        Task<WindowsServiceState?> QueryServiceState(CostsServiceName name);
        Task<bool> StartService(CostsServiceName name);
        Task<bool> RestartService(CostsServiceName name);
    }
}
