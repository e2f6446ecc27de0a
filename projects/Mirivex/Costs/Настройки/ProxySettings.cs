using System;
using System.Net;
using Mirivex.Clr;

namespace Costs.Настройки
{
    /// <summary>
    ///     Класс, описывающий настройки прокси сервера.
    /// </summary>
    public class ProxySettings
    {
        public ProxySettings(string url = null, int port = 0, string login = null, string password = null)
        {
            this.Url = url ?? string.Empty;
            this.Port = port;
            this.Login = login ?? string.Empty;
            this.Password = password ?? string.Empty;
        }

        static ProxySettings()
        {
            // Built with all defaults: empty Url, Login and Password and port 0, so IsEmpty is
            // true.
            Empty = new ProxySettings(null, 0, null);
        }

        public static ProxySettings Empty { get; }

        /// <summary>
        ///     Логин. Если нет аутентификации - пустая строка.
        /// </summary>
        public string Login { get; private set;}

        /// <summary>
        ///     url без указания порта.
        /// </summary>
        public string Url { get; private set; }

        /// <summary>
        ///     Порт
        /// </summary>
        public int Port { get; private set; }

        /// <summary>
        ///     Пароль. Если нет аутентификации - пустая строка.
        /// </summary>
        public string Password { get;private set; }

        private string UserName
        {
            get
            {
                if (Login == null)
                {
                    return null;
                }
                var parts = Login.Split(@"/\".ToCharArray(), 2);
                return parts.Length > 1 ? parts[1] : parts[0];
            }
        }

        private string Domain
        {
            get
            {
                if (Login == null)
                {
                    return null;
                }
                var parts = Login.Split(@"/\".ToCharArray(), 2);
                // Null when the login has no separator, and NetworkCredential then receives that
                // null as the domain.
                return parts.Length > 1 ? parts[0] : default(string);
            }
        }

        /// <summary>
        ///     Нужна ли аутентификация для данного прокси.
        /// </summary>
        public bool NeedAuthorization => !string.IsNullOrEmpty(Login);

        public override bool Equals(object obj)
        {
            var settings = obj as ProxySettings;
            if (settings == null)
            {
                return false;
            }

            return settings.Login == Login && settings.Url == Url && settings.Port == Port && settings.Password == Password;
        }

        public override int GetHashCode()
        {
            // Every instance returns the same code, which still agrees with Equals because equal
            // instances hash alike.
            return 0;
        }

        public static ProxySettings Deserialize(string value)
        {
            // Expects exactly four fields in Serialize order, Url|Port|Login|Password. Any other
            // count throws FormatException, and int.Parse can also throw on the port field.
            var values = value.Split('|');
            if (values.Length != 4)
            {
                throw new FormatException();
            }

            return new ProxySettings
                   {
                       Url = values[0],
                       Port = int.Parse(values[1]),
                       Login = values[2],
                       Password = values[3]
                   };
        }

        public static bool TryParse(string value, out ProxySettings outResult)
        {
            outResult = null;
            // Null or empty input returns false before Deserialize runs. Any exception from
            // Deserialize is also reported as false, with outResult left null.
            if (value.IsNullOrEmpty())
            {
                return false;
            }
            try
            {
                outResult = Deserialize(value);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public string Serialize()
        {
            return $"{Url}|{Port}|{Login}|{Password}";
        }

        /// <summary>
        ///     Проверить - не пустой ли прокси.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrEmpty(Url);
        }

        /// <summary>
        ///     Результат использовать для <see cref="WebRequest.DefaultWebProxy" />.
        /// </summary>
        public IWebProxy ToWebProxy(params string[] byPassHosts)
        {
            if (IsEmpty())
            {
                return null;
            }
            // Uri.CheckHostName accepts a bare host name or IP address, so a value such as
            // "proxy.local" passes while one that includes a scheme is rejected.
            if (!(IsURLOK(Url)))
            {
                throw new UriFormatException(Url);
            }
            var wp = new WebProxy(Url, Port);
            if (NeedAuthorization)
            {
                wp.Credentials = new NetworkCredential(UserName, Password, Domain);
            }
            // Local addresses always bypass the proxy. BypassList is set only when a list is
            // given, and SetAsDefault passes an empty array.
            wp.BypassProxyOnLocal = true;
            if (byPassHosts != null)
            {
                wp.BypassList = byPassHosts;
            }
            return wp;
        }


        /// <summary>
        ///     Установить текущие настройки прокси как умолчательные в <see cref="WebRequest.DefaultWebProxy" />.
        /// </summary>
        public void SetAsDefault()
        {
            // For an empty setting this assigns null.
            WebRequest.DefaultWebProxy = ToWebProxy();
        }

        public override string ToString()
        {
            return $"{Url}:{Port}";
        }

        private bool IsURLOK(string uriString)
        {
            return Uri.CheckHostName(uriString) != UriHostNameType.Unknown;
        }
    }
}
