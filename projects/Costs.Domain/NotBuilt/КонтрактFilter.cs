/*
 * Holds contract search criteria that are set through chained calls. Each method assigns its
 * values and returns the same instance, and the private setters leave these methods as the only
 * way to fill the criteria. Calling a method again overwrites the earlier value.
 */
using System;

namespace Costs.Domain
{
    public class КонтрактFilter
    {
        public Заказчик Заказчик { get; private set; }

        public string НомерДоговора { get; private set; }

        public string ВнутреннийНомер { get; private set; }

        public string ИННПоставщика { get; private set; }

        public DateTime? ЗаключенСДаты { get; private set; }

        public DateTime? ЗаключенПоДату { get; private set; }

        public КонтрактFilter ЗаказчикEquals(Заказчик заказчик)
        {
           Заказчик = заказчик;
           return this;
        }

        public КонтрактFilter НомерДоговораEquals(string номерДоговора)
        {
            НомерДоговора = номерДоговора;
            return this;
        }

        public КонтрактFilter ВнутреннийНомерEquals(string внутреннийНомер)
        {
            ВнутреннийНомер = внутреннийНомер;
            return this;
        }

        public КонтрактFilter ИННПоставщикаEquals(string иннПоставщика)
        {
            ИННПоставщика = иннПоставщика;
            return this;
        }

        public КонтрактFilter ЗаключенBetween(DateTime? fromDate, DateTime? toDate)
        {
            // Either bound may be null, and both are replaced on each call.
            ЗаключенСДаты = fromDate;
            ЗаключенПоДату = toDate;
            return this;
        }
        
    }
}
