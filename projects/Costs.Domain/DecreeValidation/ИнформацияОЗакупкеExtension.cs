/*
 * Tells whether a purchase's publication date, with its time dropped, falls on or after 1 January
 * 2025. A missing date also gives true, because a lifted comparison with null is false.
 */
using System;
using Costs.Domain.Interfaces;
using Costs.ПостановленияValidators.Standard;

namespace Costs.DecreeValidation

{
    static class ИнформацияОЗакупкеExtension
    {
        private static DateTime _первоеЯнваря2025Года = new DateTime(2025, 01, 01);

        public static bool ДатаПубликацииПослеПервогоЯнваря2025Года(this IИнформацияОЗакупке информацияОЗакупке)
        {
            var датаПубликации = информацияОЗакупке.ДатаПубликации?.Date;
            return !(датаПубликации < _первоеЯнваря2025Года.Date);
        }
    }
}
