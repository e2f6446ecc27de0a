/*
 * Implements IСпецификацииРасчетаНМЦКService over HTTP. Найти sends the filter to the
 * api/nmckspecification/all endpoint and turns the returned specifications into a list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using Costs.Domain.РасчетНМЦК;
using Costs.NetUtils;

namespace Costs.ClientApi.ServerInteraction.Services
{
    public class СпецификацииРасчетаНМЦКRemoteService : IСпецификацииРасчетаНМЦКService
    {
        private readonly HttpClient _client;

        public СпецификацииРасчетаНМЦКRemoteService(HttpClient client)
        {
            _client = client;
        }

        public IList<СпецификацияКонтрактаДляНМЦК> Найти(СпецификацииРасчетаНМЦКFilter filter)
        {
            return GetAll(filter).ToList();
        }

        private IEnumerable<СпецификацияКонтрактаДляНМЦК> GetAll(СпецификацииРасчетаНМЦКFilter filter)
        {
            const string uri = "api/nmckspecification/all";
            // A non-success status is turned into an exception by CreateException and thrown; the
            // content is deserialized only for a success response.
            var response = _client.Post(uri, filter);

            if (response.IsSuccessStatusCode)
            {
                return response.GetContent<IEnumerable<СпецификацияКонтрактаДляНМЦК>>();
            }

            throw response.CreateException();
        }
    }
}
