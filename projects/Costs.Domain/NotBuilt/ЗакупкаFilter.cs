/*
 * Decides whether a procurement matches criteria built up through chained calls. Each builder
 * method creates its list on first use, appends the given values and returns the same instance, so
 * calls chain and repeated calls for one criterion add values rather than replace them. Подходит
 * then tests every configured criterion in turn and returns false at the first one that fails.
 * Criteria therefore combine with AND, while values within one list combine with OR. A criterion
 * whose list was never created is skipped.
 */
using Costs.Domain.Закупки;
using Mirivex.Domain.Standard_1_2;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Costs.Domain
{
    public class ЗакупкаFilter : IItemFilter<Закупка>
    {
        /// <summary>
        /// Each list stays null until its builder is first called, and null means the criterion is
        /// not applied. Calling a builder with no arguments still creates an empty list. An empty
        /// inclusion list makes Подходит reject every procurement.
        /// </summary>
        private List<Закон> законы;
        private List<ТипРазмещения> типыРазмещений;
        private List<ТипРазмещения> кромеТиповРазмещений;
        private List<ПодтипРазмещения> подтипыРазмещений;
        private List<СлучайРазмещения> случаиРазмещений;
        private List<СлучайРазмещения> кромеСлучаиРазмещений;
        private List<ОснованиеЗаключенияКонтрактаЕП> основанияЗаключенияКонтрактаЕП;
        private List<ОснованиеЗаключенияКонтрактаЕП> кромеОснованийЗаключенияКонтрактаЕП;
        /// <summary>
        /// Null means the electronic-form check is skipped. The only setter, ВЭлектроннойФорме(),
        /// sets this to true, so the filter can require electronic form but cannot require its
        /// absence.
        /// </summary>
        private bool? вЭлектроннойФорме;

        public bool Подходит(Закупка закупка)
        {
            // A missing СпособЗакупки is replaced by a default-constructed one, so the checks
            // below can read its properties without null checks. Such a procurement is then judged
            // by that instance's default values.
            var спосабЗакупки = закупка.СпособЗакупки ?? new СпособЗакупки();

            if (законы != null && !законы.Contains(спосабЗакупки.Закон)) { return false; }
            if (типыРазмещений != null && !типыРазмещений.Contains(спосабЗакупки.ТипРазмещения)) { return false; }
            if (подтипыРазмещений != null && !подтипыРазмещений.Contains(спосабЗакупки.ПодтипРазмещения)) { return false; }
            if (случаиРазмещений != null && !случаиРазмещений.Contains(спосабЗакупки.СлучайРазмещения)) { return false; }
            // Exclusion lists work the other way round: a match rejects the procurement. Inclusion
            // and exclusion for the same property can both be set, and then a value must be in the
            // first list and absent from the second.
            if (кромеСлучаиРазмещений != null && кромеСлучаиРазмещений.Contains(спосабЗакупки.СлучайРазмещения)) { return false; }
            if (кромеТиповРазмещений != null && кромеТиповРазмещений.Contains(спосабЗакупки.ТипРазмещения)) { return false; }
            // These two checks read the basis from the procurement itself, not from its
            // СпособЗакупки, so a missing СпособЗакупки does not affect them.
            if (основанияЗаключенияКонтрактаЕП != null && !основанияЗаключенияКонтрактаЕП.Contains(закупка.ОснованиеЗаключенияКонтрактаЕП)) { return false; }
            if (кромеОснованийЗаключенияКонтрактаЕП != null && кромеОснованийЗаключенияКонтрактаЕП.Contains(закупка.ОснованиеЗаключенияКонтрактаЕП)) { return false; }
            if (вЭлектроннойФорме != null && вЭлектроннойФорме != спосабЗакупки.ВЭлектроннойФорме) { return false; }

            return true;
        }

        /// <summary>
        /// Устанавливает в качестве фильтра
        /// </summary>
        public ЗакупкаFilter ТипРазмещения(params ТипРазмещения[] типыРазмещенийArray)
        {
            // Values are appended, so ТипРазмещения(A) followed by ТипРазмещения(B) accepts
            // procurements of type A or type B.
            if (типыРазмещений == null) { типыРазмещений = new List<ТипРазмещения>(); };
            типыРазмещений.AddRange(типыРазмещенийArray);
            return this;
        }

        /// <summary>
        /// Устанавливает фильтр Размещаем в электронной форме
        /// </summary>
        public ЗакупкаFilter ВЭлектроннойФорме()
        {
            вЭлектроннойФорме = true;
            return this;
        }

        /// <summary>
        /// Устанавливает фильтр по "Случаю размещения"
        /// </summary>
        public ЗакупкаFilter СлучайРазмещения(params СлучайРазмещения[] случаиРазмещенияArray)
        {
            if (случаиРазмещений == null) { случаиРазмещений = new List<СлучайРазмещения>(); };
            случаиРазмещений.AddRange(случаиРазмещенияArray);
            return this;
        }

        public ЗакупкаFilter КромеСлучаевРазмещения(params СлучайРазмещения[] кромеСлучаевРазмещенияArray)
        {
            if (кромеСлучаиРазмещений == null) { кромеСлучаиРазмещений = new List<СлучайРазмещения>(); };
            кромеСлучаиРазмещений.AddRange(кромеСлучаевРазмещенияArray);
            return this;
        }

        public ЗакупкаFilter КромеТиповРазмещения(params ТипРазмещения[] кромеТиповРазмещенияArray)
        {
            if (кромеТиповРазмещений == null) { кромеТиповРазмещений = new List<ТипРазмещения>(); };
            кромеТиповРазмещений.AddRange(кромеТиповРазмещенияArray);
            return this;
        }

        /// <summary>
        /// Устанавливает в качестве фильтра
        /// </summary>
        public ЗакупкаFilter ПодтипРазмещения(params ПодтипРазмещения[] видыРазмещенийArray)
        {
            if (подтипыРазмещений == null) { подтипыРазмещений = new List<ПодтипРазмещения>(); };
            подтипыРазмещений.AddRange(видыРазмещенийArray);
            return this;
        }

        /// <summary>
        /// Устанавливает в качестве фильтра
        /// </summary>
        public ЗакупкаFilter КромеОснованийЗаключенияКонтрактаЕП(params ОснованиеЗаключенияКонтрактаЕП[] кромеОснованийЗаключенияКонтрактаЕПArray)
        {
            if (кромеОснованийЗаключенияКонтрактаЕП == null) { кромеОснованийЗаключенияКонтрактаЕП = new List<ОснованиеЗаключенияКонтрактаЕП>(); };
            кромеОснованийЗаключенияКонтрактаЕП.AddRange(кромеОснованийЗаключенияКонтрактаЕПArray);
            return this;
        }

        /// <summary>
        /// Устанавливает в качестве фильтра
        /// </summary>
        public ЗакупкаFilter ОснованияЗаключенияКонтрактаЕП(params ОснованиеЗаключенияКонтрактаЕП[] основанияЗаключенияКонтрактаЕПArray)
        {
            if (основанияЗаключенияКонтрактаЕП == null) { основанияЗаключенияКонтрактаЕП = new List<ОснованиеЗаключенияКонтрактаЕП>(); };
            основанияЗаключенияКонтрактаЕП.AddRange(основанияЗаключенияКонтрактаЕПArray);
            return this;
        }
    }
}
