/*
 * Maps a file attached to a penalty: its own id, an optional description, and the file's name,
 * hash and size stored as columns of the same row.
 */
using Costs.Domain;
using Costs.Domain.Контракты;
using FluentNHibernate.Mapping;

namespace Costs.NH.Mappings
{
    public class ПрикрепленныйФайлВНеустойкеMap : ClassMap<ПрикрепленныйФайлВНеустойке>
    {
        public ПрикрепленныйФайлВНеустойкеMap()
        {
            Id(x => x.Id);
            Map(x => x.Description).Nullable();
            Component(x => x.FileInfo, c =>
            {
                c.Map(cc => cc.Name);
                c.Map(cc => cc.Hash);
                // Default("0") gives the size column a database default of zero in generated
                // schema, alongside its not-null constraint.
                c.Map(cc => cc.Size).Not.Nullable().Default("0");
            });
        }
    }
}
