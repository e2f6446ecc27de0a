/*
 * Remote service for ОтчетСМП at api/smp. On top of the inherited entity operations, it adds a
 * lookup by customer and year, a save that writes the server's Id and Version back into the passed
 * report, and a details query. GetDetails returns a new empty object without any request when
 * заказчик is null, returns null on a 404, and throws the response exception on any other failure.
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
    public class ОтчетСМПRemoteService : EntityRemoteService<ОтчетСМП>, IОтчетСМПRemoteService
    {
        public ОтчетСМПRemoteService(HttpClient client) : base(client, "api/smp")
        {
        }

        public ОтчетСМП Get(Заказчик заказчик, int год)
        {
            var path = $"{entityPath}/getsmp";
            // orgId is added only for a non-null customer, while year is always present; invariant
            // culture fixes the number formatting.
            var dictionary = new Dictionary<string, string>();
            if (заказчик != null)
            {
                dictionary.Add("orgId", заказчик.Id.ToString(CultureInfo.InvariantCulture));
            }

            dictionary.Add("year", год.ToString(CultureInfo.InvariantCulture));
            path += dictionary.GenerateUrlSuffix();
            
            var response = client.GetResponse(path);
            if (response.IsSuccessStatusCode)
                return response.GetContent<ОтчетСМП>();

            throw response.CreateException();
        }

        public void SaveOrUpdate(ОтчетСМП отчет)
        {
            var path = $"{entityPath}/SaveOrUpdate";
            var response = client.Post(path, отчет);
            if (!response.IsSuccessStatusCode)
                throw response.CreateException();

            var result = response.GetContent<ОтчетСмпUpdateResult>();

            // After this write-back, the same instance can be saved again with the server's
            // current Id and Version.
            отчет.Id = result.Id;
            отчет.Version = result.Version;
        }

        public CustomОтчетСМПAllData GetDetails(Заказчик заказчик, int год, string calculatorName)
        {
            if (заказчик == null)
                return new CustomОтчетСМПAllData();

            // calculatorName is interpolated into the query as given, alongside the customer Id
            // and the year.
            var url = $"{entityPath}/details?customerId={заказчик.Id}&year={год}&calculatorName={calculatorName}";
            var responce = client.GetResponse(url);

            if (responce.IsSuccessStatusCode)
                return responce.GetContent<CustomОтчетСМПAllData>();
            
            // Not found yields null rather than an exception.
            if (responce.StatusCode == HttpStatusCode.NotFound)
                return null;

            throw responce.CreateException();
        }
    }
}
