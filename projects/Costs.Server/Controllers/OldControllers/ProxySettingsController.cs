/*
 * Exposes the stored proxy configuration for network access through a GET and replaces it through
 * a POST. It maps between the backend proxy settings object and a flat transfer object holding
 * login, URL, port and password. After saving, the settings are read back and marked as default,
 * and the response is built mostly from that re-read copy.
 */
using System;
using System.Web.Http;
using Costs.Server.Core.BackendServices;
using Mirivex.Clr;
using NullReferenceException = System.NullReferenceException;

// ReSharper disable once CheckNamespace

namespace Costs.Server.Controllers.OldControllers
{
    /// <summary>
    /// Контроллер для настройки доступа в сеть через прокси-сервер
    /// </summary>
    public class ProxySettingsController : CostsControllerBase
    {
        private ILog _logger;
        private readonly ProxySettingsService proxySettingsService;

        /// <summary>
        /// Конструктор
        /// </summary>
        public ProxySettingsController(ILog logger, ProxySettingsService proxySettingsService)
        {
            _logger = logger;
            this.proxySettingsService = proxySettingsService;
        }

        /// <summary>
        /// Возвращает настройку
        /// </summary>
        /// <returns>Объект настроек</returns>
        [HttpGet]
        [Route("api/ProxySettings")]
        [CostsActionLogging("None")]
        public ProxySettingsDto GetProxy()
        {
            var value = proxySettingsService.GetProxy();

            // A missing stored setting and an empty one both give a DTO with null strings and port
            // 0, so clients never receive null here.
            if (value == null || value.IsEmpty())
            {
                return new ProxySettingsDto();
            }
            else
            {
                return new ProxySettingsDto()
                {
                    Login = value.Login,
                    Password = value.Password,
                    Port = value.Port,
                    Url = value.Url,
                };
            }
        }

        /// <summary>
        /// Устанавливает настройки
        /// </summary>
        /// <param name="settings">Объект настроек</param>
        /// <returns>Объект настроек в формате json</returns>
        [HttpPost]
        [Route("api/ProxySettings")]
        public ProxySettingsDto SetProxy(ProxySettingsDto settings)
        {
            // A null body yields a null response and leaves the stored settings unchanged.
            if (settings == null)
                return null;

            var fesSettings = new global::Costs.Настройки.ProxySettings(settings.Url, settings.Port, settings.Login, settings.Password);
            proxySettingsService.SetProxy(fesSettings);
            // Reading back reflects whatever the service stored, and SetAsDefault is applied to
            // that read-back object rather than to the one passed in.
            var savedSettings = proxySettingsService.GetProxy();
            savedSettings.SetAsDefault();

            // Login echoes the submitted value, while URL, port and password come from the
            // read-back settings.
            return new ProxySettingsDto()
            {
                Login = fesSettings.Login,

                Url = savedSettings.Url,
                Port = savedSettings.Port,
                Password = savedSettings.Password,
            };
        }

        public class ProxySettingsDto
        {
            public string Login { get; set; }
            public string Url { get; set; }
            public int Port { get; set; }
            public string Password { get; set; }
        }
    }
}
