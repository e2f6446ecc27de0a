/*
 * Downloads the client update installer for Linux or Windows as raw bytes and logs each request. A
 * missing installer gives null, and any other error status is thrown.
 */
using System.Net;
using System.Net.Http;
using Mirivex.Clr;
using Costs.NetUtils;

namespace Costs.ClientApi.ServerInteraction.Services
{
    public class ClientInstallerRemoteService : IClientInstallerService
    {
        private readonly HttpClient client;
        private readonly ILog log;
        public ClientInstallerRemoteService(HttpClient client, ILog log)
        {
            this.client = client;
            this.log = log;
        }

        public byte[] GetFile(bool linux)
        {
            log.Debug("Загрузка инсталлятора обновления linux={0}", linux);
            // The flag picks the route: linux true requests "api/clientinstaller/linuxupdate", and
            // false requests "api/clientinstaller/windowsupdate".
            var response = client.GetAsync("api/clientinstaller/" + (linux ? "linuxupdate" : "windowsupdate")).Result;
            if (response.IsSuccessStatusCode)
            {
                return response.Content.ReadAsByteArrayAsync().Result;
            }
            // Null means no installer was published, so callers must check for null before using
            // the bytes.
            if (response.StatusCode == HttpStatusCode.NotFound)
            {
                return null;
            }
            throw HttpResponseMessageExtension.CreateException(response);
        }
    }
}
