/*
 * Declares async calls for contract and performance data: getting identifier lists from registry
 * numbers, fetching raw string responses for performances or for one contract, and saving string
 * batches, with contracts passed as base64-encoded strings.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Costs.Domain.Services.Interfaces.ИнтеграцияСЕис
{
	public interface IЗагрузкаИсполнений223ExternalService
	{
		Task<List<ContractPerformance223Ids>> GetContractProcedure223Guids(List<string> contractRegNums);

		Task<string> GetContractProcedureDevResponse(List<string> contractPerformanceGuids);

		Task<string> GetContractDevResponse(string contractRegNum);

		Task<List<Contract223Ids>> GetContract223Guids(List<string> contractRegNums);

		Task SaveContractPerformance223Infos(List<string> contractPerformance223Infos);

		Task SaveContracts223(List<string> base64EncodedContracts223);
	}
}
