/*
 * Repository for КБК records that finds items by code and overrides GetDependencies to report what
 * still refers to a given КБК. GetDependencies joins the results of three queries, all run in the
 * session of the given unit of work. The first finds notice payment plans reached from Закупка
 * through ExplicitSpecifiedПланированиеЗакупки. The second finds contract payment plans reached
 * through Контракт. The third finds ЛимитРасходов rows that point at the record. Each match
 * becomes one labelled DependencyChain.
 */
using System.Collections.Generic;
using System.Linq;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.ПланыОплат;
using Costs.Domain.Лимиты;
using Mirivex.Domain;
using Mirivex.NHibernate;
using NHibernate.Transform;

namespace Costs.Infrastructure.Repositories {
	public class КБКNHRepository : Mirivex.NHibernate.NHRepository< Costs.Domain.КБК >, IКБКRepository {
		/// <summary>
		/// All three queries run as soon as this method is called, because each helper returns a
		/// filled list. Concat only joins the lists, keeping the order notice plans, contract
		/// plans, limits.
		/// </summary>
		public override IEnumerable<DependencyChain> GetDependencies(IUnitOfWork uow, КБК entity) {
			return
					GetDependencyChain_ПланыОплатыИзвещения(uow, entity)
						.Concat(GetDependencyChain_ПланыОплатыКонтракта(uow, entity))
						.Concat(GetDependencyChain_Лимиты(uow, entity))
					;
		}

		//
		// план оплаты извещения
		//
		public IList<DependencyChain> GetDependencyChain_ПланыОплатыИзвещения(IUnitOfWork uow, КБК entity)
		{
			// This null local only serves as an alias for the joined plan, so the Where can refer
			// to it. QueryOver reads the expression, not the value.
			ПланОплатыЗакупки планОплаты = null;
			// PassThroughResultTransformer makes each result row an object[]. One chain is built
			// per row, so a Закупка with two plans under this КБК yields two chains.
			return
				NHQuery.GetSession(uow).QueryOver<Закупка>()
					.JoinQueryOver(x => x.ExplicitSpecifiedПланированиеЗакупки)
					.JoinQueryOver(x => x.ExplicitSpecifiedПланыОплаты, () => планОплаты)
					.Where(() => планОплаты.КБК == entity)
					.TransformUsing(new PassThroughResultTransformer())
					.List<object[]>()
					.Select( entities => new DependencyChain("План оплаты извещения")
						.AddRange(
							entities,
							OriginalTypeProvider,
							typeof(Закупка), typeof(ПланОплатыЗакупки)
							)
					)
					.ToList();
		}
		
		//
		// план оплаты контракта
		//
		public IList<DependencyChain> GetDependencyChain_ПланыОплатыКонтракта(IUnitOfWork uow, КБК entity)
		{
			// This is the same alias trick as for notice plans. Here the join path runs through
			// Контракт to its ExplicitSpecifiedПланОплаты.
			ПланОплатыКонтракта планОплаты = null;
			return
				NHQuery.GetSession(uow).QueryOver<Закупка>()
					.JoinQueryOver(x => x.Контракт)
					.JoinQueryOver(x => x.ExplicitSpecifiedПланОплаты, () => планОплаты)
					.Where(() => планОплаты.КБК == entity)
					.TransformUsing(new PassThroughResultTransformer())
					.List<object[]>()
					.Select( entities => new DependencyChain("План оплаты контракта")
						.AddRange(
							entities,
							OriginalTypeProvider,
							typeof(Закупка), typeof(ПланОплатыКонтракта)
							)
					)
					.ToList();
		}

		//
		// Лимиты
		//
		public IList<DependencyChain> GetDependencyChain_Лимиты(IUnitOfWork uow, КБК entity)
		{
			// The first ToList runs the query, so the chains are built in memory, one per matching
			// limit.
			return
				NHQuery.Query<ЛимитРасходов>(uow)
					.Where( x => x.КБК == entity )
					.ToList()
					.Select( лимит => new DependencyChain("Лимиты")
						.Add( лимит, OriginalTypeProvider)
					)
					.ToList();
		}
		
		/// <summary>
		/// Returns every КБК whose Код matches exactly, so several items can share a code. An
		/// unknown code gives an empty list.
		/// </summary>
		public IList<КБК> FindItemsByCode(IUnitOfWork uow, string code)
		{
			return NHQuery.Query<КБК>( uow )
				.Where(x => x.Код == code)
				.ToList();
		}
	}
}
