/*
 * Maps cached purchase planning figures with a plain ClassMap that declares the Id itself. Columns
 * take their property names except for one rename.
 */
using Costs.Domain.Закупки;
using Costs.Models;
using FluentNHibernate.Mapping;
using System;

namespace Costs.NH.Mappings
{
    public class ПланированиеЗакупкиCacheMap : ClassMap<ПланированиеЗакупкиCache>
    {
        public ПланированиеЗакупкиCacheMap()
        {
            Id(x => x.Id);
            Map(x => x.ПланОплатыСумма).Nullable();
            Map(x => x.СпецификацииСумма).Nullable();
            Map(x => x.CalculatedНМЦК).Nullable();
            Map(x => x.НпаПоСтатье14Строкой).Nullable();
            // The property is stored under the column Npa14ExceptionsAllowed, whose name differs
            // from the property name.
            Map(x => x.Нпа14WithoutExceptionsAllowed).Column("Npa14ExceptionsAllowed").Nullable();
            Map(x => x.ОкпдКтруCsv).Nullable();
            Map(x => x.ЦелеваяСтатьяВИзвещении).Nullable().Length(34);
            // Precision 23 with scale 2 leaves up to 21 digits before the decimal point, so a sum
            // such as 123.45 keeps its kopecks exactly.
            Map(x => x.СуммаИзвещенияПоЦелевойСтатье).Nullable().Precision(23).Scale(2);
            // This is the only mapping in this class not marked Nullable.
            Map(x => x.ЗакупкаНаркотическихЛекПрепаратов);
        }
    }
}
