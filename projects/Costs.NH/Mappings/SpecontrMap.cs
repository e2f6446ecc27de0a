/*
 * Maps contract specification entities and procurement evaluation criteria to relational tables
 * through FluentNHibernate class maps, each constructor declaring columns, sizes, nullability and
 * associations when the mapping is loaded. A specification owns its producer countries and drugs
 * as cascading bags, and stores its unit of measure as an embedded component in its own table. The
 * evaluation criteria form owned trees: a non-cost criterion holds indicators, which hold
 * detailing indicators, and a cost criterion holds expense indicators. Both criterion types embed
 * the same significance component, and saving or deleting a root criterion carries through every
 * level below it.
 */
using System.Linq.Expressions;
using Costs.Domain.Контракты;
using Costs.Domain.ЛекарственныеПрепараты;
using Costs.Domain.Закупки.КритерииОценки;
using Costs.Domain.Закупки;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.Справочники;
using FluentNHibernate.Mapping;
using NHibernate.Mapping;
using NHibernate.Type;
using Mirivex.NHibernate;
using Costs.Domain;

namespace Costs.NH.Mappings
{
    public class СпецификацияКонтрактаMap : VersionedClassMap<СпецификацияКонтракта>
    {
        public СпецификацияКонтрактаMap()
        {
            Map(z => z.GUID);
            Map(z => z.PurchaseObjectSid).Nullable();
            Map(z => z.ТипОбъектаЗакупки);
            Map(z => z.PositionEisGuid).Length(40).Nullable();
            Map(z => z.ContractPositionEisOrdinalNumber).Nullable();
            Map(z => z.SID).Nullable();
            Map(z => z.ExternalSid).Length(40).Nullable();
            // Precision 29 with scale 11 leaves 18 digits before the point, so a quantity like
            // 123.45678901234 keeps all eleven fraction digits.
            Map(x => x.Количество).Nullable().Scale(11).Precision(29);
            Map(x => x.КоличествоТекстом).Nullable().Length(500);
            Map(x => x.ИспользоватьКоличествоТекстом);
            Map(x => x.ПричинаИзмененияЕдизм).Nullable();
            Map(x => x.ИнаяПричинаИзмененияЕдизм).Nullable();
            // Precision 23 with scale 11 leaves 12 integer digits, so 999999999999.5 fits but a
            // 13-digit price does not.
            Map(x => x.ЦенаЗаЕдиницу).Nullable().Scale(11).Precision(23);
            // Default only adds a column default to generated DDL; on insert NHibernate still
            // writes the property's current value.
            Map(x => x.НевозможноОпределитьКоличество).Default(false);
            // The unit of measure has no table of its own; ColumnPrefix prepends okei to each of
            // its column names so they stay distinct from the specification's other columns.
            Component(z => z.ЕдиницаИзмерения, c=>
            {
                c.Map(z => z.КодОКЕИ).Nullable();
                c.Map(z => z.Наименование).Nullable();
            }).ColumnPrefix("okei");
            Map(x => x.ОКПД).Nullable();

            // Many-to-one foreign keys; nullable, so a specification can be saved without a
            // category or division.
            References(x => x.КатегорияРасходов).Nullable();
            References(x => x.Подразделение).Nullable();
            Map(x => x.Сумма).Column("summa");
            Map(x => x.Описание).Nullable();
            Map(x => x.КлассификаторКода).Default("2");
            Map(x => x.КТРУ).Nullable();
            Map(x => x.УточнениеОКПД2).Length(20).Nullable();
            Map(x => x.НКМИ).Length(30).Nullable();
            Map(x => x.МедИзделие).Default(0);
            // Backticks make NHibernate quote the name with the dialect's quoting, so the column
            // keeps its exact case.
            Map(x=>x.СрокГодности).Nullable().Column("`Drug_SrokGodnosti`");

            // AsBag keeps an unordered collection with no index column; BatchSize(5) loads this
            // collection for up to five specifications in one query, and AllDeleteOrphan saves and
            // deletes countries with the specification and deletes any country removed from the
            // list.
            HasMany(x => x.СтраныПроизводителяТовара)
                .BatchSize(5)
                .AsBag()
                .Cascade
                .AllDeleteOrphan();
            // Drugs load in batches of up to 100 owners per query; removing a drug from the
            // collection deletes its row on flush.
            HasMany(x => x.ЛекарственныеПрепараты)
                .BatchSize(100)
                .AsBag()
                .Cascade
                .AllDeleteOrphan();
            Map(x => x.СтавкаНДС).Nullable();
            Map(x => x.Cache_ВсеСтраныИзЕаэс).Nullable();
            Map(x => x.ОбъемМожетБытьУказанВКоличественномВыражении).Column("VolumeSpecifyingMethodQf").Nullable();
            Map(x=>x.НацРежим).Nullable();
            Map(x => x.ИсключенияНацРежим).Nullable();
            Map(x => x.ИсключенияНацРежимОбоснование).Nullable().Length(2000);
            Map(x=>x.НаименованиеПеречняНацРежим).Nullable();
        }
    }

