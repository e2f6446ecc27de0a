/*
 * Maps ГруппаВзаимозаменяемости with Fluent NHibernate. Each of its four mapped properties is
 * nullable, so a row can omit any of its group name, code or unit values.
 */
using System;
using Mirivex.NHibernate;
using Costs.Domain.ЛекарственныеПрепараты;

namespace Costs.NH.Mappings
{
    public class ГруппаВзаимозаменяемостиMap : VersionedClassMap<ГруппаВзаимозаменяемости>
    {
        public ГруппаВзаимозаменяемостиMap()
        {
            Map(x => x.GroupName).Nullable();
            Map(x => x.GroupCode).Nullable();
            Map(x => x.MeasurementsUnit).Nullable();
            Map(x => x.ЕдиницаИзмеренияДозировкиКодОКЕИ).Nullable();
        }
    }
}
