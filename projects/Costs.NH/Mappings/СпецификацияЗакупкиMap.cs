/*
 * Maps a procurement specification line: national-regime and trademark fields, classification
 * codes, amount, quantity and unit price, descriptive text, department and expense category
 * references, and two embedded components, one for the unit of measure and one for drug data with
 * its own references and collection. The characteristics collection is owned by the specification,
 * so its rows are saved and deleted with it.
 */
using FluentNHibernate;
using FluentNHibernate.Mapping;
using Costs.Domain;
using Costs.Domain.Закупки;
using FluentNHibernate.Visitors;
using Mirivex.NHibernate;

namespace Costs.NH.Mappings
{
	public class СпецификацияЗакупкиMap : VersionedClassMap<СпецификацияЗакупки>
	{
		public СпецификацияЗакупкиMap()
		{
			Map(x => x.НацРежим)
				.Nullable();

			Map(x => x.ПредустановленоПО)
				.Nullable();

			Map(x => x.ИсключенияНацРежим)
				.Nullable();

            Map(x => x.ИсключенияНацРежимОбоснование)
                .Nullable()
                .Length(2000);

            Map(x => x.НаименованиеПеречняНацРежим)
				.Nullable();

			// The three trademark properties are stored under English column names instead of the
			// default names taken from the properties.
			Map(x => x.ТоварныйЗнак_ТоварныйЗнак)
				.Length(500)
				.Nullable()
				.Column("trademark");

			Map(x => x.ТоварныйЗнак_ДопускаетсяПоставкаЭквивалента)
				.Column("isEquivalentDeliveryAllowed");

			Map(x => x.ТоварныйЗнак_ЗнакиОбслуживания)
				.Length(500)
				.Nullable()
				.Column("serviceMarks");


			Map(z => z.SID).Nullable();
			Map(z => z.ExternalSid).Nullable();
			Map(z => z.ТипОбъектаЗакупки);
			Map(x => x.ОКПД)
				.Nullable();

			Map(x => x.УточнениеОКПД2).Length(12).Nullable();

			Map(x => x.Сумма, "summa");

            // Precision 29 with scale 11 leaves 18 digits before the decimal point; for the unit
            // price below, 23 and 11 leave 12.
            Map(x => x.Количество)
                .Nullable().Scale(11).Precision(29);

			Map(x => x.КоличествоТекстом)
				.Nullable();

			Map(x => x.ИспользоватьКоличествоТекстом);

			Map(x => x.ЦенаЗаЕдиницу)
				.Nullable().Scale(11).Precision(23);

			// Default sets the column default in the generated schema.
			Map(x => x.НевозможноОпределитьКоличество)
				.Default(false);

			Map(x => x.Описание)
				.Nullable();

			Map(x => x.МинимальныеТребования)
				.Nullable();

            Map(x => x.Order);

            Map(x=>x.ОбоснованиеТекстовыхХарактеристик).Nullable();
            Map(x => x.КТРУ)
                .Nullable();

            Map(x => x.НКМИ).Length(30).Nullable();

            Map(x => x.МедИзделие)
                .Default(0);

            Map(x => x.КлассификаторКода);

            References(x => x.Подразделение)
				.Nullable();

			// The unit-of-measure fields live in this table, with their column names prefixed by
			// okei.
			Component(z => z.ЕдиницаИзмерения, c =>
				{
				    c.Map(z => z.КодОКЕИ).Nullable();
					c.Map(z => z.Наименование).Nullable();
				}
			).ColumnPrefix("okei");

			References(x => x.КатегорияРасходов)
				.Nullable();
            
			//Лекарственный препарат
			Component(z => z.ЛекарственныйПрепаратContainer, c =>
                {
                    // Cascade.All on these many-to-one references saves, updates and deletes the
                    // referenced drug and interchangeability group together with the
                    // specification.
                    c.References(z => z.ЛекарственныйПрепарат)
                        .Nullable()
                        .Cascade.All()
                        .ForeignKey("FK_LPContainer4Zak_LP4Zak");
                    // Removing a variant from this bag deletes its row because of AllDeleteOrphan.
                    c.HasMany(z => z.ДополнительныеВариантыПоставки)
                        .AsBag()
                        .Cascade.AllDeleteOrphan()
                        .ForeignKeyConstraintName("FK_LekarstvenniyPreparat4ZakDopVariant2Container");

                    c.References(z => z.ГруппаВзаимозаменяемости)
                        .Nullable()
                        .Cascade.All()
                        .ForeignKey("FK_LPContainer4Zak_GruppaVzaimozamenyaemosti");
                    c.Map(z => z.ОбоснованиеСведенийОбУпаковке).Nullable();
                    c.Map(z => z.НеобходимоУказатьСведенияОбУпаковке);

                }).ColumnPrefix("drug_");


            // Characteristics are fetched for up to ten specifications per batch.
            HasMany(x => x.Характеристики).BatchSize(10).ForeignKeyConstraintName("FK_harakteristika_specifikaciyazakupki").AsBag().Cascade.AllDeleteOrphan();
        }
	}
}