    public class СтранаПроизводителяТовараMap : VersionedClassMap<СтранаПроизводителяТовара>
    {
        public СтранаПроизводителяТовараMap()
        {
            Map(z => z.Код).Nullable();
            Map(z => z.Наименование).Nullable();
        }
    }

    /// <summary>
    /// Sid is the only column here declared non-nullable, so every payment-details row needs it
    /// while all other fields may be empty.
    /// </summary>
    public class УниверсальныеПлатежныеРеквизитыВКонтрактеMap : VersionedClassMap<УниверсальныеПлатежныеРеквизитыВКонтракте>
    {
        public УниверсальныеПлатежныеРеквизитыВКонтрактеMap()
        {
            Map(x => x.ТипЛицевогоСчета).Nullable();
            Map(x => x.НазначениеПлатежныхРеквизитов).Nullable();
            // Lengths set varchar sizes in generated schema, for example nine characters for
            // БИКБанка and twelve for ИНН.
            Map(x => x.БИКБанка).Nullable().Length(9);
            Map(x => x.НомерЛицевогоСчета).Nullable().Length(30);
            Map(x => x.НомерБанковскогоСчета).Nullable().Length(20);
            Map(x => x.КоррСчетБанка).Nullable().Length(20);
            Map(x => x.ИНН).Nullable().Length(12);
            Map(x => x.КПП).Nullable().Length(9);
            Map(x => x.СПЗ).Nullable().Length(11);
            Map(x => x.СВР).Nullable().Length(8);
            Map(x => x.СПЗОтсутствует).Nullable();
            Map(x => x.НаименованиеКонтрагента).Nullable().Length(160);
            Map(x => x.ОКТМО).Nullable().Length(11);
            Map(x => x.КБК).Nullable().Length(20);
            Map(x => x.КодПоступления).Nullable();
            Map(x => x.Sid).Not.Nullable();
        }
    }

    public class ЭтапИсполненияВКонтрактеMap : VersionedClassMap<ЭтапИсполненияВКонтракте>
    {
        public ЭтапИсполненияВКонтрактеMap()
        {
            // The table name is given explicitly, as in the maps below, so renaming the class
            // leaves its table unchanged.
            Table("EtapIspolneniyaVKontrakte");

            Map(x => x.SID).Nullable();
            Map(x => x.ExternalSid).Nullable().Length(40);
            Map(x => x.StartDate).Nullable();
            Map(x => x.EndDate).Nullable();
            Map(x => x.НаименованиеЭтапа).Nullable().Length(100);
        }
    }

    /// <summary>
    /// A component map has no table; each entity that embeds it through Component gets these three
    /// columns in its own table.
    /// </summary>
    public class ЗначениеКритерияMap : ComponentMap<ЗначениеКритерия>
    {
        public ЗначениеКритерияMap()
        {
            // Precision 5 with scale 2 caps a percentage at 999.99, which covers 100.00.
            Map(x => x.ЗначимостьКритерияВПроцентах).Nullable().Precision(5).Scale(2);
            Map(x => x.ЗначимостьКритерияВПроцентахДо25).Nullable().Precision(5).Scale(2);
            Map(x => x.ЗначимостьКритерияВПроцентахОт25).Nullable().Precision(5).Scale(2);
        }
    }

    public class ДетализирующийПоказательMap : VersionedClassMap<ДетализирующийПоказатель>
    {
        public ДетализирующийПоказательMap()
        {
            Table("NestoimostnoyPokazatelDetail");

            Map(x => x.SId).Nullable();
            Map(x => x.ЗначимостьПоказателя).Not.Nullable().Precision(5).Scale(2);
            // The text type with utf8mb4 is MySQL syntax that stores four-byte characters, and
            // ties this column to MySQL.
            Map(x => x.НаименованиеПоказателя).CustomSqlType("text character set 'utf8mb4'").Nullable();
            Map(x => x.ОпытУчастника).Nullable();
            Map(x => x.ОценкаНаличия).Nullable();
            // Non-nullable with a DDL default, so rows inserted outside NHibernate still get an
            // evaluation order.
            Map(x => x.ПорядокОценки).Not.Nullable().Default(ПорядокОценкиПоПоказателю.ВозрастанияЗначимости);
            Map(x => x.ПредельноеМаксимальноеЗначениеКритерия).Nullable().Precision(20).Scale(4);
            Map(x => x.ПредельноеМинимальноеЗначениеКритерия).Nullable().Precision(20).Scale(4);
        }
    }

