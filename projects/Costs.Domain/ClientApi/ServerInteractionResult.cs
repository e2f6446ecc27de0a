using System;

namespace Costs.ClientApi
{
    /// <summary>
    /// Результат взаимодействия с сервером.
    /// </summary>
    public class ServerInteractionResult<T>
    {
        /// <summary>
        /// Полученный результат.
        /// </summary>
        public T Result { get; set; }

        /// <summary>
        /// Ошибка взаимодействия.
        /// </summary>
        public Exception Error { get; set; }
    }
}
