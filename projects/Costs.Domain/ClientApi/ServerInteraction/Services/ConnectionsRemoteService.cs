/*
 * Reports a running client instance to the application server by POSTing its info to add or
 * remove, and reads the registered connections and the server's own record with GETs. Every call
 * checks the response through CheckResponseMessage before using it.
 */
using System.Collections.Generic;
using System.Net.Http;
using Costs.ClientApi.Core.ServerInteraction.Services;
using Costs.Licensing;
using Costs.NetUtils;

namespace Costs.ClientApi.ServerInteraction.Services
{
    /// <summary>
    /// Учёт запущенных экземпляров клиента на сервере приложений (api/connections).
    /// </summary>
    public class ConnectionsRemoteService : IConnectionsRemoteService
    {
        private const string ControllerPath = "api/connections";

        private readonly HttpClient client;

        public ConnectionsRemoteService(HttpClient client)
        {
            this.client = client;
        }

        public void Add(ЗапущенныйЭкзмеплярInfo info)
        {
            // Nothing is returned; success is known only from the check passing.
            client.Post($"{ControllerPath}/add", info).CheckResponseMessage();
        }

        public void Remove(ЗапущенныйЭкзмеплярInfo info)
        {
            client.Post($"{ControllerPath}/remove", info).CheckResponseMessage();
        }

        public IList<ЗапущенныйЭкзмеплярRecord> GetConnections()
        {
            var response = client.GetResponse($"{ControllerPath}/GetConnections");
            response.CheckResponseMessage();
            // The body is deserialized as a List and returned through the IList interface.
            return response.GetContent<List<ЗапущенныйЭкзмеплярRecord>>();
        }

        public ЗапущенныйЭкзмеплярRecord GetServerInfo()
        {
            var response = client.GetResponse($"{ControllerPath}/GetServerInfo");
            response.CheckResponseMessage();
            return response.GetContent<ЗапущенныйЭкзмеплярRecord>();
        }
    }
}
