/*
 * Fluent NHibernate mappings for five contract-related entity types, each class mapping its
 * properties to columns independently of the others. They set nullability, string lengths, decimal
 * precision and scale, custom SQL types, table and column names, second-level caching and one
 * cascading child collection. The custom types use MySQL syntax such as utf8mb4 character sets.
 */
using Costs.Domain.Контракты;
using Costs.Domain.Контракты.Исполнение;
using FluentNHibernate.Mapping;
using Mirivex.NHibernate;

namespace Costs.NH.Mappings
{
	#region ContractsMapping

	/// <summary>
	/// This constructor declares neither an Id nor a Table, so both are left to the
	/// VersionedClassMap base or to conventions.
	/// </summary>
	public class РасторжениеMap : VersionedClassMap<Расторжение>
	{
		public РасторжениеMap()
		{
			Map(x => x.ФактическиОплаченоЗаказчиком).Nullable();
			Map(x => x.ДатаРасторженияКонтракта);
			Map(x => x.ПричинаРасторженияКонтрактаДопТекст).Nullable();
			Map(x => x.ПричинаРасторженияКонтрактаCode);
			Map(x => x.ПричинаРасторженияКонтрактаДокументCode);
			Map(x => x.ДатаДокумента);
			Map(x => x.НомерДокумента).Nullable();
			Map(x => x.ДатаРешения).Nullable();

			// BatchSize(5) loads the Файлы collections of up to five Расторжение instances in one
			// query. AsBag keeps no order and allows duplicates. AllDeleteOrphan cascades saves
			// and deletes, and deletes a file once it is removed from the collection.
			HasMany(z => z.Файлы).BatchSize(5).AsBag().Cascade.AllDeleteOrphan();
		}
	}
	
	public class СписаниеНеустойкиMap : VersionedClassMap<СписаниеНеустойки>
	{
		public СписаниеНеустойкиMap()
		{
			Map(z => z.ДатаДокумента).Nullable();
			Map(z => z.ДатаСписания).Nullable();
			Map(z => z.НомерДокумента).Nullable().Length(100);
			Map(z => z.ОснованиеСписания).Nullable();
			// Precision 19 with scale 2 leaves 17 digits before the decimal point. Default("0")
			// only affects the column default in the generated schema.
			Map(z => z.Сумма).Scale(2).Precision(19).Default("0");
		}
	}

	public class СуммаУменьшенияНаНалогMap : ClassMap<СуммаУменьшенияНаНалог>
	{
		public СуммаУменьшенияНаНалогMap()
		{
			Table("AmountsReducedByTax");
			// A read-write second-level cache strategy, which only takes effect if a cache
			// provider is configured.
			Cache.ReadWrite();
			Id(x => x.Id);
			Map(x => x.Налог).Not.Nullable();
			// The custom type makes the column MySQL text in utf8mb4, so four-byte Unicode
			// characters can be stored.
			Map(x => x.ДругиеНалогиИВзносы).Nullable().Column("OtherNalog").Length(1000).CustomSqlType("text character set 'utf8mb4'");
			// Precision 22 with scale 2 allows 20 integer digits.
			Map(x => x.Сумма).Not.Nullable().Precision(22).Scale(2);
		}
	}

	public class СуммаУменьшенияНаНеустойкуMap : ClassMap<СуммаУменьшенияНаНеустойку>
	{
		public СуммаУменьшенияНаНеустойкуMap()
		{
			Table("AmountsReducedByPenalty");
			Cache.ReadWrite();
			Id(x => x.Id);
			Map(x => x.НомерДокументаТребованияЗаказчика).Column("DocNum").Nullable().Length(100).CustomSqlType("varchar(100) character set 'utf8mb4'");
			// The SQL type Date keeps only the calendar date, so any time part of the value is not
			// stored.
			Map(x => x.ДатаДокументаТребованияЗаказчика).CustomSqlType("Date").Column("DocDate").Not.Nullable();
			Map(x => x.НаименованиеДокументаТребованияЗаказчика).Column("DocName").Nullable().Length(1000).CustomSqlType("text character set 'utf8mb4'");
			Map(x => x.Сумма).Not.Nullable().Precision(22).Scale(2);
			Map(x => x.ТипВзыскания).Not.Nullable();
		}
	}

