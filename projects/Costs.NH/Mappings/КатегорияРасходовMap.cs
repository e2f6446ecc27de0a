/*
 * Maps expense categories, each with a name, an optional senior category and an optional ОКПД2
 * value.
 */
using Costs.Domain.Справочники;
using Mirivex.NHibernate;

namespace Costs.NH.Mappings
{
	public class КатегорияРасходовMap : VersionedClassMap<КатегорияРасходов>
	{
		public КатегорияРасходовMap()
		{
			// Because both columns use the key name Unique, name and senior category form one
			// composite constraint rather than two separate ones.
			Map(x => x.Наименование).UniqueKey("Unique");
			References(x => x.СтаршаяКатегория).UniqueKey("Unique").Nullable();
			Map(x => x.ОКПД2).Nullable();
		}
	}
}
