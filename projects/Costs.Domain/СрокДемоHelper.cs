/*
 * Reports a fixed seven-day demo licence period and formats its expiry date, recomputed from the
 * current local time on each call, as day.month.year.
 */
using System;

namespace Costs.Domain
{
    public static class СрокДемоHelper
    {
        public static int СрокДемоЛицензииВДнях()
        {
            return 7;
        }

        public static string ИнформацияОСрокеДействияДемоЛицензии()
        {
            var dateTime = DateTime.Now.AddDays(СрокДемоЛицензииВДнях());
            return string.Format("Демо-версия доступна до {0:dd.MM.yyyy}", dateTime);
        }
    }
}
