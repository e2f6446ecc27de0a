/*
 * Maps the funding-source entity, putting a unique constraint on its name and leaving the budget
 * kind nullable.
 */
using Costs.Domain;
using Mirivex.NHibernate;

namespace Costs.NH.Mappings
{
	public class ИсточникФинансированияMap : VersionedClassMap<ИсточникФинансирования>
	{
		public ИсточникФинансированияMap()
			: base()
		{
			Map(x => x.Наименование).Unique();
			Map(x => x.ВидБюджета).Nullable();
		}
	}
}
