/*
 * Maps ПланЗакупокEISData with its content, version, year, customer number and load date.
 */
using Costs.Domain;
using Mirivex.NHibernate;

namespace Costs.NH.Mappings
{
	using Costs.Domain;
	using Mirivex.NHibernate;

	internal class ПланЗакупокEISDataMap : VersionedClassMap<ПланЗакупокEISData>
	{
		
		public ПланЗакупокEISDataMap()
		{
			Map(x => x.Content);
			Map(x => x.Версия);
			Map(x => x.Год);
			Map(x => x.РеестровыйНомерЗаказчика);
			// The unique constraint lets the database keep only one row per РеестровыйНомерПЗ and
			// reject a second with the same number.
			Map(x => x.РеестровыйНомерПЗ).Unique();
			Map(x => x.ДатаЗагрузки);
		}
	}
}