    public class НестоимостнойКритерийОценкиКонкурсMap : VersionedClassMap<НестоимостнойКритерийОценкиКонкурс>
    {
        public НестоимостнойКритерийОценкиКонкурсMap()
        {
            Table("KriteriyNestoimostnoy");

            Map(x => x.КодКритерия).Not.Nullable().Default(КачественныеКритерииОценкиЗаявокУчастников.БолееВысокаяКвалификация);
            // With no mapping lambda, FluentNHibernate uses ЗначениеКритерияMap and adds its three
            // percentage columns to this table.
            Component(x => x.ЗначимостьКритерия);
            Map(x => x.ДопИнфо).CustomSqlType("text character set 'utf8mb4'").Nullable();

            // The explicit key column and constraint name replace convention-derived ones;
            // deleting a criterion deletes its indicators and, through their own cascade, their
            // detailing indicators.
            HasMany(x => x.Показатели).BatchSize(5).AsBag().Cascade.AllDeleteOrphan().KeyColumn(columnName: "KriteriyNestoimostnoyId").ForeignKeyConstraintName("FK_PokazatelNestoimost_KriteriyNestoimostnoy");
        }
    }

    public class ПоказательНестоимостногоКритерияОценкиКонкурсMap : VersionedClassMap<ПоказательНестоимостногоКритерияОценкиКонкурс>
    {
        public ПоказательНестоимостногоКритерияОценкиКонкурсMap()
        {
            Table("PokazatelNestoimost");

            Map(x => x.SId).Nullable();
            Map(x => x.ЗначимостьПоказателя).Not.Nullable().Precision(5).Scale(2);
            Map(x => x.КвалификацияУчастников).Nullable();
            Map(x => x.ХарактеристикаОбъектаЗакупки).Nullable();
            Map(x => x.ДопИнфо).CustomSqlType("text character set 'utf8mb4'").Nullable();

            // Third level of the non-cost tree; a detailing indicator removed from this list is
            // deleted on flush.
            HasMany(x => x.ДетализирующиеПоказатели).BatchSize(5).AsBag().Cascade.AllDeleteOrphan().KeyColumn("PokazatelNestoimostId").ForeignKeyConstraintName("FK_NestoimostnoyPokazatelDetail_PokazatelNestoimost");
        }
    }

    public class ПоказательКритерияОценкиРасходовMap : VersionedClassMap<ПоказательКритерияОценкиРасходов>
    {
        public ПоказательКритерияОценкиРасходовMap()
        {
            Table("PokazatelRashodov");

            Map(x => x.SId).Nullable();
            Map(x => x.ДопИнфо).CustomSqlType("text character set 'utf8mb4'").Nullable();
            Map(x => x.ЗначимостьПоказателя).Not.Nullable().Precision(5).Scale(2);
            // The name is required and stored as unbounded text, unlike the nullable ДопИнфо above
            // it.
            Map(x => x.Наименование).CustomSqlType("text character set 'utf8mb4'").Not.Nullable();
        }
    }

    public class СтоимостнойКритерийОценкиКонкурсMap : VersionedClassMap<СтоимостнойКритерийОценкиКонкурс>
    {
        public СтоимостнойКритерийОценкиКонкурсMap()
        {
            Table("KriteriyStoimostnoy");

            Map(x => x.КодКритерия).Not.Nullable().Default(ЦеновыеКритерииОценкиЗаявокУчастников.ЦенаКонтракта);
            // Uses the same component as the non-cost criterion, so both tables carry identical
            // significance columns.
            Component(x => x.ЗначимостьКритерия);
            Map(x => x.ДопИнфо).CustomSqlType("text character set 'utf8mb4'").Nullable();

            // Expense indicators are keyed by KriteriyStoimostnoyId and cascade with the cost
            // criterion the same way non-cost indicators do.
            HasMany(x => x.ПоказателиРасходов).BatchSize(5).AsBag().Cascade.AllDeleteOrphan().KeyColumn("KriteriyStoimostnoyId").ForeignKeyConstraintName("FK_PokazatelRashodov_KriteriyStoimostnoy");
        }
    }
}
