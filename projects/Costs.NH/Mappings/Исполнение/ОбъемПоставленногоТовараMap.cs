/*
 * Describes to NHibernate how ОбъемПоставленногоТовара is stored, through the VersionedClassMap
 * base. Most properties map as nullable columns: drug texts with length limits, specification and
 * EIS position references, delivery quantities and amounts, and drug price data. Country of origin
 * and VAT are components, so their fields live in the same row.
 */
using System;
using Costs.Domain;
using FluentNHibernate.Mapping;
using Mirivex.NHibernate;
using Costs.Domain.Контракты;

namespace Costs.NH.Mappings.Исполнение
{
  public class ОбъемПоставленногоТовараMap : VersionedClassMap<ОбъемПоставленногоТовара>
  {
    public ОбъемПоставленногоТовараMap()
    {
      Map(x => x.RefDrugTradeNameExternalCode)
        .Length(50)
        .Nullable();

      Map(x => x.TextDrugTradeName)
        .Length(500)
        .Nullable();

      // The column name is pinned here, so renaming the property leaves the stored column
      // unchanged.
      Map(x => x.TextDrugНомерРегУдостоверения)
        .Column("TextDrugCertNum")
        .Length(50)
        .Nullable();

      // Schema generation from these mappings adds index ix_objem_guidspec over this column.
      Map(z => z.GuidСпецификации).Nullable().Index("ix_objem_guidspec");
      Map(z => z.SIDСпецификации44).Nullable();
      Map(z => z.ExternalSIDСпецификации44).Nullable();
      Map(z => z.ContractPositionEisGuid).Length(40).Nullable();
      Map(z => z.ContractPositionEisOrdinalNumber).Nullable();

      // Precision 29 with scale 11 leaves 18 digits before the decimal point.
      Map(z => z.ОбъемПоставки).Precision(29).Scale(11).Nullable();
      Map(z => z.ЗагруженноеИзЕисКоличествоВЕд).Precision(29).Scale(11).Column("EisSummaryDrugQ").Nullable();
      Map(z => z.ОбъемПоставкиТекстом).Nullable();
      Map(z => z.ПоставленоНаСумму).Nullable();
      Map(z => z.ОбъектЗакупкиПоДокументу).Nullable();
      
      Map(z => z.СрокГодности).Column("drug_SrokGodnosti").Nullable();
      Map(z => z.Серия).Column("drug_Seriya").Nullable();
      Map(z => z.ПредельнаяОтпускнаяЦена).Column("drug_PredelnayaOtpusknayaCena").Nullable();
      Map(z => z.ФактическаяОтпускнаяЦена).Column("drug_FakticheskayaOtpusknayaCena").Nullable();
      Map(z => z.СуммарнаяОптоваяНадбавкаВРублях).Column("drug_SummarnayaOptovayaNadbavkaVRublyah").Nullable();
      Map(z => z.СуммарнаяОптоваяНадбавкаВПроцентах).Column("drug_SummarnayaOptovayaNadbavkaVProcentah").Nullable();
      Map(z => z.КоличествоВУпаковке).Column("drug_KolichestvoVUpakovke").Nullable();
      Map(z => z.КоличествоВУпаковках).Column("drug_KolichestvoVUpakovkah").Nullable();
      // The prefix is put before each component column, so Код is stored as
      // stranaproishozdeniya_Код.
      Component(z => z.СтранаПроиcхождения, c =>
        {
          c.Map(z => z.Код).Nullable();
          c.Map(z => z.Наименование).Nullable();
        }
      ).ColumnPrefix("stranaproishozdeniya_");

      // An empty prefix keeps the VAT columns named ЗначениеНДС and СпособРасчетаНДС; only
      // ЗначениеНДС is marked nullable.
      Component(z => z.НДС, c =>
        {
          c.Map(z => z.ЗначениеНДС).Nullable();
          c.Map(z => z.СпособРасчетаНДС);
        }
      ).ColumnPrefix("");
    }
  }
}
