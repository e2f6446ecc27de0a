/*
 * Maps the penalty-accrual entity to its table through NHibernate: amount, party, penalty type and
 * reason code as plain columns, three optional text columns, and a document value object flattened
 * into the same row.
 */
using Costs.Domain.Контракты;
using Costs.Domain.Контракты.Исполнение;
using FluentNHibernate.Mapping;
using Mirivex.NHibernate;
using System;

namespace Costs.NH.Mappings
{
    public class НачислениеНеустойкиMap : VersionedClassMap<НачислениеНеустойки>
    {
        public НачислениеНеустойкиMap()
        {
            Map(z => z.Amount);
            Map(z => z.СторонаКонтракта);
            Map(z => z.ТипНеустойки);
            Map(z => z.Наименование).Nullable();
            Map(z => z.СутьНарушения).Nullable();
            Map(z => z.Примечание).Nullable();
            Map(z => z.PenaltyReasonCode);
            // The component's date carries no Nullable call here, while the penalty payment maps
            // mark it nullable. The document name and number may be empty.
            Component(z => z.ДокументОНеустойке, cc =>
            {
                cc.Map(zz => zz.DocumentDate);
                cc.Map(zz => zz.DocumentName).Nullable();
                cc.Map(zz => zz.DocumentNum).Nullable();
            });
        }


    }
}
