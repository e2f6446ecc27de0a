using Mirivex.Helpers;

namespace Costs.ClientApi.Interfaces
{
    /// <summary>
    /// Сервис для логгирования объектов
    /// </summary>
    public interface IObjectLoggingService
    {
        /// <summary>
        /// Заполнить DataFromLogsExtractor объекта
        /// </summary>
        void InitDataFromLogsExtractor();

        /// <summary>
        /// Получить экстрактор с DataFromLogsExtractor объекта
        /// </summary>
        IDataFromLogsExtractor DataFromLogsExtractor { get; }

        /// <summary>
        /// Логгирование объекта T как json-строку
        /// </summary>
        void LogJsonObject<T>(string message, T objectToJson, params object[] args);

        /// <summary>
        /// Логгирование объекта T как zip-строку
        /// </summary>
        void LogZipObject<T>(string message, T objectToJson, params object[] args);

        /// <summary>
        /// Логгирование объекта T как строку
        /// </summary>
        void LogStringObject(string message, string objectToLog, params object[] args);

        /// <summary>
        /// Логгирование текста.
        /// </summary>
        void Log(string message, params object[] args);
    }
}
