/*
 * Maps ОрганизаторТоргов onto a versioned table in which all four mapped properties may be null.
 */
using Costs.Domain;
using Mirivex.NHibernate;

namespace Costs.NH.Mappings
{
	public class ОрганизаторТорговMap : VersionedClassMap<ОрганизаторТоргов>
	{
		public ОрганизаторТорговMap()
		{
			Map(x => x.Наименование).Nullable();
			Map(x => x.ИНН).Nullable();
			Map(x => x.КПП).Nullable();
			Map(x => x.РеестровыйНомерВСПЗ).Nullable();
		}
	}
}
