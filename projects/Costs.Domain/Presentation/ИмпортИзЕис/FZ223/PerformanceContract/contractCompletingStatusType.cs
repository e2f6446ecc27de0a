/*
 * Four completion statuses with implicit values 0 to 3, in the same order as
 * Notification223Status's descriptions.
 */
using Costs.Eis.Scheme.SchemeInterfaces223;
using Costs.Presentation.ИмпортИзЕис.FZ223.Common;

namespace Costs.Presentation.ИмпортИзЕис.FZ223.PerformanceContract 
{
    public enum contractCompletingStatusType
    {
        Редактирование,
        Размещено,
        Недействительно,
        Изменение
    }
}
