/*
 * Repository for ПлатежныеРеквизиты that adds nothing to the generic NHibernate base.
 */
using Costs.Domain;
using Mirivex.NHibernate;

namespace Costs.Infrastructure.Repositories
{
	public class ПлатежныеРеквизитыNHRepository : Mirivex.NHibernate.NHRepository<Costs.Domain.Справочники.ПлатежныеРеквизиты>
	{


	}
}
