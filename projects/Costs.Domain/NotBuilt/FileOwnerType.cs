/*
 * Owner categories for attached files; None is the default value 0.
 */
using JetBrains.Annotations;

namespace Costs.Domain
{
    [PublicAPI]
    public enum FileOwnerType
    {
        None,
        UploadTaskRequest,
        UploadTaskResponse,
        Поставка,
        Оплата,
        Неустойка,
        Расторжение,
        ПланГрафик2017,
        Закупка
    }
}
