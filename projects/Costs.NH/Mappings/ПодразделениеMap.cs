/*
 * Maps Подразделение with a name that must be unique across rows and an optional many-to-one link
 * to ГлавноеПодразделение.
 */
using Costs.Domain.Справочники;
using Mirivex.NHibernate;

namespace Costs.NH.Mappings
{
	using Costs.Domain.Справочники;
	using Mirivex.NHibernate;

	public class ПодразделениеMap : VersionedClassMap<Подразделение>
	{
		public ПодразделениеMap()
		{
			Map(x => x.Название).Unique();
			References(x => x.ГлавноеПодразделение).Nullable();
		}
	}
}
