/*
 * Maps the ЭтапИсполненияЗакупки entity onto the EtapIspolneniya table with Fluent NHibernate. All
 * of the mapping is declared in the constructor and is read when NHibernate builds its
 * configuration.
 */
using System;

using FluentNHibernate.Mapping;

using Mirivex.NHibernate;

using Costs.Domain.Закупки;

namespace Costs.NH.Mappings
{
    public class ExecutionStageMap : VersionedClassMap<ЭтапИсполненияЗакупки>
    {
        public ExecutionStageMap()
            : base()
        {
            Table("EtapIspolneniya");

            Map(x => x.SID).Nullable();
            // Length(40) sets the size of this string column in the generated schema.
            Map(x => x.ExternalSid).Nullable().Length(40);
            Map(x => x.StartDate).Nullable();
            Map(x => x.StartDateOffsetType).Nullable();
            Map(x => x.StartDateOffset).Nullable();
            Map(x => x.EndDate).Nullable();
            Map(x => x.EndDateOffsetType).Nullable();
            Map(x => x.EndDateOffset).Nullable();
            Map(x => x.IsFromConclusionDate);
            Map(x => x.isNotEarlierConclusionDate);
            Map(x => x.КодПоступления).Nullable();
        }
    }
}
