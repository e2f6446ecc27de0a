/*
 * Brings the SIDs of a notification's specifications in line with those held for the same purchase
 * registry number. FixNotificationSid screens out a missing notification or number, then asks the
 * check service to compare the specification list. If the check fails or everything already
 * matches, it stops. Otherwise it pairs the unmatched specifications using the domain key
 * selectors and writes each paired SID onto the notification's own specification object, so the
 * notification changes in place.
 */
using Costs.ClientApi.ПроверкаАктуальностиСидовИзвещения;
using Costs.Domain.Закупки;
using Costs.Eis.ContractsAndNotifications.СлияниеСЗакупкамиВБазе;
using System.Linq;
using static Costs.Eis.ContractsAndNotifications.СлияниеСЗакупкамиВБазе.СпецификацияMatchResult;

namespace Costs.Eis.FZ44.Export
{
    public class NotificationSidFixer : INotificationSidFixer
    {
        private readonly IПроверкаАктуальностиСидовИзвещенияService проверкаАктуальностиСидовИзвещенияService;

        public NotificationSidFixer(IПроверкаАктуальностиСидовИзвещенияService проверкаАктуальностиСидовИзвещенияService)
        {
            this.проверкаАктуальностиСидовИзвещенияService = проверкаАктуальностиСидовИзвещенияService;
        }

        public void FixNotificationSid(
            ПланированиеЗакупки извещение,
            string реестровыйНомерЗакупки)
        {
            // Without a registry number there is nothing to compare against, so the notification
            // is left as it is.
            if (извещение == null || string.IsNullOrEmpty(реестровыйНомерЗакупки))
            {
                return;
            }

            ПодгрузитьСидыСпецификацииИзвещения(
                извещение,
                реестровыйНомерЗакупки);
        }

        private void ПодгрузитьСидыСпецификацииИзвещения(
            ПланированиеЗакупки извещение,
            string реестровыйНомерЗакупки)
        {
            // ToList hands the service a separate list holding the same specification objects,
            // while the updates below reach those objects through the Id dictionary.
            var проверкаSidsResult = проверкаАктуальностиСидовИзвещенияService.ПроверитьСидыСпецификаций(
                new ПроверкаАктуальностиСидовСпецификацийИзвещенияArgs
                {
                    Спецификации = извещение.Спецификации.ToList(),
                    РеестровыйНомер = реестровыйНомерЗакупки
                });

            // A failed check is dropped silently and no SID is changed.
            if (проверкаSidsResult.Exception != null)
            {
                return;
            }

            if (проверкаSidsResult.ПолностьюСовпадают)
            {
                return;
            }
            
            var spMatcher = new СпецификацияMatchSearcher();
            var result = spMatcher.SearchPairs(проверкаSidsResult.НетВЕИС, проверкаSidsResult.НетВЭЭ, 
                Domain.Закупки.СпецификацияЗакупки.GetСпецификацияЗакупкиKeySelectors());

            // ToDictionary throws if two specifications of the notification share an Id.
            var idToСпецификацииДляОбновления = извещение.Спецификации.
                ToDictionary(x => x.Id);

            // Обновить idToСпецификацииДляОбновления записями из pairs
            foreach (var pair in result.Pairs)
            {
                // The right element of each pair supplies the SID and the left element's Id
                // selects the target; a left Id absent from the notification makes the dictionary
                // indexer throw KeyNotFoundException.
                var спецификацияВеис =
                    (Domain.Закупки.СпецификацияЗакупки)pair.right;
                var спецификацияEha = (Domain.Закупки.СпецификацияЗакупки)pair.left;
                idToСпецификацииДляОбновления[спецификацияEha.Id].SID = спецификацияВеис.SID;
            }
        }
    }
}
