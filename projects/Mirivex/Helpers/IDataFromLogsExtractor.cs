using System.Collections.Generic;

namespace Mirivex.Helpers
{
    public interface IDataFromLogsExtractor
    {

        /// <summary>
        /// Уникальные теги транзакций
        /// Нужны для создания логгера в конкретную транзакцию
        /// </summary>
        IReadOnlyList<string> UniqueTaggedIds { get; }

        string[] GetGuids(string linePart);
        string[] GetLogLines(string linePart);
        string ExtractGuidFromLogLine(string logLine);
        string ReadFromFile(string guid);
        T ReadFromFile<T>(string guid);
        T[] ReadFromFiles<T>(string[] guids);
    }
}
