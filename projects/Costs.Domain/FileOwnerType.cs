/*
 * Enumerates the kinds of owner an attached file can belong to. None is the zero value, so an
 * unset field reads as None.
 */
using Mirivex.Domain;

namespace Costs.Domain
{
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
        Закупка,
        ПрекращениеОбязательств,
        AttachedFileToСоглашения,
        AttachedFileToДополнительноеСоглашение,
        AttachedFileToРасторжениеДС,
    }
}
