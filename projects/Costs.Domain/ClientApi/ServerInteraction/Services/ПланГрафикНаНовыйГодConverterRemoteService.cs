/*
 * Asks the server at api/PgToNewYearConverter to carry a customer's ПланГрафикЗакупок over into
 * the following year, and checks whether a plan exists for a given year. The action names come
 * from nameof, so the route segments are Convert and Exists.
 */
using System.Net.Http;
using Costs.ClientApi.Interfaces;
using Costs.Domain;
using Costs.Domain.ПГ20;
using Costs.NetUtils;

namespace Costs.ClientApi.ServerInteraction.Services
{
    public class ПланГрафикНаНовыйГодConverterRemoteService : IПланГрафикНаНовыйГодConverterRemoteService
    {
        private const string Path = "api/PgToNewYearConverter";
        private readonly HttpClient _client;

        public ПланГрафикНаНовыйГодConverterRemoteService(HttpClient client)
        {
            _client = client;
        }

        public ConvertResultDto Convert(ПланГрафикЗакупок планГрафикЗакупок)
        {
            // The target year is the plan's Год plus one, so a plan for year N is converted into
            // N+1. All input is in the query, and the posted body is an empty string. Заказчик
            // must be set.
            var url = $"{Path}/{nameof(Convert)}?customerId={планГрафикЗакупок.Заказчик.Id}&toYear={планГрафикЗакупок.Год + 1}";
            var response = _client.Post(url, "");

            if (response.IsSuccessStatusCode)
                return response.GetContent<ConvertResultDto>();

            throw response.CreateException();
        }

        public bool Exists(Заказчик заказчик, int year)
        {
            var url = $"{Path}/{nameof(Exists)}?customerId={заказчик.Id}&year={year}";
            var response = _client.GetResponse(url);

            // The body is read as a bool telling whether that customer and year already exist on
            // the server.
            if (response.IsSuccessStatusCode)
                return response.GetContent<bool>();

            throw response.CreateException();
        }

        /// <summary>
        /// Checks Год + 1 for the same customer, the year Convert would produce.
        /// </summary>
        public bool ExistsNextYear(ПланГрафикЗакупок планГрафикЗакупок)
        {
            return Exists(планГрафикЗакупок.Заказчик, планГрафикЗакупок.Год + 1);
        }
    }
}
