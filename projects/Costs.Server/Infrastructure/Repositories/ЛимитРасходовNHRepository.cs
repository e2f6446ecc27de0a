/*
 * Repository for ЛимитРасходов that loads limits filtered by customer and year, in two overloads.
 * Both overloads first call CacheDependencies, which loads every Статья, ИсточникФинансирования
 * and КБК into the same session. GetDependencies reports nothing for a limit.
 */
using System.Linq.Expressions;
using Costs.Domain;
using Costs.Domain.Лимиты;
using NHibernate;
using Mirivex.Domain;
using Mirivex.NHibernate;
using Costs.Domain.Interfaces;
using System.Collections.Generic;
using System.Linq;

namespace Costs.Infrastructure.Repositories
{
	public class ЛимитРасходовNHRepository 
		: NHRepository< ЛимитРасходов >
		, IЛимитРасходовRepository
	{


		public IList<ЛимитРасходов> GetAll(IUnitOfWork uow, Заказчик заказчик, int? год)
		{
			CacheDependencies(uow);
			
			// A null argument turns off its condition. With заказчик null and a year given, only
			// the year is checked.
			return NHQuery.Query<ЛимитРасходов>( uow)
					.Where( x=> (заказчик == null || x.Заказчик == заказчик) && (год == null || x.Год == год) )
					.ToList();
		}

		/// <summary>
		/// The loaded lists are thrown away; only the loading into the session matters.
		/// </summary>
		private void CacheDependencies( IUnitOfWork uow )
		{
			NHQuery.Query<Статья>( uow ).ToList();
			NHQuery.Query<ИсточникФинансирования>( uow ).ToList();
			NHQuery.Query<КБК>( uow ).ToList();
		}
		
		

		public IList<ЛимитРасходов> GetAll(IUnitOfWork uow, АналитикаГодЗаказчикFilter filter)
		{
			CacheDependencies(uow);

			// Conditions are added only for filter fields that are not null, so an empty filter
			// returns every limit.
			var query = QueryOver<ЛимитРасходов>(uow);
			if (filter.Year != null)
				query = query.Where(x => x.Год == filter.Year);
			if (filter.CustomerId != null)
				query = query.Where(x => x.Заказчик.Id == filter.CustomerId);
			
			return query.List();

		}
		
		#region Dependencies
		
		public override IEnumerable<DependencyChain> GetDependencies(IUnitOfWork uow, ЛимитРасходов entity)
		{
			return Enumerable.Empty<DependencyChain>();
		}
		


		#endregion
		
		
	}
}
