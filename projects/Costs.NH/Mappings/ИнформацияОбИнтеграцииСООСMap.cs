/*
 * Maps the versioned ИнформацияОбИнтеграцииСООС entity, which records data exchange with an
 * external registry. It holds an import JSON blob, registry, plan and purchase numbers, flags to
 * pause loading or to send an external position number, and timestamps for the last send attempt
 * and the last import save.
 */
namespace Costs.NH.Mappings
{
   using Costs.Domain.Закупки;

	using Mirivex.NHibernate;
	
	public class ИнформацияОбИнтеграцииСООСMap: VersionedClassMap<ИнформацияОбИнтеграцииСООС>
	{      

      public ИнформацияОбИнтеграцииСООСMap() : base()
      {
        Map(x => x.ЗагрузкаInfoJson).Nullable().Column("ImportInfoJson");
        // ТипПланаГрафика is the only column here declared not nullable. Its database default of
        // "0" fills rows that are inserted without it.
        Map(x => x.ТипПланаГрафика).Not.Nullable().Default("0");
        Map(x => x.РеестровыйНомерЗакупки).Nullable().Column("ReestroviyNomer");
        Map(x => x.РеестровыйНомерППГ).Nullable().Column("NomerPoziciiVPlanGrafike");
        Map(x => x.НомерЗакупкиВРамкахППГ).Nullable();
        Map(x => x.ОтправлятьВнешнийНомерПозиции);
        Map(x => x.ПриостановитьЗагрузку);
        Map(x => x.РеестровыйНомерПланаГрафикаЯвный).Nullable();
        Map(x => x.ВремяПопыткиОтправкиВЕис).Nullable();
        Map(x => x.ИКЗ).Nullable();
        Map(x => x.НомерПланаЗакупок).Nullable();
        Map(x => x.НомерЗакупкиВРамкахППЗ).Nullable();
        Map(x => x.ВремяПоследнегоСохраненияПриИмпортеИзЕисUtc).Column("ImportSaveUtc").Nullable();
      }
  }

}
