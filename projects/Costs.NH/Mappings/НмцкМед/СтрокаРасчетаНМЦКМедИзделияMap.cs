/*
 * Maps one medical-device calculation row to table StrokaRaschetaNmckMedIzdelia, column for column
 * like the market-analysis row mapping.
 */
using Costs.Domain.РасчетНМЦК.МедИзделия;
using FluentNHibernate.Mapping;
using Mirivex.NHibernate;

namespace Costs.NH.Mappings.НмцкМед
{
    /// <summary>
    /// Строка расчета НМЦК медицинских изделий.
    /// </summary>
    public class СтрокаРасчетаНМЦКМедИзделияMap : VersionedClassMap<СтрокаРасчетаНМЦКМедИзделия>
    {
        public СтрокаРасчетаНМЦКМедИзделияMap()
        {
            Table("StrokaRaschetaNmckMedIzdelia");
            Map(z => z.ПорядковыйНомер).Nullable();
            Map(z => z.НаименованиеТРУ).Nullable();
            Map(z => z.ОКПД2).Nullable();
            Map(z => z.КТРУ).Nullable();
            Map(z => z.КлассификаторКода).Default("0");
            // Unit fields go into this table with okei before each column name.
            Component(z => z.ЕдиницаИзмерения, c =>
            {
                c.Map(z => z.КодОКЕИ).Nullable();
                c.Map(z => z.Наименование).Nullable();
            }).ColumnPrefix("okei");
            Map(z => z.Количество).Nullable();
            // Ндс is the one column this row adds over the market-analysis row.
            Map(z => z.Ндс);
            Map(z => z.РеестровыеЦеныJson);
        }
    }
}
