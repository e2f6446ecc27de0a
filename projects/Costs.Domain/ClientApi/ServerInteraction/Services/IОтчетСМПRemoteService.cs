/*
 * Reads ОтчетСМП details, chosen by calculator name, and the report itself by Заказчик and year,
 * and saves or updates reports.
 */
using Costs.Domain;
using Costs.Tools.Core;

namespace Costs.ClientApi.ServerInteraction.Services
{
    public interface IОтчетСМПRemoteService
    {
        CustomОтчетСМПAllData GetDetails(Заказчик заказчик, int год, string calculatorName);
        ОтчетСМП Get(Заказчик заказчик, int год);
        void SaveOrUpdate(ОтчетСМП отчет);
    }
}
