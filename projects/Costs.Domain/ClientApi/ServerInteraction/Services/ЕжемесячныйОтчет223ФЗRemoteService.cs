/*
 * Fetches sections of the monthly 223-FZ report from the application server through the injected
 * HttpClient, which resolves the relative api/MonthReport223 paths against its base address.
 * Sections 3 and 4 both go through one private POST helper and differ only in endpoint. Section 2
 * is a blocking GET with the filter in the query string. Every call turns a non-success status
 * into an exception before it reads the body.
 */
using System.Net.Http;
using System.Threading.Tasks;
using Costs.ClientApi.Interfaces.ЕжемесячныйОтчетПо223ФЗ;
using Costs.NetUtils;

namespace Costs.ClientApi.ServerInteraction.Services
{
    /// <summary>
    /// Ежемесячный отчёт по 223-ФЗ, рассчитываемый сервером приложений (api/MonthReport223).
    /// </summary>
    public class ЕжемесячныйОтчет223ФЗRemoteService : IЕжемесячныйОтчет223ФЗService
    {
        private const string baseUrl = "api/MonthReport223";

        private readonly HttpClient client;

        public ЕжемесячныйОтчет223ФЗRemoteService(HttpClient client)
        {
            this.client = client;
        }

        public Task<ЕжемесячныйОтчет223ФЗРаздел3Или4Result> GetРаздел3ItemsAsync(ЕжемесячныйОтчет223ФЗРаздел3Или4RequestParameters parameters)
        {
            return PostAsync($"{baseUrl}/get-items", parameters);
        }

        public Task<ЕжемесячныйОтчет223ФЗРаздел3Или4Result> GetРаздел4ItemsНакопительнымИтогомAsync(ЕжемесячныйОтчет223ФЗРаздел3Или4RequestParameters parameters)
        {
            // The request has the same shape as the section 3 call; only the cumulative-total
            // endpoint differs.
            return PostAsync($"{baseUrl}/get-items-cummulative", parameters);
        }

        public ЕжемесячныйОтчет223ФЗРаздел2 CalculateРаздел2(ЕжемесячныйОтчет223ФЗFilter filter)
        {
            // Customer id, year and month are interpolated straight into the query string, with no
            // helper building it as the other services do.
            var uri = $"{baseUrl}/calculate?customerId={filter.CustomerId}&year={filter.Year}&month={filter.Month}";
            var response = client.GetResponse(uri);
            if (!response.IsSuccessStatusCode)
                throw response.CreateException();

            return response.GetContent<ЕжемесячныйОтчет223ФЗРаздел2>();
        }

        private async Task<ЕжемесячныйОтчет223ФЗРаздел3Или4Result> PostAsync(string uri, ЕжемесячныйОтчет223ФЗРаздел3Или4RequestParameters parameters)
        {
            // ConfigureAwait(false) keeps the continuation off the caller's synchronization
            // context, so a caller that blocks on the returned task does not deadlock waiting for
            // it.
            var response = await client.PostAsync(uri, parameters).ConfigureAwait(false);
            if (!response.IsSuccessStatusCode)
                throw response.CreateException();

            // The body is read only after the status check has passed, so a failed request never
            // reaches deserialization.
            return await response.GetContentAsync<ЕжемесячныйОтчет223ФЗРаздел3Или4Result>().ConfigureAwait(false);
        }
    }
}
