/*
 * Reads the details and the ОтчетСМП223 report for a Заказчик and year, and saves or updates
 * reports.
 */
using Costs.Domain;
using Costs.Tools.Core;

namespace Costs.ClientApi.ServerInteraction.Services
{
    public interface IОтчетСМП223RemoteService
    {
        CustomОтчетСМП223AllData GetDetails(Заказчик заказчик, int год);
        ОтчетСМП223 Get(Заказчик заказчик, int год);
        void SaveOrUpdate(ОтчетСМП223 отчет);
    }
}
