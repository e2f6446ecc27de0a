/*
 * Maps the Контракт entity to its table with FluentNHibernate. Most scalar properties map straight
 * to columns; some get explicit column names, not-null constraints with schema defaults, lengths
 * or an index. The child collections are mapped as bags that are batch-fetched and fully cascaded.
 * Two value components are stored as columns of the same table, and КонтрактCache is a cascaded
 * many-to-one reference.
 */
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Costs.Domain.ПланыОплат;
using FluentNHibernate.Mapping;
using MoreLinq;
using Mirivex.NHibernate;
using System;
using System.Linq;

namespace Costs.NH.Mappings
{
    /// <inheritdoc />
    public class КонтрактMap : VersionedClassMap<Контракт>
    {
        public КонтрактMap()
        {
            Map(x => x.ТипКазначейскогоСопровождения).Nullable().Column("TypKaznSopr");
            // Default writes the column default into generated DDL, so a row inserted without this
            // not-null column still gets 0. The same pattern repeats on the other Not.Nullable
            // flags below.
            Map(x => x.БанковскоеСопровождение).Not.Nullable().Column("BankSopr").Default("0");
            Map(x => x.НомерДоговора).Nullable();
            Map(x => x.ИсточникДанных).Not.Nullable().Default("0");
            Map(x => x.ВнутреннийНомер).Nullable();
            Map(x => x.ДатаПубликации).Nullable();
            // Adds a named index on this column to the generated schema. No Nullable call is made
            // here, so nullability is left to conventions.
            Map(x => x.ДатаЗаключения).Index("Kontrakt_DataZaklucheniya");
            Map(x => x.Примечания).Nullable();
            Map(x => x.ИКЗДляПрямогоДоговора).Nullable();
            Map(x => x.НевозможноОпределитьКоличество).Not.Nullable().Default("0");
            Map(x => x.ЯвноУказаннаяНачальнаяСуммаДоговора).Nullable();
            Map(x => x.ЗакрытНаСайтеГосЗакупок);
            Map(x => x.СуммыБудутУменьшеныНаРазмерНалогов).Not.Nullable().Default("0");
            Map(x => x.УдержаниеНеустоек).Not.Nullable().Default("0");
            Map(x => x.ОдностороннийОтказ).Not.Nullable().Default("0");
            Map(x => x.ЗакупкаМедизделий).Not.Nullable().Default("0");
            Map(x => x.БезБумажногоДоговора);
            // The second argument to Map is the column name, the same as calling
            // Column("NazProject").
            Map(x => x.ВНацПроект, "NazProject").Not.Nullable().Default("0");
            Map(x => x.РеестровыйНомерКонтракта).Nullable().Column("ReestroviyNomer");
            Map(x => x.ОснованиеЗаключения).Nullable();
            Map(x => x.ИзвестнаТолькоМаксимальнаяЦенаКонтракта).Nullable();
            // The property ЦенаКонтракта is stored in the column named MaksimalnayaCenaKontrakta,
            // so queries on that column read this property.
            Map(x => x.ЦенаКонтракта, "MaksimalnayaCenaKontrakta");
            Map(x => x.ФормулаЦеныКонтракта).Nullable();
            Map(x => x.ТипЦены).Nullable();
            Map(x => x.СтатусПоставщика).Nullable();
            Map(x => x.ПроцентРаботПоСубподряду).Nullable();
            Map(x => x.РеквизитыОтчета).Nullable();
            Map(x => x.GUID);
            Map(x => x.ВидОбеспеченияКонтракта).Nullable();
            Map(x => x.РеестровыйНомерБанковскойГарантии).Nullable();
            Map(x => x.СуммаОбеспеченияБанковскойГарантии).Nullable();
            Map(x => x.СуммаОбеспеченияКонтракта).Nullable();
            Map(x => x.РазмерАванса).Nullable();
            // Uses the generic Default overload with the integer 0 instead of the string form used
            // elsewhere.
            Map(x => x.ЕдиницаИзмеренияРазмераАванса).Default<int>(0);
            Map(x => x.ПредметКонтракта).Nullable();
            Map(x => x.НомерОборонногоКонтракта).Nullable();
            Map(x => x.УчастникиЗакупкиВСоответствииСч16с4Для223ФЗ).Nullable();
            Map(x => x.ЕстьСубподрядчикиСМСП223ФЗ).Nullable();
            Map(x => x.СуммаДоговоровССубподрядчикамиСМСП223ФЗ).Nullable().Length(200);
            // AllDeleteOrphan saves child rows with the Контракт and deletes a child once it
            // leaves the bag. BatchSize(10) lets one lazy load fetch these collections for up to
            // 10 contracts at once. The FK constraint gets an explicit name.
            HasMany(x => x.ЭтапыИсполнения).BatchSize(10).AsBag().Cascade.AllDeleteOrphan().ForeignKeyConstraintName("FK_EtapIspolneniya_Kontrakt");
            HasMany(x => x.Спецификации).BatchSize(20).AsBag().Cascade.AllDeleteOrphan();
            HasMany(x => x.ExplicitSpecifiedПланОплаты).BatchSize(10).AsBag().Cascade.AllDeleteOrphan().ForeignKeyConstraintName("FK_PlanOplatiKontraktaNew_Kontrakt");
            HasMany(x => x.ДопСоглашения).BatchSize(10).AsBag().Cascade.AllDeleteOrphan();
            HasMany(x => x.ИнформацияОбИсполнении).BatchSize(20).AsBag().Cascade.AllDeleteOrphan();
            HasMany(x => x.Поставщики).BatchSize(10).AsBag().Cascade.AllDeleteOrphan();
            HasMany(x => x.УниверсальныеПлатежныеРеквизитыВКонтракте).BatchSize(10).AsBag().Cascade.AllDeleteOrphan();
            HasMany(x => x.МестаПоставкиИКодыКладр).BatchSize(10).AsBag().Cascade.AllDeleteOrphan();
            // A component has no table of its own; its two properties become nullable columns of
            // the Контракт row.
            Component(x => x.БюджетныеСредства, m =>
            {
                m.Map(x => x.КодБюджетныхСредств).Nullable();
                m.Map(x => x.НаименованиеБюджетныхСредств).Nullable();
            });
            Component(x => x.ГарантииКачестваТРУ, c =>
            {
                c.Map(x => x.СрокС).Nullable();
                c.Map(x => x.СрокДо).Nullable();
                c.Map(x => x.СрокТекстом).Nullable();
                c.Map(x => x.ТребованияКГарантийномуОбслуживаниюТовара).Nullable();
                c.Map(x => x.ТребованияКГарантииПроизводителяТовара).Nullable();
                c.Map(x => x.ТребуетсяОбеспечениеИсполненияОбязательств, "TrebObespechenieIspolneniyaObyazatelstv").Nullable();
                c.Map(x => x.ВидОбеспечения).Nullable();
                c.Map(x => x.РеестровыйНомерБГ).Nullable();
                c.Map(x => x.СуммаОбеспечения).Nullable();
            }).ColumnPrefix("qualityGuaranteeInfo");
            Map(x => x.EisXmlId).Nullable();
            Map(x => x.UrlEis223).Length(250).Nullable();
            // Length 36 fits a GUID in its hyphenated text form.
            Map(x => x.EisContractGuid).Length(36).Nullable();
            // Cascade.All saves, updates and deletes the referenced КонтрактCache together with
            // the Контракт.
            References(x => x.КонтрактCache).Cascade.All().Nullable();
        }
    }
}
