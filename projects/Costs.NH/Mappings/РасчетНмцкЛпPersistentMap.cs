/*
 * Maps the stored price calculation to table RaschetNMCKdto. The settings are plain columns, and
 * the calculated rows and the drug data are kept as serialized text.
 */
using Costs.NH.Models.НмцкЛп;
using FluentNHibernate.Mapping;
using Mirivex.NHibernate;

namespace Costs.NH.Mappings
{
    /// <summary>
    /// Расчет НМЦК ЛП
    /// </summary>
    public class РасчетНмцкЛпPersistentMap : VersionedClassMap<РасчетНмцкЛпPersistent>
    {
        /// <summary>
        /// конструктор
        /// </summary>
        public РасчетНмцкЛпPersistentMap()
        {
            Table("RaschetNMCKdto");

            Map(z => z.Название);
            Map(z => z.Описание).Nullable().Column("HarakteristikiObjektovZakupki");
            // Default(0) gives the column a default of 0 in the generated schema, which applies to
            // rows inserted without this value.
            Map(z => z.ДляЛекарства).Default(0);
            Map(z => z.ДатаРасчета).Nullable();
            Map(z => z.ВидРасчета);
            Map(z => z.ПорядокПовторногоРасчета);
            Map(z => z.ЗнаковПослеЗапятой);
            // The serialized rows are forced to MySQL longtext in utf8mb4, which holds large text
            // and four-byte characters; the other serialized field keeps the default string type.
            Map(z => z.SerializedНМЦКrows).Nullable().CustomSqlType("longtext CHARACTER SET utf8mb4");
            Map(z => z.SerializedЛекарство).Nullable();
        }
    }
}
