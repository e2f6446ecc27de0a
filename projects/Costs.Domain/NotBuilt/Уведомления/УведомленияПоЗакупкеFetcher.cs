/*
 * Turns a purchase (Закупка) into calendar notifications (Уведомление). An abstract base holds the
 * OriginalTypeProvider, and each concrete fetcher reads one part of the purchase to produce one
 * kind of notification. The parts are user-entered reminders, the date to publish the notice,
 * unfinished contract stage end dates, and the dates of procedure stages. Each notification
 * carries a KeyDate and an EntityInfo pointing back to the purchase. Every fetcher returns an
 * empty sequence when its conditions are not met, so callers can merge the results of several
 * fetchers without null checks.
 */
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Costs.Domain.Utilities;
using Mirivex.Domain;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain.Уведомления
{
    /// <summary>
    /// Shared base for the per-purchase fetchers; subclasses supply GetУведомления and use
    /// CreateEntityInfo to link each notification to the purchase.
    /// </summary>
    public abstract class УведомленияПоЗакупкеFetcher : IУведомленияFetcher
    {
        private readonly OriginalTypeProvider originalTypeProvider;

        public abstract IEnumerable<Уведомление> GetУведомления(Закупка закупка);

        protected УведомленияПоЗакупкеFetcher(OriginalTypeProvider originalTypeProvider)
        {
            this.originalTypeProvider = originalTypeProvider;
        }

        /// <summary>
        /// Builds the RelatedEntity reference for a notification from the purchase and the provider
        /// passed to the constructor.
        /// </summary>
        protected EntityInfo CreateEntityInfo(Закупка закупка)
        {
            return EntityInfo.Create(закупка, originalTypeProvider);
        }
    }

    public class УведомленияПоЗакупкеПользовательскиеFetcher : УведомленияПоЗакупкеFetcher
    {
        public УведомленияПоЗакупкеПользовательскиеFetcher(OriginalTypeProvider originalTypeProvider) : base(originalTypeProvider)
        {
        }

        /// <summary>
        /// Yields one notification per user-entered reminder, using the reminder's own date. A
        /// blank or whitespace-only text is replaced with a placeholder so the message is never
        /// empty. The Select is lazy, so CreateEntityInfo runs again each time the result is
        /// enumerated.
        /// </summary>
        public override IEnumerable<Уведомление> GetУведомления(Закупка закупка)
        {
            return закупка.ПользовательскиеУведомления.Maybe().Select(x => new УведомлениеПоЗакупкеПользовательское
            {
                NotificationType = NotificationType.Пользовательское,
                KeyDate = x.Дата,
                Message = x.Текст.IfNullOrWhiteSpace("(текст уведомления не указан)"),
                RelatedEntity = CreateEntityInfo(закупка)
            });
        }
    }

    public class УведомленияПоЗакупкеРазместитьИзвещениеFetcher : УведомленияПоЗакупкеFetcher
    {
        public УведомленияПоЗакупкеРазместитьИзвещениеFetcher(OriginalTypeProvider originalTypeProvider) : base(originalTypeProvider)
        {
        }

        /// <summary>
        /// Emits at most one "publish notice" reminder, dated by the planned publication date. It
        /// is emitted only if the purchase passes every guard below, and the order of the guards
        /// matters because later ones dereference what earlier ones checked.
        /// </summary>
        public override IEnumerable<Уведомление> GetУведомления(Закупка закупка)
        {
            // A null СпособЗакупки makes the left side null, which never equals the enum value, so
            // the method returns here. That is what makes the unguarded СпособЗакупки accesses
            // further down safe.
            if (закупка.СпособЗакупки?.Закон != Закон.Положение_о_закупках_АО_RENBEMEX_ЕЭС)
            {
                return new List<Уведомление>();
            }

            // These three placement subtypes get no publish reminder even under the matching law.
            if (закупка.СпособЗакупки.ПодтипРазмещения == ПодтипРазмещения.ЭлектронныйАукцион ||
                закупка.СпособЗакупки.ПодтипРазмещения ==
                ПодтипРазмещения.КонкурсВнеНормативногоРегулированияФСКЕЭС ||
                закупка.СпособЗакупки.ПодтипРазмещения ==
                ПодтипРазмещения.ЗапросПредложенийВнеНормативногоРегулированияФСКЕЭС)
            {
                return new List<Уведомление>();
            }

            // A single-supplier purchase gets a reminder only when its contract basis is one that
            // is uploaded to the official site.
            if (закупка.СпособЗакупки.ЕдинственныйПоставщик() && !ЕдинственныйПоставщикHelper.КонтрактВыгружаетсяНаООС(закупка.ОснованиеЗаключенияКонтрактаЕП))
            {
                return new List<Уведомление>();
            }

            // Without explicit planning there is no publication date to use; this check also
            // protects the dereference below.
            if(закупка.ExplicitSpecifiedПланированиеЗакупки == null)
            {
                return new List<Уведомление>();
            }

            // A non-empty registry number means the purchase is already registered there, so no
            // reminder is needed.
            if(!string.IsNullOrEmpty(закупка.ИнформацияОбИнтеграцииСООС?.РеестровыйНомер))
            {
                return new List<Уведомление>();
            }

            if (закупка.ExplicitSpecifiedПланированиеЗакупки.ДатаПубликации.HasValue)
            {
                return new List<Уведомление>
                {
                    new УведомлениеПоЗакупке
                    {
                        NotificationType = NotificationType.РазместитьИзвещение,
                        KeyDate = закупка.ExplicitSpecifiedПланированиеЗакупки.ДатаПубликации.Value,
                        RelatedEntity = CreateEntityInfo(закупка)
                    }
                };
            }

            return new List<Уведомление>();
        }
    }

    public class УведомленияПоЗакупкеСрокЗаверешенияКонтрактаFetcher : УведомленияПоЗакупкеFetcher
    {
        public УведомленияПоЗакупкеСрокЗаверешенияКонтрактаFetcher(OriginalTypeProvider originalTypeProvider) : base(originalTypeProvider)
        {
        }

        /// <summary>
        /// Produces one reminder per distinct stage end date of the contract that has no completed
        /// execution record pointing at a stage with that date.
        /// </summary>
        public override IEnumerable<Уведомление> GetУведомления(Закупка закупка)
        {
            // A missing contract, or one already closed on the procurement site, yields nothing.
            if (закупка.Контракт == null || закупка.Контракт.ЗакрытНаСайтеГосЗакупок)
            {
                return new List<Уведомление>();
            }
            // Stage end dates are cut to the calendar day and gathered into a set, so two stages
            // ending on the same day give a single reminder.
            var этапыДаты = закупка.Контракт.ЭтапыИсполнения.Maybe().Select(x => x.EndDate).Where(x => x.HasValue).Select(x => x.Value.Date).ToSet();

            // Each completed execution record is mapped to the end date of its stage through
            // FindЭтап. Records whose stage is not found or has no end date are dropped.
            var датыИсполнений = закупка.Контракт.ИнформацияОбИсполнении.Maybe()
                .Where(x => x.ИсполнениеЗавершено)
                .Select(x => закупка.Контракт.FindЭтап(x)?.EndDate)
                .Where(x => x.HasValue)
                .Select(x => x.Value.Date);

            // Removes every day that has a completed execution. Example: stages end on 1 Mar and 1
            // Apr, and the 1 Mar stage is done, so only 1 Apr remains.
            этапыДаты.ExceptWith(датыИсполнений);

            // One EntityInfo is built and shared by all reminders from this purchase.
            var entityInfo = CreateEntityInfo(закупка);

            return этапыДаты.Select(окончаниеЭтапа => new УведомлениеПоЗакупке
                {
                    NotificationType = NotificationType.СрокЗавершенияКонтракта,
                    KeyDate = окончаниеЭтапа,
                    RelatedEntity = entityInfo
                }
            );
        }
    }

    public class УведомленияПоЗакупкеЭтапПроведенияFetcher : УведомленияПоЗакупкеFetcher
    {
        public УведомленияПоЗакупкеЭтапПроведенияFetcher(OriginalTypeProvider originalTypeProvider) : base(originalTypeProvider)
        {
        }

        /// <summary>
        /// An iterator, so none of these checks run until the result is enumerated. It yields up to
        /// five procedure-stage reminders in a fixed order: bid deadline, auction, bid review, bid
        /// opening, final offers opening. A stage is included only when its UTC date is set, and
        /// that date is converted to local time for KeyDate.
        /// </summary>
        public override IEnumerable<Уведомление> GetУведомления(Закупка закупка)
        {
            // Stage reminders apply only before a contract exists.
            if (закупка.Контракт != null)
            {
                yield break;
            }
            if(закупка.СпособЗакупки?.Закон != Закон.Положение_о_закупках_АО_RENBEMEX_ЕЭС)
            {
                yield break;
            }
            // Both the explicit planning and its procedure info may be null; either case ends the
            // sequence.
            var информацияОПроцедуреЗакупки = закупка.ExplicitSpecifiedПланированиеЗакупки?.ИнформацияОПроцедуреЗакупки;
            if (информацияОПроцедуреЗакупки == null)
            {
                yield break;
            }
            if (информацияОПроцедуреЗакупки.ДатаВремяОкончанияПодачиЗаявокUtc != null)
            {
                yield return new УведомлениеПоЗакупкеЭтапПроведения
                {
                    NotificationType = NotificationType.ЭтапПроведения,
                    KeyDate = информацияОПроцедуреЗакупки.ДатаВремяОкончанияПодачиЗаявокUtc.Value.AsUtcToLocal(),
                    Этап = "Окончание подачи заявок",
                    Информация = информацияОПроцедуреЗакупки.ИнформацияОПодаче,
                    Место = информацияОПроцедуреЗакупки.МестоПодачиЗаявок,
                    RelatedEntity = CreateEntityInfo(закупка)
                };
            }

            // Each stage block below tests its own date independently, so a missing stage does not
            // stop the later ones.
            var проведениеАукциона = информацияОПроцедуреЗакупки.ПроведениеАукциона;
            if (проведениеАукциона != null && проведениеАукциона.ДатаUtc != null)
            {
                yield return new УведомлениеПоЗакупкеЭтапПроведения
                {
                    NotificationType = NotificationType.ЭтапПроведения,
                    KeyDate = проведениеАукциона.ДатаUtc.Value.AsUtcToLocal(),
                    Этап = "Проведение аукциона",
                    Информация = проведениеАукциона.ИнформацияОПроведении,
                    Место = проведениеАукциона.Место,
                    RelatedEntity = CreateEntityInfo(закупка)
                };
            }

            // The null-conditional covers both a missing review section and a missing review date.
            var рассмотрениеЗаявок = информацияОПроцедуреЗакупки.РассмотрениеЗаявок;
            if (рассмотрениеЗаявок?.ДатаРассмотренияUtc != null)
            {
                yield return new УведомлениеПоЗакупкеЭтапПроведения
                {
                    NotificationType = NotificationType.ЭтапПроведения,
                    KeyDate = рассмотрениеЗаявок.ДатаРассмотренияUtc.Value.AsUtcToLocal(),
                    Этап = "Рассмотрение заявок",
                    Информация = рассмотрениеЗаявок.ИнформацияОРассмотрении,
                    Место = рассмотрениеЗаявок.МестоРассмотрения,
                    RelatedEntity = CreateEntityInfo(закупка)
                };
            }

            var вскрытиеЗаявок = информацияОПроцедуреЗакупки.ВскрытиеЗаявок;
            if (вскрытиеЗаявок?.ДатаВскрытияUtc != null)
            {
                yield return new УведомлениеПоЗакупкеЭтапПроведения
                {
                    NotificationType = NotificationType.ЭтапПроведения,
                    KeyDate = вскрытиеЗаявок.ДатаВскрытияUtc.Value.AsUtcToLocal(),
                    Этап = "Вскрытие заявок",
                    Информация = вскрытиеЗаявок.ИнформацияОВскрытии,
                    Место = вскрытиеЗаявок.МестоВскрытия,
                    RelatedEntity = CreateEntityInfo(закупка)
                };
            }

            // Emitted under the same stage label as the bid opening above, with KeyDate taken from
            // the final offers date.
            var вскрытиеОкончательныхПредложений = информацияОПроцедуреЗакупки.ВскрытиеОкончательныхПредложений;
            if (вскрытиеОкончательныхПредложений != null && вскрытиеОкончательныхПредложений.ДатаUtc != null)
            {
                yield return new УведомлениеПоЗакупкеЭтапПроведения
                {
                    NotificationType = NotificationType.ЭтапПроведения,
                    KeyDate = вскрытиеОкончательныхПредложений.ДатаUtc.Value.AsUtcToLocal(),
                    Этап = "Вскрытие заявок",
                    Информация = вскрытиеОкончательныхПредложений.ИнформацияОВскрытии,
                    Место = вскрытиеОкончательныхПредложений.Место,
                    RelatedEntity = CreateEntityInfo(закупка)
                };
            }
        }
    }
}
