/*
 * Maps prequalification selection as a component with a nullable UTC date and a free-text place,
 * embedded by the procedure map under a prefix.
 */
using Costs.Domain.Закупки;

using Mirivex.NHibernate;

namespace Costs.NH.Mappings
{
    using FluentNHibernate.Mapping;

    public class ПредквалификационныйОтборMap : ComponentMap<ПредквалификационныйОтбор>
    {
      
      public ПредквалификационныйОтборMap()
      {
        Map(x => x.ДатаUtc).Nullable();
        Map(x => x.Место).CustomSqlType("text").Nullable();
      }
    }
}
