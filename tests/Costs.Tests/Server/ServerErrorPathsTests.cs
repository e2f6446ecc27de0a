using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using Costs.ClientApi.Core.ServerInteraction.Services;
using Costs.ClientApi.ServerInteraction.Services;
using Costs.Domain;
using Costs.Licensing;
using Costs.Server.BackendServices;
using Unity;
using Xunit;

namespace Costs.Tests.Server
{
    /// <summary>
    /// The error paths the server's jobs rest on, through the HTTP API as the client's remote services call it:
    /// a validation refusal, an id that does not exist, and a purchase held open in an editor by another session.
    /// </summary>
    [Collection(ServerCollection.Name)]
    public class ServerErrorPathsTests
    {
        private readonly ServerFixture server;

        public ServerErrorPathsTests(ServerFixture server) => this.server = server;

        [Fact]
        public void Funding_source_with_an_empty_name_is_refused_with_the_validators_message_and_not_stored()
        {
            var service = new ИсточникФинансированияRemoteService(server.Http);

            var added = service.Add(new ИсточникФинансирования(""), true);

            Assert.True(added.IsFail);
            Assert.Contains("Наименование не должно быть пустым",
                ((global::Mirivex.Clr.Standard.ValidationResult)added.GetValidationResults()).ErrorsToString());
            Assert.DoesNotContain(service.GetAll(), x => string.IsNullOrEmpty(x.Наименование));
        }

        [Fact]
        public void Ids_that_do_not_exist_answer_with_no_entity_rather_than_an_error()
        {
            Assert.Null(new ИсточникФинансированияRemoteService(server.Http).Get(987654));
            Assert.Null(new ЗакупкаRemoteService(server.Http).Get(987654));
        }

        [Fact]
        public void Purchase_open_in_one_session_stays_held_when_another_session_closes_it_and_a_call_without_a_session_is_refused()
        {
            const int закупкаId = 424242;
            var coordinator = server.Container.Resolve<IЗакупкаEditorsCoordinator>();
            HttpClient Session(string id)
            {
                // what the client's service factory sends with every request; the session is registered as a running copy
                var http = new HttpClient { BaseAddress = new Uri(server.BaseUrl) };
                http.DefaultRequestHeaders.Add("sessionId", id);
                new ConnectionsRemoteService(http).Add(new ЗапущенныйЭкзмеплярInfo { SessionId = id, UserName = id });
                return http;
            }
            using (var httpA = Session("session-a"))
            using (var httpB = Session("session-b"))
            {
            var first = new ЗакупкаEditorCoordinationRemoteService(httpA);
            var second = new ЗакупкаEditorCoordinationRemoteService(httpB);

            first.ЗакупкаOpened(закупкаId);
            // the coordinator keeps no exclusive lock: a second editor is listed beside the first
            second.ЗакупкаOpened(закупкаId);
            Assert.Equal(new[] { "session-a", "session-b" }, coordinator.GetEditorSessions(закупкаId).OrderBy(x => x));
            second.ЗакупкаClosed(закупкаId);

            Assert.Equal(new[] { "session-a" }, coordinator.GetEditorSessions(закупкаId));
            var anonymous = server.Http.PostAsync($"api/ZakupkaCoordination/add?id={закупкаId}", new StringContent("")).Result;
            Assert.Equal(HttpStatusCode.InternalServerError, anonymous.StatusCode);

            first.ЗакупкаClosed(закупкаId);
            Assert.Empty(coordinator.GetEditorSessions(закупкаId));
            }
        }
    }
}
