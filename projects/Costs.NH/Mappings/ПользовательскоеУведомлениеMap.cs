/*
 * Maps the user notification entity with a required date column and an optional text column; no
 * table name is set here, so it follows the naming conventions in use.
 */
using System;
using Costs.Domain.Закупки;
using FluentNHibernate;
using FluentNHibernate.Mapping;
using Mirivex.NHibernate;
using NHibernate.Criterion;
using NHibernate.Linq;

namespace Costs.NH.Mappings
{
    public class ПользовательскоеУведомлениеMap : VersionedClassMap<ПользовательскоеУведомление>
    {
        public ПользовательскоеУведомлениеMap()
        {
            Map(x => x.Дата);
            Map(x => x.Текст)
                .Nullable();
        }
    }
}
