/*
 * Maps ВозвратИзлишнеУплаченнойНеустойки for NHibernate: Amount, the ДокументОНеустойке fields
 * stored inline in the same row as a component, and a child collection owned by the entity.
 */
using Costs.Domain.Контракты;
using Mirivex.NHibernate;

namespace Costs.NH.Mappings
{
    public class ВозвратИзлишнеУплаченнойНеустойкиMap : VersionedClassMap<ВозвратИзлишнеУплаченнойНеустойки>
    {
        public ВозвратИзлишнеУплаченнойНеустойкиMap()
        {
            Map(z => z.Amount);

            Component(z => z.ДокументОНеустойке, cc =>
                {
                    cc.Map(zz => zz.DocumentDate);
                    cc.Map(zz => zz.DocumentName);
                    cc.Map(zz => zz.DocumentNum);
                });
            
            // Payments load in batches of up to five owners, and any payment dropped from the bag
            // is deleted.
            HasMany(x => x.ОплатаНеустойки).BatchSize(5).AsBag().Cascade.AllDeleteOrphan();
        }
    }
}
