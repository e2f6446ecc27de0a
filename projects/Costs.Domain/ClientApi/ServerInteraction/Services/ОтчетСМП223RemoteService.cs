/*
 * Remote service for ОтчетСМП223 at api/smp223. On top of the inherited entity operations, it adds
 * a lookup by customer and year, a save that copies the server's Id and Version back into the
 * report, and a details query. GetDetails has three outcomes: an empty object with no request when
 * no customer is given, null on 404, and an exception on any other failure.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Net.Http;
using Costs.ClientApi.Interfaces;
using Costs.Domain;
using Costs.Tools.Core;
using Costs.NetUtils;

namespace Costs.ClientApi.ServerInteraction.Services
{
    public class ОтчетСМП223RemoteService : EntityRemoteService<ОтчетСМП223>, IОтчетСМП223RemoteService
    {
        public ОтчетСМП223RemoteService(HttpClient client) : base(client, "api/smp223")
        {
        }

        public ОтчетСМП223 Get(Заказчик заказчик, int год)
        {
            var path = $"{entityPath}/getsmp";
            // orgId is sent only when a customer is given, while year is always sent; both use
            // invariant formatting.
            var dictionary = new Dictionary<string, string>();
            if (заказчик != null)
            {
                dictionary.Add("orgId", заказчик.Id.ToString(CultureInfo.InvariantCulture));
            }

            dictionary.Add("year", год.ToString(CultureInfo.InvariantCulture));
            path += dictionary.GenerateUrlSuffix();
            var response = client.GetResponse(path);
            if (response.IsSuccessStatusCode)
                return response.GetContent<ОтчетСМП223>();

            throw response.CreateException();
        }

        public void SaveOrUpdate(ОтчетСМП223 отчет)
        {
            var path = $"{entityPath}/SaveOrUpdate";
            var response = client.Post(path, отчет);
            if (!response.IsSuccessStatusCode)
                throw response.CreateException();

            var result = response.GetContent<ОтчетСмпUpdateResult>();

            // Copying Id and Version back keeps the caller's object in step with the stored
            // record, so a later SaveOrUpdate with the same instance carries the server's values.
            отчет.Id = result.Id;
            отчет.Version = result.Version;
        }

        public CustomОтчетСМП223AllData GetDetails(Заказчик заказчик, int год)
        {
            if (заказчик == null)
                return new CustomОтчетСМП223AllData();

            var url = $"{entityPath}/details?customerId={заказчик.Id}&year={год}";
            var responce = client.GetResponse(url);

            if (responce.IsSuccessStatusCode)
                return responce.GetContent<CustomОтчетСМП223AllData>();
            
            // A missing report comes back as null, not an exception, unlike every other
            // non-success status.
            if (responce.StatusCode == HttpStatusCode.NotFound)
                return null;

            throw responce.CreateException();
        }
    }
}