	/// <summary>
	/// A flat row of precomputed contract figures, dates and supplier details, all nullable apart
	/// from Id.
	/// </summary>
	public class КонтрактCacheMap : ClassMap<КонтрактCache>
	{
		public КонтрактCacheMap()
		{
			Id(x => x.Id);

			Map(x => x.СтатусИсполнения).Nullable();
			// Precision 23 with scale 2 allows 21 integer digits for each money column using this
			// pair.
			Map(x => x.ЭкономияПриРасторжении).Scale(2).Precision(23).Nullable();
			Map(x => x.ПланОплатыСумма).Nullable();
			Map(x => x.ПланОплатыСуммаНацПроект).Nullable();
			Map(x => x.ПланОплатыЦелеваяСтатьяНацПроектCsv).Length(2000).Nullable();
			Map(x => x.КонецПервогоЭтапаИсполнения).Nullable();
			Map(x => x.СпецификацииСумма).Scale(2).Precision(23).Nullable();
			Map(x => x.ПоставленоНаСумму).Scale(2).Precision(23).Nullable();
			Map(x => x.ПериодИсполненияНачалоДействия).Nullable();
			Map(x => x.ПериодИсполненияОкончаниеДействия).Nullable();
			Map(x => x.ДатаРасторжения).Nullable();
			Map(x => x.ДатаПолнойОплаты).Nullable();
			Map(x => x.ДатаПоследнейПоставки).Nullable();
			Map(x => x.ДатаПоследнейОплаты).Nullable();
			Map(x => x.ДатаПоследнегоДопСоглашения).Nullable();
			Map(x => x.ЗначениеНДСВРублях).Scale(2).Precision(23).Nullable();
			Map(x => x.СуммаПоИтогуРасторжения).Scale(2).Precision(23).Nullable();
			Map(x => x.ОплаченнаяСумма).Scale(2).Precision(23).Nullable();
			Map(x => x.СуммаВозвратов).Scale(2).Precision(23).Nullable();

			// With no Length given, NHibernate uses its default string length of 255 for this
			// column.
			Map(x => x.ОкпдКтруCsv).Nullable();

			Map(x => x.ПричинаРасторженияКонтрактаCode).Length(4).Nullable();
			Map(x => x.ПричинаРасторженияКонтрактаДоп).Length(2000).Nullable();

			// These JSON strings are capped at 200 characters in the generated schema.
			Map(x => x.СуммыНачисленнойНеустойкиПоГодамJson).Nullable().Length(200);
			Map(x => x.ПоставленоНаСуммуВвыбранномГодуJson).Nullable().Length(200);
			Map(x => x.ОплаченннаяНеустойкаПоДатеJson).Nullable().Length(200);
			Map(x => x.СписаннаяНеустойкаПоДатеJson).Nullable().Length(200);

			Map(x => x.ЭтапыКонтракта).Nullable();
			Map(x => x.СодержитМедИзделие).Nullable();
			Map(x => x.СодержитЛП).Nullable();
			Map(x => x.НомерЛицевогоСчетаЗаказчика).Nullable().Length(30);

			//Информация о Поставщике
			Map(x => x.Поставщики_ТипПоставщика).Length(100).Nullable();
			Map(x => x.Поставщики_Руководитель).Nullable();
			Map(x => x.Поставщики_Юр_адрес).Nullable();
			Map(x => x.Поставщики_Факт_адрес).Nullable();
			Map(x => x.Поставщики_ОргПравоваяФормаКод).Length(11).Nullable();
			Map(x => x.Поставщики_Title).Nullable();
			Map(x => x.Поставщики_КраткоеНаименование).Nullable();
			Map(x => x.Поставщики_КПП).Length(31).Nullable();
			Map(x => x.Поставщики_ИНН).Length(31).Nullable();
			Map(x => x.Поставщики_СтатусныеСвойства).Length(99).Nullable();
			// Supplier columns without a Length, such as Email and Телефон, also fall back to the
			// default string length.
			Map(x => x.Поставщики_Email).Nullable();
			Map(x => x.Поставщики_Телефон).Nullable();
		}
	}
	#endregion
}
