/*
 * Declares loading contract performances: getting ContractPerformance223Ids from a list of
 * contract registry numbers, extracting the performances of one contract using credentials and an
 * X509 certificate, and saving the performances asynchronously.
 */
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using Costs.Domain.ИнтеграцияООС;
using Costs.Tools.Core.Интеграция;

namespace Costs.ClientApi.ServerInteraction.Services.Interfaces;

public interface IЗагрузкаИсполнения223Service
{
	ContractPerformance223ExtractionResult GetИсполнения(OosCredentials credentials, X509Certificate2 cert, string contractRegNum,
		List<string> contractPerformanceGuids);
	List<Domain.Services.Interfaces.ИнтеграцияСЕис.ContractPerformance223Ids> GetИсполнение223Guids(List<string> contractRegNum);

	Task SaveContractPerformances223();
}
