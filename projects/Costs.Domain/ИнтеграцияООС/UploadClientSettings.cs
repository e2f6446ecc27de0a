/*
 * Holds the connection settings for two upload channels: a set of login, password, certificate and
 * upload address suffixed 44, a parallel set suffixed 223, plus a protocol address, a proxy, a
 * timeout and a client type. Every setter is private, so values can only come from the
 * constructors. The full constructor chains to the parameterless one, so the defaults are filled
 * first and the supplied values are applied afterwards.
 */
using System;
using System.Net;
using System.Security.Cryptography.X509Certificates;

namespace Costs.Domain.ИнтеграцияООС {
    /// <summary>
    /// Настройки клиента.
    /// </summary>
    public class UploadClientSettings {
        #region Constructors

        /// <summary>
        /// Only the client type and the timeout get values here; the addresses, credentials,
        /// certificates and proxy stay null.
        /// </summary>
        public UploadClientSettings() {
            ClientType = DefaultClientType;
            Timeout = DefaultTimeout;
        }

        /// <summary>
        /// Arguments are positional and the two sets are not grouped the same way: the first login,
        /// password and certificate become the 44 set, while the 223 values come after the proxy.
        /// Swapping them silently mixes the channels.
        /// </summary>
        public UploadClientSettings(string login, string password,
            X509Certificate certificate44, Uri uploadUri, Uri protocolUri, IWebProxy proxy,
            Uri uploadUri223, string login223, string password223, X509Certificate certificate223)
            : this() {
            Login44 = login;
            Password44 = password;
            Certificate44 = certificate44;
            Proxy = proxy;
            UploadUri = uploadUri;
            ProtocolUri = protocolUri;
            UploadUri223 = uploadUri223;
            Login223 = login223;
            Password223 = password223;
            Certificate223 = certificate223;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Адрес веб-сервиса загрузки документов.
        /// </summary>
        public Uri UploadUri { get; private set; }

        /// <summary>
        /// Адрес веб-сервиса загрузки протоколов
        /// </summary>
        public Uri ProtocolUri { get; private set; }

        /// <summary>
        /// Прокси.
        /// </summary>
        public IWebProxy Proxy { get; private set; }

        /// <summary>
        /// Таймаут, используемый при отправке данных.
        /// </summary>
        public TimeSpan Timeout { get; private set; }

        public string Login44 { get; private set; }

        public string Password44 { get; private set; }

        public string ClientType { get; private set; }

        public X509Certificate Certificate44 { get; private set; }

        public Uri UploadUri223 { get; private set; }

        public string Login223 { get; private set; }

        public string Password223 { get; private set; }

        public X509Certificate Certificate223 { get; private set; }

        #endregion

        private const string DefaultClientType = "vsrz";

        /// <summary>
        /// Thirty seconds; no code here can change it after construction because the setter is
        /// private.
        /// </summary>
        private static readonly TimeSpan DefaultTimeout = TimeSpan.FromSeconds(30);
    }
}
