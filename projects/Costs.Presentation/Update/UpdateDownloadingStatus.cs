/*
 * Outcomes of an update download, each with a Russian display description.
 */
using Mirivex.Clr.Standard;

namespace Costs.Presentation.Update
{
    public enum UpdateDownloadingStatus
    {
        [Description("Успешно")]
        Successful,
        [Description("Отменена")]
        Canceled,
        [Description("Ошибка")]
        Error
    }
}
