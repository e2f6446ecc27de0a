/*
 * Declares the shared column mapping for drug records. Each class map for a subtype of
 * ЛекарственныйПрепаратBase passes its VersionedClassMap here, so all those subtypes map the same
 * base-class properties in the same way.
 */
using Costs.Domain;
using Costs.Domain.ЛекарственныеПрепараты;
using Costs.Domain.ReadonlyСправочники;
using Mirivex.NHibernate;

namespace Costs.NH.Mappings
{
  public static class ЛекарственныйПрепаратMapHelper
  {
    public static void Map<T>(VersionedClassMap<T> mapper) where T : ЛекарственныйПрепаратBase
    {
      mapper.Map(x => x.КодМНН).Nullable();
      mapper.Map(x => x.НаименованиеМНН).Nullable();
      mapper.Map(x => x.ВнешнийКодМНН).Nullable();
      // These two flags, ЗначениеДозировки and both packaging counts are the only plain properties
      // not marked Nullable.
      mapper.Map(x => x.ЯвляетсяЖНВЛП);
      mapper.Map(x => x.ЯвляетсяНаркотическим);

      mapper.Map(x => x.ВнешнийКодТН).Nullable();
      mapper.Map(x => x.КодТН).Nullable();
      mapper.Map(x => x.ТорговоеНаименование).Nullable();
      mapper.Map(x => x.ЛекарственнаяФорма).Nullable();

      // This unit-of-measure component and the country component below both map a property named
      // Наименование, so their different column prefixes are what tell those columns apart.
      mapper.Component<ЕдиницаИзмерения>(x => x.ЕдиницаИзмеренияДозировки, c => { c.Map(z => z.КодОКЕИ).Nullable(); c.Map(z => z.Наименование).Nullable(); }).ColumnPrefix("okei");
      mapper.Map(x => x.ЗначениеДозировки);

      mapper.Map(x => x.НомерРегУдостоверения).Nullable();
      mapper.Map(x => x.ВладелецРегУдостоверения).Nullable();

      mapper.Map(x => x.ДатаОбновленияРегУдостоверения).Nullable();
      mapper.Map(x => x.Производитель).Nullable();

      mapper.Component<Страна>(x => x.СтранаПроизводителя, c => { c.Map(z => z.Код).Nullable(); c.Map(z => z.Наименование).Nullable(); }).ColumnPrefix("country");
      mapper.Map(x => x.НазваниеУпаковки).Nullable();
      mapper.Map(x => x.КолвоУпаковкиПервичное);
      mapper.Map(x => x.КолвоУпаковкиВторичное);
      mapper.Map(x => x.ПолнаяФормаДозировки).Nullable();
      mapper.Map(x => x.КомплектностьУпаковки).Nullable();
      mapper.Map(x => x.ПричинаИзмененияCode).Nullable();

      // Both identifiers are optional.
      mapper.Map(x => x.Sid).Nullable();
      mapper.Map(x => x.ExternalSid).Nullable();
    }
  }
}
