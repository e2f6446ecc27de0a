/*
 * Produces reporting-deadline notices for one purchase: a monthly notice for 223-law purchases and
 * a yearly one for small 44-law contracts. Both generators use CheckOnDates to test the previous
 * and the current period against the contract's conclusion date. GetУведомления concatenates their
 * lazy sequences, so DateTime.Today is read only when the result is enumerated.
 */
using Costs.Domain.Контракты;
using Costs.Domain.Закупки;
using Mirivex.Domain.Standard_1_2;
using System.Collections.Generic;
using System.Linq;
using System;

namespace Costs.Domain.Уведомления
{
    public class УведомленияПоСрокамОтчетностиFetcher : IУведомленияFetcher
    {
        public IEnumerable<Уведомление> GetУведомления(Закупка закупка)
        {
            return GetЕжемесячныйОтчетПо223(закупка).Concat(GetОтчетПоСМП44(закупка));
        }

        private IEnumerable<Уведомление> GetЕжемесячныйОтчетПо223(Закупка закупка)
        {
            Func<Закупка, bool> condition = (з) => з.СпособЗакупки?.Закон == Закон.ФЗ_223;
            // Runs twice, for last month and for this month. On 15 March it checks 1 February to
            // the end of February, then 1–31 March, and a February contract yields a notice dated
            // 10 March. On 31 March the start is the last day of February and the next step still
            // falls in March, so there are still two passes.
            for (var month = DateTime.Today.AddMonths(-1); month <= DateTime.Today; month = month.AddMonths(1))
            {
                if (CheckOnDates(закупка, condition, new DateTime(month.Year, month.Month, 1), new DateTime(month.Year, month.Month, DateTime.DaysInMonth(month.Year, month.Month))))
                {
                    yield return new УведомлениеПоСрокамОтчетности
                    {
                        KeyDate = new DateTime(month.AddMonths(1).Year, month.AddMonths(1).Month, 10),
                        Message = "Не забудьте разместить ежемесячный отчет по закупкам по 223-фз",
                        ТипОтчета = ОтчетВУведомлениях.ЕжемесячныйПо223
                    };
                }
            }
        }

        private IEnumerable<Уведомление> GetОтчетПоСМП44(Закупка закупка)
        {
            int maxSumСМП = 100 * 1000;  // наверное, не стоит делать таких колдунов как системные настройки
            // A missing contract makes the lifted comparison false, and a null method matches
            // neither law.
            Func<Закупка, bool> condition = (з) => з.СпособЗакупки?.Закон == Закон.ФЗ_44 && з.Контракт?.СуммаКонтракта <= maxSumСМП;
            for (int year = DateTime.Today.Year - 1; year <= DateTime.Today.Year; year++)
            {
                if (CheckOnDates(закупка, condition, new DateTime(year, 1, 1), new DateTime(year, 12, 31)))
                {
                    yield return new УведомлениеПоСрокамОтчетности
                    {
                        KeyDate = new DateTime(year + 1, 4, 1),
                        Message = "Не забудьте разместить отчет по СМП для 44-фз",
                        ТипОтчета = ОтчетВУведомлениях.ЕжегодныйПоСМППо44
                    };
                }
            }
        }

        /// <summary>
        /// Both bounds are inclusive, and a purchase without a contract never qualifies; with a
        /// single conclusion date, at most one period per generator can match.
        /// </summary>
        private bool CheckOnDates(Закупка закупка, Func<Закупка, bool> condition, DateTime minDate, DateTime maxDate)
        {
            return condition(закупка) && закупка.Контракт != null && закупка.Контракт.ДатаЗаключения >= minDate && закупка.Контракт.ДатаЗаключения <= maxDate;
        }
    }
}
