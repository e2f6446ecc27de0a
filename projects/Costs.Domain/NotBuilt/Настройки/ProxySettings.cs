using System;
using System.Net;
using Mirivex.Clr;

namespace Costs.Настройки {
    public class ProxySettings {
        static ProxySettings() {
            Empty = new ProxySettings();
        }

        /// <summary>Gets login of proxy.</summary>
        public string Login { get; private set; }

        /// <summary>Gets Url of proxy.</summary>
        public string Url { get; private set; }

        /// <summary>Gets Port of proxy.</summary>
        public int Port { get; private set; }

        /// <summary>Gets Password parameter.</summary>
        public string Password { get; private set; }

        /// <summary>Gets empty settings.</summary>
        public static ProxySettings Empty { get; }

        private string UserName {
            get {
                // Login is split on the first '/' or '\' only, so "corp\joe" gives user "joe";
                // with no separator the whole login is the user name.
                string[] array = Login?.Split(new[] { '/', '\\' }, 2);
                if (array == null)
                    return null;
                return array.Length > 1
                           ? array[1]
                           : array[0];
            }
        }

        private string Domain {
            get {
                // Domain comes from the part before the first separator; a login without a
                // separator has no domain and gives null.
                string[] array = Login?.Split(new[] { '/', '\\' }, 2);
                if (array == null)
                    return null;
                return array.Length > 1
                           ? array[0]
                           : null;
            }
        }

        /// <summary>Gets boolean value indicating, that settings create authorization request.</summary>
        public bool NeedAuthorization { get { return !string.IsNullOrEmpty(Login); } }
        
        /// <summary>Creates webProxy instance with settings of this.</summary>
        /// <param name="byPassHosts">List of address, will be used without proxy.</param>
        /// <returns>Instance of webProxy.</returns>
        public IWebProxy ToWebProxy(params string[] byPassHosts) {
            // Settings without a url give a WebProxy with no address, so no proxy is used.
            if (IsEmpty())
                return new WebProxy();
            // CheckHostName expects a bare host name or IP address; a value with a scheme or path
            // is rejected here.
            if (!IsURLOK(Url))
                throw new UriFormatException(Url);
            var result = new WebProxy(Url, Port);

            if (NeedAuthorization)
                result.Credentials = new NetworkCredential(UserName, Password, Domain);

            // Local addresses always bypass the proxy, in addition to any listed hosts.
            result.BypassProxyOnLocal = true;
            if (byPassHosts != null)
                result.BypassList = byPassHosts;
            return result;
        }

        /// <summary>Creates a new ProxySettings instance.</summary>
        /// <param name="url">Proxy address.</param>
        /// <param name="port">Proxy port.</param>
        /// <param name="login">Proxy login.</param>
        /// <param name="password">Proxy password.</param>
        public ProxySettings(string url = null, int port = 0, string login = null, string password = null ) {
            Url = url ?? "";
            Port = port;
            Login = login ?? "";
            Password = password ?? "";
        }

        /// <summary>Determines whether the specified object is equal to the current object.</summary>
        public override bool Equals(object obj) {
            var arg = obj as ProxySettings;
            return arg != null && arg.Login == Login && arg.Url == Url && arg.Port == Port && (arg.Password == Password);
        }

        /// <summary>Serves as a hash function for a particular type.</summary>
        public override int GetHashCode() {
            // Every instance returns the same hash code, so equal settings always hash alike.
            return 0;
        }

        /// <summary>Deserializes ProxySettings instance.</summary>
        /// <param name="value">Serialized value.</param>
        /// <returns>Deserialized instance.</returns>
        public static ProxySettings Deserialize(string value) {
            // The text must hold exactly four fields; a '|' inside any field changes the count and
            // the value is rejected with FormatException.
            string[] strArray = value.Split('|');
            if (strArray.Length != 4)
                throw new FormatException();

            // Properties are set directly, so empty fields stay empty strings; a non-numeric port
            // throws from int.Parse.
            return new ProxySettings {
                Url = strArray[0],
                Port = int.Parse(strArray[1]),
                Login = strArray[2],
                Password = strArray[3]
            };
        }

        /// <summary>Tries to deserialize ProxySettings instance.</summary>
        /// <param name="value">Serialized value.</param>
        /// <param name="outResult">Deserialized instance. Null if cannot deserialize.</param>
        public static bool TryParse(string value, out ProxySettings outResult) {
            outResult = null;
            // Null or empty input returns false before Deserialize is called.
            if (value.IsNullOrEmpty())
                return false;

            try {
                outResult = Deserialize(value);
                return true;
            }
            catch (Exception) {
                return false;
            }
        }

        /// <summary>Serializes instance.</summary>
        public string Serialize() {
            // Fields are written in the order Deserialize reads them: url, port, login, password.
            return string.Format("{0}|{1}|{2}|{3}", Url, Port, Login, Password);
        }

        /// <summary>Determines whether this instance is empty.</summary>
        public bool IsEmpty() {
            return string.IsNullOrEmpty(Url);
        }

        /// <summary>Assigns settings as default web proxy for application.</summary>
        public void SetAsDefault() {
            // Replaces the process-wide default proxy, and throws before assigning anything if the
            // url is invalid.
            WebRequest.DefaultWebProxy = ToWebProxy();
        }

        /// <summary>Returns string representation of instance.</summary>
        public override string ToString() {
            return string.Format("{0}:{1}", Url, Port);
        }

        private bool IsURLOK(string uriString) {
            return Uri.CheckHostName(uriString) != UriHostNameType.Unknown;
        }
    }
}
