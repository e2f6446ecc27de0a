using System.Threading.Tasks;
using Costs.ClientApi.Core.ServerInteraction.Services;

namespace Costs.ClientApi.Core.ServerInteraction.Interfaces
{
    /// <summary>
    /// Сведения об обновлениях программы, полученные сервером приложений.
    /// </summary>
    public interface IUpdatesService
    {
        Task<UpdateInfoResponse> GetUpdateInfoAsync();
    }
}
