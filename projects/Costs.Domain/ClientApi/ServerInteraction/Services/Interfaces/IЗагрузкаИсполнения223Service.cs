/*
 * Declares a contract with three calls: a guid lookup for a list of contract numbers, extraction
 * of performances that takes OosCredentials and an X509Certificate2, and an asynchronous save.
 */
using Costs.Domain.ИнтеграцияООС;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;

namespace Costs.ClientApi.ServerInteraction.Services.Interfaces
{
    public interface IЗагрузкаИсполнения223Service
    {
        ContractPerformance223ExtractionResult GetИсполнения( OosCredentials credentials, X509Certificate2 cert, string contractRegNum, List<string> contractPerformanceGuids );

        List<ContractPerformance223Ids> GetИсполнение223Guids(List<string> contractRegNum);

        Task SaveContractPerformances223();
    }
}
