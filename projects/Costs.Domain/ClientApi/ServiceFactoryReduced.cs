using System;
using System.Net.Http;
using System.Net.Http.Headers;
using Costs.ClientApi.Core.ServerInteraction.Interfaces;
using Costs.ClientApi.Core.ServerInteraction.Services;
using Costs.KeyValueLib;

namespace Costs.ClientApi
{
    /// <summary>
    /// Основа фабрики клиентских сервисов: создаёт HTTP-клиентов сервера приложений
    /// (с токеном авторизации и заголовками по умолчанию) и базовые сервисы.
    /// </summary>
    public class ServiceFactoryReduced
    {
        /// <summary>
        /// Время ожидания ответа для обычных запросов.
        /// </summary>
        public static readonly TimeSpan CommonTimeout = TimeSpan.FromSeconds(100);

        /// <summary>
        /// Время ожидания ответа для длительных запросов (отчёты, загрузки файлов).
        /// </summary>
        public static readonly TimeSpan LongTimeout = TimeSpan.FromMinutes(30);

        private readonly Uri serviceUri;

        public ServiceFactoryReduced(Uri serviceUri)
        {
            this.serviceUri = serviceUri ?? throw new ArgumentNullException(nameof(serviceUri));
        }

        /// <summary>
        /// Адрес сервера приложений.
        /// </summary>
        public Uri ServiceUri => serviceUri;

        /// <summary>
        /// Токен пользователя; передаётся в заголовке Authorization всех клиентов, созданных после его установки.
        /// </summary>
        public string AuthToken { get; set; }

        public HttpClient GetCommonHttpClient()
        {
            return CreateClient(CommonTimeout);
        }

        public HttpClient GetCommonLongHttpClient()
        {
            return CreateClient(LongTimeout);
        }

        /// <summary>
        /// Дополнительные заголовки, добавляемые к каждому создаваемому клиенту.
        /// </summary>
        protected virtual void AddDefaultHeaders(CostsClient client)
        {
        }

        public IServerStateService GetServerStateService()
        {
            return new ServerStateRemoteService(GetCommonHttpClient());
        }

        public IKeyValueStorage GetKeyValueStorage()
        {
            return new KeyValueRemoteStorage(GetCommonHttpClient());
        }

        public IUpdatesService GetUpdatesService()
        {
            return new UpdatesRemoteService(GetCommonLongHttpClient());
        }

        private CostsClient CreateClient(TimeSpan timeout)
        {
            var handler = new HttpClientHandler
            {
                UseCookies = false,
                UseDefaultCredentials = false
            };
            var client = new CostsClient(handler, serviceUri, timeout);
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            if (!string.IsNullOrEmpty(AuthToken))
            {
                client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", AuthToken);
            }

            AddDefaultHeaders(client);
            return client;
        }
    }
}
