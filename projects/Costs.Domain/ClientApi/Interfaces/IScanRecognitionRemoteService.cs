using System.Collections.Generic;
using JetBrains.Annotations;

namespace Costs.ClientApi.Interfaces
{
    /// <summary>
    /// Сервис взаимодействия с клиентом при сканировани файлов исполнений с БД
    /// </summary>
    [PublicAPI]
	public interface IScanRecognitionRemoteService
	{
        /// <summary>
        /// Распознать документы по указанному пути
        /// </summary>
        /// <param name="path">Путь к директории со сканами</param>
        /// <returns>Распознанные элементы</returns>
        IEnumerable<ИсполнениеScanRecognitionResult> РаспознатьИсполнения(string path);
    }
}
