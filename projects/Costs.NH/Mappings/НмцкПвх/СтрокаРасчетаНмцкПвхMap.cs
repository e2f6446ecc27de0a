/*
 * Maps one ПВХ calculation row to table StrokaRaschetaNmckPvh. Its own price, coefficients and
 * quantity become columns, and two embedded value objects, the unit and the medical-device kind,
 * are stored in the same table under distinct column prefixes.
 */
using Costs.Domain.РасчетНМЦК.ПВХ;
using FluentNHibernate.Mapping;
using Mirivex.NHibernate;

namespace Costs.NH.Mappings.НмцкПвх
{
    public class СтрокаРасчетаНмцкПвхMap : VersionedClassMap<СтрокаРасчетаНМЦКПвх>
    {
        public СтрокаРасчетаНмцкПвхMap()
        {
            Table("StrokaRaschetaNmckPvh");
            Map(z => z.ПорядковыйНомер).Nullable();
            Map(z => z.Название).Nullable();
            Map(z => z.СредневзвешеннаяЦена).Nullable();
            Map(z => z.КоэффициентЛокализации).Nullable();
            Map(z => z.КоэффициентИнфляции).Nullable();
            Map(z => z.Количество).Nullable();

            // The okei prefix is the same as in the other row mappings, so unit columns are named
            // alike across these tables.
            Component(z => z.ЕдиницаИзмерения, c =>
            {
                c.Map(z => z.КодОКЕИ).Nullable();
                c.Map(z => z.Наименование).Nullable();
            }).ColumnPrefix("okei");

            // СредневзвешеннаяЦена and КоэффициентЛокализации exist both on the row and inside
            // this component, and the medizd prefix gives the component's copies their own
            // columns, e.g. medizdСредневзвешеннаяЦена beside СредневзвешеннаяЦена.
            Component(z => z.ВидМедИзделия, c =>
            {
                c.Map(z => z.Наименование).Nullable();
                c.Map(z => z.Группа).Nullable();
                c.Map(z => z.КодВидаМедИзделия).Nullable();
                c.Map(z => z.НаименованиеВидаМедИзделия).Nullable();
                c.Map(z => z.СредневзвешеннаяЦена).Nullable();
                c.Map(z => z.КоэффициентЛокализации).Nullable();
            }).ColumnPrefix("medizd");
        }
    }
}
