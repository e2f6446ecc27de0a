/*
 * Maps the additional-variant purchase drug entity with the same helper call and the same three
 * extra columns, precisions and scales as the main purchase drug map.
 */
using Costs.Domain.ЛекарственныеПрепараты;
using Mirivex.NHibernate;

namespace Costs.NH.Mappings
{
	public class ЛекарственныйПрепарат4ЗакупкаДопВариантMap : VersionedClassMap<ЛекарственныйПрепарат4ЗакупкаДопВариант>
	{
		public ЛекарственныйПрепарат4ЗакупкаДопВариантMap()
		{
			ЛекарственныйПрепаратMapHelper.Map(this);
			Map(x => x.SumaryPackagingQuantity).Nullable();
			Map(x => x.Количество).Nullable().Precision(29).Scale(11);
			Map(x => x.КоэффициентКратности).Nullable().Precision(21).Scale(5);
		}
	}
}
