/*
 * Lists ЛимитРасходов through the generic entity service at api/ЛимитРасходов, with a find query
 * that can be narrowed by customer, by year, by both or by neither.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Net.Http;
using Costs.Domain;
using Costs.Domain.Interfaces;
using Costs.Domain.Лимиты;
using Costs.Licensing;
using Costs.NetUtils;
using Mirivex.Clr.Standard;

namespace Costs.ClientApi.ServerInteraction.Services
{
    public class ЛимитРасходовRemoteService : EntityRemoteService<ЛимитРасходов>, IЛимитРасходовService
    {
        public ЛимитРасходовRemoteService(HttpClient client) : base(client, "api/ЛимитРасходов")
        {
        }

        public IList<ЛимитРасходов> GetAll(Заказчик заказчик, int? год)
        {
            // Only the filters that are supplied become parameters. A null заказчик or a год
            // without a value is left out of the dictionary, so passing neither adds no
            // parameters. Invariant culture keeps the numbers free of culture-specific formatting.
            var dictionary = new Dictionary<string, string>();
            if (заказчик != null)
            {
                dictionary.Add("zakazchikId", заказчик.Id.ToString(CultureInfo.InvariantCulture));
            }

            if (год.HasValue)
            {
                dictionary.Add("year", год.Value.ToString(CultureInfo.InvariantCulture));
            }

            var path = entityPath + "/find" + dictionary.GenerateUrlSuffix();

            var response = client.GetResponse(path);
            if (response.IsSuccessStatusCode)
                return response.GetContent<IList<ЛимитРасходов>>();

            throw response.CreateException();
        }
    }
}
