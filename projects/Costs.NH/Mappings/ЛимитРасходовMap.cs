/*
 * Maps ЛимитРасходов for NHibernate: the year, the customer and four optional references together
 * form one composite unique key, and the twelve monthly amounts are stored as columns of the same
 * row through the MonthlyAmount component.
 */
using System;
using System.Linq.Expressions;
using Costs.Domain.Контракты;
using Costs.Domain.Лимиты;
using Costs.Domain.Справочники;
using FluentNHibernate.Mapping;
using Mirivex.NHibernate;

namespace Costs.NH.Mappings
{
	public class ЛимитРасходовMap : VersionedClassMap<ЛимитРасходов>
	{
		/// <summary>
		/// Shared key name: each UniqueKey call that passes it joins one composite unique
		/// constraint, so changing the name on a single line would split that constraint.
		/// </summary>
		const string _LimitSrezUnique = "srez";

		public ЛимитРасходовMap()
		{
			Map(x => x.Год).UniqueKey(_LimitSrezUnique);
			References(x => x.Заказчик).UniqueKey(_LimitSrezUnique);
			References(x => x.Подразделение).Nullable().ForeignKey("FK_LimitRashodov_Podrazdelenie").UniqueKey(_LimitSrezUnique);
			References(x => x.ИсточникФинансирования).Nullable().ForeignKey("FK_limitrashodov_istochnikfinansirovaniya").UniqueKey(_LimitSrezUnique);
			References(x => x.КБК).Nullable().ForeignKey("FK_LimitRashodov_KBK").UniqueKey(_LimitSrezUnique);
			References(x => x.Статья).Nullable().ForeignKey("FK_LimitRashodov_Statya").UniqueKey(_LimitSrezUnique);
			Component(x => x.MonthlyAmount, m =>
			{
				m.Map(x => x.Month1);
				m.Map(x => x.Month2);
				m.Map(x => x.Month3);
				m.Map(x => x.Month4);
				m.Map(x => x.Month5);
				m.Map(x => x.Month6);
				m.Map(x => x.Month7);
				m.Map(x => x.Month8);
				m.Map(x => x.Month9);
				m.Map(x => x.Month10);
				m.Map(x => x.Month11);
				m.Map(x => x.Month12);
			});
		}
	}
}
