/*
 * Maps ОтчетСМП by year and customer, with optional manually entered values stored under explicit
 * column names.
 */
using Costs.Domain.Справочники;
using Costs.Domain;
using Mirivex.NHibernate;

namespace Costs.NH.Mappings
{
	public class ОтчетСМПMap : VersionedClassMap<ОтчетСМП>
	{
		public ОтчетСМПMap()
		{
			Map(x => x.Год);
			References(x => x.Заказчик);
			Map(x => x.МалыйОбъемВручнуюValue).Nullable().Column("SummaOplat_2_3");
			// Precision 20 with scale 2 allows up to 18 integer digits and two decimal places.
			Map(x => x.СгозВручнуюValue).Nullable().Column("Sgoz").Precision(20).Scale(2);
			Map(x => x.SettingsJson).Nullable().Column("SettingsJson").Length(2000);
		}
	}
}
