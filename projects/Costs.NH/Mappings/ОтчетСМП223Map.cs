/*
 * Maps ОтчетСМП223 with its year, a customer foreign key and a JSON state string.
 */
using Costs.Domain.Справочники;
using Costs.Domain;
using Mirivex.NHibernate;

namespace Costs.NH.Mappings
{
	public class ОтчетСМП223Map : VersionedClassMap<ОтчетСМП223>
	{
		public ОтчетСМП223Map()
		{
			Map(x => x.Год);
			References(x => x.Заказчик);
			Map(x => x.FormDataManagerInternalStateJson);
		}
	}
}
