using System;

namespace Costs.Presentation.Forms.ЗагрузкаЗакупокИзЕис
{
    /// <summary>
    /// Учетные данные заказчика для личного кабинета ЕИС получить не удалось (не заданы или пользователь отказался).
    /// </summary>
    public class IntegrationCredentialsUiRetrieverException : Exception
    {
        public IntegrationCredentialsUiRetrieverException(string message)
            : base(message)
        {
        }

        public IntegrationCredentialsUiRetrieverException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
