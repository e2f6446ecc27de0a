/*
 * Lazily yields procedure-stage reminders for a Закон.ФЗ_44 purchase that has no contract yet and
 * has procedure information in ExplicitSpecifiedПланированиеЗакупки. Up to five reminders come out
 * in a fixed order: application deadline, auction, application review, application opening and
 * final-offer opening, each only when its date is set. Dates reach KeyDate by three routes. The
 * deadline is shifted using the customer's ЧасоваяЗонаMsk, the auction date is used unchanged, and
 * the three Utc dates are converted with AsUtcToLocal.
 */
using System.Collections.Generic;
using Costs.Domain.Закупки;
using Costs.Domain.Utilities;
using Mirivex.Helpers;
using Mirivex.Domain;
using Mirivex.Clr.Standard;

namespace Costs.Domain.Уведомления
{
    public class УведомленияПоЗакупкеЭтапПроведенияFetcher : УведомленияПоЗакупкеFetcher
    {
        public УведомленияПоЗакупкеЭтапПроведенияFetcher(OriginalTypeProvider originalTypeProvider)
            : base(originalTypeProvider)
        {
        }

        /// <summary>
        /// As an iterator, this body does not run until the result is enumerated, so the purchase
        /// is read at that time, not at the call.
        /// </summary>
        public override IEnumerable<Контракты.Уведомление> GetУведомления(Закупка закупка)
        {
            // Read before the checks. It stays null when the purchase has no customer, and it is
            // passed to fv for the deadline only.
            var зонаMsk = закупка.Заказчик?.ЧасоваяЗонаMsk;
            // A purchase that already has a contract gets no stage reminders at all.
            if (закупка.Контракт != null)
                yield break;

            var способЗакупки = закупка.СпособЗакупки;
            if (способЗакупки == null || способЗакупки.Закон != Mirivex.Domain.Standard_1_2.Закон.ФЗ_44)
                yield break;


            // Without procedure information there is nothing to report, so the sequence ends
            // empty.
            var информацияОПроцедуреЗакупки = закупка.ExplicitSpecifiedПланированиеЗакупки?.ИнформацияОПроцедуреЗакупки;
            if (информацияОПроцедуреЗакупки == null)
                yield break;

            var этапПроведения = информацияОПроцедуреЗакупки.ДатаВремяОкончанияПодачиЗаявокLocal;
            if (этапПроведения.HasValue)
            {
                // The deadline is held in the customer's local time and is converted to system
                // local time through fv.
                yield return new Контракты.УведомлениеПоЗакупкеЭтапПроведения
                {
                    NotificationType = Контракты.NotificationType.ЭтапПроведения,
                    KeyDate = fv(этапПроведения.Value, ref зонаMsk),
                    Этап = "Окончание подачи заявок",
                    Информация = информацияОПроцедуреЗакупки.ИнформацияОПодаче,
                    Место = информацияОПроцедуреЗакупки.МестоПодачиЗаявок,
                    RelatedEntity = CreateEntityInfo(закупка)
                };
            }

            var проведениеАукциона = информацияОПроцедуреЗакупки.ПроведениеАукциона;
            if (проведениеАукциона != null)
            {
                // The auction date is taken as it is, with no zone conversion.
                var датаПроведения = проведениеАукциона.ДатаПодачиПредложенийLocal;
                if (датаПроведения.HasValue)
                {
                    yield return new Контракты.УведомлениеПоЗакупкеЭтапПроведения
                    {
                        NotificationType = Контракты.NotificationType.ЭтапПроведения,
                        KeyDate = датаПроведения.Value,
                        Этап = "Проведение аукциона",
                        Информация = проведениеАукциона.ИнформацияОПроведении,
                        Место = проведениеАукциона.Место,
                        RelatedEntity = CreateEntityInfo(закупка)
                    };
                }
            }

            var рассмотрениеЗаявок = информацияОПроцедуреЗакупки.РассмотрениеЗаявок;

            var дата2 = рассмотрениеЗаявок?.ДатаРассмотренияUtc;
            // Read through the null-conditional, so a missing review block ends up here as no
            // value and is skipped.
            if (дата2.HasValue)
            {
                yield return new Контракты.УведомлениеПоЗакупкеЭтапПроведения
                {
                    NotificationType = Контракты.NotificationType.ЭтапПроведения,
                    KeyDate = рассмотрениеЗаявок.ДатаРассмотренияUtc.Value.AsUtcToLocal(),
                    Этап = "Рассмотрение заявок",
                    Информация = рассмотрениеЗаявок.ИнформацияОРассмотрении,
                    Место = рассмотрениеЗаявок.МестоРассмотрения,
                    RelatedEntity = CreateEntityInfo(закупка)
                };
            }

            var вскрытиеЗаявок = информацияОПроцедуреЗакупки.ВскрытиеЗаявок;
            var дата3 = вскрытиеЗаявок?.ДатаВскрытияUtc;
            if (дата3.HasValue)
            {
                yield return new Контракты.УведомлениеПоЗакупкеЭтапПроведения
                {
                    NotificationType = Контракты.NotificationType.ЭтапПроведения,
                    KeyDate = вскрытиеЗаявок.ДатаВскрытияUtc.Value.AsUtcToLocal(),
                    Этап = "Вскрытие заявок",
                    Информация = вскрытиеЗаявок.ИнформацияОВскрытии,
                    Место = вскрытиеЗаявок.МестоВскрытия,
                    RelatedEntity = CreateEntityInfo(закупка)
                };
            }

            var вскрытиеОкончательныхПредложений = информацияОПроцедуреЗакупки.ВскрытиеОкончательныхПредложений;
            if (вскрытиеОкончательныхПредложений != null)
            {
                var дата4 = вскрытиеОкончательныхПредложений.ДатаUtc;
                if (дата4.HasValue)
                {
                    yield return new Контракты.УведомлениеПоЗакупкеЭтапПроведения
                    {
                        NotificationType = Контракты.NotificationType.ЭтапПроведения,
                        KeyDate = вскрытиеОкончательныхПредложений.ДатаUtc.Value.AsUtcToLocal(),
                        Этап = "Вскрытие заявок",
                        Информация = вскрытиеОкончательныхПредложений.ИнформацияОВскрытии,
                        Место = вскрытиеОкончательныхПредложений.Место,
                        RelatedEntity = CreateEntityInfo(закупка)
                    };
                }
            }
        }

        /// <summary>
        /// Forwards the date and the customer's zone to TZLocalToSystemLocalByOffsetFromMsk.
        /// </summary>
        private static System.DateTime fv(System.DateTime dt, ref int? зонаMsk) { return dt.TZLocalToSystemLocalByOffsetFromMsk(зонаMsk); }
    }
}
