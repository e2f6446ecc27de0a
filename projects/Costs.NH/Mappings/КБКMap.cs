/*
 * Maps the КБК entity's code, type and name columns, with only the name marked nullable.
 */
using Costs.Domain;
using Mirivex.NHibernate;

namespace Costs.NH.Mappings
{
	public class КБКMap : VersionedClassMap<КБК>
	{
		public КБКMap()
		{
			Map(x => x.Код);
			Map(x => x.ТипКБК);
			Map(x => x.Название).Nullable();
		}
	}
}
