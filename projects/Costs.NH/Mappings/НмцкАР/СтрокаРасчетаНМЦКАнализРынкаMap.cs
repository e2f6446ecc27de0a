/*
 * Maps one market-analysis calculation row to table StrokaRaschetaNmck, storing its unit of
 * measure as prefixed columns in the same table and the registry prices as a single column.
 */
using Costs.Domain.РасчетНМЦК.АнализРынка;
using FluentNHibernate.Mapping;
using Mirivex.NHibernate;

namespace Costs.NH.Mappings.НмцкАР
{
    /// <summary>
    /// Строка расчета НМЦК.
    /// </summary>
    public class СтрокаРасчетаНМЦКАнализРынкаMap : VersionedClassMap<СтрокаРасчетаНМЦКАнализРынка>
    {
        public СтрокаРасчетаНМЦКАнализРынкаMap()
        {
            Table("StrokaRaschetaNmck");
            Map(z => z.ПорядковыйНомер).Nullable();
            Map(z => z.НаименованиеТРУ).Nullable();
            Map(z => z.ОКПД2).Nullable();
            Map(z => z.КТРУ).Nullable();
            // The "0" becomes the column default in the generated schema, so inserts that omit
            // this column store "0".
            Map(z => z.КлассификаторКода).Default("0");
            // Component keeps the unit in this row's table, and ColumnPrefix("okei") puts okei
            // before each of its column names, e.g. okeiКодОКЕИ.
            Component(z => z.ЕдиницаИзмерения, c =>
            {
                c.Map(z => z.КодОКЕИ).Nullable();
                c.Map(z => z.Наименование).Nullable();
            }).ColumnPrefix("okei");
            Map(z => z.Количество).Nullable();
            Map(z => z.РеестровыеЦеныJson);
        }
    }
}
