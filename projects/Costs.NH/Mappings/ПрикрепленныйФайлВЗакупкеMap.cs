using Costs.Domain;
using FluentNHibernate.Mapping;
using Mirivex.NHibernate;

namespace Costs.NH.Mappings
{
    /// <summary>
    /// The mapping of the <see cref="ПрикрепленныйФайлВЗакупке"/> class.
    /// </summary>
    /// <seealso cref="FluentNHibernate.Mapping.ClassMap{Costs.Domain.ПрикрепленныйФайлВЗакупке}" />
    public class ПрикрепленныйФайлВЗакупкеMap : ClassMap<ПрикрепленныйФайлВЗакупке>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ПрикрепленныйФайлВЗакупкеMap"/> class.
        /// </summary>
        public ПрикрепленныйФайлВЗакупкеMap()
        {
            // Explicit table name; renaming the class leaves the table unchanged.
            Table("PrikreplenniyFayl");
            Id(x => x.Id);

            Map(x => x.Description).Nullable();

            // FileInfo is stored as columns of this same row, so a file record has no separate
            // table and no own identity.
            Component(x => x.FileInfo, c =>
            {
                c.Map(cc => cc.Name);
                c.Map(cc => cc.Hash);
                // Size is never null and existing rows get 0 when the column is added to a
                // populated table.
                c.Map(cc => cc.Size).Not.Nullable().Default(0.ToString());
            });

            Map(x => x.Тип);
        }
    }
}
