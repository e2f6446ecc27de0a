/*
 * Passes requests under api/Contract223Integration straight through to
 * IЗагрузкаИсполнений223ExternalService. The lookup actions await the service and return its
 * result as the response. The two save actions start the service call on a task and return without
 * waiting, so the HTTP response says nothing about whether the save succeeded.
 */
using Costs.Domain.Services.Interfaces.ИнтеграцияСЕис;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web;
using System.Web.Http;
namespace Costs.Server.Controllers
{
	[RoutePrefix("api/Contract223Integration")]
	public class Contract223IntegrationController : CostsControllerBase
	{
		private IЗагрузкаИсполнений223ExternalService service;

		public Contract223IntegrationController(IЗагрузкаИсполнений223ExternalService service)
			: base()
		{
			this.service = service;
		}

		[HttpPostAttribute]
		[RouteAttribute("GetContractProcedure223Guids")]
		public async Task<List<ContractPerformance223Ids>> GetContractProcedure223Guids(List<string> contractRegNums)
		{
			return await service.GetContractProcedure223Guids(contractRegNums);
		}

		[HttpPostAttribute]
		[RouteAttribute("GetContractProcedureDevResponse")]
		public async Task<string> GetContractProcedureDevResponse(List<string> contractPerformanceGuids)
		{
			return await service.GetContractProcedureDevResponse(contractPerformanceGuids);
		}

		[HttpGetAttribute]
		[RouteAttribute("GetContractDevResponse")]
		public async Task<string> GetContractDevResponse(string contractRegNum)
		{
			return await service.GetContractDevResponse(contractRegNum);
		}

		/// <summary>
		/// The action method is named GetContract223Guid, while the route segment and the service
		/// method it calls are both GetContract223Guids.
		/// </summary>
		[HttpPostAttribute]
		[RouteAttribute("GetContract223Guids")]
		public async Task<List<Contract223Ids>> GetContract223Guid(List<string> contractRegNums)
		{
			return await service.GetContract223Guids(contractRegNums);
		}

		[HttpPostAttribute]
		[RouteAttribute("SaveContractPerformance223Infos")]
		public void SaveContractPerformance223Infos([FromBody] List<string> contractPerformance223Infos)
		{
			// The started task is neither awaited nor stored. The request completes at once, and
			// any exception from the save stays on that task instead of reaching the client.
			Task.Factory.StartNew(() => service.SaveContractPerformance223Infos(contractPerformance223Infos));
		}

		[HttpPostAttribute]
		[RouteAttribute("SaveContracts223")]
		public void SaveContracts223([FromBody] List<string> base64EncodedContracts223)
		{
			Task.Factory.StartNew(() => service.SaveContracts223(base64EncodedContracts223));
		}
	}
}
