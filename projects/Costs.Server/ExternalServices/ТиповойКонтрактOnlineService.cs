/*
 * Downloads aggregated standard contracts from the standard contracts service and converts the
 * DTOs into domain objects. The conversion is public and static, so the offline file reader reuses
 * it.
 */
using Costs.ClientApi;
using Costs.ClientApi.Interfaces;
using Costs.Domain.ReadonlyСправочники;
using Costs.NetUtils;
using Mirivex.Clr;
using System.Collections.Generic;
using System.Linq;

namespace Costs.Server.ExternalServices
{
    public class ТиповойКонтрактOnlineService : IТиповойКонтрактService
    {
        private System.Net.Http.HttpClient client;

        public ТиповойКонтрактOnlineService(ICostsServerOptions costsServerOptions, Core.IHttpClientFactory httpClientFactory)
        {
            this.client = httpClientFactory.CreateHttpClient(costsServerOptions.StandartContractsUrl);
        }

        public List<ТиповойКонтракт> GetStandardContracts()
        {
            string action = "api/StandardContracs/GetAggregatedStandardContracts";
            var response = client.GetResponse(action);

            // A failure status throws the exception built from the response; the universal service
            // catches that to switch to the offline file.
            if (!response.IsSuccessStatusCode)
                throw response.CreateException();

            return CreateТиповойКонтрактsFromDtos(response.GetContent<IList<ТиповойКонтрактDTO>>());
        }

        /// <summary>
        /// Select throws ArgumentNullException if dtos is null.
        /// </summary>
        public static List<ТиповойКонтракт> CreateТиповойКонтрактsFromDtos(IList<ТиповойКонтрактDTO> dtos)
        {
            // Each DTO becomes one contract with its number and id copied. Each OKPD collection,
            // including ExcludedOkpd2Codes mapped to ExcludedOKPDs, goes through WithEnumerable
            // and then ToList into a new list.
            return dtos.Select(x =>
            new ТиповойКонтракт()
            {
                Number = x.Number,
                StandardContractId = x.StandardContractId,
                OKPDs = x.OKPDs.WithEnumerable().ToList(),
                ExcludedOKPDs = x.ExcludedOkpd2Codes.WithEnumerable().ToList()
            }).ToList();
        }
    }
}
