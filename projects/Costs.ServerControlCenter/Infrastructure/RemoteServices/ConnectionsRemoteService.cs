/*
 * Implements the connections query over HTTP by sending a GET to a relative path and reading
 * running-instance records from the JSON body. The relative path depends on the client's base
 * address, whether the client comes from the options factory or is passed in directly.
 */
using Costs.Licensing;
using Costs.ServerControlCenter.ServiceInterfaces;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace Costs.ServerControlCenter.Infrastructure.RemoteServices
{
    public class ConnectionsRemoteService : IConnectionsRemoteService
    {
        private readonly HttpClient client;

        public ConnectionsRemoteService(ServerControlOptions options) : this(CostsSCCHttpClientFactory.CreateHttpClient(options))
        {
        }

        public ConnectionsRemoteService(HttpClient client)
        {
            this.client = client;
        }

        public async Task<IList<ЗапущенныйЭкзмеплярRecord>> GetConnections()
        {
            using HttpResponseMessage response = await client.GetAsync("api/connections/GetConnections");
            // A non-success status throws here, and ConnectionsForm turns that into its error
            // label.
            response.EnsureSuccessStatusCode();

            IList<ЗапущенныйЭкзмеплярRecord>? connections = JsonConvert.DeserializeObject<IList<ЗапущенныйЭкзмеплярRecord>>(await response.Content.ReadAsStringAsync());
            // A literal JSON null deserializes to null, so callers always get either a list or an
            // exception.
            return connections ?? throw new JsonSerializationException("Сервер вернул пустой ответ вместо списка подключений.");
        }
    }
}
