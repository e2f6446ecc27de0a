/*
 * Remote access to КБК records under api/кбк. It inherits the standard entity operations from
 * EntityRemoteService and adds a lookup by code.
 */
using System.Collections.Generic;
using System.Net.Http;
using Costs.Domain;
using Costs.Domain.Interfaces;
using Costs.NetUtils;

namespace Costs.ClientApi.ServerInteraction.Services
{
    public class КбкRemoteService : EntityRemoteService<КБК>, IКбкService
    {
        public КбкRemoteService(HttpClient client) : base (client, "api/кбк")
        {
            
        }

        public IList<КБК> FindItemsByCode(string code)
        {
            // entityPath and client come from the base class, and the code is appended to the find
            // query as given.
            var path = $"{entityPath}/find?code={code}";
            var response = client.GetResponse(path);

            if (response.IsSuccessStatusCode)
                return response.GetContent<IList<КБК>>();

            throw response.CreateException();
        }
    }
}
