/*
 * Maps a customer's payment details, with column lengths capping each account field and a required
 * reference tying every row to a Заказчик.
 */
using System.Linq.Expressions;
using Costs.Domain.Справочники;
using Mirivex.NHibernate;

namespace Costs.NH.Mappings
{
	using Costs.Domain.Справочники;
	using FluentNHibernate.Mapping;
	using Mirivex.NHibernate;

	public class ПлатежныеРеквизитыЗаказчикаMap : VersionedClassMap<ПлатежныеРеквизитыЗаказчика>
	{
		public ПлатежныеРеквизитыЗаказчикаMap()
		{
			Map(x => x.ТипЛицевогоСчета).Nullable();
			Map(x => x.БИК).Nullable().Length(9);
			Map(x => x.НомерЛицевогоСчета).Nullable().Length(30);
			Map(x => x.НомерРасчетногоСчета).Nullable().Length(20);
			Map(x => x.КорреспондентскийСчет).Nullable().Length(20);
			Map(x => x.НаименованиеКонтрагента).Nullable().Length(160);
			// Not.Nullable makes the customer foreign key required, so the database rejects
			// payment details saved without a Заказчик.
			References(x => x.Заказчик).Not.Nullable();
        }
	}
}
