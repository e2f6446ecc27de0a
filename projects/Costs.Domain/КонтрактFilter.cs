/*
 * Fluent filter holding contract search criteria: customer, contract number, internal number,
 * supplier INN and a conclusion date range. The properties have private setters, so values can be
 * set only through the ...Equals and ЗаключенBetween methods. Each of these methods returns the
 * same instance, so calls can be chained.
 */
using System;
using JetBrains.Annotations;

namespace Costs.Domain
{
    public class КонтрактFilter 
    {
        /// <summary>Заказчик</summary>
        [CanBeNull]
        public Заказчик Заказчик { get; private set; }

        /// <summary>Номер контракта с точностью до совпадения</summary>
        public string НомерДоговора { get; private set; }
        /// <summary>Внутренний номер контракта, задается заказчиком</summary>
        public string ВнутреннийНомер { get; private set; }

        /// <summary>ИНН поставщика</summary>
        public string ИННПоставщика { get; private set; }

        public DateTime? ЗаключенСДаты { get; private set; }
        public DateTime? ЗаключенПоДату { get; private set; }

        public КонтрактFilter ЗаказчикEquals(Заказчик заказчик) { Заказчик = заказчик; return this; }
        public КонтрактFilter НомерДоговораEquals(string номерДоговора) { НомерДоговора = номерДоговора; return this; }
        public КонтрактFilter ВнутреннийНомерEquals(string внутреннийНомер) { ВнутреннийНомер = внутреннийНомер; return this; }
        public КонтрактFilter ИННПоставщикаEquals(string иннПоставщика) { ИННПоставщика = иннПоставщика; return this; }
        /// <summary>
        /// Either bound may be null, and both are overwritten on every call, so a later call with
        /// null clears an earlier bound.
        /// </summary>
        public КонтрактFilter ЗаключенBetween(DateTime? fromDate, DateTime? toDate) { ЗаключенСДаты = fromDate; ЗаключенПоДату = toDate; return this; }
    }
}
