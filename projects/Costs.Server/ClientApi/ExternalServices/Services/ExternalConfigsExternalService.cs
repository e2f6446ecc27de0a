/*
 * Client for an external configuration service, using an HttpClient created for
 * ExternalConfigsUrl. Both methods issue GET requests under api/externalconfigs with a fixed
 * target version. On success they return the deserialized body; otherwise they throw the exception
 * built from the response.
 */
using Mirivex.Domain;
using System.Collections.Generic;
using System.Net.Http;
using Costs.Server;
using Costs.Server.Core;
using Costs.NetUtils;
using Costs.Server.ExternalConfigs;

namespace Costs.ClientApi.ExternalServices.Services
{
    public class ExternalConfigsExternalService : IExternalConfigsService
    {
        HttpClient client;
        private readonly string apiPath = "api/externalconfigs";

        public ExternalConfigsExternalService(ICostsServerOptions serverOptions, IHttpClientFactory httpClientFactory)
        {
            client = httpClientFactory.CreateHttpClient((serverOptions.ExternalConfigsUrl));
        }

        public ExternalConfig GetConfig(ExternalConfigType type)
        {
            // The same version literal appears in GetMetaInfos, so the two must be changed
            // together.
            var version = "26.9.2";
            // The type enum is written into the query with its default ToString text.
            var url = string.Format($"{apiPath}/GetConfig?targetVersion={version}&type={type}");
            var response = client.GetResponse(url);
            if (response.IsSuccessStatusCode)
            {
                return response.GetContent<ExternalConfig>();
            }
            throw response.CreateException();
        }
        public IEnumerable<ExternalConfigMetaInfo> GetMetaInfos()
        {
            var version = "26.9.2";
            var url = $"{apiPath}/GetMetaInfo?targetVersion={version}";
            var response = client.GetResponse(url);
            if (response.IsSuccessStatusCode)
            {
                return response.GetContent<IEnumerable<ExternalConfigMetaInfo>>();
            }
            throw response.CreateException();
        }
    }
}
