using System.Security.Cryptography.X509Certificates;
using Costs.Domain;

namespace Costs.Presentation.Forms.ЗагрузкаЗакупокИзЕис
{
    /// <summary>
    /// Учетные данные для обращения к личному кабинету ЕИС от имени заказчика: логины заказчика и сертификат подписи.
    /// </summary>
    public class IntegrationCredentials
    {
        public ЗаказчикCredentials ЗаказчикCredentials { get; set; }

        public X509Certificate2 Certificate { get; set; }
    }
}
