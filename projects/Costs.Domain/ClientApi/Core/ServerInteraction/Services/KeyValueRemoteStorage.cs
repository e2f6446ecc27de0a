/*
 * Saves and reads string values by key on the application server. The key goes into a query suffix
 * built by UrlSuffixHelper, and each call blocks until the response has been checked.
 */
using System.Net.Http;
using Costs.KeyValueLib;
using Costs.NetUtils;

namespace Costs.ClientApi.Core.ServerInteraction.Services
{
    /// <summary>
    /// Хранилище ключ-значение сервера приложений (api/KeyValues): общие настройки всех рабочих мест.
    /// </summary>
    public class KeyValueRemoteStorage : KeyValueStorageBase
    {
        private const string ControllerPath = "api/KeyValues";

        private readonly HttpClient client;

        public KeyValueRemoteStorage(HttpClient client)
        {
            this.client = client;
        }

        public override void SaveKeyValue(string keyName, string value)
        {
            // The value travels in the PUT body and the key in the URL.
            var url = $"{ControllerPath}/update{UrlSuffixHelper.GenerateUrlSuffix(new System.Collections.Generic.Dictionary<string, string> { { "key", keyName } })}";
            client.Put(url, value).CheckResponseMessage();
        }

        public override string LoadValue(string keyName)
        {
            var url = $"{ControllerPath}/get{UrlSuffixHelper.GenerateUrlSuffix(new System.Collections.Generic.Dictionary<string, string> { { "key", keyName } })}";
            var response = client.GetResponse(url);
            // The response is checked before its content is read, so an error reply is not
            // returned as a value.
            response.CheckResponseMessage();
            return response.GetContent<string>();
        }
    }
}
