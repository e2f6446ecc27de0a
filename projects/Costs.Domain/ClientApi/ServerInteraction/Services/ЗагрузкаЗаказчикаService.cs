/*
 * Looks up customer organisations on the application server by INN, by INN plus KPP, or by
 * registration number. Each method builds its query with UrlSuffixHelper from a one- or two-entry
 * dictionary and sends a GET. It turns a non-success status into an exception before it
 * deserializes the body. Only the INN plus KPP lookup blocks; the other two are async.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Costs.Domain;
using Costs.NetUtils;

namespace Costs.ClientApi.ServerInteraction.Services
{
    /// <summary>
    /// Поиск сведений о заказчике в ЕИС через сервер приложений (api/ЗагрузкаЗаказчика).
    /// </summary>
    public class ЗагрузкаЗаказчикаService : IЗагрузкаЗаказчикаService
    {
        private const string baseUrl = "api/ЗагрузкаЗаказчика";

        private readonly HttpClient client;

        public ЗагрузкаЗаказчикаService(HttpClient client)
        {
            this.client = client;
        }

        public async Task<IList<ЗаказчикInfo>> Search(string inn)
        {
            // This lookup reads a list of ЗаказчикInfo, unlike the INN plus KPP lookup, which
            // reads a single one.
            var uri = $"{baseUrl}/SearchByInn{UrlSuffixHelper.GenerateUrlSuffix(new Dictionary<string, string> { { "inn", inn } })}";
            var response = await client.GetAsync(uri).ConfigureAwait(false);
            if (!response.IsSuccessStatusCode)
                throw response.CreateException();

            return await response.GetContentAsync<List<ЗаказчикInfo>>().ConfigureAwait(false);
        }

        public ЗаказчикInfo SearchByInnAndKpp(string inn, string kpp)
        {
            var uri = $"{baseUrl}/SearchByInnAndKpp{UrlSuffixHelper.GenerateUrlSuffix(new Dictionary<string, string> { { "inn", inn }, { "kpp", kpp } })}";
            // Synchronous GetResponse, so the calling thread waits for the server's answer.
            var response = client.GetResponse(uri);
            if (!response.IsSuccessStatusCode)
                throw response.CreateException();

            return response.GetContent<ЗаказчикInfo>();
        }

        public async Task<Заказчик> SearchByRegNum(string regNum)
        {
            // The query key is the lowercase regnum, and the result is a full Заказчик rather than
            // a ЗаказчикInfo.
            var uri = $"{baseUrl}/SearchByRegnum{UrlSuffixHelper.GenerateUrlSuffix(new Dictionary<string, string> { { "regnum", regNum } })}";
            var response = await client.GetAsync(uri).ConfigureAwait(false);
            if (!response.IsSuccessStatusCode)
                throw response.CreateException();

            return await response.GetContentAsync<Заказчик>().ConfigureAwait(false);
        }
    }
}
