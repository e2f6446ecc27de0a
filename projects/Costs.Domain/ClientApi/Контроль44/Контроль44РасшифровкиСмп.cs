/*
 * Holds the Смп data: a formula object, two Контроль44РасшифровкиПодразделМалыйОбъем sections and
 * three collections of РасшифровкаСмп. Only the formula is created up front. The sections and
 * collections stay null until assigned.
 */
using System.Collections.Generic;
using Costs.Domain;
using Mirivex.Clr;
using Mirivex.Domain;

namespace Costs.ClientApi.Контроль44
{
    public class Контроль44РасшифровкиСмп
    {
        /// <summary>
        /// Creating the formula here lets callers write into it without a null check, although the
        /// public setter can still replace it or set it to null.
        /// </summary>
        public Контроль44РасшифровкиСмп()
        {
            УчитываемыйОбъемСмпФормула = new Контроль44ФормулаУчитываемыйОбъемСмп();
        }

        public Контроль44ФормулаУчитываемыйОбъемСмп УчитываемыйОбъемСмпФормула { get; set; }
        public Контроль44РасшифровкиПодразделМалыйОбъем СмпМалыйОбъем100 { get; set; }
        public Контроль44РасшифровкиПодразделМалыйОбъем СмпМалыйОбъем400 { get; set; }

        public ICollection<РасшифровкаСмп> СмпЕп { get; set; }
        public ICollection<РасшифровкаСмп> СмпЗакрытыйСпособ { get; set; }

        public ICollection<РасшифровкаСмп> СмпНесостоявшиеся { get; set; }
    }
}
