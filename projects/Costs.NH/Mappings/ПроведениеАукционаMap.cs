/*
 * Maps auction conduct as a component: local-time dates for submitting offers and for summing up
 * results, plus place and information as SQL text, all nullable.
 */
using Costs.Domain.Закупки;

using Mirivex.NHibernate;

namespace Costs.NH.Mappings
{
    using FluentNHibernate.Mapping;

    public class ПроведениеАукционаMap : ComponentMap<ПроведениеАукциона>
    {
      
      public ПроведениеАукционаMap()
      {
        Map(x => x.ДатаПодачиПредложенийLocal).Nullable();
        Map(x => x.ДатаПодведенияИтоговLocal).Nullable();
        Map(x => x.Место).CustomSqlType("text").Nullable();
        Map(x => x.ИнформацияОПроведении).CustomSqlType("text").Nullable();
      }
    }
}
