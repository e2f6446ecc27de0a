/*
 * Maps the Закупка entity to its tables with Fluent NHibernate, declaring its columns, its
 * references to other entities and its owned child collections in one constructor. Child
 * collections use the all-delete-orphan cascade, so saving or deleting a Закупка also saves or
 * deletes its attached files, notifications and activity years. Removing an item from one of these
 * bags deletes that item's row. The planning, conducting, contract, integration and ЗапросЦен
 * references also cascade, while Заказчик, СпособЗакупки and ОтветственноеЛицо are plain links.
 * The many Cache_ columns hold precomputed JSON or CSV text and are nullable.
 */
using System.Linq;
using System.Linq.Expressions;
using Costs.Domain;
using Costs.Domain.Справочники;
using Costs.Domain.Контракты;
using Costs.Domain.Закупки;
using FluentNHibernate.Mapping;
using NHibernate.UserTypes;
using Mirivex.NHibernate;

namespace Costs.NH.Mappings
{
	public class ЗакупкаMap : VersionedClassMap<Закупка>
	{
		public ЗакупкаMap()
		{
			// Activity years live in the separate ZakupkaActivity table, keyed by ZakupkaId.
			// BatchSize(5) lets NHibernate load these collections for up to five purchases in one
			// query instead of one query per purchase.
			HasMany(x => x.Cache_ГодыАктивности).Table("ZakupkaActivity").ForeignKeyConstraintName("FKZakupkaActivity").AsBag().KeyColumn("ZakupkaId").Cascade.AllDeleteOrphan().BatchSize(5);
            References(x => x.Заказчик);
			Map(x => x.ЗакупкаОтменена);
			References(x => x.СпособЗакупки).Nullable();
			References(x => x.ОтветственноеЛицо).Nullable();
            HasMany(x => x.ПрикрепленныеФайлы).AsBag().ForeignKeyConstraintName("FK_Fayl_Zakupka").Cascade.AllDeleteOrphan().BatchSize(10);
            HasMany(x => x.ПользовательскиеУведомления).AsBag().ForeignKeyConstraintName("FK_Notif_Zakupka").Cascade.AllDeleteOrphan().BatchSize(5);
			Map(x => x.CacheAlgorithmVersion).Nullable();
			Map(x => x.Cache_СтранаПроизводителя).Nullable();
			// The not-null column gets a schema default of 0, so an insert that omits the column
			// still meets the constraint. МноголотоваяЗакупка and ModificationSource use the same
			// default.
			Map(x => x.ИсточникДанных).Not.Nullable().Default("0");
			Map(x => x.Cache_ПланОплатыЗакупкиJson).Nullable();
			Map(x => x.Cache_ПланОплатыКонтрактаJson).Nullable();
			Map(x => x.Cache_ОплатыПоДатеОплатыJson).Nullable();
            Map(x => x.Cache_ПереплатыПоДатеJson).Nullable();
            Map(x => x.Cache_ВозвратыПоДатеJson).Nullable();
            Map(x => x.Cache_Антидемпинг).Nullable();
            Map(x => x.Cache_СпецификацииCsv).Nullable();
            Map(x => x.Cache_ВидыРасходовCsv).Nullable();
            Map(x => x.Cache_ИсточникиФинансированияCsv).Nullable();
            Map(x => x.Cache_КатегорияРасходовCsv).Nullable();
            Map(x => x.Cache_КбкCsv).Nullable();
            Map(x => x.Cache_ПодразделенияCsv).Nullable();
            Map(x => x.Cache_СтатьяCsv).Nullable();
            Map(x => x.Cache_ДатаПубликацииГод).Nullable();
            Map(x => x.Cache_ИсполнениеЗавершено).Nullable();
            Map(x => x.Cache_ПрямойДоговорИлиМалыйОбъемПо223ФЗ).Nullable();
			Map(x => x.Cache_МестаПоставкиCsv).Nullable();
			Map(x => x.Cache_МестаПоставкиГарCsv).Nullable();
			Map(x => x.Cache_КодыКладрCsv).Nullable();
			HasMany(x => x.КэшированныеУведомления).AsBag().ForeignKeyConstraintName("FK_cached_notification_Zakupka").Cascade.AllDeleteOrphan().BatchSize(5);
			// Cascade.All without orphan deletion means the referenced record is saved and deleted
			// together with the purchase. Setting the reference to null only clears the link and
			// leaves the old record in place.
			References(x => x.ExplicitSpecifiedПланированиеЗакупки).Cascade.All().Nullable();
			References(x => x.ExplicitSpecifiedПроведениеЗакупки).Cascade.All().Nullable();
			References(x => x.Контракт).Cascade.All().Nullable();
			References(x => x.ИнформацияОбИнтеграцииСООС).Cascade.All().Nullable();
			Map(x => x.ОснованиеЗаключенияКонтрактаЕП).Nullable();
			Map(x => x.МноголотоваяЗакупка).Not.Nullable().Default("0");
			Map(x => x.НомерЛота).Nullable();
			Map(x => x.НомерТиповогоКонтракта).Nullable();
			Map(x => x.EntityCreationUtc).Nullable();
			Map(x => x.EntityModificationUtc).Nullable();
			Map(x => x.ModificationSource).Default("0");
			// ForeignKey only names the constraint on this reference column. The ЗапросЦен entity
			// and its objects are mapped by their own maps and are saved and deleted with the
			// purchase through the cascade.
			References(x => x.ЗапросЦен).ForeignKey("FK_ZaprosCen_Zakupka").Cascade.All().Nullable();
		}
	}
}
