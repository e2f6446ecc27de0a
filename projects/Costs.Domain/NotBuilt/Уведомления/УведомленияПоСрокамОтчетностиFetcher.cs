/*
 * Builds reporting-deadline reminders for a purchase by scanning a short window of recent periods:
 * the previous and current month for Закон.ФЗ_223 purchases, and the previous and current year for
 * small Закон.ФЗ_44 contracts. Both scans use CheckOnDates, which requires the law condition and a
 * contract concluded inside the period. The two lazy sequences are then concatenated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.Закупки;
using Mirivex.Domain.Standard_1_2;
using ОтчетВУведомлениях = Costs.Domain.Контракты.ОтчетВУведомлениях;

namespace Costs.Domain.Уведомления
{
    public class УведомленияПоСрокамОтчетностиFetcher : IУведомленияFetcher
    {
        public IEnumerable<Контракты.Уведомление> GetУведомления(Закупка закупка)
        {
            return GetЕжемесячныйОтчетПо223(закупка).Concat(GetОтчетПоСМП44(закупка));
        }

        private IEnumerable<Контракты.Уведомление> GetЕжемесячныйОтчетПо223(Закупка закупка)
        {
            Func<Закупка, bool> condition = z => z.СпособЗакупки?.Закон == Закон.ФЗ_223;

            // Starts one month back and steps monthly while not after today, which gives two
            // passes, the previous month and the current one. A contract concluded on 15 May and
            // checked in June matches May and yields a reminder dated 10 June.
            for (var month = DateTime.Today.AddMonths(-1); month <= DateTime.Today; month = month.AddMonths(1))
            {
                if (CheckOnDates(закупка, condition, new DateTime(month.Year, month.Month, 1),
                                 new DateTime(month.Year, month.Month, DateTime.DaysInMonth(month.Year, month.Month))))
                {
                    yield return new Контракты.УведомлениеПоСрокамОтчетности { KeyDate = new DateTime(month.AddMonths(1).Year, month.AddMonths(1).Month, 10), Message = "Не забудьте разместить ежемесячный отчет по закупкам по 223-фз", ТипОтчета = ОтчетВУведомлениях.ЕжемесячныйПо223 };
                }
            }
        }

        private IEnumerable<Контракты.Уведомление> GetОтчетПоСМП44(Закупка закупка)
        {
            const int КонстантаДо1Млн44закон = 100000;

            // A missing contract makes the sum comparison false, so it yields no reminder. The
            // limit of 100000 is inclusive.
            Func<Закупка, bool> condition = z => z.СпособЗакупки?.Закон == Закон.ФЗ_44 && z.Контракт?.СуммаКонтракта <= КонстантаДо1Млн44закон;

            for (var yearForScan = DateTime.Today.Year - 1; yearForScan <= DateTime.Today.Year; yearForScan++)
            {
                // A contract concluded in a scanned year gives a reminder dated 1 April of the
                // following year.
                if (CheckOnDates(закупка, condition, new DateTime(yearForScan, 1, 1), new DateTime(yearForScan, 12, 31)))
                {
                    yield return new Контракты.УведомлениеПоСрокамОтчетности
                    {
                        KeyDate = new DateTime(yearForScan + 1, 4, 1),
                        Message = "Не забудьте разместить отчет по СМП для 44-фз",
                        ТипОтчета = ОтчетВУведомлениях.ЕжегодныйПоСМППо44
                    };
                }
            }
        }

        private bool CheckOnDates(Закупка закупка, Func<Закупка, bool> condition, DateTime minDate, DateTime maxDate)
        {
            return condition(закупка) && закупка.Контракт != null && закупка.Контракт.ДатаЗаключения >= minDate &&
                   закупка.Контракт.ДатаЗаключения <= maxDate;
        }
    }
}
