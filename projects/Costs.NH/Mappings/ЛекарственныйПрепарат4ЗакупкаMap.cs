/*
 * Maps the purchase drug entity: the shared helper maps the common drug columns, then this map
 * adds the purchase-specific quantity columns.
 */
using Costs.Domain.ЛекарственныеПрепараты;
using Mirivex.NHibernate;

namespace Costs.NH.Mappings
{
	public class ЛекарственныйПрепарат4ЗакупкаMap : VersionedClassMap<ЛекарственныйПрепарат4Закупка>
	{
		public ЛекарственныйПрепарат4ЗакупкаMap()
		{
			ЛекарственныйПрепаратMapHelper.Map(this);
			Map(x => x.SumaryPackagingQuantity).Nullable();
			// Precision 29 with scale 11 allows 18 integer digits, while the multiplicity factor's
			// precision 21 with scale 5 allows 16.
			Map(x => x.Количество).Nullable().Precision(29).Scale(11);
			Map(x => x.КоэффициентКратности).Nullable().Precision(21).Scale(5);
		}
	}
}
