/*
 * Maps НпаПоСтатье14ДляИзвещения with a code, an optional note and an exceptions flag with an
 * optional reason.
 */
using System.Linq.Expressions;
using Costs.Domain.Справочники;
using Costs.Domain.НпаПоСтатье14;
using Mirivex.NHibernate;

namespace Costs.NH.Mappings
{
	using Costs.Domain.Справочники;
	using Costs.Domain.НпаПоСтатье14;
	using FluentNHibernate.Mapping;
	using Mirivex.NHibernate;

	public class НпаПоСтатье14ДляИзвещенияMap : VersionedClassMap<НпаПоСтатье14ДляИзвещения>
	{
		public НпаПоСтатье14ДляИзвещенияMap()
		{
			Map(x => x.КодНПА);
			Map(x => x.Примечание).Nullable();
			// Schema generation gives this column a default of false, so rows inserted without it
			// read as false.
			Map(x => x.ДопускаютсяИсключения).Default(false);
			Map(x => x.ПричинаДопускаИсключений).Nullable();
		}
	}
}
