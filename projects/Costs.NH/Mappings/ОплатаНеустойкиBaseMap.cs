/*
 * Shares one mapping between both penalty payment kinds. Each subclass passes a suffix that picks
 * its own table, while the amount, the document fields and eager loading come from this common
 * constructor.
 */
using Costs.Domain.Контракты;
using FluentNHibernate.Mapping;
using Mirivex.NHibernate;

namespace Costs.NH.Mappings
{
    public abstract class ОплатаНеустойкиBaseMap<T> : VersionedClassMap<T> where T : ОплатаНеустойки
    {
        protected ОплатаНеустойкиBaseMap(string suffix)
        {
            // With the suffix "Vozvrat" the table becomes OplataNeustoykiVozvrat; with
            // "Nachislenie" it becomes OplataNeustoykiNachislenie.
            Table("OplataNeustoyki" + suffix);
            Map(x => x.Amount);
            Component(z => z.ДокументОНеустойке, cc =>
            {
                cc.Map(zz => zz.DocumentDate).Nullable();
                cc.Map(zz => zz.DocumentName).Nullable();
                cc.Map(zz => zz.DocumentNum).Nullable();
            });
            // Not.LazyLoad stops NHibernate from returning proxies for these payments, so a
            // reference to one loads its row at once.
            Not.LazyLoad();
        }

    }

    /// <summary>
    /// Refund payments, stored in the table with the "Vozvrat" suffix.
    /// </summary>
    public class ОплатаНеустойкиВозвратMap : ОплатаНеустойкиBaseMap<ОплатаНеустойкиВозврат>
    {
        public ОплатаНеустойкиВозвратMap() : base("Vozvrat")
        {
        }
    }

    /// <summary>
    /// Accrual payments, stored in the table with the "Nachislenie" suffix.
    /// </summary>
    public class ОплатаНеустойкиНачислениеMap : ОплатаНеустойкиBaseMap<ОплатаНеустойкиНачисление>
    {
        public ОплатаНеустойкиНачислениеMap() : base("Nachislenie")
        {
        }
    }
}
