using Costs.Licensing;
using System.Threading.Tasks;

namespace Costs.ClientApi.ServerInteraction.Services.Interfaces
{
    public interface ILeadsService
    {
        /// <summary>
        /// Отправить лид.
        /// </summary>
        /// <param name="licenseInfo"></param>
        /// <returns>Возвращает <c>true</c>, если лид был отправлен успешно, и <c>false</c> - в обратном случае.</returns>
        Task<bool> SendLead(LicenseInfo licenseInfo);
    }
}
