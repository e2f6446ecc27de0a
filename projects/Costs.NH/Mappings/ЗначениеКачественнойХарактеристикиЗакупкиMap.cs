/*
 * Maps the quality-characteristic value entity through the versioned class map, keeping its
 * description in an optional QualityDescription column.
 */
using Costs.Domain.Характеристики;
using Mirivex.NHibernate;

namespace Costs.NH.Mappings
{
	public class ЗначениеКачественнойХарактеристикиЗакупкиMap : VersionedClassMap<ЗначениеКачественнойХарактеристикиЗакупки>
	{
		public ЗначениеКачественнойХарактеристикиЗакупкиMap()
		{
			Map(x => x.ОписаниеКачественнойХарактеристики).Nullable().Column("QualityDescription");
		}
	}
}
