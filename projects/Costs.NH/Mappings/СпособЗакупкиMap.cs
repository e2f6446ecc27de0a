/*
 * Maps the purchase-method reference entity: its name, law, placement type, subtype and case, and
 * flags for electronic form, article 111, permanence and current use. No Table call is made, so
 * the table name is not set here.
 */
using Costs.Domain;
using FluentNHibernate.Mapping;
using Mirivex.NHibernate;

namespace Costs.NH.Mappings
{
    /// <summary>
    /// Данные о способах закупки
    /// </summary>
    /// <seealso cref="Mirivex.NHibernate.VersionedClassMap&lt;Costs.Domain.СпособЗакупки&gt;" />
    public class СпособЗакупкиMap : VersionedClassMap<СпособЗакупки>
    {
        /// <summary>
        /// Созадет объект класса <see cref="СпособЗакупкиMap"/>
        /// </summary>
        public СпособЗакупкиMap()
        {
            Map(x => x.Наименование).Nullable();
            Map(x => x.Закон);
            Map(x => x.ТипРазмещения);
            Map(x => x.ПодтипРазмещения);
            Map(x => x.СлучайРазмещения);
            Map(x => x.ВЭлектроннойФорме);
            Map(x => x.ПоСтатье111);
            // These four properties have explicit column names, and the two ЕИС code fields may be
            // left null.
            Map(x => x.Перманентный).Column("Permanent");
            Map(x => x.Актуальный).Column("Actual");
            Map(x => x.КодыВЕисЧерезЗапятую).Column("KodVEis").Nullable();
            Map(x => x.ГлавныйКодВЕис).Column("GlavnyiKodVEis").Nullable();
        }
    }
}
