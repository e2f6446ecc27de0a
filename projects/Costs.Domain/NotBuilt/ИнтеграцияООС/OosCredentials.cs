using System;

namespace Costs.Domain.ИнтеграцияООС {
    /// <summary>
    /// Учетные данные для доступа к порталу еис
    /// </summary>
    [Serializable]
    public class OosCredentials {
        /// <summary>
        /// Nothing here checks these values, and any of the three may be null.
        /// </summary>
        public string Login {
            get;
            set;
        }

        public string Password {
            get;
            set;
        }

        public string CertificateThumbprint {
            get;
            set;
        }
    }
}
