/*
 * Import document kinds: notification-side values 1 to 5 and contract-side values 10 to 15, with 0
 * meaning unset and 255 for НеИспользуется. Values 3, 13 and 14 are unassigned.
 */
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Mirivex.Clr.Standard;
using Costs.Eis.ContractsAndNotifications;

namespace Costs.Presentation.ИмпортИзЕис.FZ44.ИзвещенияИКонтракты
{
    public enum ImportDocumentKind
    {
        НеЗадан = 0,
        Извещение = 1,
        Протокол = 2,
        ИзвещениеПрочее = 4,
        ОтменаИзвещения = 5,

        Контракт = 10,
        ИсполнениеКонтракта = 11,
        КонтрактПрочее = 12,

        ПодписаниеКонтракта = 15,

        НеИспользуется = 255
    }

   


}
