/*
 * Maps a file attached to a payment, with the same columns as the other attached-file maps: an id,
 * an optional description, and name, hash and size taken from the file info.
 */
using Costs.Domain;
using Costs.Domain.Контракты;
using FluentNHibernate.Mapping;

namespace Costs.NH.Mappings
{
    public class ПрикрепленныйФайлВОплатеMap : ClassMap<ПрикрепленныйФайлВОплате>
    {
        public ПрикрепленныйФайлВОплатеMap()
        {
            Id(x => x.Id);
            Map(x => x.Description).Nullable();
            Component(x => x.FileInfo, c =>
            {
                c.Map(cc => cc.Name);
                c.Map(cc => cc.Hash);
                // Size is not-null with a schema default of zero, so inserts that omit the column
                // get 0.
                c.Map(cc => cc.Size).Not.Nullable().Default("0");
            });
        }
    }
}
