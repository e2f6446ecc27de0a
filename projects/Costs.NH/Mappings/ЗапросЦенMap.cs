/*
 * Maps the ЗапросЦен entity, with nullable text fields capped at 2000 characters and the registry
 * number capped at 19. СведенияОбОбъектеЗакупки is embedded as a component, so its text fields are
 * stored in this entity's own table.
 */
using System.Linq.Expressions;
using Costs.Domain;
using Costs.Domain.Закупки;
using FluentNHibernate.Mapping;
using NHibernate.UserTypes;
using Mirivex.NHibernate;

namespace Costs.NH.Mappings
{
    public class ЗапросЦенMap : VersionedClassMap<ЗапросЦен>
	{
		public ЗапросЦенMap()
		{
			Map(x => x.ДатаСоздания).Nullable();
			Map(x => x.RegistryNum).Nullable().Length(19);
			Map(x => x.НаименованиеОбъектаЗакупки).Nullable().Length(2000);
			Map(x => x.RequestStartDate).Nullable();
			Map(x => x.RequestEndDate).Nullable();
			Map(x => x.PurchaseStartDate).Nullable();
			Map(x => x.PurchaseEndDate).Nullable();
			Map(x => x.МестоПредоставленияЦеновойИнформации).Nullable().Length(2000);
			Map(x => x.МестоПредоставленияЦеновойИнформацииДопИнфо).Length(2000).Nullable();
			References(x => x.ОтветственноеЛицо).Nullable();
			Map(x => x.ОсновныеУсловияИсполненияКонтракта).Length(2000).Nullable();
			Map(x => x.ПорядокОплаты).Length(2000).Nullable();
			Map(x => x.РазмерОбеспеченияИсполненияКонтракта).Length(2000).Nullable();
			Map(x => x.ТребованияКГарантийномуСрокуТРУ).Length(2000).Nullable();
			Map(x => x.ТребованияКПорядкуПоставкиТРУ).Length(2000).Nullable();
			Map(x => x.ТребованияКУсловиямИсполненияКонтрактаДопИнфо).Length(2000).Nullable();
			// The component has no table of its own, so its two text fields get
			// svedeniya_-prefixed columns here. Its ОбъектыЗакупки collection still lives in a
			// child table, and an object removed from that bag is deleted.
			Component(x => x.СведенияОбОбъектеЗакупки, y =>
			{
				y.Map(x => x.ОписаниеОбъектаЗакупки).Nullable().Length(2000);
				y.Map(x => x.СведенияОпределяющиеИдентичностьИлиОднородностьТРУ).Length(2000).Nullable();
				y.HasMany(x => x.ОбъектыЗакупки).AsBag().Cascade.AllDeleteOrphan().BatchSize(10);
			}).ColumnPrefix("svedeniya_");
		}
	}
}
