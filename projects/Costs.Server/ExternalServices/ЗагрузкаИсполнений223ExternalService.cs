/*
 * Client for the 223 contract integration endpoints of the importers service. Every method POSTs
 * its payload to a fixed api/Contract223Integration action through one HttpClient built at
 * construction from ImportersServiceUrl. The query methods deserialize the body on a success
 * status and otherwise throw the exception that the response creates. The two Save methods hand
 * back the post task without checking the status, so a failure status is not raised from them.
 */
using Costs.Domain.ПГ20;
using Costs.Domain.Services.Interfaces.ИнтеграцияСЕис;
using Costs.NetUtils;
using Mirivex.Clr;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Costs.Server.ExternalServices
{
    public class ЗагрузкаИсполнений223ExternalService : IЗагрузкаИсполнений223ExternalService
    {
        private readonly System.Net.Http.HttpClient client;

        public ЗагрузкаИсполнений223ExternalService(ICostsServerOptions serverOptions, Core.IHttpClientFactory httpClientFactory)
        {
            // The client is bound to the importers base URL, which is why every action path below
            // is relative.
            this.client = httpClientFactory.CreateHttpClient(serverOptions.ImportersServiceUrl);
        }

        public async Task<List<ContractPerformance223Ids>> GetContractProcedure223Guids(List<string> contractRegNums)
        {
            var response = await client.PostAsync("api/Contract223Integration/GetContractProcedure223Guids", contractRegNums);

            if (response.IsSuccessStatusCode)
            {
                return response.GetContent<List<ContractPerformance223Ids>>().ToList();
            }

            throw response.CreateException();
        }

        public async Task<string> GetContractProcedureDevResponse(List<string> contractPerformanceGuids)
        {
            var response = await client.PostAsync("api/Contract223Integration/GetContractProcedureDevResponse", contractPerformanceGuids);

            if (response.IsSuccessStatusCode)
            {
                return response.GetContent<string>();
            }

            throw response.CreateException();
        }

        /// <summary>
        /// Unlike the other queries, the body here is a single registration number rather than a
        /// list.
        /// </summary>
        public async Task<string> GetContractDevResponse(string contractRegNum)
        {
            var response = await client.PostAsync("api/Contract223Integration/GetContractDevResponse", contractRegNum);

            if (response.IsSuccessStatusCode)
            {
                return response.GetContent<string>();
            }

            throw response.CreateException();
        }

        public async Task<List<Contract223Ids>> GetContract223Guids(List<string> contractRegNums)
        {
            var response = await client.PostAsync("api/Contract223Integration/GetContract223Guids", contractRegNums);

            if (response.IsSuccessStatusCode)
            {
                return response.GetContent<List<Contract223Ids>>();
            }

            throw response.CreateException();
        }

        /// <summary>
        /// Only the task is returned. A caller awaiting it learns that the request completed, not
        /// whether the status was a success.
        /// </summary>
        public Task SaveContractPerformance223Infos(List<string> contractPerformance223Infos)
        {
            return client.PostAsync("api/Contract223Integration/SaveContractPerformance223Infos", contractPerformance223Infos);
        }

        public Task SaveContracts223(List<string> base64EncodedContracts223)
        {
            return client.PostAsync("api/Contract223Integration/SaveContracts223", base64EncodedContracts223);
        }
    }
}
