using Costs.KeyValueLib;
using FluentNHibernate.Mapping;

namespace Costs.NH.Mappings
{
    // ReSharper disable once UnusedMember.Global
    // Нужно для NH
    public class KeyValueMap : ClassMap<KeyValue>
    {
        /// <summary>
        /// Loaded eagerly and cached read-write, so repeated reads by key can skip the database.
        /// </summary>
        public KeyValueMap()
        {
            // lazy loading отключаем, так как он до конца не проработан в Mirivex, кроме первого запроса у сущности
            Not.LazyLoad();

            // данные кэшируем
            Cache.ReadWrite();

            // Key is backquoted because it is a MySQL keyword. The caller must assign it, and a
            // duplicate key conflicts on the primary key.
            Id(x => x.Key).Column("`Key`").GeneratedBy.Assigned();

            // Stored as text rather than a length-limited varchar.
            Map(x => x.Value).Nullable().CustomSqlType("text");
        }
    }
}
