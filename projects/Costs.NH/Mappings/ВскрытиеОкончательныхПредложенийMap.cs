/*
 * Maps the final-proposals opening as an embedded component: a nullable UTC date, plus place and
 * opening information stored as nullable SQL text columns.
 */
using Costs.Domain.Закупки;

using Mirivex.NHibernate;

namespace Costs.NH.Mappings
{
    using FluentNHibernate.Mapping;

    public class ВскрытиеОкончательныхПредложенийMap : ComponentMap<ВскрытиеОкончательныхПредложений>
    {
      
      public ВскрытиеОкончательныхПредложенийMap()
      {
        Map(x => x.ДатаUtc).Nullable();
        Map(x => x.Место).CustomSqlType("text").Nullable();
        Map(x => x.ИнформацияОВскрытии).CustomSqlType("text").Nullable();
      }
    }
}
