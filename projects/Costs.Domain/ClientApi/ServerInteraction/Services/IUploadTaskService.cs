using Costs.Domain.ИнтеграцияООС;
using Costs.Licensing;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Costs.ClientApi.ServerInteraction.Services
{
    /// <summary>
    /// Методы работы с выгрузками
    /// </summary>
    public interface IUploadTaskService
    {
        /// <summary>
        /// Поставить задачу в очередь
        /// </summary>
        /// <param name="task">задача</param>
        /// <param name="isВыгрузкаРазрешена">Проверка наличия функции у пользователя</param>
        UploadTask PostToQueue(UploadTask task, Func<License, ТипЗагрузки, bool> isВыгрузкаРазрешена);

        /// <summary>
        /// Послать отчёт на сервер
        /// </summary>
        UploadTask Update(UploadTask task);

        /// <summary>
        /// Получить отчеты по недавним задачам
        /// </summary>
        IList<UploadTask> GetRecent(string userId);

        /// <summary>
        /// Получить не выгруженные задачи
        /// </summary>
        IList<UploadTask> GetUnsent(string userId);

        /// <summary>
        /// Получить содержимое выгрузки
        /// </summary>
        /// <param name="uploadTaskId">Id выгрузки</param>
        /// <param name="contentKind">Тип содержимого выгрузки</param>
        /// <returns>Содержимое выгрузки</returns>
        Task<byte[]> GetContentAsync(int uploadTaskId, UploadTaskContentKind contentKind);
    }

    /// <summary>
    /// Chooses which stored payload GetContentAsync returns for an upload task: the request that
    /// was sent, or the response that came back. Values come from member order, so add new kinds
    /// after Response.
    /// </summary>
    public enum UploadTaskContentKind
    {
        Request,
        Response
    }
}
