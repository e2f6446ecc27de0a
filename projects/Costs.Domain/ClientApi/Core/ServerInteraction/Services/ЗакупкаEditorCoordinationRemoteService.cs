/*
 * Tells the server when a Закупка is opened or closed in an editor by posting its id to the add or
 * remove action of the coordination controller. Any non-success response is turned into an
 * exception by CreateException and thrown to the caller.
 */
using System.Net.Http;
using Costs.ClientApi.Interfaces;
using Costs.NetUtils;

namespace Costs.ClientApi.Core.ServerInteraction.Services
{
    /// <summary>
    /// Удаленный сервис взаимодействия редакторов Закупки.
    /// </summary>
    public class ЗакупкаEditorCoordinationRemoteService : IЗакупкаEditorCoordinationService
    {
        /// <summary>
        /// Http клиент
        /// </summary>
        private readonly HttpClient client;

        private const string ControllerPath = "api/ZakupkaCoordination";

        public ЗакупкаEditorCoordinationRemoteService(HttpClient client)
        {
            this.client = client;
        }

        public void ЗакупкаOpened(int закупкаId)
        {
            // The id goes both in the query string and in the request body.
            var parameters = $"/{ControllerPath}/add?id={закупкаId}";

            var response = client.Post(parameters, закупкаId);

            if (!response.IsSuccessStatusCode)
            {
                throw response.CreateException();
            }
        }

        public void ЗакупкаClosed(int закупкаId)
        {
            // Unlike the add route, the remove route has no query string, so the id reaches the
            // server only in the body.
            const string parameters = "/api/ZakupkaCoordination/" + "remove";

            var response = client.Post(parameters, закупкаId);

            if (!response.IsSuccessStatusCode)
            {
                throw response.CreateException();
            }
        }
    }
}
