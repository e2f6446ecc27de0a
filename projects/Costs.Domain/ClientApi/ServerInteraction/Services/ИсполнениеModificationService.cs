/*
 * Sends ИнформацияОбИсполненииUpdateParams to api/ispolnenieMod/update and returns the server's
 * update result. Both the post and the body read are awaited through .Result, which blocks the
 * calling thread. A non-success status throws the response exception.
 */
using System.Net.Http;
using Costs.ClientApi.Interfaces;
using Costs.NetUtils;

namespace Costs.ClientApi.ServerInteraction.Services
{
    class ИсполнениеModificationService : IИсполнениеModificationService
    {
        private HttpClient client;
        readonly string baseUrl = $"api/ispolnenieMod";

        public ИсполнениеModificationService(HttpClient client)
        {
            this.client = client;
        }

        public ИнформацияОбИсполненииUpdateResult UpdateИнформацияОбИсполнении(ИнформацияОбИсполненииUpdateParams parameters)
        {
            var responce = client.PostAsync($"{baseUrl}/update", parameters).Result;
            if (!responce.IsSuccessStatusCode)
                throw responce.CreateException();

            return responce.GetContentAsync<ИнформацияОбИсполненииUpdateResult>().Result;
        }
    }
}
