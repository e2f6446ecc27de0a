/*
 * Produces contract-completion reminders for a purchase whose contract is not yet closed on the
 * procurement site. It yields one reminder per distinct stage end date, minus the end dates of
 * stages whose execution information is marked finished.
 */
using Costs.Domain.Закупки;
using System.Collections.Generic;
using System.Linq;
using Mirivex.Clr;
using Mirivex.Domain;
using Mirivex.Clr.Standard;

namespace Costs.Domain.Уведомления
{
    public class УведомленияПоЗакупкеСрокЗаверешенияКонтрактаFetcher : УведомленияПоЗакупкеFetcher
    {
        public УведомленияПоЗакупкеСрокЗаверешенияКонтрактаFetcher(OriginalTypeProvider originalTypeProvider)
            : base(originalTypeProvider)
        {
        }

        public override IEnumerable<Контракты.Уведомление> GetУведомления(Закупка закупка)
        {
            if (закупка.Контракт == null || закупка.Контракт.ЗакрытНаСайтеГосЗакупок)
            {
                return new List<Контракты.Уведомление>();
            }

            var этапыИсполненияДатыОкончания = закупка.Контракт.ЭтапыИсполнения.WithEnumerable().Select(x => x.EndDate).Where(x => x.HasValue).Select(x => x.Value.Date).ToSet();
            var информацияОбИсполненииДатыОкончания = закупка.Контракт.ИнформацияОбИсполнении.WithEnumerable().Where(x => x.ИсполнениеЗавершено).Select(i => закупка.Контракт.FindЭтап(i)?.EndDate).Where(x => x.HasValue).Select(x => x.Value.Date);
            // Removal is by date, not by stage. If two stages end on 1 June and one of them is
            // finished, no reminder is left for 1 June, because the set holds each date only once.
            этапыИсполненияДатыОкончания.ExceptWith(информацияОбИсполненииДатыОкончания);
            var entityInfo = CreateEntityInfo(закупка);

            return этапыИсполненияДатыОкончания.Select(окончаниеЭтапа => new Контракты.УведомлениеПоЗакупке
            {
                NotificationType = Контракты.NotificationType.СрокЗавершенияКонтракта,
                KeyDate = окончаниеЭтапа,
                RelatedEntity = entityInfo
            });
        }
    }
}
