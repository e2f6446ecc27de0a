/*
 * Fetches Контроль44ЗначенияИРасшифровки from api/kontrol44 for one customer and year, and throws
 * the response exception on any non-success status.
 */
using System.Net.Http;
using Costs.ClientApi.Interfaces;
using Costs.Domain;
using Costs.NetUtils;

namespace Costs.ClientApi.ServerInteraction.Services
{
    public class Контроль44RemoteService : IКонтроль44RemoteService
    {
        private const string PATH = "api/kontrol44";

        private readonly HttpClient httpClient;

        public Контроль44RemoteService(HttpClient httpClient)
        {
            this.httpClient = httpClient;
        }

        public Контроль44ЗначенияИРасшифровки Get(Заказчик заказчик, int год, bool безКбк)
        {
            // Interpolation formats the bool as True or False. For example, customer 7 with безКбк
            // true gives api/kontrol44/data/?zakazchikId=7&year=…&offKbk=True. заказчик must not
            // be null.
            var path = $"{PATH}/{"data"}/?zakazchikId={заказчик.Id}&year={год}&offKbk={безКбк}";
            var response = httpClient.GetResponse(path);

            if (response.IsSuccessStatusCode)
                return response.GetContent<Контроль44ЗначенияИРасшифровки>();

            throw response.CreateException();
        }
    }
}
