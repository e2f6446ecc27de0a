/*
 * Maps WorkingPlace with Fluent NHibernate, storing its GUID and the time of its last connection.
 */
using System;

using FluentNHibernate.Mapping;

using Mirivex.NHibernate;

using Costs.Domain;

namespace Costs.NH.Mappings
{
    public class WorkingPlaceMapping : VersionedClassMap<WorkingPlace>
    {
        public WorkingPlaceMapping()
        {
            // CustomType<Guid> sets the column type explicitly.
            Map(x => x.WorkingPlaceGUID).CustomType<Guid>();
            Map(x => x.LastConnectionDateTime);
        }
    }
}
