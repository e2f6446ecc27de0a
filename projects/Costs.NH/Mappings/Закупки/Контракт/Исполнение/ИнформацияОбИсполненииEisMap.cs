/*
 * Maps ИнформацияОбИсполненииEis with FluentNHibernate: an application-assigned id plus plain
 * LoadId and ЗакупкаId columns.
 */
using Costs.Domain;
using FluentNHibernate.Mapping;

namespace Costs.NH.Mappings.Закупки.Контракт.Исполнение
{
  public class ИнформацияОбИсполненииEisMap : ClassMap<ИнформацияОбИсполненииEis>
  {
    public ИнформацияОбИсполненииEisMap()
    {
      Id(x => x.ИнформацияОбИсполненииId).GeneratedBy.Assigned();
      Map(x => x.LoadId);
      Map(x => x.ЗакупкаId);
    }
  }
}
